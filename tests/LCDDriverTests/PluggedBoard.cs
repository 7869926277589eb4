/*
 * Sets up a device folder for one test. It makes a randomly named temporary folder and points the
 * process-wide HID_DEVICES variable at it. It then writes the key=value device file "1FC9_00FA".
 * Unplug deletes only that file, and Dispose deletes the whole folder. Because the variable is
 * shared by the whole process, the assembly attribute stops tests from running in parallel.
 */
using System;
using System.IO;
using USBLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LCDDriverTests
{
    /// <summary>
    /// A folder of plugged-in devices for the HID stand-in, holding the display kit's device file.
    /// </summary>
    public sealed class PluggedBoard : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public string DeviceFile { get { return Path.Combine(Folder, "1FC9_00FA"); } }
        public Board Board { get { return Board.Of(DeviceFile); } }

        public PluggedBoard(string Text = "serial=OM13506\ni5v0m=300\ni3v3m=1172\n")
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("HID_DEVICES", Folder);
            // A null Text leaves the folder empty, so no board is plugged in.
            if (Text != null)
                File.WriteAllText(DeviceFile, Text);
        }

        public void Unplug()
        {
            File.Delete(DeviceFile);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}

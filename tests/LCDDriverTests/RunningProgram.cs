/*
 * Starts the program for one test. It plugs in a board with the given device file text, shows
 * MainForm and runs one detection tick, so the form has already seen the board when the test
 * starts. Field and Call reach public or private instance members by name through reflection.
 * Dispose closes the board interface, then disposes the form, and only then deletes the device
 * folder.
 */
using System;
using System.Reflection;
using LCDDriverGUI;

namespace LCDDriverTests
{
    /// <summary>
    /// The program's MainForm, shown, with the stand-in board plugged in as the device file says.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly PluggedBoard Plugged;
        public readonly MainForm Form;

        public RunningProgram(string DeviceFile = "serial=OM13506\ni5v0m=300\ni3v3m=1172\n")
        {
            Plugged = new PluggedBoard(DeviceFile);
            Form = new MainForm();
            Form.Show();
            Tick();
        }

        /// <summary>
        /// One tick of the board detection timer.
        /// </summary>
        public void Tick()
        {
            Call(Form, "timerDeviceAvailable_Tick", null, EventArgs.Empty);
        }

        public static T Field<T>(object Owner, string Name)
        {
            // GetField returns null for a misspelled name, so such a test fails with a
            // NullReferenceException instead of a clearer message.
            return (T)Owner.GetType().GetField(Name, Members).GetValue(Owner);
        }

        public static void Call(object Owner, string Name, params object[] Arguments)
        {
            // Arguments must match the method's parameters; event handlers are called with (null,
            // EventArgs.Empty).
            Owner.GetType().GetMethod(Name, Members).Invoke(Owner, Arguments);
        }

        public void Dispose()
        {
            Form.BoardInterface.Close();
            Form.Dispose();
            Plugged.Dispose();
        }
    }
}

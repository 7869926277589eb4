// Stand-in for the Windows HID API wrappers (HID, DeviceManagement, Debugging over hid.dll and
// setupapi.dll) and for the board behind them, a DB1 carrying a PCF8553 LCD driver. Only the
// members that USBPort calls are here.
// Plugging in: the folder named by the environment variable HID_DEVICES holds one file per
// plugged-in device, named VVVV_PPPP (vendor and product ID in hex); deleting it unplugs the
// device. Its key=value lines give the serial string (serial=) and the ADC counts of the two
// rails (i5v0m=, i3v3m=), read again at each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32.SafeHandles;
using VeldaVex;

namespace USBLib
{
    public class Debugging
    {
    }

    public class DeviceManagement
    {
        public bool FindDeviceFromGuid(Guid HidGuid, ref string[] DevicePathName)
        {
            string Folder = Environment.GetEnvironmentVariable("HID_DEVICES");

            if (String.IsNullOrEmpty(Folder) || !Directory.Exists(Folder))
                return false;
            DevicePathName = Directory.GetFiles(Folder);
            return DevicePathName.Length > 0;
        }
    }

    public class HID
    {
        public struct HIDD_ATTRIBUTES
        {
            public Int32 Size;
            public UInt16 VendorID;
            public UInt16 ProductID;
            public UInt16 VersionNumber;
        }

        public struct HIDP_CAPS
        {
            public Int16 InputReportByteLength;
            public Int16 OutputReportByteLength;
        }

        public HIDD_ATTRIBUTES DeviceAttributes;
        public HIDP_CAPS Capabilities;

        // The device file behind each handle handed out.
        private static readonly ConditionalWeakTable<SafeFileHandle, string> Paths = new ConditionalWeakTable<SafeFileHandle, string>();

        public Guid GetHidGuid()
        {
            return new Guid("4D1E55B2-F16F-11CF-88CB-001111000030");
        }

        public SafeFileHandle OpenHandle(string DevicePathName, bool ReadAndWrite)
        {
            FileStream Stream = new FileStream(DevicePathName, FileMode.Open, ReadAndWrite ? FileAccess.ReadWrite : FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            SafeFileHandle Handle = new SafeFileHandle(Stream.SafeFileHandle.DangerousGetHandle(), true);

            // The handle outlives this stream and owns the file descriptor; it is closed by its
            // owner or when collected.
            GC.SuppressFinalize(Stream);
            Paths.Add(Handle, DevicePathName);
            return Handle;
        }

        public bool GetAttributes(SafeFileHandle Handle, ref HIDD_ATTRIBUTES Attributes)
        {
            string[] IDs = Path.GetFileName(PathOf(Handle)).Split('_');
            UInt16 VendorID, ProductID;

            if (IDs.Length != 2 || !UInt16.TryParse(IDs[0], NumberStyles.HexNumber, null, out VendorID) || !UInt16.TryParse(IDs[1], NumberStyles.HexNumber, null, out ProductID))
                return false;
            Attributes.VendorID = VendorID;
            Attributes.ProductID = ProductID;
            return true;
        }

        public HIDP_CAPS GetDeviceCapabilities(SafeFileHandle Handle)
        {
            // Report ID 0, then 64 bytes, both ways.
            return new HIDP_CAPS { InputReportByteLength = 65, OutputReportByteLength = 65 };
        }

        public bool FlushQueue(SafeFileHandle Handle)
        {
            return File.Exists(PathOf(Handle));
        }

        public bool GetSerialNumberString(SafeFileHandle Handle, ref string SerialNumber)
        {
            string Value = Board.Setting(PathOf(Handle), "serial");

            if (Value == null)
                return false;
            SerialNumber = Value;
            return true;
        }

        public bool SendOutputReportViaControlTransfer(SafeFileHandle Handle, byte[] OutputReportBuffer)
        {
            Board Plugged = PluggedBoard(Handle);

            if (Plugged == null)
                return false;
            Plugged.Command(OutputReportBuffer);
            return true;
        }

        public bool GetInputReportViaControlTransfer(SafeFileHandle Handle, ref byte[] InputReportBuffer)
        {
            Board Plugged = PluggedBoard(Handle);

            if (Plugged == null)
                return false;
            Array.Clear(InputReportBuffer, 0, InputReportBuffer.Length);
            Plugged.Reply.CopyTo(InputReportBuffer, 1);
            return true;
        }

        /// <summary>
        /// The board behind the handle, or null once its device file is gone.
        /// </summary>
        private static Board PluggedBoard(SafeFileHandle Handle)
        {
            string DevicePath = PathOf(Handle);

            return File.Exists(DevicePath) ? Board.Of(DevicePath) : null;
        }

        private static string PathOf(SafeFileHandle Handle)
        {
            string DevicePath;

            if (Handle.IsClosed || !Paths.TryGetValue(Handle, out DevicePath))
                throw new ObjectDisposedException("SafeFileHandle");
            return DevicePath;
        }
    }

    /// <summary>
    /// The board behind one device file: answers DB1's commands (output report = report ID, CMD
    /// code, payload; reply = RSL code and data) and carries the PCF8553 at I2C address 0x38.
    /// </summary>
    public class Board
    {
        private const byte PCF8553Write = 0x38 * 2;
        private static readonly Dictionary<string, Board> Boards = new Dictionary<string, Board>();
        // SET ON codes: the OFF code follows each, then the GET STATUS code.
        private static readonly DB1.CMD[] Switches = { DB1.CMD.CMD_SET_5V0N_ON, DB1.CMD.CMD_SET_5V0M_ON, DB1.CMD.CMD_SET_3V3M_ON, DB1.CMD.CMD_SET_BUZZER_ON,
            DB1.CMD.CMD_SET_GPIO1_ON, DB1.CMD.CMD_SET_GPIO2_ON, DB1.CMD.CMD_SET_GPIO3_ON, DB1.CMD.CMD_SET_GPIO4_ON, DB1.CMD.CMD_SET_GPIO5_ON };
        // SET DUTY codes: the GET DUTY code follows each.
        private static readonly DB1.CMD[] Duties = { DB1.CMD.CMD_SET_LED_RED_DUTY, DB1.CMD.CMD_SET_LED_GREEN_DUTY, DB1.CMD.CMD_SET_LED_BLUE_DUTY,
            DB1.CMD.CMD_SET_GPIO3_DUTY, DB1.CMD.CMD_SET_GPIO4_DUTY, DB1.CMD.CMD_SET_GPIO5_DUTY };

        private readonly string _DevicePath;
        public readonly Dictionary<DB1.CMD, byte> Values = new Dictionary<DB1.CMD, byte>();
        public UInt32 BuzzerDivisor;
        public UInt32 DAC;
        public readonly byte[] PCF8553 = new byte[24];
        private int _Pointer;
        internal byte[] Reply = new byte[64];

        private Board(string DevicePath)
        {
            _DevicePath = DevicePath;
        }

        public static Board Of(string DevicePath)
        {
            lock (Boards)
            {
                if (!Boards.ContainsKey(DevicePath))
                    Boards[DevicePath] = new Board(DevicePath);
                return Boards[DevicePath];
            }
        }

        internal static string Setting(string DevicePath, string Key)
        {
            if (!File.Exists(DevicePath))
                return null;
            foreach (string Line in File.ReadAllLines(DevicePath))
            {
                string[] Pair = Line.Split(new[] { '=' }, 2);
                if (Pair.Length == 2 && Pair[0].Trim() == Key)
                    return Pair[1].Trim();
            }
            return null;
        }

        internal void Command(byte[] Report)
        {
            DB1.CMD Code = (DB1.CMD)Report[1];
            byte[] Answer = { (byte)DB1.RSL.RSL_CMD_OK };

            if (Array.IndexOf(Switches, Code) >= 0)
                Values[Code] = 0x01;
            else if (Array.IndexOf(Switches, Code - 1) >= 0)
                Values[Code - 1] = 0x00;
            else if (Array.IndexOf(Duties, Code) >= 0)
                Values[Code] = Report[2];
            else if (Array.IndexOf(Switches, Code - 2) >= 0 || Array.IndexOf(Duties, Code - 1) >= 0)
            {
                byte Value;
                Values.TryGetValue(Array.IndexOf(Duties, Code - 1) >= 0 ? Code - 1 : Code - 2, out Value);
                Answer = new byte[] { (byte)DB1.RSL.RSL_CMD_OK, Value };
            }
            else if (Code == DB1.CMD.CMD_SET_BUZZER_FREQ)
                BuzzerDivisor = BitConverter.ToUInt32(Report, 2);
            else if (Code == DB1.CMD.CMD_DAC_WRITE)
                DAC = BitConverter.ToUInt32(Report, 2);
            else if (Code == DB1.CMD.CMD_GET_ADC_I3V3M || Code == DB1.CMD.CMD_GET_ADC_I5V0M)
            {
                Answer = new byte[5];
                Answer[0] = (byte)DB1.RSL.RSL_CMD_OK;
                BitConverter.GetBytes(UInt32.Parse(Setting(_DevicePath, Code == DB1.CMD.CMD_GET_ADC_I3V3M ? "i3v3m" : "i5v0m") ?? "0")).CopyTo(Answer, 1);
            }
            else if (Code == DB1.CMD.CMD_I2C_WRITE && Report[3] == PCF8553Write)
            {
                // The length counts the address byte; the first data byte sets the register pointer.
                if (Report[2] > 1)
                    _Pointer = Report[4] % PCF8553.Length;
                for (int i = 2; i < Report[2]; i++)
                    Store(Report[3 + i]);
            }
            else if (Code == DB1.CMD.CMD_I2C_READ && Report[3] == (PCF8553Write | 0x01))
            {
                Answer = new byte[2 + Report[2]];
                Answer[0] = (byte)DB1.RSL.RSL_CMD_OK;
                Answer[1] = Report[2];
                for (int i = 0; i < Report[2]; i++)
                {
                    Answer[2 + i] = PCF8553[_Pointer];
                    _Pointer = (_Pointer + 1) % PCF8553.Length;
                }
            }
            else
                Answer[0] = (byte)DB1.RSL.RSL_CMD_ERR;
            Reply = new byte[64];
            Answer.CopyTo(Reply, 0);
        }

        private void Store(byte Value)
        {
            PCF8553[_Pointer] = Value;
            if (_Pointer == 0 && Value == 0x2C)
                Array.Clear(PCF8553, 0, PCF8553.Length);
            _Pointer = (_Pointer + 1) % PCF8553.Length;
        }
    }
}

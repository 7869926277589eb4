/*
 * Tests the board library's DB1 and OM13506 classes against a device file that PluggedBoard writes
 * into a temporary device folder. xUnit builds a new instance for each test, so every test starts
 * with a freshly plugged board and an unopened kit. The DB1 ids 0x1FC9 and 0x00FA match the device
 * file's name "1FC9_00FA". A test changes the board by rewriting, renaming or deleting that file,
 * then checks what the kit's calls return. Dispose closes the kit before the folder is deleted.
 */
using System;
using System.IO;
using VeldaVex;
using Xunit;

namespace LCDDriverTests
{
    public class BoardLibraryTests : IDisposable
    {
        readonly PluggedBoard Plugged = new PluggedBoard();
        DB1 Board = new DB1(0x1FC9, 0x00FA);
        readonly OM13506 Kit;

        public BoardLibraryTests()
        {
            // The kit wraps the same Board object that the tests also call GetStringID on
            // directly, so both report the one device.
            Kit = new OM13506(ref Board);
        }

        public void Dispose()
        {
            Kit.Close();
            Plugged.Dispose();
        }

        [Fact]
        public void PresenceAndSerialFollowTheDeviceFile()
        {
            string Serial = "";

            Assert.True(Kit.IsPresent());
            Assert.True(Kit.Open());
            // A second Open on a kit that is already open still returns true.
            Assert.True(Kit.Open());
            Assert.True(Kit.IsOpen());
            Assert.True(Board.GetStringID(ref Serial));
            Assert.Equal("OM13506", Serial);

            Kit.Close();
            // After the file is deleted, presence, Open and GetStringID all fail, even though the
            // same objects found the board a moment earlier.
            Plugged.Unplug();
            Assert.False(Kit.IsPresent());
            Assert.False(Kit.Open());
            Assert.False(Board.GetStringID(ref Serial));
        }

        [Fact]
        public void AnotherProductIsNotFound()
        {
            // With the file renamed to product 00FB, nothing in the folder matches 0x1FC9/0x00FA,
            // so the kit reports no board.
            File.Move(Plugged.DeviceFile, Path.Combine(Plugged.Folder, "1FC9_00FB"));

            Assert.False(Kit.IsPresent());
        }

        [Fact]
        public void BacklightDutyRoundTrip()
        {
            byte Duty = 0;

            Kit.Open();
            Assert.True(Kit.SetLCDBackLightGreenDuty(73));
            Assert.True(Kit.GetLCDBackLightGreenDuty(ref Duty));
            Assert.Equal(73, Duty);
        }

        [Fact]
        public void RailSwitchesRoundTrip()
        {
            bool VDD = false, VLCD = false, Reset = false;

            Kit.Open();
            Assert.True(Kit.SetVDDSWStatus(true));
            Assert.True(Kit.SetVLCDSWStatus(true));
            Assert.True(Kit.SetResetStatus(true));
            Assert.True(Kit.GetVDDSWStatus(ref VDD) && VDD);
            Assert.True(Kit.GetVLCDSWStatus(ref VLCD) && VLCD);
            Assert.True(Kit.GetResetStatus(ref Reset) && Reset);

            // Turning VDD off leaves VLCD on, so each rail is switched on its own.
            Kit.SetVDDSWStatus(false);
            Assert.True(Kit.GetVDDSWStatus(ref VDD));
            Assert.False(VDD);
            Assert.True(Kit.GetVLCDSWStatus(ref VLCD) && VLCD);
        }

        [Fact]
        public void CurrentsComeFromTheCounts()
        {
            double Current = 0;

            Kit.Open();
            Assert.True(Kit.GetVLCDCurrent(ref Current));
            Assert.Equal(2.99, Current, 2);
            Assert.True(Kit.GetVDDCurrent(ref Current));
            Assert.Equal(0.100, Current, 3);

            // SetVDDCurrentConst changes only the VDD conversion: the same count of 1172 now reads
            // 1.0 instead of 0.100.
            Kit.SetVDDCurrentConst(1000, 172);
            Assert.True(Kit.GetVDDCurrent(ref Current));
            Assert.Equal(1.0, Current, 6);

            // The counts are read again on every call, so rewriting the file changes the next
            // readings without reopening the kit.
            File.WriteAllText(Plugged.DeviceFile, "serial=OM13506\ni5v0m=100\ni3v3m=100\n");
            Assert.True(Kit.GetVLCDCurrent(ref Current));
            Assert.Equal(0, Current);
            Assert.True(Kit.GetVDDCurrent(ref Current));
            Assert.Equal(0.030, Current);
        }

        [Fact]
        public void BuzzerFrequencyOutsideItsRangeIsNotSent()
        {
            Kit.Open();
            // A frequency the kit rejects is never sent: BuzzerDivisor keeps its initial 0.
            Assert.False(Kit.SetBuzzerFrequency(99));
            Assert.Equal(0u, Plugged.Board.BuzzerDivisor);
            Assert.True(Kit.SetBuzzerFrequency(440));
            Assert.Equal(13636u, Plugged.Board.BuzzerDivisor);
        }

        [Fact]
        public void PCF8553RegisterWriteThenRead()
        {
            byte[] Registers = new byte[2];

            Kit.Open();
            // The first byte is the register address: 0x06 goes to register 1 and 0x11 to register
            // 2. Writing the address alone and then reading two bytes returns both values.
            Assert.True(Kit.I2CWrite(new byte[] { 0x01, 0x06, 0x11 }));
            Assert.True(Kit.I2CWrite(new byte[] { 0x01 }));
            Assert.True(Kit.I2CRead(ref Registers, 2));
            Assert.Equal(new byte[] { 0x06, 0x11 }, Registers);

            Kit.I2CSetSlaveAddress(0x72);
            // With the slave address changed to 0x72, the same read fails.
            Assert.False(Kit.I2CRead(ref Registers, 2));
        }

        [Fact]
        public void UnpluggingWhileOpenFailsEveryCommand()
        {
            byte Duty = 0;

            Kit.Open();
            Plugged.Unplug();
            // IsOpen still reports true after the unplug, but every command fails until Close,
            // which still succeeds.
            Assert.True(Kit.IsOpen());
            Assert.False(Kit.IsPresent());
            Assert.False(Kit.SetLCDBackLightRedDuty(10));
            Assert.False(Kit.GetLCDBackLightRedDuty(ref Duty));
            Assert.True(Kit.Close());
        }
    }
}

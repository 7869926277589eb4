/*
 * Opens the kit through a DB1 board, prints its serial string, sets and reads back the red
 * backlight duty, prints both currents, then writes display control register 0x02 and reads it
 * back. Main returns 1 if the kit is absent or will not open, otherwise 0 after closing it.
 */
using System;
using VeldaVex;

namespace USBLibExample
{
    /// <summary>
    /// Opens the OM13506 display kit, reads its serial string, backlight duty, currents and one
    /// PCF8553 register.
    /// </summary>
    class Program
    {
        static int Main()
        {
            DB1 Board = new DB1(0x1FC9, 0x00FA);
            OM13506 Kit = new OM13506(ref Board);
            string Serial = "";
            byte Duty = 0;
            double Current = 0;
            byte[] Register = new byte[1];

            // Short-circuit ||: Open is tried only when IsPresent succeeds.
            if (!Kit.IsPresent() || !Kit.Open())
            {
                Console.WriteLine("No board plugged in (1FC9_00FA)");
                return 1;
            }
            Board.GetStringID(ref Serial);
            Console.WriteLine("Serial: " + Serial);

            Kit.SetLCDBackLightRedDuty(42);
            Kit.GetLCDBackLightRedDuty(ref Duty);
            Console.WriteLine("Red backlight duty: " + Duty);

            Kit.GetVLCDCurrent(ref Current);
            Console.WriteLine("VLCD current: {0:0.000} uA", Current);
            Kit.GetVDDCurrent(ref Current);
            Console.WriteLine("VDD current: {0:0.000} uA", Current);

            // Display control register (2): display on, boost on.
            Kit.I2CWrite(new byte[] { 0x02, 0x11 });
            // A write of the register address alone sets the register pointer for the one-byte
            // read that follows.
            Kit.I2CWrite(new byte[] { 0x02 });
            Kit.I2CRead(ref Register, 1);
            Console.WriteLine("PCF8553 register 0x02: 0x{0:X2}", Register[0]);

            Kit.Close();
            return 0;
        }
    }
}

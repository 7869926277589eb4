/*
 * Holds byte constants for a display controller's registers: each nested struct pairs a register
 * Address with the values that may be written there. A register byte is built by OR-ing one value
 * from each field group, using a Mask to clear a two-bit field first; for example, Mux.M12 |
 * Display.Enabled gives 0x09 for register 2.
 */
namespace LCD
{
    public class PC8553
    {
        public struct SoftReset
        {
            public const byte Address = 0;
            public const byte ON = 0x2C;
            public const byte OFF = 0x00;
        }

        //
        // Display Control
        //
        public struct DisplayCtrl0
        {
            public const byte Address = 1;
            public struct ClockOutput
            {
                public const byte Enabled = 0x01;
                public const byte Disabled = 0x00;
            }

            // 2-3. FF is F.F.
            public struct FF
            {
                /// <summary>
                /// The FF field spans bits 2-3, so (value &amp; ~Mask) | F96Hz replaces only these
                /// bits and leaves the rest.
                /// </summary>
                public const byte Mask = 0x0C;
                public const byte F32Hz = 0x00;
                public const byte F64Hz = 0x04;
                public const byte F96Hz = 0x08;
                public const byte F128Hz = 0x0C;
            }

            // 1. Use internal OSC
            public struct InternalOsc
            {
                public const byte Enabled = 0x00;
                /// <summary>
                /// The sense is inverted here: Enabled is 0x00 and Disabled sets bit 1, so an
                /// all-zero register uses the internal oscillator.
                /// </summary>
                public const byte Disabled = 0x02;
            }
        }

        public struct DisplayCtrl1
        {
            public const byte Address = 2;
            // 4
            public struct Boost
            {
                public const byte Enabled = 0x10;
                public const byte Disabled = 0x00;
            }

            public struct Display
            {
                public const byte Enabled = 0x01;
                public const byte Disabled = 0x00;
            }

            // 2-3. MUX
            public struct Mux
            {
                public const byte Mask = 0x0C;
                public const byte M14 = 0x00;
                public const byte M13 = 0x04;
                public const byte M12 = 0x08;
                /// <summary>
                /// Static sets both Mux bits, so it equals Mask.
                /// </summary>
                public const byte Static = 0x0C;
            }

            public struct BiasMode
            {
                /// <summary>
                /// B13 is bit 1 cleared and B12 is bit 1 set; this one-bit field has no Mask, so
                /// clear bit 1 with ~B12.
                /// </summary>
                public const byte B13 = 0x00;
                public const byte B12 = 0x02;
            }
        }
    }
}

/*
 * Presents a DB1 board through LCD-oriented names. Open, close and status calls pass straight
 * through, and named controls map onto numbered GPIOs and supply switches. Each I2C transfer has
 * the stored slave address byte put in front of it. Raw ADC counts become currents by a linear
 * calibration, (count - B) / A, whose constants are held per instance and can be replaced at any
 * time.
 */
using System;
using System.Collections.Generic;

namespace VeldaVex
{
    public class OM13506
    {
        DB1 _Board;
        private byte _I2CSlaveAddress;
        private double _VLCDCurrentA;
        private double _VLCDCurrentB;
        private double _VDDCurrentA;
        private double _VDDCurrentB;

        public OM13506(ref DB1 Board)
        {
            _Board = Board;
            // The 7-bit address 0x38 is shifted left one place to 0x70, which leaves bit 0 free
            // for the read flag that I2CRead sets.
            _I2CSlaveAddress = (byte)(0x38 * 2);
            SetVLCDCurrentConst(61.81834, 115.0336);
            SetVDDCurrentConst(4590.9, 712.78);
        }

        public bool Open()
        {
            return _Board.Open();
        }
        public bool Close()
        {
            return _Board.Close();
        }
        public bool IsPresent()
        {
            return _Board.IsPresent();
        }
        public bool IsOpen()
        {
            return _Board.IsOpen();
        }
        public bool IsBusy()
        {
            return _Board.IsBusy();
        }

        /// <summary>
        /// Red, green and blue backlight duties map to GPIO3, GPIO4 and GPIO5, and the duty byte is
        /// passed through unchanged.
        /// </summary>
        public bool SetLCDBackLightRedDuty(byte Duty)
        {
            return _Board.SetGPIO3Duty(Duty);
        }
        public bool GetLCDBackLightRedDuty(ref byte Duty)
        {
            return _Board.GetGPIO3Duty(ref Duty);
        }
        public bool SetLCDBackLightGreenDuty(byte Duty)
        {
            return _Board.SetGPIO4Duty(Duty);
        }
        public bool GetLCDBackLightGreenDuty(ref byte Duty)
        {
            return _Board.GetGPIO4Duty(ref Duty);
        }
        public bool SetLCDBackLightBlueDuty(byte Duty)
        {
            return _Board.SetGPIO5Duty(Duty);
        }
        public bool GetLCDBackLightBlueDuty(ref byte Duty)
        {
            return _Board.GetGPIO5Duty(ref Duty);
        }

        /// <summary>
        /// IFS maps to GPIO1 and reset to GPIO2.
        /// </summary>
        public bool SetIFSStatus(bool Status)
        {
            return _Board.SetGPIO1Status(Status);
        }
        public bool GetIFSStatus(ref bool Status)
        {
            return _Board.GetGPIO1Status(ref Status);
        }
        public bool SetResetStatus(bool Status)
        {
            return _Board.SetGPIO2Status(Status);
        }
        public bool GetResetStatus(ref bool Status)
        {
            return _Board.GetGPIO2Status(ref Status);
        }

        public bool I2CSetSlaveAddress(byte Address)
        {
           // Stored as given with no shift, so callers must pass the already-shifted form (0x70
           // rather than 0x38) for I2CRead to set the right bit.
           _I2CSlaveAddress = Address;
            return true;
        }
        public bool I2CWrite(byte [] TXBuffer)
        {
            // The address byte goes first: with the default address, {0x00, 0x12} is sent as
            // {0x70, 0x00, 0x12}.
            byte[] Buffer = new byte[TXBuffer.Length + 1];

            Buffer[0] = _I2CSlaveAddress;
            TXBuffer.CopyTo(Buffer, 1);

            return _Board.I2CWrite(Buffer);
        }
        public bool I2CRead(ref byte [] RXBuffer, byte Count)
        {
            byte [] TXBuffer = new byte[1];

            // Only the address with bit 0 set is sent, so 0x70 becomes 0x71; the board reads Count
            // bytes into RXBuffer.
            TXBuffer[0] = Convert.ToByte(_I2CSlaveAddress | 0x01);

            return _Board.I2CRead(TXBuffer, ref RXBuffer, Count);
        }

        /// <summary>
        /// A is the divisor and B the offset in counts; an A of 0 does not throw, because double
        /// division gives infinity or NaN instead.
        /// </summary>
        public void SetVLCDCurrentConst(double VLCDCurrentA, double VLCDCurrentB)
        {
            _VLCDCurrentA = VLCDCurrentA;
            _VLCDCurrentB = VLCDCurrentB;
        }
        public bool GetVLCDCurrent(ref double Current)
        {
            bool Sucess = false;
            UInt16 BufValue = 0;
            double Value;

            if (_Board.GetADCI5V0M(ref BufValue))
            {
                Value = Convert.ToDouble(BufValue);
                // With the defaults, a count of 177 gives (177 - 115.0336) / 61.81834 ≈ 1.002.
                // Counts below about 115 clamp to 0, while a NaN result passes through the check
                // unchanged.
                Value = (Value - _VLCDCurrentB) / _VLCDCurrentA ;
                if (Value < 0)
                    Current = 0;
                else
                    Current = Value;

                Sucess = true;
            }

            return Sucess;
        }

        public void SetVDDCurrentConst(double VDDCurrentA, double VDDCurrentB)
        {
            _VDDCurrentA = VDDCurrentA;
            _VDDCurrentB = VDDCurrentB;
        }
        public bool GetVDDCurrent(ref double Current)
        {
            bool Sucess = false;
            UInt16 BufValue = 0;

            if (_Board.GetADCI3V3M(ref BufValue))
            {
                // With the defaults, a count of 1172 gives (1172 - 712.78) / 4590.9 ≈ 0.100.
                // Results are floored at 0.030, so the lowest reported value is 0.030, not 0.
                Current = (Convert.ToDouble(BufValue) - _VDDCurrentB) / _VDDCurrentA;
                if (Current < 0.030)
                    Current = 0.030;

                Sucess = true;
            }
            
            return Sucess;
        }

        public bool SetBuzzerStatus(bool Status)
        {
            return _Board.SetBuzzerStatus(Status);
        }
        public bool GetBuzzerStatus(ref bool Status)
        {
            return _Board.GetBuzzerStatus(ref Status);
        }
        public bool SetBuzzerFrequency(UInt32 Frequency)
        {
            return _Board.SetBuzzerFrequency(Frequency);
        }
        public bool GetBuzzerFrequency(ref UInt32 Frequency)
        {
            return false;
        }

        public bool SetAVDD(UInt32 Value)
        {
            // The value goes straight to the board's DAC write, with no scaling or range check
            // here.
            return _Board.DACWrite(Value);
        }

        /// <summary>
        /// VDD switches the 3V3M rail, VLCD the 5V0M rail and the backlight the 5V0N rail; the VDD
        /// and VLCD currents are read from the matching I3V3M and I5V0M ADC channels.
        /// </summary>
        public bool SetVDDSWStatus(bool Status)
        {
            return _Board.Set3V3MStatus(Status);
        }
        public bool SetVLCDSWStatus(bool Status)
        {
            return _Board.Set5V0MStatus(Status);
        }
        public bool SetBackLightSWStatus(bool Status)
        {
          return _Board.Set5V0NStatus(Status);
        }

        public bool GetVDDSWStatus(ref bool Status)
        {
            return _Board.Get3V3MStatus(ref Status);
        }
        public bool GetVLCDSWStatus(ref bool Status)
        {
            return _Board.Get5V0MStatus(ref Status);
        }
        public bool GetBackLightSWStatus(ref bool Status)
        {
            return _Board.Get5V0NStatus(ref Status);
        }
    }
}

/*
 * Drives a USB board through a USBPort by exchanging small reports whose first byte is a CMD code.
 * Setters build one report from the command byte and any argument bytes, then return only whether
 * SetReport succeeded; they read no reply. Getters send a one-byte request, call GetReport, and
 * accept the answer only when reply byte 0 equals RSL_CMD_OK. They then copy the value from byte
 * 1, or from bytes 1..4. On any failure a getter returns false and leaves its ref argument as it
 * was. Multi-byte values are packed and unpacked with BitConverter, so their byte order follows
 * the host.
 */
using USBLib;
using System;
using System.Runtime.Remoting.Contexts;

namespace VeldaVex
{
    /// <summary>
    /// Every device call goes through the public USB field, so code holding a DB1 can also reach
    /// the port directly alongside these methods.
    /// </summary>
    public class DB1
    {
        /// <summary>
        /// Convert.ToByte turns each value into the first byte of a report, so every code must stay
        /// within 0..255 or the conversion throws OverflowException.
        /// </summary>
        public enum CMD
        {
            CMD_GET_ADC_I3V3M = 0,
            CMD_GET_ADC_I5V0M = 1,
            CMD_GET_ADC_I = 2,
            CMD_SET_LED_RED_DUTY = 3,
            CMD_GET_LED_RED_DUTY = 4,
            CMD_SET_LED_GREEN_DUTY = 5,
            CMD_GET_LED_GREEN_DUTY = 6,
            CMD_SET_LED_BLUE_DUTY = 7,
            CMD_GET_LED_BLUE_DUTY = 8,
            CMD_SET_5V0N_ON = 9,
            CMD_SET_5V0N_OFF = 10,
            CMD_GET_5V0N_STATUS = 11,
            CMD_SET_5V0M_ON = 12,
            CMD_SET_5V0M_OFF = 13,
            CMD_GET_5V0M_STATUS = 14,
            CMD_SET_3V3M_ON = 15,
            CMD_SET_3V3M_OFF = 16,
            CMD_GET_3V3M_STATUS = 17,
            CMD_SET_BUZZER_ON = 18,
            CMD_SET_BUZZER_OFF = 19,
            CMD_GET_BUZZER_STATUS = 20,
            CMD_SET_BUZZER_FREQ = 21,
            CMD_GET_BUZZER_FREQ = 22,
            CMD_SET_GPIO1_ON = 23,
            CMD_SET_GPIO1_OFF = 24,
            CMD_GET_GPIO1_STATUS = 25,
            CMD_SET_GPIO2_ON = 26,
            CMD_SET_GPIO2_OFF = 27,
            CMD_GET_GPIO2_STATUS = 28,
            CMD_SET_GPIO3_ON = 29,
            CMD_SET_GPIO3_OFF = 30,
            CMD_GET_GPIO3_STATUS = 31,
            CMD_SET_GPIO3_DUTY = 32,
            CMD_GET_GPIO3_DUTY = 33,
            CMD_SET_GPIO4_ON = 34,
            CMD_SET_GPIO4_OFF = 35,
            CMD_GET_GPIO4_STATUS = 36,
            CMD_SET_GPIO4_DUTY = 37,
            CMD_GET_GPIO4_DUTY = 38,
            CMD_SET_GPIO5_ON = 39,
            CMD_SET_GPIO5_OFF = 40,
            CMD_GET_GPIO5_STATUS = 41,
            CMD_SET_GPIO5_DUTY = 42,
            CMD_GET_GPIO5_DUTY = 43,
            CMD_SPI_WRITE = 44,
            CMD_SPI_WRITE_BUFFER = 45,
            CMD_SPI_FILL_BUFFER = 46,
            CMD_SPI_CFG_CLKDIV = 47,
            CMD_I2C_WRITE = 48,
            CMD_I2C_WRITE_READ = 49,
            CMD_I2C_READ = 50,
            CMD_DAC_WRITE = 51,
        };

        /// <summary>
        /// Reply byte 0 is compared against RSL_CMD_OK only, so RSL_CMD_ERR and any other value are
        /// treated the same way, as a failure.
        /// </summary>
        public enum RSL
        {
            RSL_CMD_OK = 0xAA,
            RSL_CMD_ERR = 0x55,
        };
        /// <summary>
        /// Builds the USBPort from the two IDs and does nothing else; opening the device is left to
        /// Open.
        /// </summary>
        public DB1(UInt16 VendorID, UInt16 ProductID)
        {
            USB = new USBPort(VendorID, ProductID);
        }
        /// <summary>
        /// Open, Close and the three query methods below hand the call straight to USB and return
        /// its result unchanged.
        /// </summary>
        public bool Open()
        {
            return USB.Open();
        }
        public bool Close()
        {
            return USB.Close();
        }
        public bool IsPresent()
        {
            return USB.IsDevicePresent();
        }
        public bool IsOpen()
        {
            return USB.IsOpen();
        }
        public bool IsBusy()
        {
            return USB.IsBusy();
        }
        /// <summary>
        /// GetStringID and GetDeviceSerialNumberString make the same USB call, so they return
        /// identical results.
        /// </summary>
        public bool GetStringID(ref string StringID)
        {
            return (USB.GetDeviceSerialNumberString(ref StringID));
        }
        public bool GetADCI(ref Int16 Data)
        {
            bool bSuccess = false;
            try
            {
            }
            catch (Exception)
            {
                bSuccess = false;
            }
            return bSuccess;
        }
        /// <summary>
        /// Sends a two-byte report of command then Duty; the whole 0..255 range is passed on
        /// unchecked and no reply is awaited.
        /// </summary>
        public bool SetLedRedDuty(byte Duty)
        {
            byte[] TransmitBuffer = { Convert.ToByte(CMD.CMD_SET_LED_RED_DUTY), Duty };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Request and reply exchange shared by every one-byte getter in this class: send the GET
        /// command alone, read the answer, then check the status byte.
        /// </summary>
        public bool GetLedRedDuty(ref byte Duty)
        {
            bool bSuccess = false;
            // Passed by ref, so GetReport may hand back a different array; only bytes 0 and 1 are
            // read here.
            byte[] ReceiveBuffer = new byte[64];


            // The request has to go out before GetReport, because the reply read next answers it;
            // if sending fails, nothing is read and false comes back.
            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_LED_RED_DUTY) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    // Any status other than RSL_CMD_OK leaves Duty untouched and returns false,
                    // even though the reply arrived.
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Duty = ReceiveBuffer[1];
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Same two-byte layout as SetLedRedDuty, with the green command code.
        /// </summary>
        public bool SetLedGreenDuty(byte Duty)
        {
            byte[] TransmitBuffer = { Convert.ToByte(CMD.CMD_SET_LED_GREEN_DUTY), Duty };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Same exchange as GetLedRedDuty; only the request code differs.
        /// </summary>
        public bool GetLedGreenDuty(ref byte Duty)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_LED_GREEN_DUTY) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Duty = ReceiveBuffer[1];
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Same two-byte layout as the other LED setters, with the blue command code.
        /// </summary>
        public bool SetLedBlueDuty(byte Duty)
        {
            byte[] TransmitBuffer = { Convert.ToByte(CMD.CMD_SET_LED_BLUE_DUTY), Duty };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Same exchange as GetLedRedDuty, using the blue request code.
        /// </summary>
        public bool GetLedBlueDuty(ref byte Duty)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_LED_BLUE_DUTY) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Duty = ReceiveBuffer[1];
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// On and off are separate command codes rather than an argument byte, so this report is a
        /// single byte long.
        /// </summary>
        public bool Set5V0NStatus(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_5V0N_ON : CMD.CMD_SET_5V0N_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Reply byte 1 holds the rail state when byte 0 reports success.
        /// </summary>
        public bool Get5V0NStatus(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_5V0N_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        // Only exactly 0x01 counts as on; 0x00, 0xFF or any other value yields
                        // false.
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Single-byte report; Status picks between the ON and OFF codes.
        /// </summary>
        public bool Set5V0MStatus(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_5V0M_ON : CMD.CMD_SET_5V0M_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Same decoding as Get5V0NStatus: a reply byte 1 of exactly 0x01 means on.
        /// </summary>
        public bool Get5V0MStatus(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_5V0M_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Like the other getters, a reply other than RSL_CMD_OK fails; so does a count above 65535.
        /// </summary>
        public bool GetADCI5V0M(ref UInt16 Value)
        {
            // Five bytes hold the status byte plus the four count bytes that ToUInt32 reads from
            // offset 1; an array shorter than five would make BitConverter throw
            // ArgumentException.
            byte[] ReceiveBuffer = new byte[5];
            bool bSuccess = false;


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_ADC_I5V0M) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    // Bytes 1..4 are read as a little-endian UInt32 on typical hosts.
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK) && BitConverter.ToUInt32(ReceiveBuffer, 1) <= UInt16.MaxValue)
                    {
                        // The range check above keeps Convert.ToUInt16 from throwing
                        // OverflowException. For example, bytes 1..4 of 0x10 0x27 0x00 0x00 give
                        // 10000 and succeed, while 0x00 0x00 0x01 0x00 give 65536 and make the
                        // method return false.
                        Value = Convert.ToUInt16(BitConverter.ToUInt32(ReceiveBuffer, 1));
                    
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Single-byte report; Status picks between the ON and OFF codes.
        /// </summary>
        public bool Set3V3MStatus(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_3V3M_ON : CMD.CMD_SET_3V3M_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Same decoding as the other status getters: true only when reply byte 1 is 0x01.
        /// </summary>
        public bool Get3V3MStatus(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_3V3M_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Same layout and checks as GetADCI5V0M: status byte, then the count in bytes 1..4.
        /// </summary>
        public bool GetADCI3V3M(ref UInt16 Value)
        {
            // Five bytes for the same reason as in GetADCI5V0M: the status byte plus four count
            // bytes read from offset 1.
            byte[] ReceiveBuffer = new byte[5];
            bool bSuccess = false;


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_ADC_I3V3M) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    // The count is decoded twice, once for the range test and once for the
                    // conversion; both reads use the same buffer, so they agree.
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK) && BitConverter.ToUInt32(ReceiveBuffer, 1) <= UInt16.MaxValue)
                    {
                        Value = Convert.ToUInt16(BitConverter.ToUInt32(ReceiveBuffer, 1));

                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Turns the buzzer on or off with a single-byte report; the frequency is set separately by
        /// SetBuzzerFrequency.
        /// </summary>
        public bool SetBuzzerStatus(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_BUZZER_ON : CMD.CMD_SET_BUZZER_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// True only when reply byte 1 is exactly 0x01.
        /// </summary>
        public bool GetBuzzerStatus(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_BUZZER_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Accepts 100..10000 inclusive; outside that range nothing is sent and false is returned.
        /// </summary>
        public bool SetBuzzerFrequency(UInt32 Frequency)
        {
            bool bSuccess = false;
            UInt32 RegisterValue;
            byte[] TransmitBuffer;


            if (Frequency >= 100 & Frequency <= 10000)
            {
                // Integer division truncates: 100 gives 60000, 440 gives 13636 and 10000 gives
                // 600. The value sent therefore lies between 600 and 60000, so bytes 2 and 3 of it
                // are always zero.
                RegisterValue = 6000000 / Frequency;
                // GetBytes yields four bytes in host order, and all four follow the command byte,
                // giving a five-byte report.
                TransmitBuffer = BitConverter.GetBytes(RegisterValue);

                if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_SET_BUZZER_FREQ),
                                                                TransmitBuffer[0],
                                                                TransmitBuffer[1],
                                                                TransmitBuffer[2],
                                                                TransmitBuffer[3] }))
                {
                    bSuccess = true;
                }
            }

            return bSuccess;
        }
        /// <summary>
        /// Single-byte report; Status picks between the ON and OFF codes.
        /// </summary>
        public bool SetGPIO1Status(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_GPIO1_ON : CMD.CMD_SET_GPIO1_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// True only when reply byte 1 is 0x01.
        /// </summary>
        public bool GetGPIO1Status(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO1_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Single-byte report; Status picks between the ON and OFF codes.
        /// </summary>
        public bool SetGPIO2Status(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_GPIO2_ON : CMD.CMD_SET_GPIO2_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Same decoding as GetGPIO1Status.
        /// </summary>
        public bool GetGPIO2Status(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO2_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// On or off for this pin; its duty is set separately through SetGPIO3Duty.
        /// </summary>
        public bool SetGPIO3Status(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_GPIO3_ON : CMD.CMD_SET_GPIO3_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// True only when reply byte 1 is 0x01.
        /// </summary>
        public bool GetGPIO3Status(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO3_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Two-byte report of command then Duty, with no range check on Duty.
        /// </summary>
        public bool SetGPIO3Duty(byte Duty)
        {
            byte[] TransmitBuffer = { Convert.ToByte(CMD.CMD_SET_GPIO3_DUTY), Duty};

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Returns reply byte 1 unchanged as the duty value.
        /// </summary>
        public bool GetGPIO3Duty(ref byte Duty)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO3_DUTY) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Duty = ReceiveBuffer[1];
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Single-byte report; Status picks between the ON and OFF codes.
        /// </summary>
        public bool SetGPIO4Status(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_GPIO4_ON : CMD.CMD_SET_GPIO4_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// True only when reply byte 1 is 0x01.
        /// </summary>
        public bool GetGPIO4Status(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO4_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Two-byte report of command then Duty, with no range check on Duty.
        /// </summary>
        public bool SetGPIO4Duty(byte Duty)
        {
            byte[] TransmitBuffer = { Convert.ToByte(CMD.CMD_SET_GPIO4_DUTY), Duty };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Returns reply byte 1 unchanged as the duty value.
        /// </summary>
        public bool GetGPIO4Duty(ref byte Duty)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO4_DUTY) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Duty = ReceiveBuffer[1];
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Single-byte report; Status picks between the ON and OFF codes.
        /// </summary>
        public bool SetGPIO5Status(bool Status)
        {
            byte[] TransmitBuffer = { Convert.ToByte(Status ? CMD.CMD_SET_GPIO5_ON : CMD.CMD_SET_GPIO5_OFF) };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// True only when reply byte 1 is 0x01.
        /// </summary>
        public bool GetGPIO5Status(ref bool Status)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO5_STATUS) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Status = (ReceiveBuffer[1] == 0x01 ? true : false);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Two-byte report of command then Duty, with no range check on Duty.
        /// </summary>
        public bool SetGPIO5Duty(byte Duty)
        {
            byte[] TransmitBuffer = { Convert.ToByte(CMD.CMD_SET_GPIO5_DUTY), Duty };

            return USB.SetReport(TransmitBuffer);
        }
        /// <summary>
        /// Returns reply byte 1 unchanged as the duty value.
        /// </summary>
        public bool GetGPIO5Duty(ref byte Duty)
        {
            bool bSuccess = false;
            byte[] ReceiveBuffer = new byte[64];


            if (USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_GET_GPIO5_DUTY) }))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        Duty = ReceiveBuffer[1];
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        public bool SPIWrite(byte[] Buffer)
        {
            return false;
        }
        public bool SPIWriteBuffer(byte[] Buffer)
        {
            return false;
        }
        public bool SPIFillBuffer(byte[] Buffer)
        {
            return false;
        }
        public bool SPICfgClkDiv(UInt16 Divisor)
        {
            return false;
        }
        /// <summary>
        /// Report layout is the command byte, the payload length and then the payload from byte 2;
        /// the rest of the 64-byte report stays zero.
        /// </summary>
        public bool I2CWrite(byte[] BufferTX)
        {
            bool bSuccess = false;
            byte[] TransmitBuffer = new byte[64];

            TransmitBuffer[0] = Convert.ToByte(CMD.CMD_I2C_WRITE);
            // A payload longer than 255 bytes makes Convert.ToByte throw OverflowException. A
            // payload of 63 to 255 bytes fits the length byte but runs past index 63 and throws
            // IndexOutOfRangeException. At most 62 bytes can therefore be sent.
            TransmitBuffer[1] = Convert.ToByte(BufferTX.Length);

            for (int i = 0; i < BufferTX.Length; i++)
            {
                TransmitBuffer[2 + i] = BufferTX[i];
            }
            // No reply is read, so the result shows only whether the report was sent.
            bSuccess = USB.SetReport(TransmitBuffer);

            return bSuccess;
        }
        /// <summary>
        /// Byte 1 carries Count, the number of bytes asked for, and BufferTX follows from byte 2.
        /// As in I2CWrite, BufferTX can hold at most 62 bytes before the loop runs past the report.
        /// </summary>
        public bool I2CRead(byte[] BufferTX, ref byte[] BufferRX, byte Count)
        {
            bool bSuccess = false;
            byte[] TransmitBuffer = new byte[64];
            byte[] ReceiveBuffer = new byte[64];

            TransmitBuffer[0] = Convert.ToByte(CMD.CMD_I2C_READ);
            TransmitBuffer[1] = Count;

            for (int i = 0; i < BufferTX.Length; i++)
            {
                TransmitBuffer[2 + i] = BufferTX[i];
            }


            if (USB.SetReport(TransmitBuffer))
            {
                if (USB.GetReport(ref ReceiveBuffer))
                {
                    // On success Count bytes are copied from reply offset 2. BufferRX must already
                    // hold at least Count bytes, and Count may not exceed 62, or BlockCopy throws
                    // ArgumentException. Buffer here is System.Buffer, since this method has no
                    // parameter of that name.
                    if (ReceiveBuffer[0] == Convert.ToByte(RSL.RSL_CMD_OK))
                    {
                        // Extract data from position 2:
                        Buffer.BlockCopy(ReceiveBuffer, 2, BufferRX, 0, Count);

                        bSuccess = true;
                    }
                }
            }

            return bSuccess;
        }
        public bool I2CSetClkFreq(UInt16 Freq)
        {
            return false;
        }
        /// <summary>
        /// The command byte is followed by all four bytes of Value in host order; no range check is
        /// applied, so any UInt32 goes out as given and no reply is read.
        /// </summary>
        public bool DACWrite(UInt32 Value)
        {     
            byte[] TransmitBuffer = BitConverter.GetBytes(Value);


            return USB.SetReport(new byte[] { Convert.ToByte(CMD.CMD_DAC_WRITE),
                                                            TransmitBuffer[0],
                                                            TransmitBuffer[1],
                                                            TransmitBuffer[2],
                                                            TransmitBuffer[3] });
        }
        public bool GetDeviceSerialNumberString(ref string SerialNumber)
        {
            return (USB.GetDeviceSerialNumberString(ref SerialNumber));
        }

        /// <summary>
        /// Assigned in the constructor and read by every method. Replacing it redirects all later
        /// calls to the new port.
        /// </summary>
        public USBPort USB;
    }
}

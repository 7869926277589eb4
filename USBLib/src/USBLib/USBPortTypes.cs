/*
 * Declares the port error codes, the open or closed status values, and a delegate type for device
 * events that takes a sender and an EventArgs.
 */
using System;
using System.Runtime.Remoting.Contexts;

namespace USBLib
{
    public enum USBPortErr
    {
        ERR_NO_ERROR,
        ERR_OPEN_WRITING_FAIL,
        ERR_OPEN_READING_FAIL,
        ERR_OPEN_ATTRIBUTES_FAIL,
    };
    public enum USBPortStatus
    {
        STS_OPEN,
        STS_CLOSE,
    };
    public delegate void OnDeviceEvent(object sender, EventArgs e);
}

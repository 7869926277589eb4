/*
 * Finds a HID device by vendor and product ID, holds one open handle to it, and exchanges reports
 * with it over control transfers. FindDevice lists HID interface paths, probes each one for its
 * attributes, and records the first match in _FindDevicePathname. Open then opens that path and
 * sizes the report buffers from the device capabilities. GetReport and SetReport work only while
 * the port is open and in control mode. On send they put a report ID of 0 in byte 0, and on
 * receive they drop byte 0. Two optional WMI watchers see USB controller-device creations and
 * deletions, search again, and raise OnDeviceArrived or OnDeviceRemoved.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32.SafeHandles;
using System.Management;
using System.Runtime.InteropServices;

namespace USBLib
{
    public class USBPort
    {
        /// <summary>
        /// Path of the currently open device; Open compares it with _FindDevicePathname to decide
        /// whether a reopen is needed.
        /// </summary>
        private string _DevicePathname;
        private SafeFileHandle _DeviceHandle;
        /// <summary>
        /// Stream over _DeviceHandle, created only when the device reports a nonzero input report
        /// length, with a buffer size equal to that length.
        /// </summary>
        private FileStream _DeviceHandleData;
        /// <summary>
        /// Sized from the device capabilities on open; byte 0 holds the report ID and the payload
        /// starts at byte 1.
        /// </summary>
        private byte[] _InputReportBuffer;
        private byte[] _OutputReportBuffer;
        private bool _IsOpen;
        private readonly Debugging _myDebugging = new Debugging();
        private readonly DeviceManagement DeviceManager = new DeviceManagement();
        private HID _DeviceHID = new HID();

        public event OnDeviceEvent OnDeviceRemoved;
        public event OnDeviceEvent OnDeviceArrived;

        /// <summary>
        /// Set by FindDevice to the first path whose vendor and product IDs match; a later failed
        /// search leaves the earlier value in place.
        /// </summary>
        private string _FindDevicePathname;
        private UInt16 _VendorID;
        private UInt16 _ProductID;
        /// <summary>
        /// True only while a control transfer is in progress in GetReport or SetReport; IsBusy
        /// reports it.
        /// </summary>
        private bool _Busy;
        /// <summary>
        /// When false, GetReport and SetReport do no transfer and return false; the constructor
        /// starts in control mode.
        /// </summary>
        private bool _ControlMode;

        public USBPort(UInt16 VendorID, UInt16 ProductID)
        {
            _VendorID = VendorID;
            _ProductID = ProductID;
            _ControlMode = true;
            _IsOpen = false;
            _Busy = false;
        }

        public void SetMode(bool Control)
        {
            _ControlMode = Control;
        }

        public USBPortStatus Status
        {
            get
            {
                if (_IsOpen)
                    return USBPortStatus.STS_OPEN;
                else
                    return USBPortStatus.STS_CLOSE;
            }
        }

        /// <summary>
        /// Stops whichever WMI watchers were created; they are not disposed or set to null here.
        /// </summary>
        public void KillThreads()
        {
            if (_deviceArrivedWatcher != null)
                _deviceArrivedWatcher.Stop();

            if (_deviceRemovedWatcher != null)
                _deviceRemovedWatcher.Stop();
        }

        private ManagementEventWatcher _deviceRemovedWatcher;
        /// <summary>
        /// Raised on the watcher's thread for any USB controller-device deletion, so it searches
        /// again and raises OnDeviceRemoved only if no device with the target IDs is found; _IsOpen
        /// and the handle are left unchanged.
        /// </summary>
        private void DeviceRemoved(object sender, EventArgs e)
        {
            if (_IsOpen)
            {
                if (!FindDevice())
                {
                    if (OnDeviceRemoved != null)
                        OnDeviceRemoved(null, e);
                }
            }
        }
        private void AddDeviceRemovedHandler()
        {
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;

            try
            {
                WqlEventQuery query = new WqlEventQuery();
                query.EventClassName = "__InstanceDeletionEvent";
                // WMI checks for new instance events every 3 seconds, so notice of an unplug can
                // lag by up to that interval.
                query.WithinInterval = new TimeSpan(0, 0, 3);
                query.Condition = @"TargetInstance ISA 'Win32_USBControllerdevice'";
                _deviceRemovedWatcher = new ManagementEventWatcher(scope, query);
                _deviceRemovedWatcher.EventArrived += DeviceRemoved;
                _deviceRemovedWatcher.Start();
            }
            catch (Exception e)
            {
                // A failure to build or start the watcher is only written to debug output, after
                // which no removal events are raised.
                System.Diagnostics.Debug.WriteLine(e.Message);
                if (_deviceRemovedWatcher != null) _deviceRemovedWatcher.Stop();
            }
        }

        private ManagementEventWatcher _deviceArrivedWatcher;
        /// <summary>
        /// Counterpart of DeviceRemoved: while closed, any USB arrival triggers a search, and
        /// OnDeviceArrived fires only if the target IDs are now present; the device is not opened
        /// here.
        /// </summary>
        private void DeviceArrived(object sender, EventArgs e)
        {
            if (!_IsOpen)
            {
                if (FindDevice())
                {
                    if (OnDeviceArrived != null)
                        OnDeviceArrived(null, e);
                }
            }
        }
        private void AddDeviceArrivedHandler()
        {
            ManagementScope scope;

            scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;

            try
            {
                WqlEventQuery query = new WqlEventQuery();
                query.EventClassName = "__InstanceCreationEvent";
                query.WithinInterval = new TimeSpan(0, 0, 3);
                query.Condition = @"TargetInstance ISA 'Win32_USBControllerdevice'";
                _deviceArrivedWatcher = new ManagementEventWatcher(scope, query);
                _deviceArrivedWatcher.EventArrived += DeviceArrived;
                _deviceArrivedWatcher.Start();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                if (_deviceArrivedWatcher != null) _deviceArrivedWatcher.Stop();
            }
        }

        /// <summary>
        /// Reopens only when the found path differs from the one held, closing the old handle first;
        /// if the device is open on the same path this keeps it open and returns true.
        /// </summary>
        public bool Open()
        {
            bool IsOpen = false;

            if (FindDevice())
            {
                if (_IsOpen)
                {
                    IsOpen = true;
                    if (_DevicePathname != _FindDevicePathname)
                    {
                        // The old handle is closed before the new path is opened; if that open
                        // fails, _IsOpen ends false.
                        _DeviceHandle.Close();
                        IsOpen = Open(_FindDevicePathname);
                    }
                }
                else
                {
                    IsOpen = Open(_FindDevicePathname);
                }
            }

            // Open(string) already sets _IsOpen on success; this assignment also covers both
            // failure paths, including a device that is no longer found.
            _IsOpen = IsOpen;
            return IsOpen;
        }

        private bool Open(string DevicePathname)
        {
            bool DeviceFound = false;

            try
            {
                _DeviceHandle = _DeviceHID.OpenHandle(DevicePathname, true);

                if (!_DeviceHandle.IsInvalid)
                {
                    // Size must hold the structure's marshalled size before GetAttributes fills
                    // it.
                    _DeviceHID.DeviceAttributes.Size = Marshal.SizeOf(_DeviceHID.DeviceAttributes);

                    if (_DeviceHID.GetAttributes(_DeviceHandle, ref _DeviceHID.DeviceAttributes))
                    {
                        _DeviceHID.Capabilities = _DeviceHID.GetDeviceCapabilities(_DeviceHandle);

                        // Capability lengths include the report ID byte; for example, a 65-byte
                        // input report gives a 65-byte buffer that carries 64 payload bytes.
                        if (_DeviceHID.Capabilities.InputReportByteLength > 0)
                        {
                            _InputReportBuffer = new byte[_DeviceHID.Capabilities.InputReportByteLength];
                            _DeviceHandleData = new FileStream(_DeviceHandle, FileAccess.ReadWrite, _InputReportBuffer.Length, false);
                        }
                        if (_DeviceHID.Capabilities.OutputReportByteLength > 0)
                        {
                            _OutputReportBuffer = new byte[_DeviceHID.Capabilities.OutputReportByteLength];
                        }

                        _DeviceHID.FlushQueue(_DeviceHandle);
                        // The path is recorded only after the handle, attributes, buffers and
                        // queue flush have all succeeded.
                        _DevicePathname = DevicePathname;
                        _IsOpen = true;

                        DeviceFound = true;
                    }
                    else
                    {
                        _DeviceHandle.Close();
                        DeviceFound = false;
                    }
                }
                else
                {
                    _DeviceHandle.Close();
                    DeviceFound = false;
                }
            }
            catch (Exception)
            {
                // Any exception, from opening the handle or reading capabilities, returns false
                // without clearing _IsOpen.
                DeviceFound = false;
            }

            return DeviceFound;
        }

        private bool FindDevice()
        {
            bool DeviceFound;
            SafeFileHandle hFile;
            // Filled by FindDeviceFromGuid with HID interface paths; each entry is probed in
            // order.
            String[] DevicePathName = new String[128];
            HID myHID = new HID();

            DeviceFound = false;
            try
            {
                if (DeviceManager.FindDeviceFromGuid(myHID.GetHidGuid(), ref DevicePathName))
                {
                    foreach (string strDevicePathName in DevicePathName)
                    {
                        // Each candidate is opened only to read its attributes, and only vendor
                        // and product ID are compared, so with several identical devices the first
                        // one listed wins.
                        hFile = myHID.OpenHandle(strDevicePathName, false);
                        
                        if (!hFile.IsInvalid)
                        {
                            myHID.DeviceAttributes.Size = Marshal.SizeOf(myHID.DeviceAttributes);
                            if (myHID.GetAttributes(hFile, ref myHID.DeviceAttributes))
                            {
                                //  See if this device matches the target VendorID and ProductID:
                                if ((myHID.DeviceAttributes.VendorID == _VendorID) && (myHID.DeviceAttributes.ProductID == _ProductID))
                                {
                                    DeviceFound = true;
                                    // Only the path is kept for Open; the probe handle is closed.
                                    _FindDevicePathname = strDevicePathName;
                                    hFile.Close();
                                }
                                else
                                {
                                    DeviceFound = false;
                                    hFile.Close();
                                }
                            }
                            else
                            {
                                DeviceFound = false;
                                hFile.Close();
                            }
                        }
                        else
                        {
                            DeviceFound = false;
                        }

                        // DeviceFound is recomputed for each entry, so breaking here keeps the
                        // first match and leaves _FindDevicePathname on it.
                        if (DeviceFound)
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during enumeration or probing reports the device as absent.
                DeviceFound = false;
            }
            return (DeviceFound);
        }

        public bool Close()
        {
            bool IsClose = false;

            // When the port is already closed this returns false, so repeated calls do nothing
            // further.
            if (_IsOpen)
            {
                _IsOpen = false;

                _DeviceHandle.Close();

                IsClose = true;
            }

            return IsClose;
        }

        public bool IsOpen()
        {
            return _IsOpen;
        }

        public bool IsDevicePresent()
        {
            // Searches afresh on each call without touching the open handle, though it does update
            // _FindDevicePathname.
            return FindDevice();
        }

        public bool IsBusy()
        {
            return _Busy;
        }

        public bool GetDeviceSerialNumberString(ref string SerialNumberString)
        {
            bool IsGetDeviceSerialNumberString = false;

            if (_IsOpen)
            {
                // When closed, the device is not queried and SerialNumberString is left unchanged.
                IsGetDeviceSerialNumberString = _DeviceHID.GetSerialNumberString(_DeviceHandle, ref SerialNumberString);
            }

            return IsGetDeviceSerialNumberString;
        }

        /// <summary>
        /// Fills _InputReportBuffer by a control transfer; it returns false in non-control mode,
        /// when closed, or on an exception.
        /// </summary>
        private bool GetReport()
        {
            bool IsGetReport = false;

            try
            {
                if (IsOpen())
                {
                    if (_ControlMode)
                    {
                        _Busy = true;
                        IsGetReport = _DeviceHID.GetInputReportViaControlTransfer(_DeviceHandle, ref _InputReportBuffer);
                        _Busy = false;
                    }
                    else
                    {
                        IsGetReport = false;
                    }
                }
                else
                {
                    IsGetReport = false;
                }
            }
            catch (Exception)
            {
                IsGetReport = false;
            }

            return IsGetReport;
        }
        public bool GetReport(ref byte[] BufferRX)
        {
            bool IsGetReport = false;

            if (GetReport())
            {
                // Byte 0 is the report ID, so copying starts at index 1 and BufferRX.Length - 1
                // bytes are taken. A 65-byte input report and a 65-byte BufferRX give 64 bytes in
                // BufferRX[0..63] and leave the last element untouched. BufferRX must be no longer
                // than the input report, and an exception from this copy is not caught here.
                Buffer.BlockCopy(_InputReportBuffer, 1, BufferRX, 0, BufferRX.Length - 1);
                IsGetReport = true;
            }
            return IsGetReport;
        }

        public bool SetReport(byte[] BufferTX)
        {
            bool IsSetReport = false;

            try
            {
                if (_IsOpen)
                {
                    // Cleared first so that no bytes of a longer earlier report are sent again.
                    Array.Clear(_OutputReportBuffer, 0, _OutputReportBuffer.Length);
                    // Report ID 0 goes first and the payload follows, so BufferTX may hold at most
                    // the output length minus 1 bytes; a longer one makes BlockCopy throw, which
                    // is caught and returns false.
                    _OutputReportBuffer[0] = 0x00;
                    Buffer.BlockCopy(BufferTX, 0, _OutputReportBuffer, 1, BufferTX.Length);
                    if (_ControlMode)
                    {
                        _Busy = true;
                        IsSetReport = _DeviceHID.SendOutputReportViaControlTransfer(_DeviceHandle, _OutputReportBuffer);
                        _Busy = false;
                    }
                    else
                    {
                        IsSetReport = false;
                    }
                }
                else
                {
                    IsSetReport = false;
                }
            }
            catch (Exception)
            {
                IsSetReport = false;

            }

            return IsSetReport;
        }
    }
}

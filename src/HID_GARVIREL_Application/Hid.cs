using System;
using System.Runtime.InteropServices;

namespace HID_GARVIREL_Application
{
    /// <summary>
    /// Talks to an opened HID: its attributes and capabilities, feature reports out and input reports in.
    /// </summary>
    public class Hid
    {
        public HidApiDeclarations.HIDD_ATTRIBUTES DeviceAttributes;
        public HidApiDeclarations.HIDP_CAPS Capabilities;

        /// <summary>
        /// Reads the device's capabilities from its preparsed data.
        /// </summary>
        public HidApiDeclarations.HIDP_CAPS GetDeviceCapabilities(int hidHandle)
        {
            IntPtr preparsedData = IntPtr.Zero;
            HidApiDeclarations.HIDP_CAPS capabilities = new HidApiDeclarations.HIDP_CAPS();
            if (HidApiDeclarations.HidD_GetPreparsedData(hidHandle, ref preparsedData))
            {
                HidApiDeclarations.HidP_GetCaps(preparsedData, ref capabilities);
                HidApiDeclarations.HidD_FreePreparsedData(preparsedData);
            }
            return capabilities;
        }

        /// <summary>
        /// The top-level usage page and usage of the device, as text.
        /// </summary>
        public string GetHIDUsage(HidApiDeclarations.HIDP_CAPS capabilities)
        {
            return "Usage page " + capabilities.UsagePage.ToString("X4") + ", usage " + capabilities.Usage.ToString("X4");
        }

        /// <summary>
        /// Gets how many input reports the driver's buffer holds.
        /// </summary>
        public bool GetNumberOfInputBuffers(int hidHandle, ref int numberOfInputBuffers)
        {
            return HidApiDeclarations.HidD_GetNumInputBuffers(hidHandle, ref numberOfInputBuffers);
        }

        /// <summary>
        /// Drops the input reports that the driver has buffered.
        /// </summary>
        public bool FlushQueue(int hidHandle)
        {
            return HidApiDeclarations.HidD_FlushQueue(hidHandle);
        }

        /// <summary>
        /// A feature report sent to the device.
        /// </summary>
        public class OutFeatureReport
        {
            public bool Write(byte[] reportBuffer, int hidHandle)
            {
                return HidApiDeclarations.HidD_SetFeature(hidHandle, reportBuffer, reportBuffer.Length);
            }
        }

        /// <summary>
        /// An input report read from the device with an overlapped ReadFile.
        /// </summary>
        public class InputReport
        {
            private const int ReadTimeout = 3000;

            public void Read(int readHandle, int hidHandle, int writeHandle, ref bool myDeviceDetected, ref byte[] inputReportBuffer, ref bool success)
            {
                int numberOfBytesRead = 0;
                int eventObject = FileIOApiDeclarations.CreateEvent(IntPtr.Zero, 0, 0, null);
                FileIOApiDeclarations.OVERLAPPED overlapped = new FileIOApiDeclarations.OVERLAPPED();
                overlapped.hEvent = new IntPtr(eventObject);

                // The buffer and the OVERLAPPED structure must not move while the read is pending.
                IntPtr unmanagedBuffer = Marshal.AllocHGlobal(inputReportBuffer.Length);
                IntPtr unmanagedOverlapped = Marshal.AllocHGlobal(Marshal.SizeOf(overlapped));
                try
                {
                    Marshal.StructureToPtr(overlapped, unmanagedOverlapped, false);
                    bool pending = FileIOApiDeclarations.ReadFile(readHandle, unmanagedBuffer, inputReportBuffer.Length, ref numberOfBytesRead, unmanagedOverlapped) == 0
                        && Marshal.GetLastWin32Error() == FileIOApiDeclarations.ERROR_IO_PENDING;

                    if (FileIOApiDeclarations.WaitForSingleObject(eventObject, ReadTimeout) == FileIOApiDeclarations.WAIT_OBJECT_0)
                    {
                        Marshal.Copy(unmanagedBuffer, inputReportBuffer, 0, inputReportBuffer.Length);
                        success = true;
                    }
                    else
                    {
                        // No report in time: cancel the read, let it end before its memory is freed, and give up the device.
                        FileIOApiDeclarations.CancelIo(readHandle);
                        if (pending)
                        {
                            FileIOApiDeclarations.WaitForSingleObject(eventObject, FileIOApiDeclarations.INFINITE);
                        }
                        FileIOApiDeclarations.CloseHandle(hidHandle);
                        FileIOApiDeclarations.CloseHandle(readHandle);
                        FileIOApiDeclarations.CloseHandle(writeHandle);
                        myDeviceDetected = false;
                        success = false;
                    }
                }
                finally
                {
                    FileIOApiDeclarations.CloseHandle(eventObject);
                    Marshal.FreeHGlobal(unmanagedBuffer);
                    Marshal.FreeHGlobal(unmanagedOverlapped);
                }
            }
        }
    }
}

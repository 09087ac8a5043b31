/*
 * Declares the kernel32 calls and constants for overlapped reading from a device handle. An event
 * from CreateEvent goes into OVERLAPPED.hEvent, ReadFile starts the read, and WaitForSingleObject
 * waits on that event. A read that times out is ended with CancelIo and then CloseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace HID_GARVIREL_Application
{
    /// <summary>
    /// Win32 file I/O (kernel32) used to open, read and close a HID.
    /// Handles are ints, as the form passes them.
    /// </summary>
    public sealed class FileIOApiDeclarations
    {
        /// <summary>
        /// 0x80000000 is above int.MaxValue, so unchecked wraps it to int.MinValue with the same
        /// bits.
        /// </summary>
        public const int GENERIC_READ = unchecked((int)0x80000000);
        public const int GENERIC_WRITE = 0x40000000;
        public const int FILE_SHARE_READ = 0x00000001;
        public const int FILE_SHARE_WRITE = 0x00000002;
        public const int OPEN_EXISTING = 3;
        public const int FILE_FLAG_OVERLAPPED = 0x40000000;
        public const int INVALID_HANDLE_VALUE = -1;
        public const int WAIT_OBJECT_0 = 0;
        /// <summary>
        /// As an int, -1 has the bits of 0xFFFFFFFF, the wait-forever value.
        /// </summary>
        public const int INFINITE = -1;
        /// <summary>
        /// When ReadFile returns 0 with this last error, the read is still running and will signal
        /// the event.
        /// </summary>
        public const int ERROR_IO_PENDING = 997;

        [StructLayout(LayoutKind.Sequential)]
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public int lpSecurityDescriptor;
            public int bInheritHandle;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OVERLAPPED
        {
            public IntPtr Internal;
            public IntPtr InternalHigh;
            public int Offset;
            public int OffsetHigh;
            public IntPtr hEvent;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode, ref SECURITY_ATTRIBUTES lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

        [DllImport("kernel32.dll")]
        public static extern int CloseHandle(int hObject);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int CreateEvent(IntPtr lpEventAttributes, int bManualReset, int bInitialState, string lpName);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report ReadFile's own error; the other
        /// imports lack it.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int ReadFile(int hFile, IntPtr lpBuffer, int nNumberOfBytesToRead, ref int lpNumberOfBytesRead, IntPtr lpOverlapped);

        [DllImport("kernel32.dll")]
        public static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);

        [DllImport("kernel32.dll")]
        public static extern int CancelIo(int hFile);
    }
}

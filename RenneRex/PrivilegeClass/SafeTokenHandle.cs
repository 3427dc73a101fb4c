/*
 * Owns a Windows handle and closes it through kernel32 CloseHandle when it is released. Values 0
 * and -1 count as invalid and are never closed.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace PrivilegeClass
{
    sealed class SafeTokenHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        /// <summary>
        /// The interop marshaller uses this constructor when an extern returns this type.
        /// </summary>
        private SafeTokenHandle() : base(true) { }

        internal SafeTokenHandle(IntPtr handle)
            : base(true)
        {
            SetHandle(handle);
        }

        internal static SafeTokenHandle InvalidHandle
        {
            // Wraps IntPtr.Zero, so IsInvalid is true and ReleaseHandle never runs for it.
            get { return new SafeTokenHandle(IntPtr.Zero); }
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CloseHandle(IntPtr handle);

        protected override bool ReleaseHandle()
        {
            return CloseHandle(handle);
        }
    }
}

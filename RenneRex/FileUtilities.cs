/*
 * Copies a single file through the Windows CopyFileEx API and can report progress to a callback
 * the caller supplies. Each shorter CopyFile overload fills in a default and forwards to the
 * five-argument version. That version validates its arguments, demands read and write permission,
 * and wraps the callback in a CopyProgressData object whose handler becomes the native progress
 * routine. A failed copy surfaces as a Win32Exception.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Copyer
{
    public class FileUtilities
    {
        /// <summary>
        /// SetLastError = true makes the native error code available to Win32Exception after a
        /// false return.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool CopyFileEx(string lpExistingFileName, string lpNewFileName, CopyProgressRoutine lpProgressRoutine, IntPtr lpData, ref bool pbCancel, int dwCopyFlags);

        public static void CopyFile(FileInfo source, FileInfo destination)
        {
            FileUtilities.CopyFile(source, destination, CopyFileOptions.None);
        }

        public static void CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options)
        {
            FileUtilities.CopyFile(source, destination, options, null);
        }

        public static void CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, CopyFileCallback callback)
        {
            FileUtilities.CopyFile(source, destination, options, callback, null);
        }

        public static void CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, CopyFileCallback callback, object state)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }
            // Rejects any bit outside CopyFileOptions.All, so unknown flags never reach CopyFileEx
            // as dwCopyFlags.
            if ((options & ~CopyFileOptions.All) != CopyFileOptions.None)
            {
                throw new ArgumentOutOfRangeException("options");
            }
            new FileIOPermission(FileIOPermissionAccess.Read, source.FullName).Demand();
            new FileIOPermission(FileIOPermissionAccess.Write, destination.FullName).Demand();
            // Without a callback, a null routine is passed and no progress is reported. CopyFileEx
            // returns only when the copy has ended, so the delegate needs to live only for the
            // duration of this call.
            CopyProgressRoutine copyProgressRoutine = (callback == null) ? null : new FileUtilities.CopyProgressRoutine(new CopyProgressData(source, destination, callback, state).CallbackHandler);
            // Nothing here sets the cancel flag, so the only way to stop a copy is through the
            // callback's return value.
            bool flag = false;
            if (!FileUtilities.CopyFileEx(source.FullName, destination.FullName, copyProgressRoutine, IntPtr.Zero, ref flag, (int)options))
            {
                throw new Win32Exception();
            }
        }

        private delegate int CopyProgressRoutine(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);

        private class CopyProgressData
        {
            public CopyProgressData(FileInfo source, FileInfo destination, CopyFileCallback callback, object state)
            {
                this._source = source;
                this._destination = destination;
                this._callback = callback;
                this._state = state;
            }

            /// <summary>
            /// Forwards only the two totals and drops the per-stream values, the reason and the
            /// native handles. The callback's result, cast to int, tells CopyFileEx whether to go
            /// on.
            /// </summary>
            public int CallbackHandler(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data)
            {
                return (int)this._callback(this._source, this._destination, this._state, totalFileSize, totalBytesTransferred);
            }

            private FileInfo _source;

            private FileInfo _destination;

            private CopyFileCallback _callback;

            private object _state;
        }
    }
}

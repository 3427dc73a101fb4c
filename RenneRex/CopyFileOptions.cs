using System;
using System.IO;

namespace Copyer
{
    [Flags]
    public enum CopyFileOptions
    {
        None = 0x0,
        COPY_FILE_NO_BUFFERING = 0x1000,
        All = COPY_FILE_NO_BUFFERING
    }

    // cast to int these are the return codes of CopyProgressRoutine (PROGRESS_CONTINUE, ...)
    public enum CopyFileCallbackAction
    {
        Continue = 0,
        Cancel = 1,
        Stop = 2,
        Quiet = 3
    }

    public delegate CopyFileCallbackAction CopyFileCallback(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred);
}

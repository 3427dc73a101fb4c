/*
 * Mirrors a source folder tree into a destination. CopyAll walks folders depth-first: it creates
 * each target folder, optionally copies its ACL, then its attributes, then copies each file
 * through CheckStateFile and reconciles encryption and compression, recurses into subfolders, and
 * finally clones the folder timestamps. SyncAll walks the destination and deletes what no longer
 * exists in the source. CopyDirOnly rebuilds the folder skeleton, and DeleteDir empties a tree
 * under the same filter. Sharing or lock failures can be retried through an external program named
 * by verWindows, and every method adds to shared static counters that nothing here resets.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using vShadow;

namespace Copyer
{
    /// <summary>
    /// All members are static, so counters and settings are process-wide and shared by every
    /// recursive call.
    /// </summary>
    class CopyProcess
    {
        /// <summary>
        /// Raw CreateFile is used only in CopyDirAttribute. There, FILE_FLAG_BACKUP_SEMANTICS lets
        /// it open a directory, which FileStream cannot do. The managed enum parameters are
        /// marshalled as 32-bit values.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern SafeFileHandle CreateFile(string lpFileName, [MarshalAs(UnmanagedType.U4)] FileAccess dwDesiredAccess,
                                                [MarshalAs(UnmanagedType.U4)] FileShare dwShareMode, IntPtr lpSecurityAttributes,
                                                [MarshalAs(UnmanagedType.U4)] FileMode dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// Win32 error codes, compared both with Win32Exception.NativeErrorCode and with the low 16
        /// bits of an exception HRESULT in IsFileLocked.
        /// </summary>
        private const int ERROR_SHARING_VIOLATION = 32;
        private const int ERROR_LOCK_VIOLATION = 33;

        /// <summary>
        /// The input buffer is a ref short so a single compression format value can be passed.
        /// Callers give nInBufferSize 2, the size of a short, and no output buffer.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int DeviceIoControl(
            SafeFileHandle hDevice, int dwIoControlCode,
            ref short lpInBuffer, int nInBufferSize,
            IntPtr lpOutBuffer, int nOutBufferSize,
            ref int lpBytesReturned, IntPtr lpOverlapped);

        [DllImport("kernel32.dll")]
        static extern uint GetLastError();

        /// <summary>
        /// FSCTL_SET_COMPRESSION is the control code that CopyAll sends through DeviceIoControl to
        /// switch a destination file's NTFS compression on or off.
        /// </summary>
        private static int FSCTL_SET_COMPRESSION = 639040;
        private static int FSCTL_GET_COMPRESSION = 589884;
        private static int FILE_ATTRIBUTE_ENCRYPTED = 16384;

        /// <summary>
        /// Kept as static fields rather than constants because DeviceIoControl takes the format by
        /// ref, and C# only lets variables, not constants, be passed by ref.
        /// </summary>
        private static short COMPRESSION_FORMAT_NONE = 0;      // winnt.h
        private static short COMPRESSION_FORMAT_DEFAULT = 1;   // winnt.h
        private static short COMPRESSION_FORMAT_LZNT1 = 2;   // winnt.h

        /// <summary>
        /// Passed to CreateFile as dwFlagsAndAttributes; without it CreateFile will not open a
        /// directory handle.
        /// </summary>
        private static int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        // Generic rights needed to map
        enum GenericRights
        {
            /// <summary>
            /// 0x80000000 exceeds int.MaxValue, so the unchecked cast keeps the bit pattern as a
            /// negative int. After the cast to FileSystemRights it still tests the same bit.
            /// </summary>
            GENERIC_READ = unchecked((int)0x80000000),
            GENERIC_WRITE = unchecked((int)0x40000000),
            GENERIC_EXECUTE = unchecked((int)0x20000000),
            GENERIC_ALL = unchecked((int)0x10000000),
        }

        // See F1 help, file generic rights
        enum MappedGenericRights
        {
            /// <summary>
            /// Decimal values of the file-specific rights. MapGenericRightsToFileSystemRights
            /// builds its results from FileSystemRights flags rather than from these members.
            /// </summary>
            FILE_GENERIC_EXECUTE = 1179808,
            FILE_GENERIC_READ = 1179785,
            FILE_GENERIC_WRITE = 1179926,
            FILE_GENERIC_ALL = 2032127,
        }

        /// <summary>
        /// Translates generic access bits, which can appear in ACEs read from disk, into
        /// file-specific FileSystemRights flags. Each set generic bit ORs its expansion into the
        /// result; if none is set, the input is returned unchanged. When at least one is set, only
        /// the expansions are returned, so any specific bits that came alongside the generic ones
        /// are dropped.
        /// </summary>
        public static FileSystemRights MapGenericRightsToFileSystemRights(System.Security.AccessControl.FileSystemRights OriginalRights)
        {
            // Needed because whether the original is returned depends on whether a generic bit was
            // found, not on the value built up.
            bool bDoMapping = false;

            FileSystemRights NewFileAccessRights = 0x0;

            // Convert.ToBoolean is true for any nonzero masked value, so this tests whether the
            // GENERIC_EXECUTE bit is present.
            if (Convert.ToBoolean(OriginalRights & (FileSystemRights)GenericRights.GENERIC_EXECUTE))
            {
                // FILE_GENERIC_EXECUTE =  (STANDARD_RIGHTS_READ |
                //                        FILE_READ_ATTRIBUTES |
                //                        FILE_EXECUTE |
                //                        SYNCHRONIZE)

                NewFileAccessRights = NewFileAccessRights
                                      | FileSystemRights.ExecuteFile
                                      | FileSystemRights.ReadAttributes
                                      | FileSystemRights.ReadPermissions
                                      | FileSystemRights.Synchronize;
                bDoMapping = true;
            }

            // Example: an ACE holding only GENERIC_READ returns ReadData | ReadExtendedAttributes
            // | ReadAttributes | ReadPermissions | Synchronize.
            if (Convert.ToBoolean(OriginalRights & (FileSystemRights)GenericRights.GENERIC_READ))
            {
                // FILE_GENERIC_READ =     (STANDARD_RIGHTS_READ |
                //                        FILE_READ_DATA |
                //                        FILE_READ_ATTRIBUTES |
                //                        FILE_READ_EA |
                //                        SYNCHRONIZE)

                NewFileAccessRights = NewFileAccessRights
                                      | FileSystemRights.ReadData
                                      | FileSystemRights.ReadExtendedAttributes
                                      | FileSystemRights.ReadAttributes
                                      | FileSystemRights.ReadPermissions
                                      | FileSystemRights.Synchronize;
                bDoMapping = true;
            }

            // When GENERIC_READ is also set, the flags of both blocks accumulate. ReadPermissions
            // and Synchronize simply repeat, since OR is idempotent.
            if (Convert.ToBoolean(OriginalRights & (FileSystemRights)GenericRights.GENERIC_WRITE))
            {
                // FILE_GENERIC_WRITE =    (STANDARD_RIGHTS_WRITE |
                //                        FILE_WRITE_DATA |
                //                        FILE_WRITE_ATTRIBUTES |
                //                        FILE_WRITE_EA |
                //                        FILE_APPEND_DATA |
                //                        SYNCHRONIZE)

                NewFileAccessRights = NewFileAccessRights
                                      | FileSystemRights.WriteData
                                      | FileSystemRights.AppendData
                                      | FileSystemRights.WriteExtendedAttributes
                                      | FileSystemRights.WriteAttributes
                                      | FileSystemRights.ReadPermissions
                                      | FileSystemRights.Synchronize;
                bDoMapping = true;
            }

            // FullControl already covers every flag the other blocks add, so with GENERIC_ALL set
            // the result is FullControl whatever else is present.
            if (Convert.ToBoolean(OriginalRights & (FileSystemRights)GenericRights.GENERIC_ALL))
            {
                // FILE_GENERIC_ALL =      (STANDARD_RIGHTS_REQUIRED  |
                //                        FILE_READ_DATA |
                //                        FILE_WRITE_DATA |
                //                        FILE_APPEND_DATA |
                //                        FILE_READ_EA |
                //                        FILE_WRITE_EA |
                //                        FILE_EXECUTE |
                //                        FILE_READ_ATTRIBUTES |
                //                        FILE_WRITE_ATTRIBUTES);   // 0x1F0000 | 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x20 | 0x80 | 0x100

                NewFileAccessRights = NewFileAccessRights | FileSystemRights.FullControl;
                bDoMapping = true;
            }

            // No generic bit was found, so the rights are already file-specific and pass through
            // untouched.
            if (false == bDoMapping)
            {
                // Return original
                return OriginalRights;
            }
            else
            {
                return NewFileAccessRights;
            }
        }        

        public static double percent = 0;
        public static int countFile = 0;
        public static double step = 0;

        //GLOBAL vars
        public static int allFiles = 0;
        /// <summary>
        /// Tallies shared by all recursive calls. copyFiles rises for each successful copy,
        /// skipFiles for files left as they were, and errorFiles for copy, attribute, security or
        /// listing failures; delFiles and delFolders count SyncAll removals. They are only ever
        /// incremented here, so per-run totals need them zeroed between runs.
        /// </summary>
        public static int copyFiles = 0;
        public static int skipFiles = 0;
        public static int errorFiles = 0;
        public static int delFiles = 0;
        public static int delFolders = 0;
        /// <summary>
        /// CopyAll adds one for every destination folder it reaches, existing or new, while
        /// CopyDirOnly adds one only when it creates the folder.
        /// </summary>
        public static int totalDir = 0;
        /// <summary>
        /// Sum of the source lengths of files reported as copied, including those copied by the
        /// external program.
        /// </summary>
        public static long bytesAll = 0;

        /// <summary>
        /// Base name of the external copy program; ".dll" is appended when it is run. An empty
        /// value turns off the sharing-violation fallback in CheckStateFile.
        /// </summary>
        public static string verWindows = "";
        /// <summary>
        /// Files strictly larger than this many bytes are copied with the progress callback and
        /// unbuffered I/O; a file of exactly 5,000,000 bytes still takes the plain copy.
        /// </summary>
        public static long fileSizeShowProgress = 5000000; //5 mb
        /// <summary>
        /// CopyAll considers only this many entries of each folder's Directory.GetFiles result.
        /// With 5, a folder's sixth and later files are neither copied nor counted in allFiles.
        /// </summary>
        public static int copyCountTrial = 5;

        /// <summary>
        /// Copies one folder and then recurses into its subfolders, in a fixed order: filter tests,
        /// folder creation, ACL, folder attributes, files, subfolders, timestamps. A failure
        /// creating the folder or copying its attributes abandons this folder and its whole
        /// subtree. A failure while listing files stops the remaining files but subfolders are
        /// still processed. initial is true only for the top call; recursive calls pass false.
        /// </summary>
        public static void CopyAll(string FromDir, string ToDir, bool log, FilesFilter extFiles, bool sec,
                                   string changeFiles, Options opts, bool initial)
        {
            // With include rules active, a folder is entered only if it or some descendant is
            // included. CheckCopyNeeded does a recursive scan for this on every folder.
            if (extFiles.DirIncludedEnabled())
            {
                if (CheckCopyNeeded(FromDir, extFiles) == false) return;
            }

            // Skip rules are tested after the include scan, and a skipped folder is dropped
            // together with its whole subtree.
            if (extFiles.CheckDirSkip(FromDir)) //skip dir
            {
                if (log)
                    Logger.WriteLog("Skipping dir: " + FromDir, Logger.MESSAGE_LEVEL_OTHER);
                return;
            }

            try
            {
                if (Directory.Exists(ToDir) == false)
                {
                    Directory.CreateDirectory(ToDir);
                    if (log)
                        Logger.WriteLog("Copy dir: " + FromDir + " to " + ToDir, Logger.MESSAGE_LEVEL_OTHER);
                }
                // Counted for every folder reached here, whether it was just created or already
                // existed.
                totalDir++;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message + " - " + ToDir);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - " + ToDir, Logger.MESSAGE_LEVEL_ERROR);
                return;
            }

            // Security is applied before the folder's attributes and before any file is written
            // into it.
            if (sec)
            {
                // The top destination folder gets the source's full rule list as explicit rules
                // with inheritance turned off. Deeper folders copy only explicit rules and keep
                // inheriting from their copied parent.
                if (initial)
                {
                    CheckStateSecurityDirParent(FromDir, ToDir, log);
                }
                else
                {
                    CheckStateSecurityDir(FromDir, ToDir, log);
                }
            }

            //try to get dir attribute
            try
            {
                // Errors here count in errorFiles and return before any file or subfolder of this
                // folder is handled.
                CopyDirAttribute(FromDir, ToDir);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message + " - " + ToDir);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - " + ToDir, Logger.MESSAGE_LEVEL_ERROR);
                errorFiles++;
                return;
            }

            try //copy files in dir
            {
                // Incremented for every listed file, skipped or not, so the cap applies to
                // position in the listing rather than to the number of copies made.
                int jj = 0;
                foreach (string file in Directory.GetFiles(FromDir))
                {
                    if (jj < copyCountTrial)
                    {
                        FileInfo fIn = new FileInfo(file);

                        // Files rejected by the filter, by name or by last-write time, are not
                        // counted in allFiles.
                        if (!extFiles.CheckFileSkip(file, fIn.LastWriteTime))
                        {
                            string fileOut = Path.Combine(ToDir, Path.GetFileName(file));
                            // changeFiles is upper-cased so the L, T and A letters match in any
                            // case. True means the destination's attributes must now be made to
                            // match the source's. False means nothing was copied, either because
                            // the copy failed or because the file was unchanged.
                            if (CheckStateFile(file, fileOut, log, opts, changeFiles.ToUpper()))
                            {
                                if (sec)
                                {
                                    CheckStateSecurityFiles(file, fileOut, log);
                                }

                                //another copy attributes
                                FileAttributes attr = new FileInfo(file).Attributes;
                                new FileInfo(fileOut).Attributes = new FileAttributes();  //clear attributes
                                // Clearing and then setting makes the destination's ordinary
                                // attributes equal the source's. SetAttributes does not change the
                                // Encrypted or Compressed state, so those are reconciled in the
                                // steps below.
                                File.SetAttributes(fileOut, attr); //copy input attributes
                                // Attributes are re-read after each change so the next test sees
                                // the file's actual state.
                                FileAttributes fAct = new FileInfo(fileOut).Attributes; //check copying

                                // Unwanted encryption and compression are removed before wanted
                                // ones are added, because NTFS does not hold a file both
                                // compressed and encrypted. The reverse order could fail when
                                // switching from one to the other.
                                if ((attr & FileAttributes.Encrypted) != FileAttributes.Encrypted && (fAct & FileAttributes.Encrypted) == FileAttributes.Encrypted)
                                {
                                    System.IO.File.Decrypt(fileOut);
                                    fAct = new FileInfo(fileOut).Attributes;
                                }

                                if ((attr & FileAttributes.Compressed) != FileAttributes.Compressed && (fAct & FileAttributes.Compressed) == FileAttributes.Compressed)
                                {
                                    int bytesCount = 0;
                                    // Compression can only be changed through a handle opened with
                                    // read and write access. The stream is closed right away so
                                    // the attribute re-read below sees the change.
                                    FileStream fsOut = System.IO.File.Open(fileOut, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                                    // COMPRESSION_FORMAT_NONE, passed by ref as the 2-byte input,
                                    // turns compression off.
                                    DeviceIoControl(fsOut.SafeFileHandle, FSCTL_SET_COMPRESSION, ref COMPRESSION_FORMAT_NONE, 2, IntPtr.Zero, 0, ref bytesCount, IntPtr.Zero);
                                    fsOut.Close();
                                    fAct = new FileInfo(fileOut).Attributes;
                                }

                                if ((attr & FileAttributes.Encrypted) == FileAttributes.Encrypted && (fAct & FileAttributes.Encrypted) != FileAttributes.Encrypted)
                                {
                                    System.IO.File.Encrypt(fileOut);
                                    fAct = new FileInfo(fileOut).Attributes;
                                }

                                if ((attr & FileAttributes.Compressed) == FileAttributes.Compressed && (fAct & FileAttributes.Compressed) != FileAttributes.Compressed)
                                {
                                    int bytesCount = 0;
                                    FileStream fsOut = System.IO.File.Open(fileOut, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                                    // COMPRESSION_FORMAT_DEFAULT lets the file system pick its
                                    // default compression format.
                                    DeviceIoControl(fsOut.SafeFileHandle, FSCTL_SET_COMPRESSION, ref COMPRESSION_FORMAT_DEFAULT, 2, IntPtr.Zero, 0, ref bytesCount, IntPtr.Zero);
                                    fsOut.Close();
                                    fAct = new FileInfo(fileOut).Attributes;
                                }
                            }
                            else
                                if (sec)
                                {
                                    // Even when the file was not copied, the destination ACL is
                                    // still brought in line with the source.
                                    CheckStateSecurityFiles(file, fileOut, log);
                                }
                            // Counts every file that passed the filter within the first
                            // copyCountTrial entries, whatever the copy outcome.
                            allFiles++;
                        }
                    }
                    jj++;
                }
            }
            catch (Exception e)
            {
                errorFiles++;
                Console.WriteLine("Error: " + e.Message);
                if (log)
                    Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
            }

            try
            {
                // Subfolders are listed from the source, so folders that exist only in the
                // destination are left alone here; SyncAll handles their removal.
                foreach (string subDir in Directory.GetDirectories(FromDir))
                {
                    CopyAll(subDir, Path.Combine(ToDir, Path.GetFileName(subDir)), log, extFiles, sec, changeFiles, opts, false);
                }
            }
            catch (Exception e)
            {
                errorFiles++;
                Console.WriteLine("Error: " + e.Message + " - " + FromDir);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - " + FromDir, Logger.MESSAGE_LEVEL_ERROR);
            }

            // Timestamps are cloned last because writing files and creating subfolders inside
            // ToDir updates its last-write time, which would otherwise overwrite the cloned value.
            if (opts.ShouldCloneTimeStamps())
            {
                CloneTimeStamp(ToDir, FromDir, log);
            }
        }

        /// <summary>
        /// Makes a destination folder's attributes match the source's, including compression and
        /// encryption, which plain attribute assignment does not change. Root drives on either side
        /// are left alone. As with files, unwanted compression and encryption are removed before
        /// wanted ones are added. Exceptions propagate: CopyAll counts them as errors, while
        /// CopyDirOnly only logs them.
        /// </summary>
        private static void CopyDirAttribute(string dirFrom, string dirTo)
        {
            // Check if specified path is a root drive
            DirectoryInfo diFrom = new DirectoryInfo(dirFrom);
            DirectoryInfo diTo = new DirectoryInfo(dirTo);
            // Example: for dirFrom "D:\" the root's FullName is also "D:\", so the upper-cased
            // comparison matches and nothing is changed.
            if (diFrom.Root.FullName.ToUpper() == dirFrom.ToUpper() || diTo.Root.FullName.ToUpper() == dirTo.ToUpper()) return;   //root drive

            // Ordinary attributes are assigned first. Compressed and Encrypted in this assignment
            // are not applied by the file system, so they are handled separately below.
            diTo.Attributes = diFrom.Attributes;

            if ((diFrom.Attributes & FileAttributes.Compressed) != FileAttributes.Compressed && (diTo.Attributes & FileAttributes.Compressed) == FileAttributes.Compressed)
            {
                // Uncompression goes through the WMI Win32_Directory Uncompress method. The object
                // is addressed by a Name key built from dirTo with its backslashes turned into
                // forward slashes.
                using (ManagementObject obj = new ManagementObject("Win32_Directory.Name=\"" + dirTo.Replace("\\", "/") + "\""))
                {
                    obj.InvokeMethod("Uncompress", null, null);
                }
                // A new DirectoryInfo is created so the following tests read fresh attributes.
                diTo = new DirectoryInfo(dirTo);
            }

            if ((diFrom.Attributes & FileAttributes.Encrypted) != FileAttributes.Encrypted && (diTo.Attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted)
            {
                // Given a folder, Decrypt and Encrypt change the folder's own encryption mark,
                // which decides whether new files created inside it are encrypted.
                System.IO.File.Decrypt(dirTo);
                diTo = new DirectoryInfo(dirTo);
            }

            if ((diFrom.Attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted && (diTo.Attributes & FileAttributes.Encrypted) != FileAttributes.Encrypted)
            {
                System.IO.File.Encrypt(dirTo);
                diTo = new DirectoryInfo(dirTo);
            }

            if ((diFrom.Attributes & FileAttributes.Compressed) == FileAttributes.Compressed && (diTo.Attributes & FileAttributes.Compressed) != FileAttributes.Compressed)
            {
                // A directory handle is opened with backup semantics and closed again at once,
                // before the WMI Compress call.
                CreateFile(dirTo, FileAccess.Read, FileShare.ReadWrite, IntPtr.Zero, FileMode.Open, FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero).Close();
                using (ManagementObject obj = new ManagementObject("Win32_Directory.Name=\"" + dirTo.Replace("\\", "/") + "\""))
                {
                    obj.InvokeMethod("Compress", null, null);
                }
                diTo = new DirectoryInfo(dirTo);
            }
        }

        /// <summary>
        /// Removes destination files and folders that no longer exist in the source, walking the
        /// destination tree. sampleFromDir is the top source folder: at that level only files are
        /// pruned. Below it, a destination folder whose source is gone is deleted whole, with its
        /// files added to delFiles. Each level recurses into the destination's subfolders, mapping
        /// each back to a source path by name. Errors are only logged, never counted.
        /// </summary>
        public static void SyncAll(string FromDir, string ToDir, string sampleFromDir, bool log, FilesFilter extFiles)
        {
            // This is a plain string comparison, so the root call is treated as the root only when
            // FromDir is passed exactly as sampleFromDir.
            if (FromDir != sampleFromDir)
            {
                if (extFiles.DirIncludedEnabled())
                {
                    if (CheckCopyNeeded(FromDir, extFiles) == false) return;
                }

                if (Directory.Exists(FromDir) == false)
                {
                    try //delete dir if need
                    {
                        int countf = 0;
                        // Files are counted before the delete, since they cannot be counted
                        // afterwards. CountFileInDir ignores errors, so the tally can come out
                        // lower than the real count.
                        CountFileInDir(ToDir, ref countf);
                        // A recursive delete removes the folder and everything in it. Afterwards
                        // Directory.Exists(ToDir) is false, so the recursion step below does
                        // nothing for this folder.
                        Directory.Delete(ToDir, true);
                        delFolders++;
                        delFiles = delFiles + countf;
                        if (log)
                            Logger.WriteLog("Delete dir - " + ToDir, Logger.MESSAGE_LEVEL_OTHER);
                    }
                    catch (Exception e)
                    {
                        if (log)
                            Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
                    }
                }
                else
                {
                    try //delete file if need 
                    {
                        foreach (string file in Directory.GetFiles(ToDir))
                        {
                            // Matching is by file name only: a destination file is kept whenever a
                            // same-named file exists in the source, regardless of content.
                            string fileIn = Path.Combine(FromDir, Path.GetFileName(file));

                            if (File.Exists(fileIn) == false)
                            {
                                FileInfo fileInfo = new FileInfo(file);
                                // Read-only is cleared first because File.Delete throws on a
                                // read-only file.
                                fileInfo.IsReadOnly = false;
                                File.Delete(file);
                                delFiles++;

                                if (log)
                                    Logger.WriteLog("Delete file - " + file, Logger.MESSAGE_LEVEL_OTHER);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (log)
                            Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
                    }
                }
            }
            else
            { //only files
                // At the root level only extra files are pruned; the root folder itself is never
                // removed.
                try //delete file if need 
                {
                    foreach (string file in Directory.GetFiles(ToDir))
                    {
                        string fileIn = Path.Combine(FromDir, Path.GetFileName(file));

                        if (File.Exists(fileIn) == false)
                        {
                            FileInfo fileInfo = new FileInfo(file);
                            fileInfo.IsReadOnly = false;
                            File.Delete(file);
                            delFiles++;

                            if (log)
                                Logger.WriteLog("Delete file - " + file, Logger.MESSAGE_LEVEL_OTHER);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (log)
                        Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
                }
            }

            try
            {
                // Checked because the branch above may have just deleted ToDir.
                if (Directory.Exists(ToDir))
                {
                    foreach (string subDir in Directory.GetDirectories(ToDir))
                    {
                        // Recursion follows the destination's subfolders, which is how folders
                        // missing from the source are found; each call then deletes or prunes
                        // them.
                        SyncAll(Path.Combine(FromDir, Path.GetFileName(subDir)), subDir, sampleFromDir, log, extFiles);
                    }
                }
            }
            catch (Exception e)
            {
                if (log)
                    Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Copies the creation, last-write and last-access times from FromDir to ToDir; note that
        /// the destination comes first in the argument list. Any failure is reported and swallowed,
        /// and times already set stay in place.
        /// </summary>
        public static void CloneTimeStamp(string ToDir, string FromDir, bool log)
        {
            try
            {
                Directory.SetCreationTime(ToDir, Directory.GetCreationTime(FromDir));
                Directory.SetLastWriteTime(ToDir, Directory.GetLastWriteTime(FromDir));
                Directory.SetLastAccessTime(ToDir, Directory.GetLastAccessTime(FromDir));
            }
            catch (Exception e)
            {
                Console.WriteLine(" Error setting directory timestamps for dir " + ToDir + ". Message:" + e.Message);
                if (log)
                    Logger.WriteLog("Error setting directory timestamps: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Returns true if dir or any descendant is included by the filter, searching depth-first
        /// and stopping at the first hit. A tree with no included folder is scanned completely.
        /// Exceptions from listing subfolders propagate to the caller.
        /// </summary>
        public static bool CheckCopyNeeded(string dir, FilesFilter extFiles)
        {
            if (extFiles.IsDirIncluded(dir)) return true;
            foreach (string subDir in Directory.GetDirectories(dir))
            {
                if (CheckCopyNeeded(subDir, extFiles)) return true;
            }
            return false;
        }

        /// <summary>
        /// Recreates the folder tree without files, using the same filter, ACL and attribute steps
        /// as CopyAll. Errors while creating a folder or setting its security or attributes are
        /// logged, and the walk still continues into subfolders. An error listing subfolders is not
        /// caught here and propagates to the caller.
        /// </summary>
        public static void CopyDirOnly(string FromDir, string ToDir, FilesFilter extFiles, bool log, bool sec, Options opt, bool initial)
        {
            if (extFiles.DirIncludedEnabled())
            {
                if (CheckCopyNeeded(FromDir, extFiles) == false) return;
            }

            if (extFiles.CheckDirSkip(FromDir))
            {
                if (log)
                    Logger.WriteLog("Skipping dir: " + FromDir, Logger.MESSAGE_LEVEL_OTHER);
                return;
            }

            try //create dir if need
            {
                if (Directory.Exists(ToDir) == false)
                {
                    Directory.CreateDirectory(ToDir);
                    // Counted only for folders created here, unlike in CopyAll.
                    totalDir++;

                    if (log)
                        Logger.WriteLog("Copy dir - " + ToDir, Logger.MESSAGE_LEVEL_OTHER);
                }

                if (sec)
                {
                    if (initial)
                    {
                        CheckStateSecurityDirParent(FromDir, ToDir, log);
                    }
                    else
                    {
                        CheckStateSecurityDir(FromDir, ToDir, log);
                    }
                }

                CopyDirAttribute(FromDir, ToDir);
            }
            catch (Exception e)
            {
                if (log)
                    Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
            }

            foreach (string subDir in Directory.GetDirectories(FromDir))
            {
                CopyDirOnly(subDir, Path.Combine(ToDir, Path.GetFileName(subDir)), extFiles, log, sec, opt, false);
            }

            // Cloned after the subfolders are created, since creating them changes ToDir's
            // last-write time.
            if (opt.ShouldCloneTimeStamps())
            {
                CloneTimeStamp(ToDir, FromDir, log);
            }
        }

        /// <summary>
        /// Adds the number of files in FromDir and all its subfolders to countFile, whose starting
        /// value comes from the caller. Any error silently stops the count for that folder's
        /// remaining subfolders, so the result can be lower than the real total.
        /// </summary>
        public static void CountFileInDir(string FromDir, ref int countFile)
        {
            try
            {
                DirectoryInfo objDir = new System.IO.DirectoryInfo(FromDir);
                if (objDir.Exists)
                {
                    // TopDirectoryOnly is used because subfolders are counted by the recursion
                    // below; AllDirectories here as well would count them twice.
                    countFile = countFile + objDir.GetFiles("*.*", SearchOption.TopDirectoryOnly).Length;
                }

                foreach (string subDir in Directory.GetDirectories(FromDir))
                {
                    CountFileInDir(subDir, ref countFile);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports whether another handle keeps the file from being opened for exclusive
        /// read/write. A missing file, or any other failure such as access denied, gives false.
        /// </summary>
        private static bool IsFileLocked(string file)
        {
            if (File.Exists(file))
            {
                FileStream stream = null;

                try
                {
                    // FileShare.None makes the open fail while any other handle is open on the
                    // file.
                    stream = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch (Exception ex)
                {
                    // The low 16 bits of the HRESULT hold the Win32 code. A sharing violation
                    // arrives as 0x80070020; masking with 0xFFFF leaves 0x20, which is 32.
                    int errorCode = Marshal.GetHRForException(ex) & ((1 << 16) - 1);

                    if (ex is IOException && (errorCode == ERROR_SHARING_VIOLATION || errorCode == ERROR_LOCK_VIOLATION))
                    {
                        return true;
                    }
                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Decides whether fileIn must be copied to fileOut, and copies it if so. In changeFiles, L
        /// copies when lengths differ, T when last-write times differ and A when attributes differ;
        /// an empty changeFiles copies always. A missing destination is always copied. Returns true
        /// after a successful copy, or when only attributes differ; in that case the destination's
        /// attributes are cleared and the caller reapplies them. Otherwise returns false.
        /// </summary>
        private static bool CheckStateFile(string fileIn, string fileOut, bool log, Options opt, string changeFiles)
        {
            bool copyResult = false;
            bool setAttributes = false;
            bool copySign = false;

            FileInfo fi = new FileInfo(fileIn);
            FileInfo fo = new FileInfo(fileOut);

            try
            {
                // A non-empty changeFiles turns on the comparison rules. A missing destination is
                // handled first and returns from inside this block.
                if (string.IsNullOrEmpty(changeFiles) == false)
                {
                    if (fo.Exists == false)
                    {
                        Console.WriteLine("Copy new: " + fileIn + " -> " + fileOut);
                        try //copy file not exist - new file
                        {
                            // IfVSSOnly routes every copy through the external program instead of
                            // FileUtilities.CopyFile.
                            if (!opt.IfVSSOnly())
                            {
                                // Example: a 12,000,000-byte file exceeds fileSizeShowProgress and
                                // is copied unbuffered, with Callback drawing progress. A
                                // 4,000-byte file uses the plain overload.
                                if (fi.Length > fileSizeShowProgress)
                                    FileUtilities.CopyFile(new FileInfo(fileIn), new FileInfo(fileOut), CopyFileOptions.None, new CopyFileCallback(Callback), (CopyFileOptions.COPY_FILE_NO_BUFFERING));
                                else
                                    FileUtilities.CopyFile(new FileInfo(fileIn), new FileInfo(fileOut));

                                Console.WriteLine(" Finished copying successfully.");

                                if (log)
                                    Logger.WriteLog("Copy new: " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_OTHER);

                                copyFiles++;
                                copyResult = true;
                                bytesAll = bytesAll + fi.Length;
                            }
                            else
                            {
                                string result = "";
                                // The external program is started in the current directory as
                                // verWindows plus ".dll". It receives the quoted source folder,
                                // destination folder and file name, and its standard output is
                                // captured into result.
                                ExecuteProcess(verWindows + ".dll", "\"" + fi.DirectoryName + "\" \"" + fo.DirectoryName + "\" \"" + fi.Name + "\"", Environment.CurrentDirectory, 0, out result);
                                Console.WriteLine(result);
                                if (log)
                                    Logger.WriteLog(result, Logger.MESSAGE_LEVEL_OTHER);
                                // Success is judged only by the absence of the exact text "Error"
                                // in the captured output. The exit code is not consulted here, and
                                // a reported failure does not change errorFiles.
                                if (result.IndexOf("Error") == -1)
                                {
                                    copyFiles++;
                                    copyResult = true;
                                    bytesAll = bytesAll + fi.Length;
                                }
                            }
                        }
                        catch (System.ComponentModel.Win32Exception er1)
                        {
                            if (!opt.IfVSSOnly())
                            {
                                // The fallback needs a program name. With verWindows empty, a
                                // sharing or lock violation falls through to the ordinary error
                                // path.
                                if (verWindows.Length > 0)
                                    if (er1.NativeErrorCode == ERROR_SHARING_VIOLATION || er1.NativeErrorCode == ERROR_LOCK_VIOLATION)
                                    {
                                        Console.WriteLine(er1.Message + ". Invoking open file agent.");
                                        string result = "";
                                        ExecuteProcess(verWindows + ".dll", "\"" + fi.DirectoryName + "\" \"" + fo.DirectoryName + "\" \"" + fi.Name + "\"", Environment.CurrentDirectory, 0, out result);
                                        Console.WriteLine(result);
                                        if (log)
                                            Logger.WriteLog(result, Logger.MESSAGE_LEVEL_OTHER);
                                        if (result.IndexOf("Error") == -1)
                                        {
                                            copyFiles++;
                                            copyResult = true;
                                            bytesAll = bytesAll + fi.Length;
                                        }
                                        // Returns directly so the error lines below are not
                                        // written after a fallback attempt.
                                        return copyResult;
                                    }
                            }

                            Console.WriteLine("Error: " + er1.Message);
                            if (log)
                                Logger.WriteLog("Error: " + er1.Message + " - Copy file " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                            errorFiles++;
                            return copyResult;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Error: " + e.Message);
                            if (log)
                                Logger.WriteLog("Error: " + e.Message + " - Copy file " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                            errorFiles++;
                            return copyResult;
                        }

                        return copyResult;
                    }

                    // Example with changeFiles "LT": equal lengths but different last-write times
                    // set copySign through the T rule. A letter that is absent disables its rule,
                    // so with "L" alone the same file would be skipped.
                    if (fi.Length != fo.Length && changeFiles.IndexOf('L') != -1) copySign = true;
                    if (fi.LastWriteTime != fo.LastWriteTime && changeFiles.IndexOf('T') != -1) copySign = true;
                    // An attribute difference alone leads to attribute-only handling. If L or T
                    // already asked for a copy, the full copy wins and setAttributes stays false.
                    if (fi.Attributes != fo.Attributes && changeFiles.IndexOf('A') != -1)
                    {
                        if (copySign == false) //copy not need, set attributes only
                        {
                            setAttributes = true;
                        }
                        copySign = true;
                    }
                }
                else
                {
                    copySign = true; //not used changeFiles
                }

                // Full copy path, reached for a detected change, or always when changeFiles is
                // empty.
                if (copySign && setAttributes == false)
                {
                    if (fo.Exists)
                    {
                        // Read-only and other attributes are cleared so the copy can overwrite the
                        // existing file.
                        fo.IsReadOnly = false;
                        fo.Attributes = new FileAttributes(); //clear attributes
                        Console.WriteLine("Copy replace: " + fileIn + " -> " + fileOut);
                        if (log)
                            Logger.WriteLog("Copy replace: " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_OTHER);
                    }
                    else
                    {
                        Console.WriteLine("Copy new: " + fileIn + " -> " + fileOut);
                        if (log)
                            Logger.WriteLog("Copy new: " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_OTHER);
                    }

                    // An output file held open elsewhere is reported as an error and returns
                    // before any copy is attempted.
                    if (IsFileLocked(fileOut))
                    {
                        Console.WriteLine("Error: Output file is locked");
                        if (log)
                            Logger.WriteLog("Error: Output file is locked - Copy file " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_ERROR);
                        errorFiles++;
                        return copyResult;
                    }

                    try
                    {
                        if (!opt.IfVSSOnly())
                        {
                            if (new FileInfo(fileIn).Length > fileSizeShowProgress)
                                FileUtilities.CopyFile(new FileInfo(fileIn), new FileInfo(fileOut), CopyFileOptions.None, new CopyFileCallback(Callback), (CopyFileOptions.COPY_FILE_NO_BUFFERING));
                            else
                                FileUtilities.CopyFile(new FileInfo(fileIn), new FileInfo(fileOut));

                            Console.WriteLine(" Finished copying successfully.");
                            copyFiles++;
                            copyResult = true;
                            bytesAll = bytesAll + fi.Length;
                        }
                        else
                        {
                            string result = "";
                            ExecuteProcess(verWindows + ".dll", "\"" + fi.DirectoryName + "\" \"" + fo.DirectoryName + "\" \"" + fi.Name + "\"", Environment.CurrentDirectory, 0, out result);
                            Console.WriteLine(result);
                            if (log)
                                Logger.WriteLog(result, Logger.MESSAGE_LEVEL_OTHER);
                            if (result.IndexOf("Error") == -1)
                            {
                                copyFiles++;
                                copyResult = true;
                                bytesAll = bytesAll + fi.Length;
                            }

                        }
                    }
                    catch (System.ComponentModel.Win32Exception er1)
                    {
                        // In VSS-only mode a Win32Exception here returns false with no counter
                        // changed.
                        if (!opt.IfVSSOnly())
                        {
                            if (verWindows.Length > 0)
                                if (er1.NativeErrorCode == ERROR_SHARING_VIOLATION || er1.NativeErrorCode == ERROR_LOCK_VIOLATION)
                                {
                                    Console.WriteLine(er1.Message + ". Invoking open file agent.");
                                    string result = "";
                                    ExecuteProcess(verWindows + ".dll", "\"" + fi.DirectoryName + "\" \"" + fo.DirectoryName + "\" \"" + fi.Name + "\"", Environment.CurrentDirectory, 0, out result);
                                    Console.WriteLine(result);
                                    if (log)
                                        Logger.WriteLog(result, Logger.MESSAGE_LEVEL_OTHER);
                                    if (result.IndexOf("Error") == -1)
                                    {
                                        copyFiles++;
                                        copyResult = true;
                                        bytesAll = bytesAll + fi.Length;
                                    }
                                    return copyResult;
                                }

                            Console.WriteLine("Error: " + er1.Message);
                            if (log)
                                Logger.WriteLog("Error: " + er1.Message + " - Copy file " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                            errorFiles++;
                            return copyResult;
                        }
                        else
                            return copyResult;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error: " + e.Message);
                        if (log)
                            Logger.WriteLog("Error: " + e.Message + " - Copy file " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                        errorFiles++;
                        return copyResult;
                    }
                }
                else
                {
                    // Attribute-only case: clearing the destination's attributes and returning
                    // true makes CopyAll reapply the source attributes without copying any data.
                    // The file still counts as skipped.
                    if (setAttributes)
                    {
                        fo.IsReadOnly = false;
                        fo.Attributes = new FileAttributes(); //clear attributes
                        copyResult = true;
                    }

                    Console.WriteLine("Skipped: " + fileIn);
                    if (log)
                        Logger.WriteLog("Skipped: " + fileIn, Logger.MESSAGE_LEVEL_OTHER);

                    skipFiles++;
                }
            }
            catch (Exception e)
            {
                // Covers failures outside the inner copy blocks, such as reading lengths or
                // clearing attributes, and counts them as errors.
                Console.WriteLine("Error: " + e.Message);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - Copy file " + fileIn + " to " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                errorFiles++;
                return copyResult;
            }

            return copyResult;
        }

        /// <summary>
        /// Replaces the destination file's explicit ACL entries with the source's explicit entries
        /// and makes the owners match. Entries the destination inherits from its own parent are
        /// kept. Rules are rebuilt with generic bits mapped to file-specific rights. Removals and
        /// additions are made on an in-memory FileSecurity and written once at the end. Any failure
        /// is printed, logged and counted in errorFiles.
        /// </summary>
        private static void CheckStateSecurityFiles(string fileIn, string fileOut, bool log)
        {
            try
            {
                FileSecurity fsIn = File.GetAccessControl(fileIn);
                FileSecurity fsOut = File.GetAccessControl(fileOut);

                // Explicit rules are removed one by one; inherited rules stay because they come
                // from the destination's parent.
                foreach (FileSystemAccessRule rl1 in fsOut.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    if (rl1.IsInherited == false)
                    {
                        // Each rule is rebuilt with generic bits expanded to file-specific rights,
                        // so removal works with rights in the same form the additions below use.
                        var rulNew1 = new FileSystemAccessRule(rl1.IdentityReference, MapGenericRightsToFileSystemRights(rl1.FileSystemRights),rl1.InheritanceFlags, rl1.PropagationFlags, rl1.AccessControlType);
                        fsOut.RemoveAccessRule(rulNew1);
                    }
                }

                try
                {
                    // Owners are compared as account name strings, and only a difference triggers
                    // the owner write.
                    if (fsIn.GetOwner(typeof(System.Security.Principal.NTAccount)).Value != fsOut.GetOwner(typeof(System.Security.Principal.NTAccount)).Value)
                    {
                        // The owner is written through a separate FileSecurity that carries only
                        // the owner. This happens after UnmanagedCode.GiveRestorePrivilege is
                        // called and before UnmanagedCode.tokenHandle is closed.
                        FileSecurity fTemp = new FileSecurity();
                        fTemp.SetOwner(fsIn.GetOwner(typeof(System.Security.Principal.NTAccount)));
                        fsOut.SetOwner(fsIn.GetOwner(typeof(System.Security.Principal.NTAccount)));
                        UnmanagedCode.GiveRestorePrivilege();
                        File.SetAccessControl(fileOut, fTemp);
                        UnmanagedCode.CloseHandle(UnmanagedCode.tokenHandle);
                    }
                }
                catch (Exception ex)
                {
                    // If setting the source's owner fails for any reason, the destination is given
                    // BUILTIN\Administrators as owner and written at once, together with the
                    // explicit-rule removals made so far.
                    NTAccount ntAccessUpdt = new NTAccount("BUILTIN\\Administrators");
                    fsOut.SetOwner(ntAccessUpdt);
                    File.SetAccessControl(fileOut, fsOut);
                }

                // Only the source's explicit rules are copied; its inherited rules come from its
                // own parent.
                foreach (FileSystemAccessRule rl in fsIn.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                    if (rl.IsInherited == false)
                    {
                        var rulNew = new FileSystemAccessRule(rl.IdentityReference, MapGenericRightsToFileSystemRights(rl.FileSystemRights), rl.InheritanceFlags, rl.PropagationFlags, rl.AccessControlType);
                        try
                        {
                           fsOut.AddAccessRule(rulNew);
                        }
                        catch(Exception er)
                        {
                           
                            // An identity that cannot be resolved on this machine skips only that
                            // rule. Any other error aborts the whole ACL update, and the outer
                            // catch counts it.
                            if (er is System.Security.Principal.IdentityNotMappedException) //ntAuthority schema missing
                            { }
                            else throw er;
                        }
                    }

                // A single write applies the combined removals and additions.
                File.SetAccessControl(fileOut, fsOut);
            }
            catch (Exception e)
            {
                Console.WriteLine("SEC Error: " + e.Message + " - " + fileOut);

                Console.WriteLine("Error: " + e.Message + " - " + fileOut);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                if (log)
                    Logger.WriteLog("SEC Error: " + e.Message + " - " + fileOut, Logger.MESSAGE_LEVEL_ERROR);

                errorFiles++;
            }
        }

        /// <summary>
        /// Used for the top destination folder. It turns off inheritance and discards inherited
        /// entries. It then replaces the remaining explicit entries with every rule the source has,
        /// inherited ones included, all added as explicit rules. Errors are printed and logged but
        /// not counted.
        /// </summary>
        private static void CheckStateSecurityDirParent(string dirIn, string dirOut, bool log)
        {
            try
            {
                DirectorySecurity fsIn = System.IO.Directory.GetAccessControl(dirIn);
                DirectorySecurity fsOut = System.IO.Directory.GetAccessControl(dirOut);
         
                // The second argument, false, drops inherited entries rather than converting them
                // to explicit ones. The ACL is written and re-read so the rule list below reflects
                // that.
                fsOut.SetAccessRuleProtection(true, false); //set disable inherit rule
                System.IO.Directory.SetAccessControl(dirOut, fsOut);
                fsOut = System.IO.Directory.GetAccessControl(dirOut);

                foreach (FileSystemAccessRule rl1 in fsOut.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    if (rl1.IsInherited == false)
                    {
                        var rulNew1 = new FileSystemAccessRule(rl1.IdentityReference,MapGenericRightsToFileSystemRights(rl1.FileSystemRights), rl1.InheritanceFlags, rl1.PropagationFlags, rl1.AccessControlType);
                        fsOut.RemoveAccessRule(rulNew1);
                    }
                }

                // There is no IsInherited filter here, unlike the other ACL methods, so inherited
                // source rules become explicit rules on the destination.
                foreach (FileSystemAccessRule rl in fsIn.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    var rulNew = new FileSystemAccessRule(rl.IdentityReference, MapGenericRightsToFileSystemRights(rl.FileSystemRights), rl.InheritanceFlags, rl.PropagationFlags, rl.AccessControlType);
                    try
                    {
                        fsOut.AddAccessRule(rulNew);
                    }
                    catch (Exception er)
                    {

                        if (er is System.Security.Principal.IdentityNotMappedException) //ntAuthority schema missing
                        { }
                        else throw er;
                    }
                }

                System.IO.Directory.SetAccessControl(dirOut, fsOut);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message + " - " + dirOut);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - " + dirOut, Logger.MESSAGE_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Used for folders below the top. It copies the source's inheritance protection flag, then
        /// swaps the destination's explicit rules for the source's explicit rules while keeping
        /// inherited ones. An unmapped identity skips one rule; other errors are logged without
        /// being counted.
        /// </summary>
        private static void CheckStateSecurityDir(string dirIn, string dirOut, bool log)
        {
            try
            {
                DirectorySecurity fsIn = System.IO.Directory.GetAccessControl(dirIn);
                DirectorySecurity fsOut = System.IO.Directory.GetAccessControl(dirOut);

                // The protection state is written and re-read first, so the split between
                // inherited and explicit rules read next matches what the destination now holds.
                fsOut.SetAccessRuleProtection(fsIn.AreAccessRulesProtected, fsIn.AreAccessRulesCanonical); //copy inherit rule protection
                System.IO.Directory.SetAccessControl(dirOut, fsOut);
                fsOut = System.IO.Directory.GetAccessControl(dirOut);

                foreach (FileSystemAccessRule rl1 in fsOut.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    if (rl1.IsInherited == false)
                        {
                            var rulNew1 = new FileSystemAccessRule(rl1.IdentityReference, MapGenericRightsToFileSystemRights(rl1.FileSystemRights), rl1.InheritanceFlags, rl1.PropagationFlags, rl1.AccessControlType);
                            fsOut.RemoveAccessRule(rulNew1);
                        }
                }

                foreach (FileSystemAccessRule rl in fsIn.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount)))
                {
                    if (rl.IsInherited == false)
                    {
                        var rulNew = new FileSystemAccessRule(rl.IdentityReference, MapGenericRightsToFileSystemRights(rl.FileSystemRights),rl.InheritanceFlags, rl.PropagationFlags, rl.AccessControlType);
                        try
                        {
                            fsOut.AddAccessRule(rulNew);
                        }
                        catch (Exception er)
                        {

                            if (er is System.Security.Principal.IdentityNotMappedException) //ntAuthority schema missing
                            { }
                            else throw er;
                        }
                    }
                }

                System.IO.Directory.SetAccessControl(dirOut, fsOut);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message + " - " + dirOut);
                if (log)
                    Logger.WriteLog("Error: " + e.Message + " - " + dirOut, Logger.MESSAGE_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Deletes files under FromDir that the filter does not skip, recursing into non-skipped
        /// subfolders. Each such subfolder is removed once no file remains anywhere beneath it.
        /// FromDir itself is never removed, and a skipped subfolder keeps everything in it. Errors
        /// are printed or logged per file or folder and the walk continues; nothing is counted.
        /// </summary>
        public static void DeleteDir(string FromDir, bool log, FilesFilter extFiles)
        {
            foreach (string file in Directory.GetFiles(FromDir))
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(file);
                    if (!extFiles.CheckFileSkip(file, fileInfo.LastWriteTime))
                    {
                        fileInfo.IsReadOnly = false;
                        // Setting Normal clears the read-only, hidden and system flags so
                        // File.Delete does not fail on a read-only file.
                        File.SetAttributes(file, FileAttributes.Normal);

                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Error: " + e.Message);
                            if (log)
                                Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error: " + e.Message);
                    if (log)
                        Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
                }
            }

            try
            {
                foreach (string subDir in Directory.GetDirectories(FromDir))
                {
                    try
                    {
                        if (!extFiles.CheckDirSkip(subDir))
                        {
                            DeleteDir(subDir, log, extFiles);

                            //delete empty dir
                            string[] fi = System.IO.Directory.GetFiles(subDir, "*.*", SearchOption.AllDirectories);
                            // A subfolder is removed only when no file exists anywhere beneath it.
                            // Empty nested folders do not keep it, and the recursive Delete
                            // removes them along with it. A folder still holding skipped files is
                            // kept.
                            if (fi != null && fi.Length == 0)
                                System.IO.Directory.Delete(subDir, true);
                        }
                    }
                    catch (Exception e)
                    {
                        if (log)
                            Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
                    }
                }
            }
            catch (Exception e)
            {
                if (log)
                    Logger.WriteLog("Error: " + e.Message, Logger.MESSAGE_LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Treats two rules as equal when their control type, mapped rights and identity match;
        /// inheritance and propagation flags are not compared. Writes a log line on every call.
        /// </summary>
        private static bool EqualRule(FileSystemAccessRule ruleIn, FileSystemAccessRule ruleOut)
        {
            Logger.WriteLog("Equal", Logger.MESSAGE_LEVEL_WARNING);
            if (ruleIn.AccessControlType != ruleOut.AccessControlType) return false;
            if (MapGenericRightsToFileSystemRights(ruleIn.FileSystemRights) != MapGenericRightsToFileSystemRights(ruleOut.FileSystemRights)) return false;
            if (ruleIn.IdentityReference != ruleOut.IdentityReference) return false;
            return true;
        }

        /// <summary>
        /// Returns true when every explicit rule of fileSecIn has an equal rule in fileSecOut. The
        /// check runs one way only, so extra rules in fileSecOut still give true. An empty rule set
        /// in fileSecIn also gives true.
        /// </summary>
        private static bool EqualSecurity(FileSecurity fileSecIn, FileSecurity fileSecOut)
        {
            foreach (FileSystemAccessRule ruleIn in fileSecIn.GetAccessRules(true, false, typeof(System.Security.Principal.NTAccount)))
            {
                bool find = false;
                foreach (FileSystemAccessRule ruleOut in fileSecOut.GetAccessRules(true, false, typeof(System.Security.Principal.NTAccount)))
                {
                    if (EqualRule(ruleIn, ruleOut))
                    {
                        find = true;
                        break;
                    }
                }

                if (find == false) return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the file's whole security descriptor, adds one allow or deny rule for the named
        /// account, and writes the descriptor back.
        /// </summary>
        public static void AddFileSecurity(string fileName, string account,FileSystemRights rights, AccessControlType controlType)
        {
            FileSecurity fileSecurity = File.GetAccessControl(fileName);
            fileSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            File.SetAccessControl(fileName, fileSecurity);
        }

        /// <summary>
        /// RemoveAccessRule removes only the given rights from the account's entries of that
        /// control type; other rights in those entries remain.
        /// </summary>
        public static void RemoveFileSecurity(string fileName, string account,FileSystemRights rights, AccessControlType controlType)
        {
            FileSecurity fileSecurity = File.GetAccessControl(fileName);
            fileSecurity.RemoveAccessRule(new FileSystemAccessRule(account, rights, controlType));
            File.SetAccessControl(fileName, fileSecurity);
        }

        /// <summary>
        /// Progress callback for large copies. The percentage uses long division before the
        /// conversion to double: 1,500,000 of 4,000,000 bytes gives 150,000,000 / 4,000,000 = 37,
        /// not 37.5. A zero-length file shows 100. The callback always tells the copy to continue.
        /// </summary>
        private static CopyFileCallbackAction Callback(FileInfo src, FileInfo dst, object state, long totalFileSize, long totalBytesTransferred)
        {
            double current = 0;
            if (totalFileSize == 0)
                current = 100.0d;
            else
                current = (totalBytesTransferred * 100) / totalFileSize;

            string progress = "Progress " + current.ToString() + "%";

            ProgressBar.RenderConsoleProgress(0, '▐', ConsoleColor.Gray, progress);

            return CopyFileCallbackAction.Continue;
        }

        /// <summary>
        /// Picks the external copy program's name from the OS version, with the 64 or 32 suffix
        /// chosen by info.Is64Bit. Version 5.1 yields the copyxp pair, while 5.2 and every 6.x
        /// yield the copy2k8 pair. A non-NT platform, 5.0, any other 5.x minor and any other major
        /// version give an empty string.
        /// </summary>
        public static string InitializeShadowInterface()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Console.WriteLine("Volume Shadow Copy not supported on this O/S.");
                return "";
            }

            SystemInfo info = new SystemInfo();
            int version = System.Environment.OSVersion.Version.Major;
            switch (version)
            {
                case 3:
                    Console.WriteLine("Volume Shadow Copy not supported on this O/S.");
                    break;

                case 4:
                    Console.WriteLine("Volume Shadow Copy not supported on this O/S.");
                    break;

                case 5:
                    switch (Environment.OSVersion.Version.Minor)
                    {
                        case 0:
                            Console.WriteLine("Volume Shadow Copy not supported on this O/S.");
                            break;

                        case 1:
                            return (info.Is64Bit) ? "copyxp64" : "copyxp32";

                        case 2:
                            return (info.Is64Bit) ? "copy2k864" : "copy2k832";
                    }
                    break;

                case 6:
                    return (info.Is64Bit) ? "copy2k864" : "copy2k832";

                default:
                    return "";
            }

            return "";
        }

        /// <summary>
        /// Runs cmd hidden with its standard output redirected and blocks until the process exits,
        /// however long that takes. Returns the exit code, with the full output in stdOutput.
        /// </summary>
        public static int ExecuteProcess(string cmd, string cmdParams, string workingDirectory, int timeout, out string stdOutput)
        {
            Process p = new Process();
            p.StartInfo.FileName = cmd;
            p.StartInfo.Arguments = cmdParams;
            p.StartInfo.WorkingDirectory = workingDirectory;
            // UseShellExecute must be false for standard output to be redirected.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.CreateNoWindow = true;

            p.Start();
            // Output is read to the end before waiting, because a child that fills the pipe buffer
            // would otherwise block while the parent waits for it to exit.
            stdOutput = p.StandardOutput.ReadToEnd();
            p.WaitForExit();

            int exitCode = p.ExitCode;
            p.Dispose();
            return exitCode;
        }

        /// <summary>
        /// Returns true when the current Windows identity is in the built-in Administrators role;
        /// any exception yields false.
        /// </summary>
        public static bool IsUserAdministrator()
        {
            bool isAdmin;
            try
            {
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(user);
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException ex)
            {
                isAdmin = false;
            }
            catch (Exception ex)
            {
                isAdmin = false;
            }
            return isAdmin;
        }
    }
}

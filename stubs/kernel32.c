/*
 * Stand-in for kernel32.dll's CopyFileEx on Linux (Mono), for RenneRex.exe.
 * RenneRex.exe.config maps kernel32.dll to this library (libkernel32.so).
 * It copies the file (overwriting the destination), keeps its last write time and
 * permission bits, reports the progress to the routine and stops when the routine asks to.
 * On failure it returns 0 with errno set to the Windows error code, which Mono hands on
 * as the last error (FileUtilities throws a Win32Exception with it).
 */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <sys/stat.h>
#include <unistd.h>

#define CALLBACK_CHUNK_FINISHED 0
#define CALLBACK_STREAM_SWITCH 1
#define PROGRESS_CONTINUE 0
#define PROGRESS_CANCEL 1
#define PROGRESS_STOP 2
#define PROGRESS_QUIET 3

typedef int (*CopyProgressRoutine)(int64_t totalFileSize, int64_t totalBytesTransferred,
                                   int64_t streamSize, int64_t streamBytesTransferred,
                                   int32_t streamNumber, int32_t callbackReason,
                                   void *sourceFile, void *destinationFile, void *data);

static int fail(int error)
{
    switch (error) {
    case ENOENT: errno = 2; break;                 /* ERROR_FILE_NOT_FOUND */
    case ENOTDIR: errno = 3; break;                /* ERROR_PATH_NOT_FOUND */
    case EACCES: case EPERM: case EISDIR: case EROFS:
        errno = 5; break;                          /* ERROR_ACCESS_DENIED */
    case ENOSPC: errno = 112; break;               /* ERROR_DISK_FULL */
    case ECANCELED: errno = 1235; break;           /* ERROR_REQUEST_ABORTED */
    default: errno = 31; break;                    /* ERROR_GEN_FAILURE */
    }
    return 0;
}

static int report(CopyProgressRoutine *progress, int64_t total, int64_t done, int reason, void *data)
{
    if (*progress == NULL)
        return PROGRESS_CONTINUE;
    int action = (*progress)(total, done, total, done, 1, reason, NULL, NULL, data);
    if (action == PROGRESS_QUIET)
        *progress = NULL;
    return action == PROGRESS_QUIET ? PROGRESS_CONTINUE : action;
}

int CopyFileEx(const char *existingFileName, const char *newFileName, CopyProgressRoutine progress,
               void *data, int32_t *cancel, int32_t copyFlags)
{
    char buffer[1 << 16];
    struct stat st;
    int64_t done = 0;
    int action = PROGRESS_CONTINUE;
    int in, out, error;
    (void)copyFlags;

    in = open(existingFileName, O_RDONLY);
    if (in < 0)
        return fail(errno);
    if (fstat(in, &st) < 0) {
        error = errno;
        close(in);
        return fail(error);
    }
    out = open(newFileName, O_WRONLY | O_CREAT | O_TRUNC, (st.st_mode & 07777) | S_IWUSR);
    if (out < 0) {
        error = errno;
        close(in);
        return fail(error);
    }

    action = report(&progress, st.st_size, 0, CALLBACK_STREAM_SWITCH, data);
    while (action == PROGRESS_CONTINUE) {
        if (cancel != NULL && *cancel) {
            action = PROGRESS_CANCEL;
            break;
        }
        ssize_t n = read(in, buffer, sizeof buffer);
        if (n == 0)
            break;
        if (n < 0) {
            if (errno == EINTR)
                continue;
            goto failed;
        }
        for (ssize_t off = 0; off < n; ) {
            ssize_t w = write(out, buffer + off, n - off);
            if (w < 0) {
                if (errno == EINTR)
                    continue;
                goto failed;
            }
            off += w;
        }
        done += n;
        action = report(&progress, st.st_size, done, CALLBACK_CHUNK_FINISHED, data);
    }
    if (action != PROGRESS_CONTINUE) {
        errno = ECANCELED;
        goto failed;
    }

    struct timespec times[2] = { st.st_atim, st.st_mtim };
    if (fchmod(out, st.st_mode & 07777) < 0 || futimens(out, times) < 0)
        goto failed;
    close(in);
    if (close(out) < 0) {
        error = errno;
        unlink(newFileName);
        return fail(error);
    }
    return 1;

failed:
    /* a stopped copy keeps what it wrote, as CopyFileEx does for a restart */
    error = errno;
    close(in);
    close(out);
    if (action != PROGRESS_STOP)
        unlink(newFileName);
    return fail(error);
}

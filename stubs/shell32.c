/*
 * Stand-in for shell32.dll's CommandLineToArgvW on Linux (Mono), for AlveTor.exe.
 * Built as libshell32.so beside AlveTor.exe, where Mono finds it for "shell32.dll".
 * It splits a UTF-16 command line by the Windows rules and returns one malloc'ed block:
 * the argument pointers (ending with NULL) followed by the strings, freed with free()
 * (Marshal.FreeHGlobal).
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>

typedef uint16_t wchar16;

/* Splits cmdLine; writes the arguments to out (when not NULL) and returns their count;
   *chars gets the number of characters the strings need, their terminators included. */
static int split(const wchar16 *cmdLine, wchar16 **argv, wchar16 *out, size_t *chars)
{
    const wchar16 *p = cmdLine;
    size_t n = 0;
    int argc = 0;

    /* the program name: up to the closing quote, or to the first blank */
    if (*p != 0) {
        if (argv) argv[argc] = out + n;
        if (*p == '"') {
            for (p++; *p != 0 && *p != '"'; p++) { if (out) out[n] = *p; n++; }
            if (*p == '"') p++;
        } else {
            for (; *p != 0 && *p != ' ' && *p != '\t'; p++) { if (out) out[n] = *p; n++; }
        }
        if (out) out[n] = 0;
        n++;
        argc++;
    }

    for (;;) {
        int quoted = 0;
        while (*p == ' ' || *p == '\t') p++;
        if (*p == 0)
            break;
        if (argv) argv[argc] = out + n;
        while (*p != 0 && (quoted || (*p != ' ' && *p != '\t'))) {
            if (*p == '\\') {
                size_t slashes = 0;
                while (*p == '\\') { slashes++; p++; }
                if (*p == '"') {
                    /* 2n backslashes + quote: n backslashes, the quote opens or closes;
                       2n+1 backslashes + quote: n backslashes and a literal quote */
                    for (size_t i = 0; i < slashes / 2; i++) { if (out) out[n] = '\\'; n++; }
                    if (slashes % 2 == 1) { if (out) out[n] = '"'; n++; p++; }
                } else {
                    for (size_t i = 0; i < slashes; i++) { if (out) out[n] = '\\'; n++; }
                }
            } else if (*p == '"') {
                if (quoted && p[1] == '"') { if (out) out[n] = '"'; n++; p += 2; }
                else { quoted = !quoted; p++; }
            } else {
                if (out) out[n] = *p;
                n++;
                p++;
            }
        }
        if (out) out[n] = 0;
        n++;
        argc++;
    }
    *chars = n;
    return argc;
}

wchar16 **CommandLineToArgvW(const wchar16 *cmdLine, int *numArgs)
{
    size_t chars;
    if (cmdLine == NULL || numArgs == NULL) {
        errno = EINVAL;
        return NULL;
    }
    int argc = split(cmdLine, NULL, NULL, &chars);
    wchar16 **argv = malloc((argc + 1) * sizeof(wchar16 *) + chars * sizeof(wchar16));
    if (argv == NULL)
        return NULL;
    split(cmdLine, argv, (wchar16 *)(argv + argc + 1), &chars);
    argv[argc] = NULL;
    *numArgs = argc;
    return argv;
}

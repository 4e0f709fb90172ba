/* Stand-in for the native logger TORNERIACoreWrp.dll, built under that file name. It exports
 * TORNERIALog and SetLogLevelWrap and writes one line per message, "<level> <module id> <text>",
 * to TORNERIACoreWrp.log in the folder it was loaded from. Levels follow SolriRix.LogLv, from
 * TRACE = 0 to FATAL = 5. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int s_minLevel = 0;

void SetLogLevelWrap(int logFlag)
{
    s_minLevel = logFlag;
}

/* Opens the log beside this library, found through the address of one of its functions. */
static FILE *OpenLog(void)
{
    Dl_info info;
    char path[4096];
    const char *slash;
    if (dladdr((void *)SetLogLevelWrap, &info) == 0 || info.dli_fname == NULL)
        return NULL;
    slash = strrchr(info.dli_fname, '/');
    snprintf(path, sizeof path, "%.*sTORNERIACoreWrp.log",
             slash ? (int)(slash - info.dli_fname + 1) : 0, info.dli_fname);
    return fopen(path, "a");
}

/* Appends the UTF-16 text as UTF-8. The text is a printf format without arguments, so "%%"
 * stands for one '%'. */
static void WriteText(FILE *log, const uint16_t *message)
{
    for (const uint16_t *p = message; *p; p++) {
        uint32_t c = *p;
        if (c == '%' && p[1] == '%') {
            p++;
        } else if (c >= 0xD800 && c <= 0xDBFF && p[1] >= 0xDC00 && p[1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (*++p - 0xDC00);
        }
        if (c < 0x80) {
            fputc((int)c, log);
        } else if (c < 0x800) {
            fputc(0xC0 | (c >> 6), log);
            fputc(0x80 | (c & 0x3F), log);
        } else if (c < 0x10000) {
            fputc(0xE0 | (c >> 12), log);
            fputc(0x80 | ((c >> 6) & 0x3F), log);
            fputc(0x80 | (c & 0x3F), log);
        } else {
            fputc(0xF0 | (c >> 18), log);
            fputc(0x80 | ((c >> 12) & 0x3F), log);
            fputc(0x80 | ((c >> 6) & 0x3F), log);
            fputc(0x80 | (c & 0x3F), log);
        }
    }
}

int32_t TORNERIALog(int logLevel, int moduleID, const uint16_t *message)
{
    FILE *log;
    if (logLevel < s_minLevel || message == NULL)
        return 0;
    log = OpenLog();
    if (log == NULL)
        return -1;
    fprintf(log, "%d %d ", logLevel, moduleID);
    WriteText(log, message);
    fputc('\n', log);
    fclose(log);
    return 0;
}

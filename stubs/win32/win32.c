/*
 * STAND-IN: the Windows DLL entry points that RoboNetBurner calls (User32), for Mono on Linux,
 * where they do not exist. The program's config maps the DLL names here (<dllmap>).
 * User32: there is no system menu to change, so it has no items and nothing is removed.
 * winmm: "status <file> length" answers a WAV file's length in milliseconds, read from its header;
 *        a file it cannot read gives an MCI error.
 * kernel32: GetShortPathName gives the path back unchanged (there are no 8.3 names here).
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_UNSUPPORTED_FUNCTION 274

intptr_t GetSystemMenu(intptr_t hWnd, int bRevert) { (void)hWnd; (void)bRevert; return 0; }

int GetMenuItemCount(intptr_t hMenu) { (void)hMenu; return 0; }

int RemoveMenu(intptr_t hMenu, int nPosition, int wFlags) { (void)hMenu; (void)nPosition; (void)wFlags; return 0; }

/* Length of a RIFF/WAVE file in milliseconds: data size divided by the byte rate of "fmt ". */
static int wav_ms(const char *path, long long *ms)
{
    FILE *f = fopen(path, "rb");
    unsigned char h[12], c[8], fmt[16];
    unsigned int rate = 0, size;
    if (!f) return MCIERR_FILE_NOT_FOUND;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) { fclose(f); return MCIERR_FILE_NOT_FOUND; }
    while (fread(c, 1, 8, f) == 8) {
        size = c[4] | c[5] << 8 | c[6] << 16 | (unsigned int)c[7] << 24;
        if (!memcmp(c, "fmt ", 4) && size >= 16 && fread(fmt, 1, 16, f) == 16) {
            rate = fmt[8] | fmt[9] << 8 | fmt[10] << 16 | (unsigned int)fmt[11] << 24;
            fseek(f, size - 16 + (size & 1), SEEK_CUR);
        } else if (!memcmp(c, "data", 4) && rate) {
            *ms = (long long)size * 1000 / rate;
            fclose(f);
            return 0;
        } else {
            fseek(f, size + (size & 1), SEEK_CUR);
        }
    }
    fclose(f);
    return MCIERR_FILE_NOT_FOUND;
}

int mciSendString(const char *command, char *ret, int len, intptr_t callback)
{
    char path[4096];
    size_t n = strlen(command);
    long long ms = 0;
    int err;
    (void)callback;
    if (n <= 14 || strncmp(command, "status ", 7) || strcmp(command + n - 7, " length")) return MCIERR_UNSUPPORTED_FUNCTION;
    n -= 14;
    if (n >= sizeof path) return MCIERR_FILE_NOT_FOUND;
    memcpy(path, command + 7, n);
    path[n] = 0;
    if (n > 1 && path[0] == '"' && path[n - 1] == '"') { memmove(path, path + 1, n - 2); path[n - 2] = 0; }
    err = wav_ms(path, &ms);
    if (!err && ret && len > 0) snprintf(ret, len, "%lld", ms);
    return err;
}

int mciGetErrorString(int code, char *text, int len)
{
    if (!text || len <= 0) return 0;
    snprintf(text, len, "%s", code == 0 ? "" : code == MCIERR_FILE_NOT_FOUND
             ? "The specified file cannot be played." : "The specified command is not supported.");
    return 1;
}

int GetShortPathName(const char *path, char *shortPath, int len)
{
    int n = (int)strlen(path);
    if (shortPath && len > n) memcpy(shortPath, path, n + 1);
    return n;
}

/* Stand-in for the parts of Windows' user32, shell32, winmm and kernel32 that eSIMILAR calls, for running this
 * program only under Mono on Linux (mapped by <dllmap> in eSIMILAR's .config; Windows ignores it).
 * It holds only the functions the program calls, each doing its plain work without a window system
 * or a sound device: MCI command strings are tracked with a clock (no audio output), the wave volume
 * is kept, scroll info is position 0, no file icon, no native child windows, no animation; Esc is read from X;
 * kernel32's module loader and local memory (for the Susie plug-ins) run over the machine's own (dlopen, malloc). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <time.h>
#include <dlfcn.h>

/* user32 */

typedef struct { uint32_t size, mask; int32_t min, max; uint32_t page; int32_t pos, trackPos; } SCROLLINFO;

int GetScrollInfo(void *hwnd, int bar, SCROLLINFO *info)
{
    if (info->mask & 1) { info->min = 0; info->max = 0; }
    if (info->mask & 2) info->page = 0;
    if (info->mask & 4) info->pos = 0;
    if (info->mask & 16) info->trackPos = 0;
    return 1;
}

int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, int flags) { return 1; }

int AnimateWindow(void *hwnd, int time, unsigned flags) { return 0; }

void *FindWindowEx(void *parent, void *after, const char *className, const char *windowName) { return NULL; }

/* The state of Esc (VK_ESCAPE, the one key the program polls) on the X server of DISPLAY, read with XQueryKeymap
 * through a connection of its own (libX11 loaded at the first call); other keys, or no X server, read as "not down". */
short GetAsyncKeyState(int key)
{
    static int tried;
    static void *display;
    static int (*queryKeymap)(void *, char *);
    static unsigned char escape;
    char keys[32];
    if (key != 27) return 0;
    if (!tried) {
        void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
        void *(*openDisplay)(const char *) = x11 ? (void *(*)(const char *))dlsym(x11, "XOpenDisplay") : NULL;
        unsigned char (*keycode)(void *, unsigned long) = x11 ? (unsigned char (*)(void *, unsigned long))dlsym(x11, "XKeysymToKeycode") : NULL;
        tried = 1;
        queryKeymap = x11 ? (int (*)(void *, char *))dlsym(x11, "XQueryKeymap") : NULL;
        if (openDisplay && keycode && queryKeymap && (display = openDisplay(NULL)) != NULL) escape = keycode(display, 0xff1b);
    }
    if (!display || !queryKeymap(display, keys)) return 0;
    return (keys[escape >> 3] & (1 << (escape & 7))) ? (short)0x8000 : 0;
}

/* shell32 */

void *SHGetFileInfo(const void *path, unsigned attributes, void *info, unsigned size, unsigned flags) { return NULL; }

/* winmm: waveOut volume (left channel in the low word) and MCI command strings */

static uint32_t waveVolume = 0xFFFFFFFF;

int waveOutGetVolume(void *device, uint32_t *volume) { *volume = waveVolume; return 0; }

int waveOutSetVolume(void *device, uint32_t volume) { waveVolume = volume; return 0; }

enum { STOPPED, PLAYING, PAUSED };
typedef struct { char alias[128]; int mode; long long position, started, length; } Device;
static Device devices[8];

static long long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

/* Brings a playing device's position up to the clock; at the end of a known length it stops. */
static long long position_of(Device *d)
{
    if (d->mode == PLAYING) {
        long long now = now_ms();
        d->position += now - d->started;
        d->started = now;
        if (d->length > 0 && d->position >= d->length) { d->position = d->length; d->mode = STOPPED; }
    }
    return d->position;
}

/* Length in ms of a RIFF/WAVE file: data size / byte rate; 0 for any other file. */
static long long wave_length(FILE *f)
{
    unsigned char h[12], c[8], fmt[12];
    long long rate = 0;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) return 0;
    while (fread(c, 1, 8, f) == 8) {
        long size = c[4] | c[5] << 8 | c[6] << 16 | (long)c[7] << 24;
        if (!memcmp(c, "fmt ", 4) && size >= 12 && fread(fmt, 1, 12, f) == 12) {
            rate = fmt[8] | fmt[9] << 8 | fmt[10] << 16 | (long long)fmt[11] << 24;
            size -= 12;
        } else if (!memcmp(c, "data", 4))
            return rate > 0 ? size * 1000LL / rate : 0;
        if (fseek(f, size + (size & 1), SEEK_CUR)) break;
    }
    return 0;
}

/* Next word of a command, or a "quoted" part; returns the rest of the command. */
static const char *word(const char *s, char *out, size_t n)
{
    size_t i = 0;
    char end = ' ';
    while (*s == ' ' || *s == '\t') s++;
    if (*s == '"') { end = '"'; s++; }
    for (; *s && *s != end && !(end == ' ' && *s == '\t'); s++)
        if (i + 1 < n) out[i++] = *s;
    out[i] = 0;
    return *s ? s + 1 : s;
}

static Device *find(const char *alias)
{
    for (int i = 0; i < 8; i++)
        if (devices[i].alias[0] && !strcasecmp(devices[i].alias, alias)) return &devices[i];
    return NULL;
}

/* open "file" [type t] [alias a], play, pause, resume, stop, close, status a mode/position/length.
 * Return codes are the MCIERR values: 0 ok, 261 unrecognized command, 263 invalid device name,
 * 274 unsupported function, 275 file not found, 289 duplicate alias. */
int mciSendString(const char *command, char *reply, int replyLength, void *callback)
{
    char verb[32], device[1024], item[128], alias[128];
    const char *rest = word(word(command, verb, sizeof verb), device, sizeof device);
    Device *d = find(device);
    if (reply && replyLength > 0) reply[0] = 0;
    if (!strcasecmp(verb, "open")) {
        strncpy(alias, device, sizeof alias - 1);
        alias[sizeof alias - 1] = 0;
        while (*(rest = word(rest, item, sizeof item)) || item[0])
            if (!strcasecmp(item, "alias")) rest = word(rest, alias, sizeof alias);
        FILE *f = fopen(device, "rb");
        if (!f) return 275;
        if (find(alias)) { fclose(f); return 289; }
        for (d = devices; d < devices + 8 && d->alias[0]; d++);
        if (d == devices + 8) { fclose(f); return 263; }
        memset(d, 0, sizeof *d);
        strcpy(d->alias, alias);
        d->length = wave_length(f);
        fclose(f);
        return 0;
    }
    if (!d) return 263;
    position_of(d);
    if (!strcasecmp(verb, "close")) d->alias[0] = 0;
    else if (!strcasecmp(verb, "play") || (!strcasecmp(verb, "resume") && d->mode == PAUSED)) {
        d->mode = PLAYING;
        d->started = now_ms();
    }
    else if (!strcasecmp(verb, "stop")) d->mode = STOPPED;
    else if (!strcasecmp(verb, "pause")) { if (d->mode == PLAYING) d->mode = PAUSED; }
    else if (!strcasecmp(verb, "status")) {
        word(rest, item, sizeof item);
        char text[32];
        if (!strcasecmp(item, "mode")) strcpy(text, d->mode == PLAYING ? "playing" : d->mode == PAUSED ? "paused" : "stopped");
        else if (!strcasecmp(item, "position")) sprintf(text, "%lld", d->position);
        else if (!strcasecmp(item, "length")) sprintf(text, "%lld", d->length);
        else return 274;
        if (reply && replyLength > 0) { strncpy(reply, text, replyLength - 1); reply[replyLength - 1] = 0; }
    }
    else if (strcasecmp(verb, "resume")) return 261;
    return 0;
}

/* kernel32: the module loader and local memory, over the machine's own. A local memory handle is the block
 * itself, so LocalLock gives it back and LocalFree frees what malloc gave (the stand-in plug-in allocates so). */

void *LoadLibrary(const char *path) { return dlopen(path, RTLD_NOW | RTLD_LOCAL); }

void *GetProcAddress(void *module, const char *name) { return dlsym(module, name); }

int FreeLibrary(void *module) { return dlclose(module) == 0; }

void *LocalLock(void *memory) { return memory; }

int LocalUnlock(void *memory) { return 0; }

void *LocalFree(void *memory) { free(memory); return NULL; }

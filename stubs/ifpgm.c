/* Stand-in Susie image plug-in (built as ifpgm.spi next to the program, off Windows): reads binary PGM
 * ("P5", 8-bit greyscale), a format GDI+ here does not read, so a picture goes through the plug-in path of
 * SusieMain end to end. It exports the Susie 00IN calls the host makes: GetPluginInfo, IsSupported and
 * GetPicture (from memory, flag 1, or from a file at an offset, flag 0), which returns a BITMAPINFO with a
 * 256-grey colour table and bottom-up 8-bit rows, allocated with malloc (the kernel32 stand-in's LocalFree
 * frees them). Susie's `long` is 32 bits, so the parameters are int32_t. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

static const char *info[] = { "00IN", "PGM plug-in (eSIMILAR stand-in)", "*.pgm", "Portable graymap (P5)" };

int GetPluginInfo(int32_t infono, char *buf, int32_t buflen)
{
    if (infono < 0 || infono >= 4 || buflen <= 0) return 0;
    strncpy(buf, info[infono], buflen - 1);
    buf[buflen - 1] = 0;
    return (int32_t)strlen(buf);
}

int IsSupported(const char *filename, const unsigned char *head)
{
    return head[0] == 'P' && head[1] == '5';
}

/* Next number of the header, past blanks and # comments; -1 at the end of the data. */
static long number(const unsigned char *p, long n, long *at)
{
    long v = -1;
    while (*at < n && (p[*at] <= ' ' || p[*at] == '#'))
        if (p[*at] == '#') while (*at < n && p[*at] != '\n') (*at)++; else (*at)++;
    while (*at < n && p[*at] >= '0' && p[*at] <= '9') v = (v < 0 ? 0 : v * 10) + p[(*at)++] - '0';
    return v;
}

int GetPicture(const char *buf, int32_t len, uint32_t flag, void **pHBInfo, void **pHBm, void *progress, int32_t lData)
{
    unsigned char *data = (unsigned char *)buf, *info, *bits;
    long n = len, at = 2, w, h, max, y, x, stride;
    if ((flag & 7) == 0) {
        FILE *f = fopen(buf, "rb");
        if (!f) return 6;
        fseek(f, 0, SEEK_END);
        n = ftell(f) - len;
        data = malloc(n > 0 ? n : 1);
        fseek(f, len, SEEK_SET);
        n = data ? (long)fread(data, 1, n, f) : 0;
        fclose(f);
    }
    if (n < 2 || data[0] != 'P' || data[1] != '5') { if (data != (unsigned char *)buf) free(data); return 2; }
    w = number(data, n, &at); h = number(data, n, &at); max = number(data, n, &at); at++;
    stride = (w + 3) & ~3;
    if (w <= 0 || h <= 0 || max <= 0 || max > 255 || at + w * h > n) { if (data != (unsigned char *)buf) free(data); return 3; }
    info = calloc(1, 40 + 1024);
    bits = calloc(1, stride * h);
    if (!info || !bits) { free(info); free(bits); if (data != (unsigned char *)buf) free(data); return 4; }
    int32_t header[] = { 40, (int32_t)w, (int32_t)h, 1 | 8 << 16, 0, (int32_t)(stride * h), 0, 0, 256, 0 };
    memcpy(info, header, sizeof header);
    for (x = 0; x < 256; x++) memset(info + 40 + x * 4, (int)x, 3);
    for (y = 0; y < h; y++)
        for (x = 0; x < w; x++) bits[(h - 1 - y) * stride + x] = (unsigned char)(data[at + y * w + x] * 255 / max);
    if (data != (unsigned char *)buf) free(data);
    *pHBInfo = info;
    *pHBm = bits;
    return 0;
}

/* Stand-in for the Windows kernel32.dll calls the program makes through DllImport, built as
 * libkernel32.so for Mono: private-profile (INI file) reading and writing, the high-resolution
 * performance counter, RtlMoveMemory and SetThreadExecutionState (no power management here).
 * Strings arrive as UTF-8 (Mono's marshalling of string/StringBuilder without CharSet.Unicode).
 * INI files: section and key names match case-insensitively, values lose surrounding blanks and
 * quotes, a missing file/section/key gives the default. Windows paths work: '\' becomes '/', a
 * drive letter prefix is dropped, a path without folder is relative to the current directory,
 * and a name that does not exist as written is matched case-insensitively per component. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <dirent.h>
#include <time.h>
#include <unistd.h>

static void map_path(const char *in, char *out, size_t n)
{
    char p[4096], *s, *save = NULL;
    size_t i, len;
    if (isalpha((unsigned char)in[0]) && in[1] == ':') in += 2;
    for (i = 0; in[i] && i < sizeof p - 1; i++) p[i] = in[i] == '\\' ? '/' : in[i];
    p[i] = 0;
    if (access(p, F_OK) == 0) { snprintf(out, n, "%s", p); return; }
    snprintf(out, n, "%s", p[0] == '/' ? "/" : "");
    for (s = strtok_r(p, "/", &save); s; s = strtok_r(NULL, "/", &save)) {
        const char *sep, *name = s;
        DIR *d;
        struct dirent *e = NULL;
        len = strlen(out);
        sep = len && out[len - 1] != '/' ? "/" : "";
        snprintf(out + len, n - len, "%s%s", sep, s);
        if (access(out, F_OK) == 0) continue;
        out[len] = 0;
        if ((d = opendir(len ? out : "."))) {
            while ((e = readdir(d)) && strcasecmp(e->d_name, s)) ;
            if (e) name = e->d_name;
        }
        snprintf(out + len, n - len, "%s%s", sep, name);
        if (d) closedir(d);
    }
}

/* Whole file in memory, NUL-terminated; NULL if it cannot be read. */
static char *read_file(const char *path, size_t *size)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    long len;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(len + 1);
    *size = fread(buf, 1, len, f);
    buf[*size] = 0;
    fclose(f);
    return buf;
}

/* Bounds of s without blanks at either end. */
static const char *trim(const char *s, const char *end, const char **tend)
{
    while (s < end && isspace((unsigned char)*s)) s++;
    while (end > s && isspace((unsigned char)end[-1])) end--;
    *tend = end;
    return s;
}

static int name_is(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* Finds the section and, within it, the key. Offsets in the file: sec_at = the header line (-1 if
 * none), sec_end = the end of the section's last non-blank line, key_at and key_end = the key's
 * line without its line break (-1 if none); val to val_end = the value. */
typedef struct { long sec_at, sec_end, key_at, key_end; const char *val, *val_end; } hit_t;

static hit_t find(const char *buf, size_t size, const char *section, const char *key)
{
    hit_t h = { -1, -1, -1, -1, NULL, NULL };
    const char *line = buf, *end = buf + size;
    int in = 0;
    while (line < end) {
        const char *nl = memchr(line, '\n', end - line), *le = nl ? nl : end, *s, *e, *eq;
        s = trim(line, le, &e);
        if (s < e && *s == '[') {
            const char *close = memchr(s, ']', e - s), *ns, *ne;
            ns = trim(s + 1, close ? close : e, &ne);
            if (in) break;
            if ((in = name_is(ns, ne, section))) { h.sec_at = (long)(line - buf); h.sec_end = (long)(le - buf); }
        } else if (in && s < e) {
            h.sec_end = (long)(le - buf);
            if (key && *s != ';' && (eq = memchr(s, '=', e - s))) {
                const char *ks, *ke;
                ks = trim(s, eq, &ke);
                if (name_is(ks, ke, key) && h.key_at < 0) {
                    h.key_at = (long)(line - buf);
                    h.key_end = (long)(le - buf);
                    h.val = trim(eq + 1, e, &h.val_end);
                }
            }
        }
        line = nl ? nl + 1 : end;
    }
    if (h.sec_end > 0 && buf[h.sec_end - 1] == '\r') h.sec_end--;
    if (h.key_end > 0 && buf[h.key_end - 1] == '\r') h.key_end--;
    return h;
}

/* UTF-16 units in the UTF-8 text s[0..n): the character count the caller's string sees. */
static int units(const char *s, size_t n)
{
    int c = 0;
    size_t i;
    for (i = 0; i < n; i++) {
        unsigned char b = (unsigned char)s[i];
        if ((b & 0xC0) != 0x80) c += b >= 0xF0 ? 2 : 1;
    }
    return c;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char path[4096];
    size_t fsize = 0, n;
    char *buf;
    const char *v, *ve;
    hit_t h = { -1, -1, -1, -1, NULL, NULL };
    if (!ret || size <= 0) return 0;
    if (!def) def = "";
    for (v = def, ve = def + strlen(def); ve > v && isspace((unsigned char)ve[-1]); ve--) ;
    if (file && section && key) {
        map_path(file, path, sizeof path);
        if ((buf = read_file(path, &fsize))) h = find(buf, fsize, section, key);
    } else buf = NULL;
    if (h.val) {
        v = h.val; ve = h.val_end;
        if (ve - v >= 2 && (*v == '"' || *v == '\'') && ve[-1] == *v) { v++; ve--; }
    }
    n = (size_t)(ve - v);
    if (n > (size_t)size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)v[n] & 0xC0) == 0x80) n--;
    }
    memmove(ret, v, n);
    ret[n] = 0;
    free(buf);
    return units(ret, n);
}

/* Writes key=value into the section (creating file, section or key, or replacing the value).
 * A NULL key deletes the section, a NULL value deletes the key. Nonzero on success. */
int WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char path[4096];
    size_t size = 0;
    char *buf, *out;
    const char *eol;
    FILE *f;
    hit_t h;
    long cut_at, cut_end;
    int ok, len;
    if (!section || !file) return 0;
    map_path(file, path, sizeof path);
    if (!(buf = read_file(path, &size))) buf = calloc(1, 1);
    eol = strstr(buf, "\r\n") || !strchr(buf, '\n') ? "\r\n" : "\n";
    h = find(buf, size, section, key);
    out = malloc(size + strlen(section) + (key ? strlen(key) : 0) + (val ? strlen(val) : 0) + 16);
    if (!key || !val) {                       /* delete the section or the key */
        if (!key && h.sec_at >= 0) { cut_at = h.sec_at; cut_end = h.sec_end; }
        else if (key && h.key_at >= 0) { cut_at = h.key_at; cut_end = h.key_end; }
        else { free(buf); free(out); return 1; }
        while (cut_end < (long)size && buf[cut_end] != '\n') cut_end++;
        if (cut_end < (long)size) cut_end++;
        len = sprintf(out, "%.*s%s", (int)cut_at, buf, buf + cut_end);
    } else if (h.key_at >= 0)                 /* replace the value */
        len = sprintf(out, "%.*s%s=%s%s", (int)h.key_at, buf, key, val, buf + h.key_end);
    else if (h.sec_at >= 0)                   /* add the key at the end of the section */
        len = sprintf(out, "%.*s%s%s=%s%s", (int)h.sec_end, buf, eol, key, val, buf + h.sec_end);
    else                                      /* add the section at the end of the file */
        len = sprintf(out, "%s%s[%s]%s%s=%s%s", buf,
                      size && buf[size - 1] != '\n' ? eol : "", section, eol, key, val, eol);
    ok = (f = fopen(path, "wb")) && fwrite(out, 1, len, f) == (size_t)len;
    if (f) ok = (fclose(f) == 0) && ok;
    free(buf);
    free(out);
    return ok;
}

/* Counter in 100 ns ticks of the monotonic clock: 10 MHz. */
int QueryPerformanceFrequency(int64_t *freq)
{
    *freq = 10000000;
    return 1;
}

int QueryPerformanceCounter(int64_t *count)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    *count = (int64_t)t.tv_sec * 10000000 + t.tv_nsec / 100;
    return 1;
}

void RtlMoveMemory(void *dest, const void *src, uint32_t len)
{
    memmove(dest, src, len);
}

/* Keeping the system or display awake has no meaning here; returns the previous flags. */
int64_t SetThreadExecutionState(int64_t flags)
{
    static int64_t state = 0x80000000;        /* ES_CONTINUOUS */
    int64_t prev = state;
    state = flags;
    return prev;
}

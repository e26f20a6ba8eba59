/* libkernel32.so: a small working Linux replacement for the kernel32 INI functions that Config.cs
 * calls through DllImport (WritePrivateProfileString, GetPrivateProfileString, GetPrivateProfileInt),
 * for running WinPos under Mono.  Build: gcc -shared -fPIC -O2 -o libkernel32.so stubs/kernel32/kernel32.c */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef struct { const char *s; size_t n; } span;

/* Windows path -> Linux path: '\' -> '/', drop a drive letter, and if the file does not exist as
   spelled, look for it case-insensitively in its directory (as MONO_IOMAP does for managed code). */
static void fix_path(const char *in, char *out, size_t size)
{
    size_t i;
    char dir[4096], *slash, *base;
    DIR *d;
    struct dirent *e;
    if (isalpha((unsigned char)in[0]) && in[1] == ':') in += 2;
    for (i = 0; in[i] && i < size - 1; i++) out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
    if (access(out, F_OK) == 0) return;
    slash = strrchr(out, '/');
    base = slash ? slash + 1 : out;
    snprintf(dir, sizeof dir, "%.*s", slash ? (int)(slash - out) + 1 : 1, slash ? out : ".");
    if (!(d = opendir(dir))) return;
    while ((e = readdir(d)))
        if (strcasecmp(e->d_name, base) == 0) { strcpy(base, e->d_name); break; }
    closedir(d);
}

/* Whole file as a NUL-terminated string, or NULL if it cannot be read. */
static char *slurp(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    long n;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    buf = malloc(n > 0 ? n + 1 : 1);
    *len = n > 0 ? fread(buf, 1, n, f) : 0;
    buf[*len] = 0;
    fclose(f);
    return buf;
}

static span trim(const char *s, const char *e)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    return (span){ s, (size_t)(e - s) };
}

/* Line [p, e): returns 1 for "[name]" (name in *a), 2 for "key=value" (in *a, *b), 0 otherwise. */
static int parse(const char *p, const char *e, span *a, span *b)
{
    span t;
    const char *c;
    if (e - p >= 3 && memcmp(p, "\xEF\xBB\xBF", 3) == 0) p += 3; /* UTF-8 BOM */
    t = trim(p, e);
    if (t.n && t.s[0] == '[') {
        if (!(c = memchr(t.s, ']', t.n))) return 0;
        *a = trim(t.s + 1, c);
        return 1;
    }
    if (!t.n || t.s[0] == ';' || !(c = memchr(t.s, '=', t.n))) return 0;
    *a = trim(t.s, c);
    *b = trim(c + 1, t.s + t.n);
    return 2;
}

static int same(span a, const char *s) { return strlen(s) == a.n && strncasecmp(a.s, s, a.n) == 0; }

/* Finds sec/key in the file; the value points into *buf, which the caller frees. */
static int lookup(const char *file, const char *sec, const char *key, span *val, char **buf)
{
    char path[4096];
    size_t len;
    const char *p, *e, *end;
    span a, b;
    int k, in = 0;
    fix_path(file, path, sizeof path);
    if (!(*buf = slurp(path, &len))) return 0;
    for (p = *buf, end = p + len; p < end; p = e + 1) {
        if (!(e = memchr(p, '\n', end - p))) e = end;
        k = parse(p, e, &a, &b);
        if (k == 1) in = same(a, sec);
        else if (k == 2 && in && same(a, key)) { *val = b; return 1; }
    }
    return 0;
}

int GetPrivateProfileString(const char *sec, const char *key, const char *def, char *out, int size, const char *file)
{
    char *buf = NULL;
    span v;
    size_t n;
    if (!out || size <= 0) return 0;
    if (!(sec && key && file && lookup(file, sec, key, &v, &buf))) {
        v.s = def ? def : "";
        v.n = strlen(v.s);
    } else if (v.n >= 2 && (v.s[0] == '"' || v.s[0] == '\'') && v.s[v.n - 1] == v.s[0]) {
        v.s++;
        v.n -= 2;
    }
    n = v.n < (size_t)size - 1 ? v.n : (size_t)size - 1;
    if (n < v.n) while (n > 0 && ((unsigned char)v.s[n] & 0xC0) == 0x80) n--; /* whole UTF-8 chars */
    memcpy(out, v.s, n);
    out[n] = 0;
    free(buf);
    return (int)n;
}

/* Declared CharSet.Unicode in Config.cs, so its strings arrive as UTF-16. */
static char *utf8(const uint16_t *w)
{
    size_t i, n = 0;
    char *s, *o;
    uint32_t c;
    if (!w) return NULL;
    while (w[n]) n++;
    o = s = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | c >> 6; *o++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *o++ = 0xE0 | c >> 12; *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
        else { *o++ = 0xF0 | c >> 18; *o++ = 0x80 | (c >> 12 & 63); *o++ = 0x80 | (c >> 6 & 63); *o++ = 0x80 | (c & 63); }
    }
    *o = 0;
    return s;
}

int GetPrivateProfileInt(const uint16_t *sec, const uint16_t *key, int def, const uint16_t *file)
{
    char *s = utf8(sec), *k = utf8(key), *f = utf8(file), *buf = NULL;
    span v;
    int r = def;
    if (s && k && f && lookup(f, s, k, &v, &buf) && v.n) r = (int)strtol(v.s, NULL, 10);
    free(s); free(k); free(f); free(buf);
    return r;
}

/* Inserts "[sec]" (if sec) and "key=val" lines at offset at of out, which ends at o. */
static char *insert(char *out, char *o, size_t at, const char *sec, const char *key, const char *val, const char *nl)
{
    char *t;
    const char *lead = at && out[at - 1] != '\n' ? nl : "";
    int n = sec ? asprintf(&t, "%s[%s]%s%s=%s%s", lead, sec, nl, key, val, nl)
                : asprintf(&t, "%s%s=%s%s", lead, key, val, nl);
    if (n < 0) return o;
    memmove(out + at + n, out + at, o - out - at);
    memcpy(out + at, t, n);
    free(t);
    return o + n;
}

long WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *file)
{
    char path[4096], *in, *out, *o;
    const char *p, *e, *end, *nl, *eol, *c;
    size_t len = 0, ins = 0;
    int k, drop, in_sec = 0, found = 0, done = !key || !val;
    span a, b;
    FILE *f;
    if (!sec || !file) return 0;
    fix_path(file, path, sizeof path);
    if (!(in = slurp(path, &len)) && done) return 1; /* nothing to delete */
    nl = in && strstr(in, "\r\n") ? "\r\n" : "\n";
    o = out = malloc(len + strlen(sec) + (key ? strlen(key) : 0) + (val ? strlen(val) : 0) + 16);
    for (p = in, end = in ? in + len : in; p < end; p = e) {
        e = memchr(p, '\n', end - p);
        e = e ? e + 1 : end;
        k = parse(p, e, &a, &b);
        if (k == 1) {
            if (in_sec && !done) { o = insert(out, o, ins, NULL, key, val, nl); done = 1; }
            if ((in_sec = same(a, sec))) found = 1;
        }
        drop = in_sec && (!key || (k == 2 && !val && same(a, key)));
        if (drop) continue;
        if (in_sec && k == 2 && !done && same(a, key)) { /* replace the value, keep "key =" as written */
            c = memchr(p, '=', e - p);
            eol = e[-1] != '\n' ? "" : e - 1 > p && e[-2] == '\r' ? "\r\n" : "\n";
            o += sprintf(o, "%.*s%s%s", (int)(c + 1 - p), p, val, eol);
            done = 1;
        } else {
            memcpy(o, p, e - p);
            o += e - p;
        }
        if (in_sec && trim(p, e).n) ins = o - out;
    }
    if (!done) o = insert(out, o, found ? ins : (size_t)(o - out), found ? NULL : sec, key, val, nl);
    f = fopen(path, "wb");
    k = f && fwrite(out, 1, o - out, f) == (size_t)(o - out);
    if (f && fclose(f) != 0) k = 0;
    free(in);
    free(out);
    return k;
}

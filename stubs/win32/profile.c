/* Stand-in for the two KERNEL32 calls that IniFile makes, GetPrivateProfileStringW and
 * WritePrivateProfileStringW, which Mono lacks. Strings come as UTF-16; backslashes in the file
 * name are folder separators; the file is kept as UTF-8 text, "[section]" lines and "key=value"
 * lines. A missing file, section or key gives the default. Not Microsoft's code. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t WCHAR;

/* UTF-16 to a new UTF-8 string; NULL stays NULL. */
static char *to_utf8(const WCHAR *w)
{
    if (!w) return NULL;
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* UTF-8 into a UTF-16 buffer of size units, always terminated; returns the units written. */
static int to_utf16(const char *s, WCHAR *w, int size)
{
    int n = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p && n < size - 1) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 7) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xE0) { c = (c & 0xF) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= *p++ & 0x3F; }
        if (c >= 0x10000) {
            if (n + 2 > size - 1) break;
            c -= 0x10000;
            w[n++] = 0xD800 + (c >> 10);
            w[n++] = 0xDC00 + (c & 0x3FF);
        } else w[n++] = c;
    }
    if (size > 0) w[n] = 0;
    return n;
}

static char *file_path(const WCHAR *file)
{
    char *path = to_utf8(file);
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    return path;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}

/* Reads the file into lines; returns the count (0 for a missing file). */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "r");
    int n = 0, cap = 16;
    *lines = malloc(cap * sizeof(char *));
    if (!f) return 0;
    char buf[4096];
    while (fgets(buf, sizeof buf, f)) {
        if (n == cap) *lines = realloc(*lines, (cap *= 2) * sizeof(char *));
        buf[strcspn(buf, "\r\n")] = 0;
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static int is_section(const char *line, const char *app)
{
    char *copy = strdup(line), *t = trim(copy);
    size_t len = strlen(t);
    int match = len >= 2 && t[0] == '[' && t[len - 1] == ']' && (!app || (len - 2 == strlen(app) && strncasecmp(t + 1, app, len - 2) == 0));
    free(copy);
    return match;
}

/* The value of key in line, or NULL when the line holds another key. */
static char *key_value(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    if (!eq) return NULL;
    char *name = strndup(line, eq - line);
    int match = strcasecmp(trim(name), key) == 0;
    free(name);
    return match ? (char *)eq + 1 : NULL;
}

int GetPrivateProfileStringW(const WCHAR *app, const WCHAR *key, const WCHAR *def, WCHAR *ret, int size, const WCHAR *file)
{
    char *path = file_path(file), *sapp = to_utf8(app), *skey = to_utf8(key), *sdef = to_utf8(def);
    char **lines;
    int n = read_lines(path, &lines), in = 0, written = -1;
    for (int i = 0; i < n && written < 0 && sapp && skey; i++) {
        if (is_section(lines[i], NULL)) in = is_section(lines[i], sapp);
        else if (in) {
            char *v = key_value(lines[i], skey);
            if (v) written = to_utf16(trim(v), ret, size);
        }
    }
    if (written < 0) written = to_utf16(sdef ? sdef : "", ret, size);
    for (int i = 0; i < n; i++) free(lines[i]);
    free(lines); free(path); free(sapp); free(skey); free(sdef);
    return written;
}

int WritePrivateProfileStringW(const WCHAR *app, const WCHAR *key, const WCHAR *value, const WCHAR *file)
{
    char *path = file_path(file), *sapp = to_utf8(app), *skey = to_utf8(key), *sval = to_utf8(value);
    char **lines;
    int n = read_lines(path, &lines), in = 0, section_end = -1, found = -1;
    for (int i = 0; i < n; i++) {
        if (is_section(lines[i], NULL)) {
            in = is_section(lines[i], sapp);
            if (in) section_end = i + 1;
        } else if (in) {
            if (found < 0 && key_value(lines[i], skey)) found = i;
            if (trim(lines[i])[0]) section_end = i + 1;
        }
    }
    int ok = 0;
    FILE *f = fopen(path, "w");
    if (f) {
        for (int i = 0; i < n; i++) {
            if (i == found) { if (sval) fprintf(f, "%s=%s\n", skey, sval); }
            else fprintf(f, "%s\n", lines[i]);
            if (i + 1 == section_end && found < 0 && sval) fprintf(f, "%s=%s\n", skey, sval);
        }
        if (section_end < 0 && sval) fprintf(f, "[%s]\n%s=%s\n", sapp, skey, sval);
        ok = fclose(f) == 0;
    }
    for (int i = 0; i < n; i++) free(lines[i]);
    free(lines); free(path); free(sapp); free(skey); free(sval);
    return ok;
}

/* Stand-in for the Windows INI-file calls of kernel32.dll, which Mono lacks; loaded through a dllmap (strings arrive as UTF-8). */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Whole file into a NUL-terminated buffer; NULL when it cannot be read. */
static char *read_all(const char *file, long *len)
{
    FILE *f = fopen(file, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(*len + 1);
    if (data && fread(data, 1, *len, f) != (size_t)*len) { free(data); data = NULL; }
    if (data) data[*len] = 0;
    fclose(f);
    return data;
}

/* Trims [*s, *e) of blanks and \r. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

/* Does [s, e) equal name, ignoring case? */
static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Walks the lines of data. Sets *sec_end to the offset just after the section's last non-blank,
   non-comment line (its header when it has none; 0 when the section is missing). Returns the start of
   the key's line, or NULL; then val..val_end is the trimmed value and line_end the line's end (before \r\n). */
static const char *find(const char *data, const char *section, const char *key, long *sec_end,
                        const char **val, const char **val_end, const char **line_end)
{
    int in = 0;
    *sec_end = 0;
    for (const char *p = data; *p; ) {
        const char *nl = strchr(p, '\n'), *e = nl ? nl : p + strlen(p), *s = p;
        long next = (nl ? nl + 1 : e) - data;
        const char *raw_end = (nl && nl > p && nl[-1] == '\r') ? nl - 1 : e;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *n = s + 1, *ne = memchr(n, ']', e - n);
            if (in) return NULL;
            if (ne) { trim(&n, &ne); in = same(n, ne, section); }
            if (in) *sec_end = next;
        } else if (in && s < e && *s != ';') {
            const char *eq = memchr(s, '=', e - s);
            *sec_end = next;
            if (eq) {
                const char *k = s, *ke = eq;
                trim(&k, &ke);
                if (same(k, ke, key)) {
                    *val = eq + 1; *val_end = e; trim(val, val_end);
                    *line_end = raw_end;
                    return s;
                }
            }
        }
        p = data + next;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    long len, sec_end;
    const char *v = def ? def : "", *ve = v + strlen(v), *le;
    char *data = (section && key && file) ? read_all(file, &len) : NULL;
    if (size <= 0 || !buf) { free(data); return 0; }
    if (!data || !find(data, section, key, &sec_end, &v, &ve, &le)) trim(&v, &ve);
    int n = (int)(ve - v) < size - 1 ? (int)(ve - v) : size - 1;
    memcpy(buf, v, n);
    buf[n] = 0;
    free(data);
    return n;
}

/* Returns long, not the Windows BOOL: callers commonly declare it long, and a 64-bit value suits both. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    long len = 0, sec_end;
    const char *v, *ve, *le;
    if (!section || !key || !value || !file) return 0;
    char *data = read_all(file, &len);
    if (!data) { data = calloc(1, 1); len = 0; }
    const char *eol = (strchr(data, '\n') && !strstr(data, "\r\n")) ? "\n" : "\r\n";
    const char *line = find(data, section, key, &sec_end, &v, &ve, &le);
    long from, to;                /* the part of data replaced */
    char *add = malloc(strlen(section) + strlen(key) + strlen(value) + 16);
    if (line) {                   /* key present: replace its line, keep its line break */
        from = line - data; to = le - data;
        sprintf(add, "%s=%s", key, value);
    } else if (sec_end) {         /* section present: add the key after its last line */
        from = to = sec_end;
        int bare = from > 0 && data[from - 1] != '\n';
        sprintf(add, "%s%s=%s%s", bare ? eol : "", key, value, bare ? "" : eol);
    } else {                      /* no section: append it */
        from = to = len;
        int bare = len > 0 && data[len - 1] != '\n';
        sprintf(add, "%s[%s]%s%s=%s%s", bare ? eol : "", section, eol, key, value, eol);
    }
    FILE *f = fopen(file, "wb");
    int ok = f && fwrite(data, 1, from, f) == (size_t)from && fputs(add, f) >= 0
             && fwrite(data + to, 1, len - to, f) == (size_t)(len - to);
    if (f && fclose(f) != 0) ok = 0;
    free(add);
    free(data);
    return ok;
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    return GetPrivateProfileString(section, key, def, buf, size, file);
}

long WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *file)
{
    return WritePrivateProfileString(section, key, value, file);
}

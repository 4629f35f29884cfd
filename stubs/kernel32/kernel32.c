/* Stand-in for the INI profile functions of the Windows kernel32 library:
 * GetPrivateProfileString and WritePrivateProfileString as the project's DllImport("kernel32")
 * declarations call them (Mono hands strings over as UTF-8 char*, the StringBuilder as a char buffer).
 * Rules kept from Windows: sections and keys are found without regard to case (the first one wins),
 * values lose surrounding blanks and one pair of surrounding quotes, a missing file/section/key gives
 * the default, the copy is cut to size-1 characters; writing creates the file, the section and the key,
 * a NULL key deletes the whole section and a NULL value deletes the key. Lines end in CR LF. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char **lines;
    int count;
} ini_t;

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    free(ini->lines);
    ini->lines = NULL;
    ini->count = 0;
}

/* reads the file into lines without their line ends; 0 if it cannot be read */
static int ini_read(const char *path, ini_t *ini)
{
    ini->lines = NULL;
    ini->count = 0;
    FILE *f = fopen(path, "rb");
    if (!f)
        return 0;
    char *buf = NULL;
    size_t len = 0, cap = 0;
    char tmp[4096];
    size_t n;
    while ((n = fread(tmp, 1, sizeof tmp, f)) > 0) {
        if (len + n + 1 > cap) {
            cap = (len + n + 1) * 2;
            buf = realloc(buf, cap);
        }
        memcpy(buf + len, tmp, n);
        len += n;
    }
    fclose(f);
    if (!buf)
        return 1;
    buf[len] = '\0';
    size_t start = 0;
    /* a UTF-8 byte order mark is not part of the first line */
    if (len >= 3 && (unsigned char)buf[0] == 0xEF && (unsigned char)buf[1] == 0xBB && (unsigned char)buf[2] == 0xBF)
        start = 3;
    for (size_t i = start; i <= len; i++) {
        if (i == len || buf[i] == '\n') {
            if (i == len && i == start)
                break;
            size_t e = i;
            if (e > start && buf[e - 1] == '\r')
                e--;
            char *line = malloc(e - start + 1);
            memcpy(line, buf + start, e - start);
            line[e - start] = '\0';
            ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
            ini->lines[ini->count++] = line;
            start = i + 1;
        }
    }
    free(buf);
    return 1;
}

static int ini_write(const char *path, ini_t *ini)
{
    FILE *f = fopen(path, "wb");
    if (!f)
        return 0;
    for (int i = 0; i < ini->count; i++)
        fprintf(f, "%s\r\n", ini->lines[i]);
    return fclose(f) == 0;
}

/* the trimmed text [*s, *e) of a string */
static void trim(const char *p, const char **s, const char **e)
{
    const char *a = p, *b = p + strlen(p);
    while (a < b && isspace((unsigned char)*a))
        a++;
    while (b > a && isspace((unsigned char)b[-1]))
        b--;
    *s = a;
    *e = b;
}

static int same(const char *a, const char *ae, const char *name)
{
    const char *ns, *ne;
    trim(name, &ns, &ne);
    return (size_t)(ae - a) == (size_t)(ne - ns) && strncasecmp(a, ns, ae - a) == 0;
}

/* 1 if the line is a section header; its name in [*s, *e) */
static int is_section(const char *line, const char **s, const char **e)
{
    const char *a, *b;
    trim(line, &a, &b);
    if (a >= b || *a != '[')
        return 0;
    const char *close = memchr(a, ']', b - a);
    if (!close)
        return 0;
    a++;
    while (a < close && isspace((unsigned char)*a))
        a++;
    while (close > a && isspace((unsigned char)close[-1]))
        close--;
    *s = a;
    *e = close;
    return 1;
}

/* 1 if the line is "key = value"; key in [*ks, *ke), value in [*vs, *ve) */
static int is_entry(const char *line, const char **ks, const char **ke, const char **vs, const char **ve)
{
    const char *eq = strchr(line, '=');
    if (!eq)
        return 0;
    const char *a = line, *b = eq;
    while (a < b && isspace((unsigned char)*a))
        a++;
    while (b > a && isspace((unsigned char)b[-1]))
        b--;
    *ks = a;
    *ke = b;
    trim(eq + 1, vs, ve);
    return 1;
}

/* index of the header line of the section, or -1 */
static int find_section(ini_t *ini, const char *section)
{
    const char *s, *e;
    for (int i = 0; i < ini->count; i++)
        if (is_section(ini->lines[i], &s, &e) && same(s, e, section))
            return i;
    return -1;
}

/* the line after the last line of the section that starts at header */
static int section_end(ini_t *ini, int header)
{
    const char *s, *e;
    int i = header + 1;
    while (i < ini->count && !is_section(ini->lines[i], &s, &e))
        i++;
    return i;
}

static int find_key(ini_t *ini, int header, int end, const char *key)
{
    const char *ks, *ke, *vs, *ve;
    for (int i = header + 1; i < end; i++)
        if (is_entry(ini->lines[i], &ks, &ke, &vs, &ve) && same(ks, ke, key))
            return i;
    return -1;
}

/* copies at most size-1 bytes (never half a UTF-8 character) and a NUL; returns the bytes copied */
static int copy_out(const char *s, size_t len, char *ret, int size)
{
    if (!ret || size <= 0)
        return 0;
    if (len > (size_t)(size - 1)) {
        len = size - 1;
        while (len > 0 && ((unsigned char)s[len] & 0xC0) == 0x80)
            len--;
    }
    memcpy(ret, s, len);
    ret[len] = '\0';
    return (int)len;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    const char *ds, *de;
    trim(def ? def : "", &ds, &de);
    ini_t ini;
    if (!section || !key || !filePath || !ini_read(filePath, &ini))
        return copy_out(ds, de - ds, retVal, size);
    int h = find_section(&ini, section);
    int k = h < 0 ? -1 : find_key(&ini, h, section_end(&ini, h), key);
    int n;
    if (k < 0) {
        n = copy_out(ds, de - ds, retVal, size);
    } else {
        const char *ks, *ke, *vs, *ve;
        is_entry(ini.lines[k], &ks, &ke, &vs, &ve);
        if (ve - vs >= 2 && (*vs == '"' || *vs == '\'') && ve[-1] == *vs) {
            vs++;
            ve--;
        }
        n = copy_out(vs, ve - vs, retVal, size);
    }
    ini_free(&ini);
    return n;
}

static void insert_line(ini_t *ini, int at, char *line)
{
    ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (ini->count - at));
    ini->lines[at] = line;
    ini->count++;
}

static void remove_lines(ini_t *ini, int from, int to)
{
    for (int i = from; i < to; i++)
        free(ini->lines[i]);
    memmove(ini->lines + from, ini->lines + to, sizeof(char *) * (ini->count - to));
    ini->count -= to - from;
}

static char *entry(const char *key, const char *value)
{
    const char *ks, *ke;
    trim(key, &ks, &ke);
    size_t n = (ke - ks) + 1 + strlen(value) + 1;
    char *line = malloc(n);
    snprintf(line, n, "%.*s=%s", (int)(ke - ks), ks, value);
    return line;
}

int WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    if (!section || !filePath)
        return 0;
    ini_t ini;
    if (!ini_read(filePath, &ini)) {
        FILE *probe = fopen(filePath, "ab"); /* the file is made only where it can be */
        if (!probe)
            return 0;
        fclose(probe);
    }
    int h = find_section(&ini, section);
    if (!key) {
        if (h >= 0)
            remove_lines(&ini, h, section_end(&ini, h));
    } else if (!val) {
        if (h >= 0) {
            int k = find_key(&ini, h, section_end(&ini, h), key);
            if (k >= 0)
                remove_lines(&ini, k, k + 1);
        }
    } else if (h < 0) {
        const char *ss, *se;
        trim(section, &ss, &se);
        size_t n = (se - ss) + 3;
        char *head = malloc(n);
        snprintf(head, n, "[%.*s]", (int)(se - ss), ss);
        insert_line(&ini, ini.count, head);
        insert_line(&ini, ini.count, entry(key, val));
    } else {
        int end = section_end(&ini, h);
        int k = find_key(&ini, h, end, key);
        if (k >= 0) {
            free(ini.lines[k]);
            ini.lines[k] = entry(key, val);
        } else {
            /* after the section's last entry, before the blank lines that end it */
            int at = end;
            while (at > h + 1 && ini.lines[at - 1][strspn(ini.lines[at - 1], " \t")] == '\0')
                at--;
            insert_line(&ini, at, entry(key, val));
        }
    }
    int ok = ini_write(filePath, &ini);
    ini_free(&ini);
    return ok;
}

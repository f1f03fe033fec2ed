/*
 * Stand-in for the two Windows profile functions of kernel32.dll that src/clsIniFile.cs calls
 * (GetPrivateProfileString and WritePrivateProfileString), which Linux does not have. Built
 * with gcc into libkernel32.so beside the exe; App.config maps kernel32.dll onto it for Mono.
 * It reads and writes plain INI text: [section] lines and key=value lines. A backslash in a
 * file name is taken as a folder separator.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The file name with each backslash turned into a slash; the caller frees it. */
static char *unix_path(const char *file)
{
    char *path = strdup(file), *p;
    for (p = path; *p; p++)
        if (*p == '\\') *p = '/';
    return path;
}

/* The whole file as one string, or NULL when it can't be read. */
static char *read_all(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *text;
    long size;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(size + 1);
    *len = fread(text, 1, size, f);
    text[*len] = '\0';
    fclose(f);
    return text;
}

/* Start and end of s with the blanks around it left out. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same_name(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Walks the lines of text. Sets *key_line to the start of the key's line in the section (or
 * NULL) and *section_end to the end of the section's last non-blank line (NULL when the section
 * is missing); *value and *value_end bound the key's trimmed value.
 */
static void find_key(const char *text, const char *section, const char *key,
                     const char **key_line, const char **value, const char **value_end,
                     const char **section_end)
{
    const char *line = text;
    int in_section = 0;
    *key_line = *value = *value_end = *section_end = NULL;
    while (*line) {
        const char *eol = strchr(line, '\n');
        const char *next = eol ? eol + 1 : line + strlen(line);
        const char *s = line, *e = eol ? eol : next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *ns = s + 1, *ne = memchr(s, ']', e - s);
            if (ne) {
                trim(&ns, &ne);
                in_section = same_name(ns, ne, section);
                if (in_section) *section_end = next;
            }
        } else if (in_section) {
            const char *eq = s < e ? memchr(s, '=', (size_t)(e - s)) : NULL;
            if (s < e) *section_end = next;
            if (eq && !*key_line) {
                const char *ke = eq, *vs = eq + 1, *ve = e;
                trim(&s, &ke);
                trim(&vs, &ve);
                if (same_name(s, ke, key)) {
                    *key_line = line;
                    *value = vs;
                    *value_end = ve;
                    *section_end = next;
                }
            }
        }
        line = next;
    }
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *buf, unsigned int size, const char *file)
{
    char *path = unix_path(file), *text;
    const char *key_line, *value, *value_end, *section_end;
    const char *from = def ? def : "", *to = from + strlen(from);
    size_t len, n;
    if (size == 0) { free(path); return 0; }
    text = read_all(path, &len);
    if (text && section && key) {
        find_key(text, section, key, &key_line, &value, &value_end, &section_end);
        if (key_line) { from = value; to = value_end; }
    }
    n = (size_t)(to - from);
    if (n > size - 1) n = size - 1;
    memcpy(buf, from, n);
    buf[n] = '\0';
    free(text);
    free(path);
    return (unsigned int)n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    char *path = unix_path(file), *text;
    const char *key_line, *old_value, *old_end, *section_end;
    size_t len = 0;
    FILE *f;
    text = read_all(path, &len);
    if (!text) { text = malloc(1); text[0] = '\0'; len = 0; }
    find_key(text, section, key, &key_line, &old_value, &old_end, &section_end);
    f = fopen(path, "wb");
    free(path);
    if (!f) { free(text); return 0; }
    if (key_line) {
        const char *eol = strchr(key_line, '\n');
        const char *rest = eol ? eol : key_line + strlen(key_line);
        if (rest > key_line && rest[-1] == '\r') rest--;
        fwrite(text, 1, key_line - text, f);
        fprintf(f, "%s=%s", key, value);
        fputs(rest, f);
    } else if (section_end) {
        fwrite(text, 1, section_end - text, f);
        if (section_end > text && section_end[-1] != '\n') fputs("\n", f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(section_end, f);
    } else {
        fputs(text, f);
        if (len > 0 && text[len - 1] != '\n') fputs("\n", f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    }
    free(text);
    return fclose(f) == 0;
}

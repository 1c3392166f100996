/* Stand-in for the two INI-file functions of Windows' kernel32 that Tab_Net calls through
 * P/Invoke (GetPrivateProfileString, WritePrivateProfileString): kernel32 can't be had under Mono
 * here. Built by stubs/Stubs.csproj into libkernel32.so, the name Mono probes for
 * DllImport("kernel32"). They do the real work on the file, as Windows does: sections and keys
 * match without regard to case, values are trimmed and lose enclosing quotes, lines are written
 * "key=value" with CRLF, a missing section is added at the end, a null key deletes the section and
 * a null value the key. A path written with backslashes is read with slashes. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char **lines; int count; } IniFile;

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* Reads the file's lines, without their line ends; a missing file has none. */
static void ini_load(const char *path, IniFile *ini)
{
    char *p = unix_path(path), *text, *line, *end;
    FILE *f = fopen(p, "rb");
    long size;
    ini->lines = NULL;
    ini->count = 0;
    free(p);
    if (!f) return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    if (size < 0) {
        fclose(f);
        return;
    }
    text = malloc(size + 1);
    size = (long)fread(text, 1, size, f);
    text[size] = 0;
    fclose(f);
    for (line = text; *line; line = end) {
        end = strchr(line, '\n');
        end = end ? end + 1 : line + strlen(line);
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count] = strndup(line, end - line);
        ini->lines[ini->count][strcspn(ini->lines[ini->count], "\r\n")] = 0;
        ini->count++;
    }
    free(text);
}

static int ini_save(const char *path, IniFile *ini)
{
    char *p = unix_path(path);
    FILE *f = fopen(p, "wb");
    int i;
    free(p);
    if (!f) return 0;
    for (i = 0; i < ini->count; i++)
        fprintf(f, "%s\r\n", ini->lines[i]);
    return fclose(f) == 0;
}

static void ini_free(IniFile *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* Copies s, less the blanks around it, into a new string of its length n. */
static char *trimmed(const char *s, size_t n)
{
    while (n && isspace((unsigned char)*s)) { s++; n--; }
    while (n && isspace((unsigned char)s[n - 1])) n--;
    return strndup(s, n);
}

/* The section a line opens ("[name]"), or NULL. */
static char *section_of(const char *line)
{
    const char *s = line, *e;
    while (isspace((unsigned char)*s)) s++;
    if (*s != '[' || !(e = strchr(s, ']'))) return NULL;
    return trimmed(s + 1, e - s - 1);
}

/* The key of a line inside a section, or NULL for blank lines and ";" comments. */
static char *key_of(const char *line)
{
    const char *s = line;
    while (isspace((unsigned char)*s)) s++;
    if (!*s || *s == ';') return NULL;
    return trimmed(s, strcspn(s, "="));
}

/* Finds the section's first line after its header (-1 if absent) and the line after its last
 * non-blank line. */
static int find_section(IniFile *ini, const char *section, int *end)
{
    int i, start = -1;
    for (i = 0; i < ini->count; i++) {
        char *name = section_of(ini->lines[i]);
        if (name) {
            int match = strcasecmp(name, section) == 0;
            free(name);
            if (start >= 0) break;
            if (match) { start = i + 1; *end = start; }
        } else if (start >= 0) {
            char *key = key_of(ini->lines[i]);
            if (key) *end = i + 1;
            free(key);
        }
    }
    return start;
}

static int find_key(IniFile *ini, int start, int end, const char *key)
{
    int i;
    for (i = start; i < end; i++) {
        char *name = key_of(ini->lines[i]);
        int match = name && strcasecmp(name, key) == 0;
        free(name);
        if (match) return i;
    }
    return -1;
}

/* Adds a name and its terminating zero to a list of names; keeps room for the list's last zero. */
static void add_name(char *buf, uint32_t size, uint32_t *used, const char *name)
{
    size_t n = strlen(name);
    if (*used + n + 2 > size) n = size > *used + 2 ? size - *used - 2 : 0;
    memcpy(buf + *used, name, n);
    *used += n;
    buf[(*used)++] = 0;
}

uint32_t GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *buf, uint32_t size, const char *path)
{
    IniFile ini;
    char *value = NULL;
    uint32_t used = 0;
    int start, end = 0, i;
    if (!buf || size == 0) return 0;
    ini_load(path, &ini);
    if (!section || !key) {
        /* A list of the sections, or of the section's keys, each ended by a zero, then a zero. */
        if (size < 2) { buf[0] = 0; ini_free(&ini); return 0; }
        start = section ? find_section(&ini, section, &end) : 0;
        if (section && start < 0) start = end = 0;
        if (!section) end = ini.count;
        for (i = start; i < end && used + 2 < size; i++) {
            char *name = section ? key_of(ini.lines[i]) : section_of(ini.lines[i]);
            if (name) add_name(buf, size, &used, name);
            free(name);
        }
        buf[used] = 0;
        ini_free(&ini);
        return used;
    }
    start = find_section(&ini, section, &end);
    i = start < 0 ? -1 : find_key(&ini, start, end, key);
    if (i >= 0) {
        const char *eq = strchr(ini.lines[i], '=');
        size_t n;
        value = eq ? trimmed(eq + 1, strlen(eq + 1)) : strdup("");
        n = strlen(value);
        if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
            memmove(value, value + 1, n - 2);
            value[n - 2] = 0;
        }
    } else {
        value = trimmed(def ? def : "", def ? strlen(def) : 0);
    }
    used = (uint32_t)strlen(value);
    if (used > size - 1) used = size - 1;
    memcpy(buf, value, used);
    buf[used] = 0;
    free(value);
    ini_free(&ini);
    return used;
}

/* Returns non-zero on success. Declared "long" (64 bits) by its caller. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    IniFile ini;
    int start, end = 0, i, ok;
    if (!section || !path) return 0;
    ini_load(path, &ini);
    start = find_section(&ini, section, &end);
    i = start < 0 || !key ? -1 : find_key(&ini, start, end, key);
    if ((!key && start < 0) || (key && !value && i < 0)) {
        /* Nothing to delete. */
        ini_free(&ini);
        return 1;
    }
    if (!key) {
        /* Deletes the section: its header and every line up to the next section. */
        char *name = NULL;
        for (end = start; end < ini.count && !(name = section_of(ini.lines[end])); end++)
            ;
        free(name);
        for (i = start - 1; i < end; i++) free(ini.lines[i]);
        memmove(ini.lines + start - 1, ini.lines + end, sizeof(char *) * (ini.count - end));
        ini.count -= end - start + 1;
    } else if (!value) {
        free(ini.lines[i]);
        memmove(ini.lines + i, ini.lines + i + 1, sizeof(char *) * (ini.count - i - 1));
        ini.count--;
    } else {
        /* A key already there keeps its name as the file writes it. */
        char *name = i >= 0 ? key_of(ini.lines[i]) : strdup(key);
        char *line = malloc(strlen(name) + strlen(value) + 2);
        sprintf(line, "%s=%s", name, value);
        free(name);
        if (i >= 0) {
            free(ini.lines[i]);
            ini.lines[i] = line;
        } else {
            if (start < 0) {
                char *header = malloc(strlen(section) + 3);
                sprintf(header, "[%s]", section);
                ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
                ini.lines[ini.count++] = header;
                end = ini.count;
            }
            ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
            memmove(ini.lines + end + 1, ini.lines + end, sizeof(char *) * (ini.count - end));
            ini.lines[end] = line;
            ini.count++;
        }
    }
    ok = ini_save(path, &ini);
    ini_free(&ini);
    return ok;
}

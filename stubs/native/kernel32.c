/* Stand-in for the INI calls of Windows' kernel32.dll, GetPrivateProfileString and
   WritePrivateProfileString, done for real on INI files. Paths are read as Windows reads them:
   '\' separates folders, and the drive "c:" is the folder named by $WINDOWS_C_DRIVE (default "/"). */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static void unix_path(const char *win, char *out, size_t size)
{
    const char *drive = "";
    char *p;
    if ((win[0] == 'c' || win[0] == 'C') && win[1] == ':') {
        drive = getenv("WINDOWS_C_DRIVE");
        drive = drive ? drive : "/";
        win += 2;
    }
    snprintf(out, size, "%s%s", drive, win);
    for (p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
}

static char *read_ini(const char *win_path, char *path, size_t size)
{
    FILE *f;
    long length;
    char *text;
    unix_path(win_path, path, size);
    if (!(f = fopen(path, "rb")))
        return NULL;
    fseek(f, 0, SEEK_END);
    length = ftell(f);
    rewind(f);
    text = calloc(length + 1, 1);
    fread(text, 1, length, f);
    fclose(f);
    return text;
}

static void trim(const char *start, const char *end, char *out, size_t size)
{
    while (start < end && isspace((unsigned char)*start))
        start++;
    while (end > start && isspace((unsigned char)end[-1]))
        end--;
    snprintf(out, size, "%.*s", (int)(end - start), start);
}

/* Reads one line of length len: 1 for a [section] (its name in name), 2 for key=value, else 0. */
static int parse_line(const char *line, size_t len, char *name, char *value, size_t size)
{
    const char *end = line + len, *mark;
    while (line < end && isspace((unsigned char)*line))
        line++;
    if (line < end && *line == '[' && (mark = memchr(line, ']', end - line))) {
        trim(line + 1, mark, name, size);
        return 1;
    }
    if (line < end && *line != ';' && (mark = memchr(line, '=', end - line))) {
        trim(line, mark, name, size);
        trim(mark + 1, end, value, size);
        return 2;
    }
    return 0;
}

static size_t line_length(const char *line)
{
    const char *newline = strchr(line, '\n');
    return newline ? (size_t)(newline - line + 1) : strlen(line);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *result, int size, const char *file)
{
    char path[4096], name[1024], value[1024];
    char *text = read_ini(file, path, sizeof path), *line;
    const char *found = def;
    int in_section = 0, kind;
    size_t len;
    for (line = text; line && *line && found == def; line += len) {
        len = line_length(line);
        kind = parse_line(line, len, name, value, sizeof name);
        if (kind == 1)
            in_section = !strcasecmp(name, section);
        else if (kind == 2 && in_section && !strcasecmp(name, key))
            found = value;
    }
    snprintf(result, size, "%s", found);
    free(text);
    return (int)strlen(result);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char path[4096], name[1024], value[1024];
    char *text = read_ini(file, path, sizeof path), *line;
    int in_section = 0, done = 0, kind;
    size_t len;
    FILE *out = fopen(path, "wb");
    if (!out) {
        free(text);
        return 0;
    }
    for (line = text; line && *line; line += len) {
        len = line_length(line);
        kind = parse_line(line, len, name, value, sizeof name);
        if (kind == 1 && in_section && !done)
            done = fprintf(out, "%s=%s\n", key, val);
        if (kind == 1)
            in_section = !strcasecmp(name, section);
        if (kind == 2 && in_section && !done && !strcasecmp(name, key))
            done = fprintf(out, "%s=%s\n", key, val);
        else
            fprintf(out, "%.*s%s", (int)len, line, line[len - 1] == '\n' ? "" : "\n");
    }
    if (!done && !in_section)
        fprintf(out, "[%s]\n", section);
    if (!done)
        fprintf(out, "%s=%s\n", key, val);
    fclose(out);
    free(text);
    return 1;
}

/*
 * Stand-in for the two kernel32.dll entries that cIni (Class/CINIread.cs) calls:
 * GetPrivateProfileString and WritePrivateProfileString. Mono has no kernel32, so the
 * build compiles this file to libkernel32profile.so and VGX_LOADER.exe.config maps
 * "kernel32.dll" to it (dllmap). It reads and writes plain INI files as Windows does:
 * sections and keys match without regard to case, values are trimmed, ';' starts a
 * comment line, a missing key gives the default. Paths may use '\' and any letter case
 * in the file name, as the program's Windows paths do.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

/* Turns '\' into '/' and finds the file's name in its folder without regard to case. */
static void resolve_path(const char *in, char *out, size_t size)
{
    char dir[3800], *slash;
    DIR *d;
    struct dirent *ent;
    FILE *f;
    size_t i;

    snprintf(out, size, "%s", in);
    for (i = 0; out[i]; i++)
        if (out[i] == '\\') out[i] = '/';
    if ((f = fopen(out, "rb")) != NULL) { fclose(f); return; }
    snprintf(dir, sizeof dir, "%s", out);
    slash = strrchr(dir, '/');
    if (slash == NULL) return;
    *slash = '\0';
    if ((d = opendir(*dir ? dir : "/")) == NULL) return;
    while ((ent = readdir(d)) != NULL)
        if (strcasecmp(ent->d_name, slash + 1) == 0) {
            snprintf(out, size, "%s/%s", dir, ent->d_name);
            break;
        }
    closedir(d);
}

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *buf;
    if (f == NULL) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    if (buf == NULL || fread(buf, 1, n, f) != (size_t)n) { free(buf); fclose(f); return NULL; }
    buf[n] = '\0';
    fclose(f);
    return buf;
}

/* Is this line "[section]"? */
static int is_section(const char *line, const char *section)
{
    const char *end;
    size_t len;
    if (*line != '[') return 0;
    end = strchr(line, ']');
    if (end == NULL) return 0;
    len = (size_t)(end - line - 1);
    return section == NULL || (strlen(section) == len && strncasecmp(line + 1, section, len) == 0);
}

/* If the line is "key=value" with this key, returns the value. */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (eq == NULL || *line == ';') return NULL;
    *eq = '\0';
    if (strcasecmp(trim(line), key) != 0) { *eq = '='; return NULL; }
    return trim(eq + 1);
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char path[4096], *text, *line, *next, *value = NULL;
    int in_section = 0;
    size_t len;

    if (size == 0) return 0;
    snprintf(ret, size, "%s", def ? def : "");
    if (section == NULL || key == NULL || file == NULL) return (unsigned int)strlen(ret);
    resolve_path(file, path, sizeof path);
    if ((text = read_all(path)) == NULL) return (unsigned int)strlen(ret);
    if ((unsigned char)text[0] == 0xEF && (unsigned char)text[1] == 0xBB && (unsigned char)text[2] == 0xBF)
        memset(text, ' ', 3);
    for (line = text; line != NULL && value == NULL; line = next) {
        char *t;
        next = strchr(line, '\n');
        if (next) *next++ = '\0';
        t = trim(line);
        if (*t == '[') in_section = is_section(t, section);
        else if (in_section) value = key_value(t, key);
    }
    if (value != NULL) {
        len = strlen(value);
        if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
            value[len - 1] = '\0';
            value++;
        }
        snprintf(ret, size, "%s", value);
    }
    free(text);
    return (unsigned int)strlen(ret);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char path[4096], *text, *line, *next, *copy;
    FILE *out;
    int in_section = 0, done = 0;

    if (section == NULL || file == NULL) return 0;
    resolve_path(file, path, sizeof path);
    text = read_all(path);
    if ((out = fopen(path, "wb")) == NULL) { free(text); return 0; }
    for (line = text; line != NULL && *line; line = next) {
        next = strchr(line, '\n');
        if (next) *next++ = '\0';
        copy = strdup(line);
        if (*trim(copy) == '[') {
            if (in_section && !done && key != NULL && value != NULL) {
                fprintf(out, "%s=%s\n", key, value);
                done = 1;
            }
            in_section = is_section(trim(copy), section);
        } else if (in_section && key != NULL && !done && key_value(trim(copy), key) != NULL) {
            if (value != NULL) fprintf(out, "%s=%s\n", key, value);
            done = 1;
            free(copy);
            continue;
        }
        free(copy);
        if (!(in_section && key == NULL)) fprintf(out, "%s\n", line);
    }
    if (key != NULL && value != NULL && !done) {
        if (!in_section) fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    free(text);
    return 1;
}

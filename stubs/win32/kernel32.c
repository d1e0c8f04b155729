/* Stand-in for the Windows API kernel32 functions ThirdRails calls (IniFile, MainForm), built into
   libkernel32.so next to the program. GetPrivateProfileString and WritePrivateProfileString do the
   real INI work: [sections], key=value lines, case-insensitive names, defaults, creating and
   updating the file. SetDllDirectory puts a folder on the library search path the way Linux
   allows it: each library in the folder is opened once, so a later DllImport finds it by its
   name (soname). */
#include <ctype.h>
#include <dirent.h>
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char dll_directory[4096];

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Reads the whole file into lines; returns the line count (0 for a missing file). */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "r");
    char buf[8192];
    int n = 0, cap = 0;
    *lines = NULL;
    if (!f) return 0;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        if (n == cap) {
            cap = cap ? cap * 2 : 32;
            *lines = realloc(*lines, cap * sizeof(char *));
        }
        (*lines)[n++] = strdup(buf);
    }
    fclose(f);
    return n;
}

static void free_lines(char **lines, int n)
{
    for (int i = 0; i < n; i++) free(lines[i]);
    free(lines);
}

/* Section name of a "[name]" line into out, or 0 when the line is no section header. */
static int section_of(const char *line, char *out, size_t size)
{
    char tmp[8192], *t, *end;
    snprintf(tmp, sizeof tmp, "%s", line);
    t = trim(tmp);
    if (*t != '[' || !(end = strchr(t, ']'))) return 0;
    *end = 0;
    snprintf(out, size, "%s", trim(t + 1));
    return 1;
}

/* Key of a "key=value" line into out and the value's offset, or -1 when the line holds none. */
static int key_of(const char *line, char *out, size_t size)
{
    const char *eq = strchr(line, '=');
    char tmp[8192];
    if (!eq || *line == ';') return -1;
    snprintf(tmp, sizeof tmp, "%.*s", (int)(eq - line), line);
    snprintf(out, size, "%s", trim(tmp));
    return (int)(eq - line) + 1;
}

static unsigned int copy_out(const char *value, char *ret, unsigned int size)
{
    size_t len = strlen(value);
    if (!ret || size == 0) return 0;
    if (len > size - 1) len = size - 1;
    memcpy(ret, value, len);
    ret[len] = 0;
    return (unsigned int)len;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *path)
{
    char **lines, name[4096], tmp[8192];
    int n = read_lines(path, &lines), in_section = 0;
    unsigned int result;
    for (int i = 0; i < n; i++) {
        if (section_of(lines[i], name, sizeof name)) {
            in_section = section && strcasecmp(name, section) == 0;
            continue;
        }
        int off = key_of(lines[i], name, sizeof name);
        if (in_section && key && off >= 0 && strcasecmp(name, key) == 0) {
            snprintf(tmp, sizeof tmp, "%s", lines[i] + off);
            result = copy_out(trim(tmp), ret, size);
            free_lines(lines, n);
            return result;
        }
    }
    free_lines(lines, n);
    snprintf(tmp, sizeof tmp, "%s", def ? def : "");
    return copy_out(trim(tmp), ret, size);
}

/* A null key removes the section, a null value removes the key; otherwise the key is set, in
   place, after the section's last entry, or in a new section at the end of the file. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char **lines, name[4096], tmp[8192];
    int n, head = -1, end = 0, found = -1, last = -1;
    FILE *f;
    if (!section || !path) return 0;
    n = read_lines(path, &lines);
    end = n;
    for (int i = 0; i < n; i++) {
        if (section_of(lines[i], name, sizeof name)) {
            if (head >= 0) { end = i; break; }
            if (strcasecmp(name, section) == 0) head = last = i;
        } else if (head >= 0 && *trim(strcpy(tmp, lines[i]))) {
            last = i;
            if (key && key_of(lines[i], name, sizeof name) >= 0 && strcasecmp(name, key) == 0 && found < 0) found = i;
        }
    }
    if (!(f = fopen(path, "w"))) { free_lines(lines, n); return 0; }
    for (int i = 0; i < n; i++) {
        if (head >= 0 && !key && i >= head && i < end) continue;
        if (i == found) {
            if (value) fprintf(f, "%s=%s\n", key, value);
            continue;
        }
        fprintf(f, "%s\n", lines[i]);
        if (i == last && found < 0 && key && value) fprintf(f, "%s=%s\n", key, value);
    }
    if (head < 0 && key && value) fprintf(f, "%s[%s]\n%s=%s\n", n ? "\n" : "", section, key, value);
    fclose(f);
    free_lines(lines, n);
    return 1;
}

int SetDllDirectory(const char *path)
{
    char file[8192];
    struct dirent *e;
    DIR *d;
    snprintf(dll_directory, sizeof dll_directory, "%s", path ? path : "");
    if (!*dll_directory || !(d = opendir(dll_directory))) return 0;
    while ((e = readdir(d))) {
        size_t n = strlen(e->d_name);
        if ((n > 3 && !strcmp(e->d_name + n - 3, ".so")) || (n > 4 && !strcasecmp(e->d_name + n - 4, ".dll"))) {
            snprintf(file, sizeof file, "%s/%s", dll_directory, e->d_name);
            dlopen(file, RTLD_LAZY | RTLD_GLOBAL);
        }
    }
    closedir(d);
    return 1;
}

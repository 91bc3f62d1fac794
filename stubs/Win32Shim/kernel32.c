/*
 * Stand-in for the Windows kernel32.dll functions that ZALRAREX.TwainFast calls, for running on Mono.
 * Built into libseldenorwin32.so; Mono maps "kernel32"/"kernel32.dll" here through ZALRAREX.TwainFast.dll.config (dllmap).
 * Global memory handles are plain heap blocks: GlobalLock returns the block itself.
 * The private-profile (INI) functions read and write "key=value" lines under "[section]"
 * (names compared without regard to case), taking '\' in the file name as the directory separator.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

void *GlobalAlloc(unsigned int flags, size_t bytes)
{
    return (flags & 0x40) ? calloc(1, bytes ? bytes : 1) : malloc(bytes ? bytes : 1);
}

void *GlobalLock(void *handle) { return handle; }

int GlobalUnlock(void *handle) { return 0; }

void *GlobalFree(void *handle)
{
    free(handle);
    return NULL;
}

static char *read_profile(const char *file_name, char **unix_name)
{
    char *name = strdup(file_name), *c, *text = NULL;
    size_t size = 0;
    for (c = name; *c; c++)
        if (*c == '\\') *c = '/';
    *unix_name = name;
    FILE *f = fopen(name, "rb");
    if (f) {
        FILE *out = open_memstream(&text, &size);
        int ch;
        while ((ch = fgetc(f)) != EOF) fputc(ch, out);
        fclose(out);
        fclose(f);
    }
    return text ? text : strdup("");
}

/* Trims the line [*start, *end) of blanks at both ends. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start)) (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1])) (*end)--;
}

/* Is the line a section header; *is_target tells whether it names the section. */
static int is_section(const char *s, const char *e, const char *section, int *is_target)
{
    trim(&s, &e);
    if (e - s < 2 || *s != '[' || e[-1] != ']') return 0;
    *is_target = (size_t)(e - s - 2) == strlen(section) && strncasecmp(s + 1, section, e - s - 2) == 0;
    return 1;
}

/* Does the line set the key; *value receives the trimmed value. */
static int is_key(const char *s, const char *e, const char *key, const char **value, const char **value_end)
{
    const char *eq = memchr(s, '=', e - s), *k_end = eq;
    if (!eq) return 0;
    trim(&s, &k_end);
    if ((size_t)(k_end - s) != strlen(key) || strncasecmp(s, key, k_end - s) != 0) return 0;
    *value = eq + 1;
    *value_end = e;
    trim(value, value_end);
    return 1;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *buffer, unsigned int size, const char *file_name)
{
    char *name, *text = read_profile(file_name, &name);
    const char *line = text, *result = def ? def : "", *result_end = result + strlen(result);
    int in_section = 0, target;
    while (*line) {
        const char *end = strchr(line, '\n'), *value, *value_end;
        if (!end) end = line + strlen(line);
        if (is_section(line, end, section, &target)) in_section = target;
        else if (in_section && is_key(line, end, key, &value, &value_end)) {
            result = value;
            result_end = value_end;
            break;
        }
        line = *end ? end + 1 : end;
    }
    unsigned int length = 0;
    if (size > 0) {
        length = (unsigned int)(result_end - result) < size - 1 ? (unsigned int)(result_end - result) : size - 1;
        memcpy(buffer, result, length);
        buffer[length] = 0;
    }
    free(text);
    free(name);
    return length;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file_name)
{
    char *name, *text = read_profile(file_name, &name), *out_text = NULL;
    size_t out_size = 0;
    FILE *out = open_memstream(&out_text, &out_size);
    const char *line = text;
    int in_section = 0, found_section = 0, written = 0, target;
    while (*line) {
        const char *end = strchr(line, '\n'), *v, *v_end;
        if (!end) end = line + strlen(line);
        if (is_section(line, end, section, &target)) {
            if (in_section && !written) { fprintf(out, "%s=%s\r\n", key, value); written = 1; }
            in_section = target;
            found_section |= target;
        } else if (in_section && !written && is_key(line, end, key, &v, &v_end)) {
            fprintf(out, "%s=%s\r\n", key, value);
            written = 1;
            line = *end ? end + 1 : end;
            continue;
        }
        fwrite(line, 1, end - line, out);
        fputs(*end ? "\n" : "\r\n", out);
        line = *end ? end + 1 : end;
    }
    if (!written) {
        if (!found_section) fprintf(out, "[%s]\r\n", section);
        fprintf(out, "%s=%s\r\n", key, value);
    }
    fclose(out);
    FILE *f = fopen(name, "wb");
    if (f) {
        fwrite(out_text, 1, out_size, f);
        fclose(f);
    }
    free(out_text);
    free(text);
    free(name);
    return f != NULL;
}

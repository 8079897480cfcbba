/*
 * Replacement for the one kernel32 call frmRecepients makes on Windows:
 * WritePrivateProfileString(section, NULL, NULL, file) removes the named section, with all its
 * keys, from the ini file. Built by gcc into libkernel32.so beside SeldaFen.exe, where Mono's
 * DllImport("kernel32") finds it. Strings arrive as UTF-8.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* The section name of a header line "[name]", or NULL when the line is no header. */
static const char *header_name(char *line, size_t *length)
{
    char *start = line, *end;
    if (strncmp(start, "\xEF\xBB\xBF", 3) == 0)
        start += 3;
    while (isspace((unsigned char)*start))
        start++;
    if (*start != '[')
        return NULL;
    start++;
    end = strchr(start, ']');
    if (end == NULL)
        return NULL;
    while (start < end && isspace((unsigned char)*start))
        start++;
    while (end > start && isspace((unsigned char)end[-1]))
        end--;
    *length = (size_t)(end - start);
    return start;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    FILE *in;
    char *text = NULL, *out, *line, *next;
    long size, written = 0;
    int skipping = 0, found = 0, ok = 1;
    (void)value;

    if (section == NULL || key != NULL || file == NULL)
        return 0;
    in = fopen(file, "rb");
    if (in == NULL)
        return 0;
    fseek(in, 0, SEEK_END);
    size = ftell(in);
    fseek(in, 0, SEEK_SET);
    text = malloc((size_t)size + 1);
    out = malloc((size_t)size + 1);
    if (text == NULL || out == NULL || fread(text, 1, (size_t)size, in) != (size_t)size)
    {
        fclose(in);
        free(text);
        free(out);
        return 0;
    }
    fclose(in);
    text[size] = '\0';

    /* copy every line but the section's header and the lines up to the next header */
    for (line = text; line < text + size; line = next)
    {
        size_t length;
        const char *name;
        char saved;
        next = strchr(line, '\n');
        next = next == NULL ? text + size : next + 1;
        saved = *next;
        *next = '\0';
        name = header_name(line, &length);
        if (name != NULL)
        {
            skipping = strlen(section) == length && strncasecmp(name, section, length) == 0;
            found |= skipping;
            /* a byte order mark at the start of the file stays */
            if (skipping && line == text && strncmp(line, "\xEF\xBB\xBF", 3) == 0)
            {
                memcpy(out + written, line, 3);
                written += 3;
            }
        }
        if (!skipping)
        {
            memcpy(out + written, line, (size_t)(next - line));
            written += next - line;
        }
        *next = saved;
    }

    if (found)
    {
        FILE *result = fopen(file, "wb");
        if (result == NULL || fwrite(out, 1, (size_t)written, result) != (size_t)written)
            ok = 0;
        if (result != NULL)
            fclose(result);
    }
    free(text);
    free(out);
    return ok;
}

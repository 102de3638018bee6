/* Stand-in for mciSendString of Windows' winmm.dll, for the wave audio commands VoiceSearch sends:
   open ... alias A, set A ..., record A, save A "path", close A. There is no microphone here: the
   sound it hears is the WAV file named by $MIC_WAV, and save writes it to the path ('\' read as a
   folder separator, as Windows does). */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_FILE_WRITE 296

static char alias[64];

static int save(const char *quoted)
{
    char path[4096], buffer[65536], *p;
    const char *mic = getenv("MIC_WAV");
    FILE *in, *out;
    size_t n;
    if (!quoted || sscanf(quoted, "\"%4095[^\"]", path) != 1)
        return MCIERR_FILE_WRITE;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (!mic || !(in = fopen(mic, "rb")))
        return MCIERR_FILE_NOT_FOUND;
    if (!(out = fopen(path, "wb"))) {
        fclose(in);
        return MCIERR_FILE_WRITE;
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}

int mciSendString(const char *command, char *result, int result_length, int callback)
{
    char verb[16] = "", name[64] = "";
    const char *open_alias = strcasestr(command, " alias ");
    sscanf(command, "%15s %63s", verb, name);
    if (!strcasecmp(verb, "open") && open_alias)
        return sscanf(open_alias + 7, "%63s", alias) == 1 ? 0 : MCIERR_INVALID_DEVICE_NAME;
    if (!alias[0] || strcasecmp(name, alias))
        return MCIERR_INVALID_DEVICE_NAME;
    if (!strcasecmp(verb, "save"))
        return save(strchr(command, '"'));
    if (!strcasecmp(verb, "close"))
        alias[0] = '\0';
    return 0;
}

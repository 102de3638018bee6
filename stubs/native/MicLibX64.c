/* Stand-in for MicLibX64.dll, the native helper that reads and sets the microphone boost. There is
   no audio device here: an instance keeps its boost level in memory, starting at 0, and prints each
   change on stderr. */
#include <stdio.h>
#include <stdlib.h>

typedef struct {
    float level;
} MicInstance;

void *CreateInstance(void)
{
    return calloc(1, sizeof(MicInstance));
}

void GetMicBoost(MicInstance *mic, float *level)
{
    *level = mic->level;
}

void SetMicBoost(MicInstance *mic, float level)
{
    mic->level = level;
    fprintf(stderr, "MicLibX64: mic boost set to %g\n", level);
}

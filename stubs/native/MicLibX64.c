/* Stand-in for MicLibX64.dll, the native helper that reads and sets the microphone boost. There is
   no audio device here: the boost level is kept in memory for the whole process, starting at 0, and
   each change is printed on stderr. An instance is only a handle to it. */
#include <stdio.h>
#include <stdlib.h>

static float boost_level;

void *CreateInstance(void)
{
    return malloc(1);
}

void DisposeInstance(void *mic)
{
    free(mic);
}

void GetMicBoost(void *mic, float *level)
{
    *level = boost_level;
}

void SetMicBoost(void *mic, float level)
{
    boost_level = level;
    fprintf(stderr, "MicLibX64: mic boost set to %g\n", level);
}

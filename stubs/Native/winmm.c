/* Stand-in for the Windows sound device (winmm.dll), which Mono does not have. It holds exactly
 * the functions that NAudio 1.10.0's WaveIn and WaveOut and the code's own DllImports call: one
 * input and one output device that open, take buffers and report success but carry no sound
 * (no callback is ever made, so no buffer comes back). The output volume is kept in memory. */
#include <stdlib.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5

static unsigned int volume = 0xFFFFFFFFu;

static int open_device(void **handle)
{
    *handle = malloc(1);
    return *handle ? MMSYSERR_NOERROR : 7 /* MMSYSERR_NOMEM */;
}

static int close_device(void *handle)
{
    if (!handle) return MMSYSERR_INVALHANDLE;
    free(handle);
    return MMSYSERR_NOERROR;
}

static int zero(void *data, int size)
{
    memset(data, 0, size);
    return MMSYSERR_NOERROR;
}

int waveOutGetNumDevs(void) { return 1; }
int waveInGetNumDevs(void) { return 1; }

int waveOutGetDevCaps(void *device, void *caps, int size) { return zero(caps, size); }
int waveInGetDevCaps(void *device, void *caps, int size) { return zero(caps, size); }

int waveOutOpen(void **handle, void *device, void *format, void *callback, void *instance, int flags) { return open_device(handle); }
int waveInOpen(void **handle, void *device, void *format, void *callback, void *instance, int flags) { return open_device(handle); }

int waveOutClose(void *handle) { return close_device(handle); }
int waveInClose(void *handle) { return close_device(handle); }

int waveOutPrepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutUnprepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutWrite(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveInPrepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveInUnprepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveInAddBuffer(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }

int waveOutPause(void *handle) { return MMSYSERR_NOERROR; }
int waveOutRestart(void *handle) { return MMSYSERR_NOERROR; }
int waveOutReset(void *handle) { return MMSYSERR_NOERROR; }
int waveInStart(void *handle) { return MMSYSERR_NOERROR; }
int waveInStop(void *handle) { return MMSYSERR_NOERROR; }
int waveInReset(void *handle) { return MMSYSERR_NOERROR; }

int waveOutGetPosition(void *handle, void *time, int size) { return zero(time, size); }
int waveInGetPosition(void *handle, void *time, int size) { return zero(time, size); }

int waveOutSetVolume(void *handle, unsigned int value)
{
    volume = value;
    return MMSYSERR_NOERROR;
}

int waveOutGetVolume(void *handle, unsigned int *value)
{
    *value = volume;
    return MMSYSERR_NOERROR;
}

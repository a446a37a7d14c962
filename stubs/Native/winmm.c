/* Stand-in for the Windows sound device (winmm.dll), which Mono does not have. It holds exactly
 * the functions that NAudio 1.10.0's WaveIn and WaveOut and the code's own DllImports call: one
 * input and one output device that carry no sound but run in real time. Each open device has a
 * thread that gives every queued buffer back when its time at the opened format is up: output is
 * dropped, input is filled with the next samples of mic.wav in the current folder (16-bit PCM mono
 * at the opened rate, looped), or with silence where there is none. A buffer comes back through
 * the callback the open asked for: a function is called, or a window gets MM_WIM_DATA or
 * MM_WOM_DONE posted through System.Windows.Forms' XplatUI.PostMessage, reached with the Mono
 * embedding API that the mono executable exports. The device's thread does that through a thread
 * of its own that ends after it, as a thread that has called into the runtime stays attached to it
 * until it ends, and Mono's shutdown waits for every such thread. The output volume is kept in memory. */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_WINDOW 0x10000
#define CALLBACK_FUNCTION 0x30000
#define WHDR_DONE 0x01
#define WHDR_INQUEUE 0x10
#define MM_WOM_DONE 0x3BD
#define MM_WIM_DATA 0x3C0
#define TIME_BYTES 4

typedef struct header {
    char *data;
    uint32_t length, recorded;
    uintptr_t user;
    uint32_t flags, loops;
    struct header *next;
    uintptr_t reserved;
} header;

typedef struct __attribute__((packed)) {
    uint16_t tag, channels;
    uint32_t rate, bytes_per_second;
    uint16_t align, bits, extra;
} wave_format;

typedef void (*wave_callback)(void *handle, unsigned message, void *instance, header *param1, void *param2);

typedef struct device {
    int input, callback_type, running, closing;
    unsigned message;
    uint32_t bytes_per_second, position;
    void *callback, *instance, *domain;
    header *queue;
    struct timespec due; /* when the first queued buffer is up; tv_sec 0 until it starts */
    char *mic;
    uint32_t mic_length, mic_offset;
    pthread_mutex_t lock;
    pthread_cond_t changed;
} device;

static unsigned int volume = 0xFFFFFFFFu;

/* Posts to a Mono WinForms window from this thread in the application domain that opened the
 * device, attached to the runtime and put back in the blocking (GC-safe) state after, as the
 * runtime does for a native thread that calls a delegate. */
static void post_to_window(void *domain, void *window, unsigned message, void *wparam, void *lparam)
{
    static void *post_message;
    void *(*attach)(void *, void **) = dlsym(RTLD_DEFAULT, "mono_threads_attach_coop");
    void (*detach)(void *, void **) = dlsym(RTLD_DEFAULT, "mono_threads_detach_coop");
    void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *args[] = { &window, &message, &wparam, &lparam };
    void *exception = NULL, *state = NULL, *cookie;
    if (!attach || !detach || !invoke || !domain)
        return;
    cookie = attach(domain, &state);
    if (!post_message) {
        void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
        void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
        void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        void *forms = image_loaded("System.Windows.Forms");
        void *xplatui = forms ? class_from_name(forms, "System.Windows.Forms", "XplatUI") : NULL;
        post_message = xplatui ? method_from_name(xplatui, "PostMessage", 4) : NULL;
    }
    if (post_message)
        invoke(post_message, NULL, args, &exception);
    detach(cookie, &state);
}

/* Once Mono shuts down, or unloads the domain that opened the device (as a test runner does), it
 * finalizes the program's buffers in any order, so nothing is given back then. */
static int shutting_down(device *dev)
{
    int (*is_shutting_down)(void) = dlsym(RTLD_DEFAULT, "mono_runtime_is_shutting_down");
    int (*is_unloading)(void *) = dlsym(RTLD_DEFAULT, "mono_domain_is_unloading");
    return (is_shutting_down && is_shutting_down()) || (is_unloading && dev->domain && is_unloading(dev->domain));
}

static void give_back(device *dev, header *h)
{
    if (shutting_down(dev))
        return;
    h->flags = (h->flags & ~WHDR_INQUEUE) | WHDR_DONE;
    if (dev->callback_type == CALLBACK_FUNCTION)
        ((wave_callback)dev->callback)(dev, dev->message, dev->instance, h, NULL);
    else if (dev->callback_type == CALLBACK_WINDOW)
        post_to_window(dev->domain, dev->callback, dev->message, dev, h);
}

static void *give_back_thread(void *args)
{
    give_back(((void **)args)[0], ((void **)args)[1]);
    return NULL;
}

static void record(device *dev, header *h)
{
    uint32_t i;
    for (i = 0; i < h->length; i++) {
        h->data[i] = dev->mic_length ? dev->mic[dev->mic_offset] : 0;
        dev->mic_offset = dev->mic_length ? (dev->mic_offset + 1) % dev->mic_length : 0;
    }
    h->recorded = h->length;
}

static struct timespec later(struct timespec t, uint32_t bytes, uint32_t bytes_per_second)
{
    long long ns = t.tv_nsec + (long long)bytes * 1000000000LL / (bytes_per_second ? bytes_per_second : 1);
    t.tv_sec += ns / 1000000000LL;
    t.tv_nsec = ns % 1000000000LL;
    return t;
}

static void *run(void *arg)
{
    device *dev = arg;
    struct timespec now;
    header *h;
    void *args[2];
    pthread_t thread;
    pthread_mutex_lock(&dev->lock);
    while (!dev->closing) {
        if (!dev->running || !dev->queue) {
            dev->due.tv_sec = 0;
            pthread_cond_wait(&dev->changed, &dev->lock);
            continue;
        }
        clock_gettime(CLOCK_REALTIME, &now);
        if (!dev->due.tv_sec)
            dev->due = later(now, dev->queue->length, dev->bytes_per_second);
        if (now.tv_sec < dev->due.tv_sec || (now.tv_sec == dev->due.tv_sec && now.tv_nsec < dev->due.tv_nsec)) {
            pthread_cond_timedwait(&dev->changed, &dev->lock, &dev->due);
            continue;
        }
        h = dev->queue;
        dev->queue = h->next;
        dev->position += h->length;
        dev->due.tv_sec = 0;
        if (dev->input)
            record(dev, h);
        pthread_mutex_unlock(&dev->lock);
        args[0] = dev;
        args[1] = h;
        if (pthread_create(&thread, NULL, give_back_thread, args))
            give_back(dev, h);
        else
            pthread_join(thread, NULL);
        pthread_mutex_lock(&dev->lock);
    }
    pthread_mutex_unlock(&dev->lock);
    pthread_mutex_destroy(&dev->lock);
    pthread_cond_destroy(&dev->changed);
    free(dev->mic);
    free(dev);
    return NULL;
}

static void load_mic(device *dev)
{
    FILE *f = fopen("mic.wav", "rb");
    char id[4];
    uint32_t size;
    if (!f)
        return;
    fseek(f, 12, SEEK_SET); /* past "RIFF", its size and "WAVE" */
    while (fread(id, 1, 4, f) == 4 && fread(&size, 4, 1, f) == 1) {
        if (memcmp(id, "data", 4)) {
            fseek(f, size + (size & 1), SEEK_CUR);
            continue;
        }
        dev->mic = malloc(size);
        dev->mic_length = dev->mic ? fread(dev->mic, 1, size, f) & ~1u : 0;
        break;
    }
    fclose(f);
}

static int open_device(void **handle, int input, wave_format *format, void *callback, void *instance, int flags)
{
    device *dev = calloc(1, sizeof(device));
    void *(*current_domain)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    pthread_t thread;
    *handle = dev;
    if (!dev)
        return MMSYSERR_NOMEM;
    dev->input = input;
    dev->running = !input;
    dev->message = input ? MM_WIM_DATA : MM_WOM_DONE;
    dev->bytes_per_second = format->bytes_per_second;
    dev->callback = callback;
    dev->instance = instance;
    dev->domain = current_domain ? current_domain() : NULL;
    dev->callback_type = flags & CALLBACK_TYPEMASK;
    if (input)
        load_mic(dev);
    pthread_mutex_init(&dev->lock, NULL);
    pthread_cond_init(&dev->changed, NULL);
    pthread_create(&thread, NULL, run, dev);
    pthread_detach(thread);
    return MMSYSERR_NOERROR;
}

/* Starts or stops the device's clock; with give_back_all the queued buffers come back at once. */
static int set_state(device *dev, int running, int give_back_all, int closing)
{
    header *queue, *next;
    if (!dev)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    queue = give_back_all ? dev->queue : NULL;
    if (give_back_all) {
        dev->queue = NULL;
        dev->position = 0;
    }
    dev->running = running;
    dev->closing = closing;
    dev->due.tv_sec = 0;
    pthread_cond_signal(&dev->changed);
    pthread_mutex_unlock(&dev->lock);
    for (; queue; queue = next) {
        next = queue->next;
        give_back(dev, queue);
    }
    return MMSYSERR_NOERROR;
}

static int add_buffer(device *dev, header *h)
{
    header **last;
    if (!dev)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    h->flags = (h->flags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->recorded = 0;
    h->next = NULL;
    for (last = &dev->queue; *last; last = &(*last)->next)
        ;
    *last = h;
    pthread_cond_signal(&dev->changed);
    pthread_mutex_unlock(&dev->lock);
    return MMSYSERR_NOERROR;
}

static int get_position(device *dev, uint32_t *time, int size)
{
    if (!dev)
        return MMSYSERR_INVALHANDLE;
    memset(time, 0, size);
    pthread_mutex_lock(&dev->lock);
    time[0] = TIME_BYTES;
    time[1] = dev->position;
    pthread_mutex_unlock(&dev->lock);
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

int waveOutOpen(void **handle, void *device, wave_format *format, void *callback, void *instance, int flags) { return open_device(handle, 0, format, callback, instance, flags); }
int waveInOpen(void **handle, void *device, wave_format *format, void *callback, void *instance, int flags) { return open_device(handle, 1, format, callback, instance, flags); }

int waveOutClose(device *handle) { return set_state(handle, 0, 0, 1); }
int waveInClose(device *handle) { return set_state(handle, 0, 0, 1); }

int waveOutPrepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutUnprepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutWrite(device *handle, header *header, int size) { return add_buffer(handle, header); }
int waveInPrepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveInUnprepareHeader(void *handle, void *header, int size) { return MMSYSERR_NOERROR; }
int waveInAddBuffer(device *handle, header *header, int size) { return add_buffer(handle, header); }

int waveOutPause(device *handle) { return set_state(handle, 0, 0, 0); }
int waveOutRestart(device *handle) { return set_state(handle, 1, 0, 0); }
int waveOutReset(device *handle) { return set_state(handle, 1, 1, 0); }
int waveInStart(device *handle) { return set_state(handle, 1, 0, 0); }
int waveInStop(device *handle) { return set_state(handle, 0, 0, 0); } /* buffers are filled at once: none is part-filled */
int waveInReset(device *handle) { return set_state(handle, 0, 1, 0); }

int waveOutGetPosition(device *handle, uint32_t *time, int size) { return get_position(handle, time, size); }
int waveInGetPosition(device *handle, uint32_t *time, int size) { return get_position(handle, time, size); }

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

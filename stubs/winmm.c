/*
 * Stand-in for Windows' winmm.dll (built as libwinmm.so, which Mono loads for
 * DllImport("winmm.dll")): the waveOut calls NAudio 1.10's WaveOutEvent makes as the program
 * plays. There is no sound card: each buffer written is held for its own length in real time
 * (bytes / nAvgBytesPerSec), one after the other, then marked WHDR_DONE and handed back as a sound
 * card would: CALLBACK_EVENT sets the event (other callbacks get nothing).
 * NAudio's event is a Mono EventWaitHandle, not a Win32 event: it is set through Mono's own
 * System.Threading.NativeEventCalls.SetEvent_internal, reached with the embedding API the mono
 * executable exports (without it NAudio still polls the buffers every DesiredLatency).
 */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define WAVERR_STILLPLAYING 33
#define WAVERR_UNPREPARED 34

#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10

#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_EVENT 0x50000

typedef struct wavehdr
{
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    struct wavehdr *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef struct
{
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;

typedef struct
{
    pthread_mutex_t lock;
    pthread_cond_t cond;
    uint32_t bytesPerSec;
    uint32_t callbackType;
    uintptr_t callback;
    WAVEHDR *head;
    WAVEHDR *tail;
    double headStart;
    int closing;
} Device;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* Sets a Mono EventWaitHandle from its handle; a thread of our own is attached to Mono before the
 * first Mono call it makes (the method's lookup included) and detached after. */
static void set_mono_event(void *handle, int ownThread)
{
    static void *(*corlib)(void);
    static void *(*class_from_name)(void *, const char *, const char *);
    static void *(*method_from_name)(void *, const char *, int);
    static void *(*root_domain)(void);
    static void *(*attach)(void *);
    static void (*detach)(void *);
    static void *(*invoke)(void *, void *, void **, void **);
    static void *setEvent;
    if (!invoke)
    {
        corlib = dlsym(RTLD_DEFAULT, "mono_get_corlib");
        class_from_name = dlsym(RTLD_DEFAULT, "mono_class_from_name");
        method_from_name = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        root_domain = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
        attach = dlsym(RTLD_DEFAULT, "mono_thread_attach");
        detach = dlsym(RTLD_DEFAULT, "mono_thread_detach");
        if (!corlib || !class_from_name || !method_from_name || !root_domain || !attach || !detach)
            return;
        invoke = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
        if (!invoke)
            return;
    }
    void *thread = ownThread ? attach(root_domain()) : NULL;
    if (!setEvent)
    {
        void *klass = class_from_name(corlib(), "System.Threading", "NativeEventCalls");
        if (klass)
            setEvent = method_from_name(klass, "SetEvent_internal", 1);
    }
    if (setEvent)
    {
        void *args[] = { &handle };
        invoke(setEvent, NULL, args, NULL);
    }
    if (thread)
        detach(thread);
}

static void notify(Device *dev, int ownThread)
{
    if (dev->callbackType == CALLBACK_EVENT && dev->callback)
        set_mono_event((void *)dev->callback, ownThread);
}

/* Marks the head buffer played; the next one starts where it ended. */
static void pop(Device *dev, double end)
{
    WAVEHDR *hdr = dev->head;
    dev->head = hdr->lpNext;
    if (!dev->head)
        dev->tail = NULL;
    dev->headStart = end;
    hdr->lpNext = NULL;
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
}

static void *player(void *arg)
{
    Device *dev = arg;
    pthread_mutex_lock(&dev->lock);
    while (!dev->closing)
    {
        if (!dev->head)
        {
            pthread_cond_wait(&dev->cond, &dev->lock);
            continue;
        }
        double end = dev->headStart + (double)dev->head->dwBufferLength / dev->bytesPerSec;
        if (now() < end)
        {
            struct timespec ts = { (time_t)end, (long)((end - (time_t)end) * 1e9) };
            pthread_cond_timedwait(&dev->cond, &dev->lock, &ts);
            continue;
        }
        pop(dev, end);
        pthread_mutex_unlock(&dev->lock);
        notify(dev, 1);
        pthread_mutex_lock(&dev->lock);
    }
    pthread_mutex_unlock(&dev->lock);
    pthread_mutex_destroy(&dev->lock);
    pthread_cond_destroy(&dev->cond);
    free(dev);
    return NULL;
}

uint32_t waveOutOpen(Device **phwo, uintptr_t deviceId, const WAVEFORMATEX *format, uintptr_t callback,
    uintptr_t instance, uint32_t flags)
{
    if (deviceId != 0 && deviceId != (uintptr_t)-1 && (uint32_t)deviceId != 0xFFFFFFFF)
        return MMSYSERR_BADDEVICEID;
    Device *dev = calloc(1, sizeof(Device));
    pthread_mutex_init(&dev->lock, NULL);
    pthread_cond_init(&dev->cond, NULL);
    dev->bytesPerSec = format->nAvgBytesPerSec ? format->nAvgBytesPerSec : 1;
    dev->callbackType = flags & CALLBACK_TYPEMASK;
    dev->callback = callback;
    pthread_t thread;
    pthread_create(&thread, NULL, player, dev);
    pthread_detach(thread);
    *phwo = dev;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutPrepareHeader(Device *dev, WAVEHDR *hdr, uint32_t size)
{
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutUnprepareHeader(Device *dev, WAVEHDR *hdr, uint32_t size)
{
    if (hdr->dwFlags & WHDR_INQUEUE)
        return WAVERR_STILLPLAYING;
    hdr->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutWrite(Device *dev, WAVEHDR *hdr, uint32_t size)
{
    if (!dev)
        return MMSYSERR_INVALHANDLE;
    if (!(hdr->dwFlags & WHDR_PREPARED))
        return WAVERR_UNPREPARED;
    pthread_mutex_lock(&dev->lock);
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    hdr->lpNext = NULL;
    if (dev->tail)
        dev->tail->lpNext = hdr;
    else
    {
        dev->head = hdr;
        dev->headStart = now();
    }
    dev->tail = hdr;
    pthread_cond_signal(&dev->cond);
    pthread_mutex_unlock(&dev->lock);
    return MMSYSERR_NOERROR;
}

/* Hands every queued buffer back at once, from the calling thread, as drivers do. */
uint32_t waveOutReset(Device *dev)
{
    if (!dev)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    WAVEHDR *done = dev->head;
    for (WAVEHDR *hdr = done; hdr; hdr = hdr->lpNext)
        hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    dev->head = dev->tail = NULL;
    pthread_mutex_unlock(&dev->lock);
    while (done)
    {
        WAVEHDR *next = done->lpNext;
        done->lpNext = NULL;
        notify(dev, 0);
        done = next;
    }
    return MMSYSERR_NOERROR;
}

/* The player thread frees the device once it sees the close. */
uint32_t waveOutClose(Device *dev)
{
    if (!dev)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&dev->lock);
    if (dev->head)
    {
        pthread_mutex_unlock(&dev->lock);
        return WAVERR_STILLPLAYING;
    }
    dev->closing = 1;
    pthread_cond_signal(&dev->cond);
    pthread_mutex_unlock(&dev->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveOutSetVolume(Device *dev, uint32_t volume)
{
    return MMSYSERR_NOERROR;
}

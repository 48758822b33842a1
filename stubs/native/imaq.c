/* Stand-in for the National Instruments IMAQ frame-grabber driver (imaq.dll), which no registry
 * serves. The interfaces are the names listed in the environment variable IMAQ_INTERFACES (separated
 * by ';', default "img0"). A session grabs 16-bit frames of IMAQ_FRAME_SIZE ("WIDTHxHEIGHT", default
 * 320x240) at 30 frames a second from a plain frame source: a gradient with a warm spot that moves
 * 3 pixels to the right every frame. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define IMG_ERR ((int32_t)0xBFF60000u)
#define ERR_NO_BUFFERS_CONFIGURED (IMG_ERR + 0x1A)
#define ERR_BOARD_NOT_RUNNING (IMG_ERR + 0x1E)
#define ERR_BOARD_RUNNING (IMG_ERR + 0x21)
#define ERR_NO_INTERFACE_FOUND (IMG_ERR + 0x27)
#define ERR_NOT_ENOUGH_RESOURCES (IMG_ERR + 0xB3)
#define ERR_BOARD_CLOSED (IMG_ERR + 0xDF)
#define MAX_SESSIONS 8
#define SESSION_BASE 0x1000u
#define FPS 30.0

typedef struct {
    int open, acquiring, width, height;
    uint32_t iface;
    long frame;
    double start;
    uint16_t *pixels;
} session_t;

static session_t sessions[MAX_SESSIONS];
static char opened[16];

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec * 1e-9;
}

/* Copies the name of interface `index` into name (size bytes); returns 0 when there is none. */
static int interface_name(uint32_t index, char *name, size_t size)
{
    const char *list = getenv("IMAQ_INTERFACES");
    if (!list) list = "img0";
    for (uint32_t i = 0; *list; i++) {
        size_t len = strcspn(list, ";");
        if (i == index && len > 0 && len < size) {
            memcpy(name, list, len);
            name[len] = 0;
            return 1;
        }
        list += len + (list[len] == ';');
    }
    return 0;
}

static session_t *find(uint32_t id)
{
    if (id < SESSION_BASE || id >= SESSION_BASE + MAX_SESSIONS) return NULL;
    session_t *s = &sessions[id - SESSION_BASE];
    return s->open ? s : NULL;
}

int32_t imgInterfaceQueryNames(uint32_t index, char *interfaceName)
{
    return interface_name(index, interfaceName, 256) ? 0 : ERR_NO_INTERFACE_FOUND;
}

int32_t imgInterfaceOpen(const char *interfaceName, uint32_t *interfaceID)
{
    char name[256];
    for (uint32_t i = 0; i < sizeof opened && interface_name(i, name, sizeof name); i++)
        if (strncmp(name, interfaceName, sizeof name) == 0) {
            opened[i] = 1;
            *interfaceID = i + 1;
            return 0;
        }
    return ERR_NO_INTERFACE_FOUND;
}

int32_t imgSessionOpen(uint32_t interfaceID, uint32_t *sessionID)
{
    if (interfaceID < 1 || interfaceID > sizeof opened || !opened[interfaceID - 1]) return ERR_BOARD_CLOSED;
    for (uint32_t i = 0; i < MAX_SESSIONS; i++)
        if (!sessions[i].open) {
            int w = 320, h = 240;
            const char *size = getenv("IMAQ_FRAME_SIZE");
            if (size && sscanf(size, "%dx%d", &w, &h) != 2) w = 320, h = 240;
            memset(&sessions[i], 0, sizeof sessions[i]);
            sessions[i].open = 1;
            sessions[i].iface = interfaceID;
            sessions[i].width = w > 0 ? w : 320;
            sessions[i].height = h > 0 ? h : 240;
            *sessionID = SESSION_BASE + i;
            return 0;
        }
    return ERR_NOT_ENOUGH_RESOURCES;
}

int32_t imgSessionTriggerDrive2(uint32_t sessionID, int32_t triggerType, int32_t triggerNumber, int32_t polarity, int32_t signal)
{
    return find(sessionID) ? 0 : ERR_BOARD_CLOSED;
}

int32_t imgSessionTriggerClear(uint32_t sessionID)
{
    return find(sessionID) ? 0 : ERR_BOARD_CLOSED;
}

/* Closes a session, or an interface together with its sessions. */
int32_t imgClose(uint32_t id, int32_t freeResources)
{
    session_t *s = find(id);
    if (s) {
        free(s->pixels);
        memset(s, 0, sizeof *s);
        return 0;
    }
    if (id < 1 || id > sizeof opened || !opened[id - 1]) return ERR_BOARD_CLOSED;
    for (uint32_t i = 0; i < MAX_SESSIONS; i++)
        if (sessions[i].open && sessions[i].iface == id) imgClose(SESSION_BASE + i, freeResources);
    opened[id - 1] = 0;
    return 0;
}

int32_t imgGrabSetup(uint32_t sessionID, int32_t startNow)
{
    session_t *s = find(sessionID);
    if (!s) return ERR_BOARD_CLOSED;
    if (s->acquiring) return ERR_BOARD_RUNNING;
    if (!s->pixels) s->pixels = malloc(sizeof(uint16_t) * s->width * s->height);
    if (!s->pixels) return ERR_NOT_ENOUGH_RESOURCES;
    s->acquiring = startNow != 0;
    s->start = now();
    s->frame = -1;
    return 0;
}

/* IMG_WAIT_FOR_NEXT_IMAGE (1) waits for the next frame; IMG_MOST_RECENT_IMAGE (0) takes the latest. */
int32_t imgGrab(uint32_t sessionID, void **image, int32_t grabSync)
{
    session_t *s = find(sessionID);
    if (!s) return ERR_BOARD_CLOSED;
    if (!s->pixels) return ERR_NO_BUFFERS_CONFIGURED;
    if (!s->acquiring) return ERR_BOARD_NOT_RUNNING;
    long current = (long)((now() - s->start) * FPS);
    if (grabSync == 1 && current <= s->frame) {
        double wait = s->start + (s->frame + 1) / FPS - now();
        if (wait > 0) {
            struct timespec t = { (time_t)wait, (long)((wait - (time_t)wait) * 1e9) };
            nanosleep(&t, NULL);
        }
        current = s->frame + 1;
    }
    s->frame = current > s->frame ? current : s->frame;
    long cx = (s->frame * 3) % s->width, cy = s->height / 2, r2 = (long)s->height * s->height / 16 + 1;
    for (long y = 0; y < s->height; y++)
        for (long x = 0; x < s->width; x++) {
            long d2 = (x - cx) * (x - cx) + (y - cy) * (y - cy);
            s->pixels[y * s->width + x] = (uint16_t)(8000 + 4 * x + 2 * y + (d2 < r2 ? 3000 * (r2 - d2) / r2 : 0));
        }
    *image = s->pixels;
    return 0;
}

int32_t imgSessionStopAcquisition(uint32_t sessionID)
{
    session_t *s = find(sessionID);
    if (!s) return ERR_BOARD_CLOSED;
    if (!s->acquiring) return ERR_BOARD_NOT_RUNNING;
    s->acquiring = 0;
    return 0;
}

/* boardStatus: 1 while acquiring; bufferIndex: the number of the last frame grabbed. */
int32_t imgSessionStatus(uint32_t sessionID, int32_t *boardStatus, uint32_t *bufferIndex)
{
    session_t *s = find(sessionID);
    if (!s) return ERR_BOARD_CLOSED;
    *boardStatus = s->acquiring;
    *bufferIndex = s->frame < 0 ? 0 : (uint32_t)s->frame;
    return 0;
}

/* Stand-in for Train Simulator Classic's native RailDriver64 library (libRailDriver64.so): reads
   the train that the RailWorks64 stand-in drives, through shared memory. Controller ids 400
   latitude, 401 longitude, 404 gradient, 406-408 scenario hours, minutes, seconds; ids below 400
   index the loco's controller list. */
#include <fcntl.h>
#include <math.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <time.h>
#include <unistd.h>
#include "railworks.h"

enum { SIM_SPEEDOMETER = 0, SIM_AWSRESET = 1 };

static const char *controllers[] = { "Regulator", "TrainBrakeControl", "Reverser", "SpeedometerMPH",
                                     "AWS", "AWSWarnCount", "AWSReset", "AFB" };
#define CONTROLLER_COUNT (sizeof controllers / sizeof *controllers)

static struct rw_state *state;
static int connected;
static char text[1024];

static struct rw_state *sim(void)
{
    if (!connected) return NULL;
    if (state && state->magic != RW_MAGIC) { munmap(state, sizeof *state); state = NULL; }
    if (!state) {
        int fd = shm_open(RW_SHM_NAME, O_RDWR, 0);
        if (fd < 0) return NULL;
        void *p = mmap(NULL, sizeof *state, PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
        close(fd);
        if (p == MAP_FAILED) return NULL;
        state = p;
        if (state->magic != RW_MAGIC) { munmap(state, sizeof *state); state = NULL; }
    }
    return state;
}

static double elapsed(struct rw_state *s)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9 - s->start;
}

/* Position along the line from the start point: metres travelled turned into degrees. */
static void position(struct rw_state *s, double *lat, double *lon)
{
    double metres = s->speed * 0.44704 * elapsed(s), rad = s->heading * M_PI / 180;
    *lat = s->lat + metres * cos(rad) / 111320.0;
    *lon = s->lon + metres * sin(rad) / (111320.0 * cos(s->lat * M_PI / 180));
}

void SetRailDriverConnected(int on) { connected = on; }

float GetControllerValue(int id, int mode)
{
    struct rw_state *s = sim();
    double lat, lon;
    int now;
    if (!s) return 0;
    position(s, &lat, &lon);
    now = ((int)(s->clock + elapsed(s))) % 86400;
    switch (id) {
    case 400: return (float)lat;
    case 401: return (float)lon;
    case 404: return (float)s->gradient;
    case 406: return (float)(now / 3600);
    case 407: return (float)(now / 60 % 60);
    case 408: return (float)(now % 60);
    case 0: return s->speed > 0 ? 0.5f : 0;
    case 2: return 1;
    case 3: return (float)s->speed;
    case 4: case 5: return (float)s->aws;
    case 7: return (float)(s->afb < 0 ? 0 : s->afb);
    default: return 0;
    }
}

float GetRailSimValue(int id, int mode)
{
    struct rw_state *s = sim();
    if (!s) return 0;
    return id == SIM_SPEEDOMETER ? (float)s->speed : 0;
}

void SetRailSimValue(int id, float value)
{
    struct rw_state *s = sim();
    if (s && id == SIM_AWSRESET && value != 0) {
        s->aws = 0;
        s->aws_resets++;
    }
}

/* Both strings stay owned by the library. */
const char *GetLocoName(void)
{
    struct rw_state *s = sim();
    snprintf(text, sizeof text, "%s", s ? s->loco : "");
    return text;
}

/* The controller names in index order, separated by '|'. */
const char *GetControllerList(void)
{
    struct rw_state *s = sim();
    text[0] = 0;
    for (unsigned i = 0; s && i < CONTROLLER_COUNT; i++) {
        if (i == 7 && s->afb < 0) break;
        if (i) strcat(text, "|");
        strcat(text, controllers[i]);
    }
    return text;
}

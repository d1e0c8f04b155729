/* Stand-in for Train Simulator Classic: a process named RailWorks64 (so the program sees the
   simulator running) that drives one train along a straight line and shares it with the
   RailDriver64 stand-in library through shared memory. Options:
     --lat D --lon D --heading DEG --speed MPH --gradient PCT --time HH:MM:SS --loco NAME
     --aws-interval SECONDS (AWS warning sounds that often until reset; 0 = never) --afb MPH */
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <time.h>
#include <unistd.h>
#include "railworks.h"

static volatile sig_atomic_t running = 1;

static void stop(int sig) { running = 0; }

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

int main(int argc, char **argv)
{
    struct rw_state init = { RW_MAGIC, 0, 51.4952, -0.1441, 160, 60, 0.5, 10 * 3600, 0, 0, -1, "Class 377" };
    int aws_interval = 120, h, m, s, resets = 0;
    double last_aws, last_report = 0;

    for (int i = 1; i + 1 < argc; i += 2) {
        const char *o = argv[i], *v = argv[i + 1];
        if (!strcmp(o, "--lat")) init.lat = atof(v);
        else if (!strcmp(o, "--lon")) init.lon = atof(v);
        else if (!strcmp(o, "--heading")) init.heading = atof(v);
        else if (!strcmp(o, "--speed")) init.speed = atof(v);
        else if (!strcmp(o, "--gradient")) init.gradient = atof(v);
        else if (!strcmp(o, "--loco")) snprintf(init.loco, sizeof init.loco, "%s", v);
        else if (!strcmp(o, "--aws-interval")) aws_interval = atoi(v);
        else if (!strcmp(o, "--afb")) init.afb = atof(v);
        else if (!strcmp(o, "--time") && sscanf(v, "%d:%d:%d", &h, &m, &s) == 3) init.clock = h * 3600 + m * 60 + s;
        else { fprintf(stderr, "unknown option %s\n", o); return 2; }
    }

    int fd = shm_open(RW_SHM_NAME, O_CREAT | O_RDWR, 0666);
    if (fd < 0 || ftruncate(fd, sizeof init) < 0) { perror("shm_open"); return 1; }
    struct rw_state *st = mmap(NULL, sizeof init, PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
    close(fd);
    if (st == MAP_FAILED) { perror("mmap"); return 1; }
    init.start = last_aws = now();
    *st = init;
    signal(SIGINT, stop);
    signal(SIGTERM, stop);
    printf("RailWorks64: %s at %.5f,%.5f heading %.0f at %.0f mph\n", st->loco, st->lat, st->lon, st->heading, st->speed);
    fflush(stdout);

    while (running) {
        usleep(100000);
        if (st->aws_resets != resets) {
            resets = st->aws_resets;
            last_aws = now();
            printf("AWS reset (%d)\n", resets);
        }
        if (aws_interval > 0 && !st->aws && now() - last_aws >= aws_interval) {
            st->aws = 1;
            printf("AWS warning\n");
        }
        if (now() - last_report >= 10) {
            last_report = now();
            printf("driving %.0f s\n", last_report - st->start);
        }
        fflush(stdout);
    }
    st->magic = 0;
    munmap(st, sizeof init);
    shm_unlink(RW_SHM_NAME);
    return 0;
}

/* Stand-in for Train Simulator Classic (RailWorks64) and its RailDriver64 library: the state the
   simulator process shares with the library through POSIX shared memory. */
#ifndef RAILWORKS_H
#define RAILWORKS_H

#define RW_SHM_NAME "/RailWorks64"
#define RW_MAGIC 0x52573634

struct rw_state {
    int magic;
    double start;            /* CLOCK_REALTIME seconds when the drive started */
    double lat, lon;         /* start position, degrees */
    double heading;          /* degrees from north */
    double speed;            /* miles per hour */
    double gradient;         /* percent */
    int clock;               /* scenario time of day at the start, seconds */
    int aws;                 /* 1 while the AWS warning sounds */
    int aws_resets;          /* AWS resets taken */
    double afb;              /* AFB target speed; < 0 when the loco has none */
    char loco[128];
};

#endif

/* LD_PRELOAD shim used to start the programs and tests under Mono on Linux. The code builds
 * Windows paths ("..\temp\x", home + "\conf\"); MONO_IOMAP=all still makes System.IO.Path split
 * them, but Mono 6 no longer maps them in its file calls, so they are turned into "/" paths here. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <fcntl.h>
#include <dirent.h>
#include <unistd.h>

#define FIX(p, buf) const char *p##_f = p; char buf[4096]; \
    if (p && strchr(p, '\\') && strlen(p) < sizeof(buf)) { char *q; strcpy(buf, p); \
        for (q = buf; *q; q++) if (*q == '\\') *q = '/'; p##_f = buf; }
#define REAL(name) static __typeof__(name) *real; if (!real) real = dlsym(RTLD_NEXT, #name)

int open(const char *p, int fl, ...) { va_list a; va_start(a, fl); mode_t m = va_arg(a, int); va_end(a);
    REAL(open); FIX(p, b); return real(p_f, fl, m); }
int open64(const char *p, int fl, ...) { va_list a; va_start(a, fl); mode_t m = va_arg(a, int); va_end(a);
    REAL(open64); FIX(p, b); return real(p_f, fl, m); }
int openat(int d, const char *p, int fl, ...) { va_list a; va_start(a, fl); mode_t m = va_arg(a, int); va_end(a);
    REAL(openat); FIX(p, b); return real(d, p_f, fl, m); }
FILE *fopen(const char *p, const char *m) { REAL(fopen); FIX(p, b); return real(p_f, m); }
FILE *fopen64(const char *p, const char *m) { REAL(fopen64); FIX(p, b); return real(p_f, m); }
int stat(const char *p, struct stat *s) { REAL(stat); FIX(p, b); return real(p_f, s); }
int lstat(const char *p, struct stat *s) { REAL(lstat); FIX(p, b); return real(p_f, s); }
int stat64(const char *p, struct stat64 *s) { REAL(stat64); FIX(p, b); return real(p_f, s); }
int lstat64(const char *p, struct stat64 *s) { REAL(lstat64); FIX(p, b); return real(p_f, s); }
int fstatat(int d, const char *p, struct stat *s, int f) { REAL(fstatat); FIX(p, b); return real(d, p_f, s, f); }
int fstatat64(int d, const char *p, struct stat64 *s, int f) { REAL(fstatat64); FIX(p, b); return real(d, p_f, s, f); }
int statx(int d, const char *p, int f, unsigned int m, struct statx *s) { REAL(statx); FIX(p, b); return real(d, p_f, f, m, s); }
int access(const char *p, int m) { REAL(access); FIX(p, b); return real(p_f, m); }
int faccessat(int d, const char *p, int m, int f) { REAL(faccessat); FIX(p, b); return real(d, p_f, m, f); }
int mkdir(const char *p, mode_t m) { REAL(mkdir); FIX(p, b); return real(p_f, m); }
int rmdir(const char *p) { REAL(rmdir); FIX(p, b); return real(p_f); }
int unlink(const char *p) { REAL(unlink); FIX(p, b); return real(p_f); }
int unlinkat(int d, const char *p, int f) { REAL(unlinkat); FIX(p, b); return real(d, p_f, f); }
int rename(const char *p, const char *n) { REAL(rename); FIX(p, b); FIX(n, c); return real(p_f, n_f); }
int renameat(int d, const char *p, int e, const char *n) { REAL(renameat); FIX(p, b); FIX(n, c); return real(d, p_f, e, n_f); }
int link(const char *p, const char *n) { REAL(link); FIX(p, b); FIX(n, c); return real(p_f, n_f); }
int symlink(const char *p, const char *n) { REAL(symlink); FIX(p, b); FIX(n, c); return real(p_f, n_f); }
/* Mono names a process after its executable, /proc/<pid>/exe, so to Process.GetProcessesByName
 * every Mono program but the current one is "mono-sgen". For another process run by mono, the
 * program on its command line (the first argument that is not an option, joined to the process's
 * working folder) is given instead, so a Mono program is found by the name of its .exe. */
static ssize_t mono_program(ssize_t (*rl)(const char *, char *, size_t), int pid, char *o, size_t z, ssize_t n) {
    char path[64], args[4096], cwd[4096], prog[8192]; const char *base, *a; size_t len; ssize_t c; FILE *f;
    base = memrchr(o, '/', n); base = base ? base + 1 : o;
    if (o + n - base < 4 || strncmp(base, "mono", 4)) return n;
    snprintf(path, sizeof(path), "/proc/%d/cmdline", pid);
    if (!(f = fopen(path, "r"))) return n;
    len = fread(args, 1, sizeof(args) - 1, f); fclose(f); args[len] = 0;
    for (a = args + strlen(args) + 1; a < args + len && *a == '-'; a += strlen(a) + 1) ;
    if (a >= args + len) return n;
    if (*a == '/') snprintf(prog, sizeof(prog), "%s", a);
    else { snprintf(path, sizeof(path), "/proc/%d/cwd", pid);
        if ((c = rl(path, cwd, sizeof(cwd) - 1)) <= 0) return n;
        cwd[c] = 0; snprintf(prog, sizeof(prog), "%s/%s", cwd, a); }
    len = strlen(prog); if (len > z) len = z;
    memcpy(o, prog, len); return len;
}
ssize_t readlink(const char *p, char *o, size_t z) { REAL(readlink); FIX(p, b); int pid; char t[8];
    ssize_t n = real(p_f, o, z);
    if (n > 0 && sscanf(p_f, "/proc/%d/%7s", &pid, t) == 2 && !strcmp(t, "exe") && pid != getpid())
        n = mono_program(real, pid, o, z, n);
    return n; }
DIR *opendir(const char *p) { REAL(opendir); FIX(p, b); return real(p_f); }
int chdir(const char *p) { REAL(chdir); FIX(p, b); return real(p_f); }
int chmod(const char *p, mode_t m) { REAL(chmod); FIX(p, b); return real(p_f, m); }
char *realpath(const char *p, char *o) { REAL(realpath); FIX(p, b); return real(p_f, o); }
int utimensat(int d, const char *p, const struct timespec t[2], int f) { REAL(utimensat); FIX(p, b); return real(d, p_f, t, f); }
int truncate(const char *p, off_t l) { REAL(truncate); FIX(p, b); return real(p_f, l); }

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
ssize_t readlink(const char *p, char *o, size_t z) { REAL(readlink); FIX(p, b); return real(p_f, o, z); }
DIR *opendir(const char *p) { REAL(opendir); FIX(p, b); return real(p_f); }
int chdir(const char *p) { REAL(chdir); FIX(p, b); return real(p_f); }
int chmod(const char *p, mode_t m) { REAL(chmod); FIX(p, b); return real(p_f, m); }
char *realpath(const char *p, char *o) { REAL(realpath); FIX(p, b); return real(p_f, o); }
int utimensat(int d, const char *p, const struct timespec t[2], int f) { REAL(utimensat); FIX(p, b); return real(d, p_f, t, f); }
int truncate(const char *p, off_t l) { REAL(truncate); FIX(p, b); return real(p_f, l); }

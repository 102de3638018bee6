/* Stand-in for the Windows shell's opening of a URL, loaded with LD_PRELOAD. Process.Start of a URL
   makes Mono look for a program named <working folder>/http://...: this library says that program
   exists and turns its execve into "xdg-open URL", which hands the URL to the browser. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

static const char *url_in(const char *path)
{
    const char *url = path ? strstr(path, "/http") : NULL;
    return url && (!strncmp(url, "/http://", 8) || !strncmp(url, "/https://", 9)) ? url + 1 : NULL;
}

int access(const char *path, int mode)
{
    static int (*real)(const char *, int);
    if (url_in(path))
        return 0;
    if (!real)
        real = dlsym(RTLD_NEXT, "access");
    return real(path, mode);
}

int stat(const char *path, struct stat *st)
{
    static int (*real)(const char *, struct stat *);
    if (url_in(path)) {
        memset(st, 0, sizeof *st);
        st->st_mode = S_IFREG | 0755;
        return 0;
    }
    if (!real)
        real = dlsym(RTLD_NEXT, "stat");
    return real(path, st);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    static int (*real)(const char *, char *const[], char *const[]);
    const char *url = url_in(path);
    if (url) {
        char *const open_argv[] = {"xdg-open", (char *)url, NULL};
        return execvpe("xdg-open", open_argv, envp);
    }
    if (!real)
        real = dlsym(RTLD_NEXT, "execve");
    return real(path, argv, envp);
}

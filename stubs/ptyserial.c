/* LD_PRELOAD stand-in that makes a pseudo-terminal behave as a serial line for Mono's SerialPort,
 * and lets Mono read no bytes from a serial line at once, as .NET does.
 * - Modem-control lines: TIOCMGET/TIOCMBIS/TIOCMBIC/TIOCMSET answer ENOTTY on a pty; here they
 *   succeed (no line is raised; TIOCMGET reads 0).
 * - A serial line never hangs up: once the other end of a pty (stubs/enclosure.py) has stopped,
 *   the pty is still writable and can still be set up, what is written is lost and nothing is
 *   waiting to be read, as on a line whose device is switched off.
 * - A pty cannot hold the parity bit (PARENB), so tcsetattr reports EINVAL for odd or even parity
 *   once the pty already has the other settings; here it succeeds, as on a serial line.
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int is_pty(int fd)
{
    char path[64], name[64];
    snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
    return readlink(path, name, sizeof name) > 9 && strncmp(name, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    if (result == -1 && errno == EIO && request == FIONREAD && is_pty(fd))
    {
        *(int *)arg = 0;
        return 0;
    }
    return result;
}

int poll(struct pollfd *fds, nfds_t count, int timeout)
{
    static int (*real_poll)(struct pollfd *, nfds_t, int);
    int result, waiting = 0;
    nfds_t i;

    if (!real_poll)
        real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
    /* .NET returns at once from a read of no bytes, where Mono first waits for input: with nothing
       waiting, a serial line (pty or not) reads as ready, and the read returns what is there. */
    if (count == 1 && (fds[0].events & POLLIN) && (is_pty(fds[0].fd) || isatty(fds[0].fd)) &&
        ioctl(fds[0].fd, FIONREAD, &waiting) == 0 && waiting == 0)
    {
        fds[0].revents = POLLIN;
        return 1;
    }
    result = real_poll(fds, count, timeout);
    for (i = 0; result > 0 && i < count; i++)
        if ((fds[i].revents & POLLHUP) && is_pty(fds[i].fd))
            fds[i].revents = fds[i].events & POLLOUT;
    return result;
}

ssize_t write(int fd, const void *buffer, size_t count)
{
    static ssize_t (*real_write)(int, const void *, size_t);
    ssize_t result;

    if (!real_write)
        real_write = (ssize_t (*)(int, const void *, size_t))dlsym(RTLD_NEXT, "write");
    result = real_write(fd, buffer, count);
    if (result == -1 && errno == EIO && is_pty(fd))
        return count;
    return result;
}

ssize_t read(int fd, void *buffer, size_t count)
{
    static ssize_t (*real_read)(int, void *, size_t);
    ssize_t result;

    if (!real_read)
        real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");
    result = real_read(fd, buffer, count);
    if (result == -1 && errno == EIO && is_pty(fd))
        return 0;
    return result;
}

int tcgetattr(int fd, struct termios *settings)
{
    static int (*real_tcgetattr)(int, struct termios *);

    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    if (real_tcgetattr(fd, settings) == -1 && !(errno == EIO && is_pty(fd)))
        return -1;
    return 0;
}

int tcsetattr(int fd, int when, const struct termios *settings)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    if (real_tcsetattr(fd, when, settings) == -1 &&
        !((errno == EIO || (errno == EINVAL && (settings->c_cflag & PARENB))) && is_pty(fd)))
        return -1;
    return 0;
}

/*
 * Part of the serial-machine stand-in: an LD_PRELOAD library that lets Mono's SerialPort use a
 * pseudo-terminal as if it were a serial port. A pty has no modem lines, so TIOCMGET/TIOCMSET
 * (and TIOCMBIS/TIOCMBIC) that fail with ENOTTY are answered here; and a pty keeps 8 data bits
 * without parity, so a tcsetattr that fails with EINVAL is tried once more with CS8 and no parity.
 * Built by the serial-machine script; never committed as a binary.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list arguments;
    void *argument;
    int result;

    va_start(arguments, request);
    argument = va_arg(arguments, void *);
    va_end(arguments);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && argument)
            *(int *)argument = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int result;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    result = real_tcsetattr(fd, optional_actions, termios_p);
    if (result == -1 && errno == EINVAL) {
        struct termios eight_bits = *termios_p;
        eight_bits.c_cflag = (eight_bits.c_cflag & ~(CSIZE | PARENB | PARODD)) | CS8;
        result = real_tcsetattr(fd, optional_actions, &eight_bits);
    }
    return result;
}

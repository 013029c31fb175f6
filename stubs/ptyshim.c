/*
 * Stand-in help for the serial devices: an LD_PRELOAD shim, not a device itself.
 *
 * The program's serial links (F2USB tester/DUT, IRNOP board, line tester) open real
 * System.IO.Ports.SerialPorts. Here each port is one end of a pseudo-terminal pair made by
 * socat, and stubs/devices.py holds the other end. Mono's SerialPort sets and reads the modem
 * lines (DTR, RTS, CTS, ...) with ioctls that a pty refuses with ENOTTY, so Open throws. This
 * shim lets those ioctls through to the kernel and, only when the kernel refuses them, keeps
 * the modem lines itself, per file descriptor.
 *
 * Build: gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/stubs/ptyshim.so mono CR_CAM_IF.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

#define MAX_FD 4096

static int modemLines[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*realIoctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int ret;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!realIoctl)
		realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	ret = realIoctl(fd, request, arg);
	if (ret == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= MAX_FD)
		return ret;

	switch (request) {
	case TIOCMGET:
		*(int *)arg = modemLines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		return 0;
	case TIOCMSET:
		modemLines[fd] = *(int *)arg;
		return 0;
	case TIOCMBIS:
		modemLines[fd] |= *(int *)arg;
		return 0;
	case TIOCMBIC:
		modemLines[fd] &= ~*(int *)arg;
		return 0;
	}
	return ret;
}

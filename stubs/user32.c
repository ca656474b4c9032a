/*
 * Stand-in for the user32 window functions that MainWindow declares and GraphWindow's
 * TweakPrintDialog calls to re-centre the print dialog. Mono on Linux has no user32; through
 * the <dllmap> in src/App.config these answer as if the thread had no other window: no window
 * is enumerated, so no dialog is found and nothing is moved. Not a window manager.
 */
#include <stdint.h>
#include <unistd.h>
#include <sys/syscall.h>

/* The calling thread's id; the process id goes to *pid. */
unsigned int GetWindowThreadProcessId(void *hWnd, unsigned int *pid)
{
	if (pid) *pid = (unsigned int)getpid();
	return (unsigned int)syscall(SYS_gettid);
}

/* Enumerates no window: the callback is never called. */
int EnumThreadWindows(unsigned int threadId, void *callback, intptr_t lParam)
{
	return 0;
}

/* No window to measure: the rectangle (left, top, right, bottom) is zero. */
int GetWindowRect(void *hWnd, int *rect)
{
	if (rect) rect[0] = rect[1] = rect[2] = rect[3] = 0;
	return 0;
}

/* No window to move. */
int SetWindowPos(void *hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
	return 0;
}

/* No owner. */
void *GetWindow(void *hWnd, unsigned int cmd)
{
	return 0;
}

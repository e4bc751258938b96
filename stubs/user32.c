/*
 * Stand-in for the two user32.dll calls behind window dragging in Form6 and FormGuide, for
 * machines that are not Windows. Moving a window is the window system's work and is not rebuilt
 * here: both calls do nothing, so a click on a form's empty area leaves the window where it is.
 * Mono finds this library as libuser32.so beside the exe.
 */
#include <stdint.h>

/* [DllImport("user32.dll")] int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam) */
int SendMessage(void *hWnd, int32_t msg, int32_t wParam, int32_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

/* [DllImport("user32.dll")] bool ReleaseCapture(): a Win32 BOOL, nonzero for success. */
int32_t ReleaseCapture(void)
{
    return 1;
}

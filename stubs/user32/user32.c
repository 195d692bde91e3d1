/* Stand-in for Windows' user32.dll: there is no Windows window manager here, so the two calls that
   FrmBase makes to move a borderless window do nothing. Built into libuser32.so beside the program,
   where Mono's DllImport("user32.dll") finds it. */
#include <stdint.h>

int ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(intptr_t hWnd, uint32_t Msg, uint32_t wParam, uint32_t lParam)
{
    return 0;
}

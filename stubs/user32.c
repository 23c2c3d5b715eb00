/* Stand-in for the four user32.dll calls of GeneralFunction.RemoveCloseButton, for hosts
 * without Windows' user32 (Mono finds libuser32.so on LD_LIBRARY_PATH or beside the exe).
 * Here a window has no system menu: GetSystemMenu answers none, so nothing is changed.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c */
#include <stdint.h>

void *GetSystemMenu(void *hWnd, int bRevert) { return 0; }

int GetMenuItemCount(void *hMenu) { return hMenu ? 0 : -1; }

int DrawMenuBar(void *hWnd) { return hWnd != 0; }

int RemoveMenu(void *hMenu, uint32_t uPosition, uint32_t uFlags) { return 0; }

/*
 * STAND-IN: the Windows DLL entry points that RoboNetBurner calls (User32), for Mono on Linux,
 * where they do not exist. The program's config maps the DLL names here (<dllmap>).
 * User32: there is no system menu to change, so it has no items and nothing is removed.
 */
#include <stdint.h>

intptr_t GetSystemMenu(intptr_t hWnd, int bRevert) { (void)hWnd; (void)bRevert; return 0; }

int GetMenuItemCount(intptr_t hMenu) { (void)hMenu; return 0; }

int RemoveMenu(intptr_t hMenu, int nPosition, int wFlags) { (void)hMenu; (void)nPosition; (void)wFlags; return 0; }

/* Stand-in for Windows' user32.dll: only FlashWindow, which Showhtm calls when new links arrive.
   There is no taskbar to flash here, so the window is left as it is. Built as libuser32.dll.so. */
int FlashWindow(void *hWnd, int bInvert)
{
    (void)hWnd;
    (void)bInvert;
    return 0;
}

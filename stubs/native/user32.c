/* Stand-in for the Windows user32.dll call the program makes through DllImport, built as
 * libuser32.so for Mono. SendMessage is only used for WM_SETREDRAW (suspend/resume painting of
 * a control), which concerns the Windows desktop alone: it does nothing and returns 0, the result
 * Windows gives for a processed WM_SETREDRAW. */

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

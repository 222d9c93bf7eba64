/*
 * Stand-in for the Windows user32 library, for running under Mono on Linux.
 * Mono's own user32 support lacks the caret and window-list calls that the
 * editor declares; App.config maps every spelling of user32 to this library.
 * It is a plain stand-in for the Windows host: caret calls succeed and do
 * nothing (the editor paints its own caret position), EnumWindows lists no
 * windows, and the window calls succeed without touching any window.
 */
#include <stddef.h>
#include <wchar.h>

typedef int (*enum_proc)(void *hwnd, int lparam);

int CreateCaret(void *hwnd, void *bitmap, int width, int height) { return 1; }
int DestroyCaret(void) { return 1; }
int SetCaretPos(int x, int y) { return 1; }
int ShowCaret(void *hwnd) { return 1; }
int HideCaret(void *hwnd) { return 1; }
int AnimateWindow(void *hwnd, unsigned int time, unsigned int flags) { return 1; }

int EnumWindows(enum_proc callback, int lparam) { return 1; }

int GetWindowText(void *hwnd, char *text, int count) { if (text && count > 0) text[0] = 0; return 0; }
int GetWindowTextA(void *hwnd, char *text, int count) { return GetWindowText(hwnd, text, count); }
int GetWindowTextW(void *hwnd, wchar_t *text, int count) { if (text && count > 0) text[0] = 0; return 0; }

int IsWindowVisible(void *hwnd) { return 0; }
int SetForegroundWindow(void *hwnd) { return 1; }
int ShowWindow(void *hwnd, int cmd) { return 1; }
int SetWindowPos(void *hwnd, int after, int x, int y, int cx, int cy, unsigned int flags) { return 1; }

int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }
int SendMessageA(void *hwnd, int msg, int wparam, int lparam) { return 0; }
int SendMessageW(void *hwnd, int msg, int wparam, int lparam) { return 0; }

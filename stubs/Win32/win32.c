/*
 * Stand-in for user32.dll and kernel32.dll under Mono (Linux has neither). tpp2.exe.config maps both
 * DLL names to this library, System.Text.Encoding.CodePages.dll.config the code-page provider's kernel32.
 * It answers as an empty desktop would: no hook is installed, no foreign window is found, no message is
 * answered, and window operations do nothing; GetCurrentThreadId is the real thread id; GetCPInfoExW
 * fails as for an unknown code page, so the provider knows no system code page.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef void *HWND;
typedef struct { int left, top, right, bottom; } RECT;

uint32_t GetCurrentThreadId(void) { return (uint32_t)syscall(SYS_gettid); }
intptr_t GetWindowLong(HWND h, int i) { return 0; }
HWND SetWindowsHookEx(int id, void *proc, void *mod, intptr_t thread) { return 0; }
intptr_t CallNextHookEx(HWND hook, int code, intptr_t w, intptr_t l) { return 0; }
int UnhookWindowsHookEx(HWND hook) { return 1; }
int GetWindowRect(HWND h, RECT *r) { memset(r, 0, sizeof *r); return 0; }
int SetWindowPos(HWND h, intptr_t after, int x, int y, int cx, int cy, unsigned flags) { return 0; }
HWND GetForegroundWindow(void) { return 0; }
int GetWindowText(HWND h, void *buf, int max) { return 0; }
int EnumChildWindows(HWND parent, void *proc, intptr_t l) { return 0; }
HWND FindWindowEx(HWND parent, HWND after, void *cls, void *title) { return 0; }
HWND GetWindow(HWND h, unsigned cmd) { return 0; }
int GetClassName(HWND h, void *buf, int max) { return 0; }
HWND GetDlgItem(HWND h, int id) { return 0; }
intptr_t SendMessage(HWND h, unsigned msg, intptr_t w, void *l) { return 0; }
int ScreenToClient(HWND h, void *pt) { return 0; }
int IsIconic(HWND h) { return 0; }
int ShowWindowAsync(HWND h, int cmd) { return 0; }
uint32_t GetWindowThreadProcessId(HWND h, void *pid) { return 0; }
int AttachThreadInput(uint32_t a, uint32_t b, int on) { return 0; }
int SystemParametersInfo(unsigned action, unsigned param, intptr_t pv, unsigned ini) { return 0; }
int SetForegroundWindow(HWND h) { return 0; }
int BringWindowToTop(HWND h) { return 0; }
HWND SetFocus(HWND h) { return 0; }
void SwitchToThisWindow(HWND h, int alt) { }
int GetCPInfoExW(unsigned cp, unsigned flags, void *info) { return 0; }

/* Stand-in for USER32.dll: messages between this process's windows, and cursors from files. The
   calls go to the managed bridge (stubs/Alririo.Empowering/NativeBridge.cs), which registers
   itself here before any window is made and forwards to the Windows Forms message queue. */
#include <stdint.h>
#include <string.h>

typedef intptr_t (*send_fn)(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam);
typedef int (*post_fn)(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam);
typedef intptr_t (*find_fn)(const uint16_t *cls, const uint16_t *title);
typedef int (*settext_fn)(intptr_t hwnd, const uint16_t *text);
typedef intptr_t (*loadcursor_fn)(const uint16_t *file);

static send_fn bridge_send;
static post_fn bridge_post;
static find_fn bridge_find;
static settext_fn bridge_settext;
static loadcursor_fn bridge_loadcursor;

void AlririoRegisterBridge(send_fn s, post_fn p, find_fn f, settext_fn t, loadcursor_fn c)
{
	bridge_send = s; bridge_post = p; bridge_find = f; bridge_settext = t; bridge_loadcursor = c;
}

int SendMessageA(intptr_t hwnd, unsigned msg, unsigned wParam, int lParam)
{
	return bridge_send ? (int)bridge_send(hwnd, (int)msg, wParam, lParam) : 0;
}

int PostMessageA(intptr_t hwnd, unsigned msg, unsigned wParam, int lParam)
{
	return bridge_post ? bridge_post(hwnd, (int)msg, wParam, lParam) : 0;
}

intptr_t FindWindowW(const uint16_t *cls, const uint16_t *title)
{
	return bridge_find ? bridge_find(cls, title) : 0;
}

static uint16_t *widen(const char *s, uint16_t *w, size_t n)
{
	size_t i;
	if (!s) return NULL;
	for (i = 0; s[i] && i < n - 1; i++) w[i] = (unsigned char)s[i];
	w[i] = 0;
	return w;
}

intptr_t FindWindowA(const char *cls, const char *title)
{
	uint16_t c[512], t[512];
	return FindWindowW(widen(cls, c, 512), widen(title, t, 512));
}

int SetWindowTextW(intptr_t hwnd, const uint16_t *text)
{
	return bridge_settext ? bridge_settext(hwnd, text) : 0;
}

intptr_t LoadCursorFromFileW(const uint16_t *file)
{
	return bridge_loadcursor ? bridge_loadcursor(file) : 0;
}

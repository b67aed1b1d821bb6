/* Stand-in for MultiLangDll.dll, the string-table library: a handle per table file of ID=Text
   lines (UTF-8; ';' starts a comment). Texts are handed out as UTF-16. Windows registered with a
   key get the key's text when a table is next applied (through USER32's SetWindowTextW). */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <dlfcn.h>

typedef uint16_t wchar;
typedef struct { int used, count; wchar **ids, **texts; } table;

#define MAX_TABLES 256
static table tables[MAX_TABLES];
static int nwin;	/* the windows registered since a table was last applied, and their keys */
static intptr_t *wins;
static wchar **keys;

static wchar *utf8_to_16(const char *s, size_t n)
{
	wchar *w = malloc((n + 1) * sizeof(wchar)), *o = w;
	const unsigned char *p = (const unsigned char *)s, *e = p + n;
	while (p < e) {
		unsigned c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more) c &= 0x3F >> more;
		while (more-- && p < e) c = (c << 6) | (*p++ & 0x3F);
		if (c >= 0x10000) { c -= 0x10000; *o++ = 0xD800 | (c >> 10); c = 0xDC00 | (c & 0x3FF); }
		*o++ = (wchar)c;
	}
	*o = 0;
	return w;
}

static int wcmp(const wchar *a, const wchar *b)
{
	while (*a && *a == *b) a++, b++;
	return *a - *b;
}

static wchar *wdup(const wchar *s)
{
	size_t n = 0;
	while (s[n]) n++;
	wchar *w = malloc((n + 1) * sizeof(wchar));
	memcpy(w, s, (n + 1) * sizeof(wchar));
	return w;
}

/* The path of file in this library's folder. */
static int beside_library(char *path, size_t n, const char *file)
{
	Dl_info info;
	char *slash;
	if (!dladdr((void *)beside_library, &info)) return 0;
	snprintf(path, n, "%s", info.dli_fname);
	slash = strrchr(path, '/');
	snprintf(slash ? slash + 1 : path, n - (slash ? slash + 1 - path : 0), "%s", file);
	return 1;
}

static table *get(int handle)
{
	return handle > 0 && handle <= MAX_TABLES && tables[handle - 1].used ? &tables[handle - 1] : NULL;
}

static int open_table(const char *path)
{
	FILE *f = fopen(path, "r");
	char line[4096];
	int h;
	if (!f) return 0;
	for (h = 0; h < MAX_TABLES && tables[h].used; h++) ;
	if (h == MAX_TABLES) { fclose(f); return 0; }
	table *t = &tables[h];
	memset(t, 0, sizeof *t);
	t->used = 1;
	while (fgets(line, sizeof line, f)) {
		char *s = line, *eq;
		size_t n = strlen(s);
		while (n && (s[n - 1] == '\n' || s[n - 1] == '\r')) s[--n] = 0;
		if (!strncmp(s, "\xEF\xBB\xBF", 3)) s += 3;
		if (*s == ';' || !(eq = strchr(s, '='))) continue;
		t->ids = realloc(t->ids, (t->count + 1) * sizeof(wchar *));
		t->texts = realloc(t->texts, (t->count + 1) * sizeof(wchar *));
		t->ids[t->count] = utf8_to_16(s, eq - s);
		t->texts[t->count] = utf8_to_16(eq + 1, strlen(eq + 1));
		t->count++;
	}
	fclose(f);
	return h + 1;
}

int NewMultiLangHandle(const wchar *fileName)
{
	char path[4096];
	size_t i;
	char *o = path;
	for (i = 0; fileName[i] && o < path + sizeof path - 4; i++) {
		unsigned c = fileName[i];
		if (c == '\\') c = '/';
		if (c < 0x80) *o++ = c;
		else if (c < 0x800) { *o++ = 0xC0 | (c >> 6); *o++ = 0x80 | (c & 0x3F); }
		else { *o++ = 0xE0 | (c >> 12); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
	}
	*o = 0;	/* UTF-16 to UTF-8, '\' to '/' */
	return open_table(path);
}

/* The default table: res/lang/0409.lng beside this library. */
int CreateMultiLangHandle(void)
{
	char path[4096];
	return beside_library(path, sizeof path, "res/lang/0409.lng") ? open_table(path) : 0;
}

int GetMultiLangText(int handle, const wchar *id, wchar **ppText)
{
	table *t = get(handle);
	int i;
	*ppText = NULL;
	for (i = 0; t && i < t->count; i++)
		if (!wcmp(t->ids[i], id)) { *ppText = t->texts[i]; return 1; }
	return 0;
}

int DeleteMultiLangHandle(int handle)
{
	table *t = get(handle);
	int i;
	if (!t) return 0;
	for (i = 0; i < t->count; i++) { free(t->ids[i]); free(t->texts[i]); }
	free(t->ids); free(t->texts);
	memset(t, 0, sizeof *t);
	return 1;
}

/* Registers a window with its key, whatever table is applied next. */
int RegisterMultiLangInstance(int hwnd, const wchar *key)
{
	wins = realloc(wins, (nwin + 1) * sizeof(intptr_t));
	keys = realloc(keys, (nwin + 1) * sizeof(wchar *));
	wins[nwin] = hwnd;
	keys[nwin++] = wdup(key);
	return 1;
}

/* Sets the text of each window registered since the last call whose key the table has; a window
   is set once, so a text the program changed later stays. */
int TranslateMultiLangInstance(int handle)
{
	table *t = get(handle);
	char path[4096];
	int i, done = 0;
	if (!t || !beside_library(path, sizeof path, "libUSER32.so")) return 0;
	void *user32 = dlopen(path, RTLD_LAZY);
	int (*setText)(intptr_t, const wchar *) = user32 ? dlsym(user32, "SetWindowTextW") : NULL;
	for (i = 0; setText && i < nwin; i++) {
		wchar *text;
		if (GetMultiLangText(handle, keys[i], &text)) done += setText(wins[i], text) != 0;
		free(keys[i]);
	}
	if (setText) nwin = 0;
	return done;
}

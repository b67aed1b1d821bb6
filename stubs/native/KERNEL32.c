/* Stand-in for KERNEL32.dll: the calls made. The user's language comes from LANG (LC_ALL,
   LC_MESSAGES first); the process heap is the C heap. */
#include <stdlib.h>
#include <string.h>

static const struct { const char *prefix; unsigned short id; } langs[] = {
	{ "zh_CN", 0x0804 }, { "zh_SG", 0x1004 }, { "zh", 0x0404 }, { "de", 0x0407 }, { "en", 0x0409 },
	{ "es", 0x040A }, { "fr", 0x040C }, { "it", 0x0410 }, { "ja", 0x0411 }, { "nl", 0x0413 },
	{ "pt", 0x0416 }, { "sv", 0x041D },
};

unsigned short GetUserDefaultLangID(void)
{
	const char *names[] = { "LC_ALL", "LC_MESSAGES", "LANG" }, *v = NULL;
	size_t i;
	for (i = 0; i < 3 && !(v && *v); i++) v = getenv(names[i]);
	for (i = 0; v && i < sizeof langs / sizeof langs[0]; i++)
		if (!strncmp(v, langs[i].prefix, strlen(langs[i].prefix))) return langs[i].id;
	return 0x0409;
}

void *GetProcessHeap(void) { return (void *)1; }

/* Flag 8 (HEAP_ZERO_MEMORY) zero-fills; the block is freed with free (NetRegDll's FreeRasEntry). */
void *HeapAlloc(void *heap, unsigned flags, unsigned size)
{
	return (flags & 8) ? calloc(1, size) : malloc(size);
}

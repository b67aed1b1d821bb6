/* Stand-in for msvcr71.dll, the C runtime the product was built with: the calls Module makes.
   The code keeps pointers in 32-bit fields, so malloc/free hand out memory below 2 GB: one
   region mapped with MAP_32BIT on x86-64 (a low hint address elsewhere), cut into power-of-two
   blocks kept on free lists. */
#define _GNU_SOURCE
#include <stddef.h>
#include <stdint.h>
#include <string.h>
#include <strings.h>
#include <pthread.h>
#include <sys/mman.h>

#ifndef MAP_32BIT
#define MAP_32BIT 0
#endif
#define REGION (256u << 20)

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *region, *top;
static void *freelist[32];

static int size_class(size_t n)
{
	int c = 4;
	while (((size_t)1 << c) < n + 16) c++;
	return c;
}

void *msvcr_malloc(size_t n) __asm__("malloc");
void *msvcr_malloc(size_t n)
{
	int c = size_class(n);
	char *p = NULL;
	if (c >= 32) return NULL;
	pthread_mutex_lock(&lock);
	if (!region) {
		region = mmap((void *)0x10000000, REGION, PROT_READ | PROT_WRITE,
			MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_32BIT, -1, 0);
		if (region == MAP_FAILED) region = NULL;
		top = region;
	}
	if (freelist[c]) {
		p = freelist[c];
		freelist[c] = *(void **)(p + 16);
	} else if (region && top + ((size_t)1 << c) <= region + REGION) {
		p = top;
		top += (size_t)1 << c;
	}
	if (p) *(int *)p = c;
	pthread_mutex_unlock(&lock);
	return p ? p + 16 : NULL;
}

void msvcr_free(void *q) __asm__("free");
void msvcr_free(void *q)
{
	char *p = (char *)q - 16;
	if (!q) return;
	pthread_mutex_lock(&lock);
	*(void **)(p + 16) = freelist[*(int *)p];
	freelist[*(int *)p] = p;
	pthread_mutex_unlock(&lock);
}

size_t msvcr_strlen(const char *s) __asm__("strlen");
size_t msvcr_strlen(const char *s) { size_t n = 0; while (s[n]) n++; return n; }

int msvcr_memcmp(const void *a, const void *b, size_t n) __asm__("memcmp");
int msvcr_memcmp(const void *a, const void *b, size_t n)
{
	const unsigned char *x = a, *y = b;
	for (; n; n--, x++, y++) if (*x != *y) return *x - *y;
	return 0;
}

void *msvcr_memmove(void *d, const void *s, size_t n) __asm__("memmove");
void *msvcr_memmove(void *d, const void *s, size_t n)
{
	unsigned char *to = d;
	const unsigned char *from = s;
	if (to < from) while (n--) *to++ = *from++;
	else { to += n; from += n; while (n--) *--to = *--from; }
	return d;
}

int _mbscmp(const unsigned char *a, const unsigned char *b) { return strcmp((const char *)a, (const char *)b); }
int _mbsicmp(const unsigned char *a, const unsigned char *b) { return strcasecmp((const char *)a, (const char *)b); }

/* The control word is kept, not applied: unmasking FP exceptions would stop the runtime. */
static unsigned control_word = 0x9001f;
unsigned _controlfp(unsigned value, unsigned mask)
{
	control_word = (control_word & ~mask) | (value & mask);
	return control_word;
}

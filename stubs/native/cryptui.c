/* Stand-in for cryptui.dll, the certificate picker. A plain stand-in: it shows no window and
   picks the first certificate the store enumerates (crypt32.c), or returns 0, as a cancel does,
   when the store is empty. */
#include <stdint.h>

typedef struct STORE {
	void *(*next)(struct STORE *, void *);
} STORE;

void *CryptUIDlgSelectCertificateFromStore(STORE *store, void *hwnd, const void *title,
	const void *text, int32_t dontUseColumn, int32_t flags, void *reserved)
{
	return store ? store->next(store, 0) : 0;
}

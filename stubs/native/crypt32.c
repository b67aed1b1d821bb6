/* Stand-in for crypt32.dll, the certificate stores. A store is a folder of DER certificate files,
   $ENET_STANDIN_DIR/certs/<store name>; its certificates are enumerated in file-name order, each
   as a CERT_CONTEXT holding the file's bytes. The callers keep handles and contexts in 32-bit
   fields, so they are mapped below 2 GB. */
#define _GNU_SOURCE
#include <dirent.h>
#include "standin.h"
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

typedef struct {
	uint32_t dwCertEncodingType;
	unsigned char *pbCertEncoded;
	uint32_t cbCertEncoded;
	void *pCertInfo;
	void *hCertStore;
	int index;
} CERT_CONTEXT;

/* cryptui.c declares the same head: the picker enumerates through next. */
typedef struct STORE {
	CERT_CONTEXT *(*next)(struct STORE *, CERT_CONTEXT *);
	char dir[4096];
} STORE;

static void *low_alloc(size_t n)
{
	size_t *p;
	n += 2 * sizeof(size_t);
#ifdef MAP_32BIT
	p = mmap(NULL, n, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
#else
	p = mmap((void *)0x10000000, n, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, -1, 0);
#endif
	if (p == MAP_FAILED)
		return NULL;
	memset(p, 0, n);
	p[0] = n;
	return p + 2;
}

static void low_free(void *q)
{
	if (q) {
		size_t *p = (size_t *)q - 2;
		munmap(p, p[0]);
	}
}

static int is_file(const struct dirent *d) { return d->d_name[0] != '.'; }

static CERT_CONTEXT *next_cert(STORE *store, CERT_CONTEXT *prev)
{
	struct dirent **names;
	CERT_CONTEXT *ctx = NULL;
	int index = prev ? prev->index + 1 : 0;
	int n = scandir(store->dir, &names, is_file, alphasort), i;
	low_free(prev);
	if (n < 0)
		return NULL;
	if (index < n) {
		char path[4400];
		FILE *f;
		snprintf(path, sizeof path, "%s/%s", store->dir, names[index]->d_name);
		if ((f = fopen(path, "rb")) != NULL) {
			long size;
			fseek(f, 0, SEEK_END);
			size = ftell(f);
			fseek(f, 0, SEEK_SET);
			if ((ctx = low_alloc(sizeof *ctx + size)) != NULL) {
				ctx->dwCertEncodingType = 0x10001; /* X509_ASN_ENCODING | PKCS_7_ASN_ENCODING */
				ctx->pbCertEncoded = (unsigned char *)(ctx + 1);
				ctx->cbCertEncoded = fread(ctx->pbCertEncoded, 1, size, f);
				ctx->hCertStore = store;
				ctx->index = index;
			}
			fclose(f);
		}
	}
	for (i = 0; i < n; i++)
		free(names[i]);
	free(names);
	return ctx;
}

static int32_t open_store(const uint16_t *name)
{
	STORE *store;
	int len, i;
	if (!name || !(store = low_alloc(sizeof *store)))
		return 0;
	store->next = next_cert;
	standin_path(store->dir, sizeof store->dir - 256, "certs/");
	len = strlen(store->dir);
	for (i = 0; name[i] && i < 255; i++)
		store->dir[len + i] = (char)name[i];
	return (int32_t)(intptr_t)store;
}

int32_t CertOpenSystemStore(void *hprov, const uint16_t *name) { return open_store(name); }

int32_t CertOpenStore(int32_t provider, int32_t encoding, int32_t hprov, int32_t flags, const uint16_t *para)
{
	return open_store(para);
}

int32_t CertEnumCertificatesInStore(STORE *store, CERT_CONTEXT *prev)
{
	return store ? (int32_t)(intptr_t)next_cert(store, prev) : 0;
}

int CertFreeCertificateContext(CERT_CONTEXT *ctx) { low_free(ctx); return 1; }

int CertCloseStore(STORE *store, int32_t flags) { low_free(store); return 1; }

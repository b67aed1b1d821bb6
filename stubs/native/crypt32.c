/* Stand-in for crypt32.dll, the certificate stores. A store is a folder of DER certificate files,
   $ENET_STANDIN_DIR/certs/<store name>; its certificates are enumerated in file-name order, each
   as a CERT_CONTEXT holding the file's bytes. */
#define _GNU_SOURCE
#include <dirent.h>
#include "standin.h"
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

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

static int is_file(const struct dirent *d) { return d->d_name[0] != '.'; }

static CERT_CONTEXT *next_cert(STORE *store, CERT_CONTEXT *prev)
{
	struct dirent **names;
	CERT_CONTEXT *ctx = NULL;
	int index = prev ? prev->index + 1 : 0;
	int n = scandir(store->dir, &names, is_file, alphasort), i;
	free(prev);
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
			if ((ctx = calloc(1, sizeof *ctx + size)) != NULL) {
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

static STORE *open_store(const uint16_t *name)
{
	STORE *store;
	int len, i;
	if (!name || !(store = calloc(1, sizeof *store)))
		return NULL;
	store->next = next_cert;
	standin_path(store->dir, sizeof store->dir - 256, "certs/");
	len = strlen(store->dir);
	for (i = 0; name[i] && i < 255; i++)
		store->dir[len + i] = (char)name[i];
	return store;
}

STORE *CertOpenStore(int32_t provider, int32_t encoding, int32_t hprov, int32_t flags, const uint16_t *para)
{
	return open_store(para);
}

CERT_CONTEXT *CertEnumCertificatesInStore(STORE *store, CERT_CONTEXT *prev)
{
	return store ? next_cert(store, prev) : NULL;
}

int CertFreeCertificateContext(CERT_CONTEXT *ctx) { free(ctx); return 1; }

int CertCloseStore(STORE *store, int32_t flags) { free(store); return 1; }

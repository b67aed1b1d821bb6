/* Stand-in for NetRegDll.dll, the product's network library. The profile database, the AP
   settings store, the file-header store and the RAS phone book do real work on files in the
   stand-in folder; the wireless card, adapters, RAS dial state, firewall, proxy and printers
   are a plain device stand-in whose state is read from a text file in that folder. */

/* ---- common helpers ---- */

/* ---- wireless card (CWLAN_*) and AP store (APMgrAPI_*) ---- */
/* The card is a plain device: its state is the file wlan.txt in the folder $ENET_STANDIN_DIR,
   one entry a line:
     ap <signal 0-100> <security 0 open|1 WEP|2 WPA> <mode 1 infrastructure|2 ad hoc> <channel> <MAC aa:bb:cc:dd:ee:ff> <SSID, rest of the line>
     assoc <SSID>          (present while the card is associated with that network)
   The scan list is the "ap" lines in file order; CWLAN_Connect(i) writes "assoc" with the SSID of
   entry i, CWLAN_Disconnect removes it. Other lines are kept as they are. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char SSID[33]; unsigned char MAC[6]; int Signal, Security, Mode, Channel; } ALRIRIO_SCAN_LIST;

static void wlan_path(char *buf, size_t n)
{
    const char *dir = getenv("ENET_STANDIN_DIR");
    snprintf(buf, n, "%s/wlan.txt", dir ? dir : ".");
}

/* Reads the "ap" lines into a new array (caller frees). */
static int wlan_read(ALRIRIO_SCAN_LIST **list)
{
    char path[1024], line[512];
    int n = 0, cap = 0;
    FILE *f;
    *list = NULL;
    wlan_path(path, sizeof path);
    if (!(f = fopen(path, "r"))) return 0;
    while (fgets(line, sizeof line, f)) {
        ALRIRIO_SCAN_LIST e;
        unsigned m[6];
        int used = 0;
        line[strcspn(line, "\r\n")] = 0;
        memset(&e, 0, sizeof e);
        if (sscanf(line, "ap %d %d %d %d %x:%x:%x:%x:%x:%x %n", &e.Signal, &e.Security, &e.Mode,
                   &e.Channel, &m[0], &m[1], &m[2], &m[3], &m[4], &m[5], &used) < 10 || !used) continue;
        for (int i = 0; i < 6; i++) e.MAC[i] = (unsigned char)m[i];
        snprintf(e.SSID, sizeof e.SSID, "%s", line + used);
        if (n == cap) *list = realloc(*list, (cap = cap * 2 + 8) * sizeof e);
        (*list)[n++] = e;
    }
    fclose(f);
    return n;
}

/* Rewrites wlan.txt without its "assoc" line, adding "assoc ssid" when ssid is given. */
static int wlan_set_assoc(const char *ssid)
{
    char path[1024], line[512];
    char *text = NULL;
    size_t len = 0;
    FILE *f;
    wlan_path(path, sizeof path);
    if ((f = fopen(path, "r"))) {
        while (fgets(line, sizeof line, f)) {
            if (strncmp(line, "assoc ", 6) == 0) continue;
            size_t l = strlen(line);
            text = realloc(text, len + l + 1);
            memcpy(text + len, line, l + 1);
            len += l;
        }
        fclose(f);
    }
    if (!(f = fopen(path, "w"))) { free(text); return 0; }
    if (text) fputs(text, f);
    if (len && text[len - 1] != '\n') fputc('\n', f);
    if (ssid) fprintf(f, "assoc %s\n", ssid);
    fclose(f);
    free(text);
    return 1;
}

void CWLAN_Init(void *wlan) { (void)wlan; }

int CWLAN_GetBSSList(void *wlan, ALRIRIO_SCAN_LIST **list, int *count)
{
    *count = wlan_read(list);
    return *count > 0;
}

int CWLAN_BSSList(void *wlan, ALRIRIO_SCAN_LIST **list, int *count) { return CWLAN_GetBSSList(wlan, list, count); }

void CWLAN_ResetBSSList(void *wlan, ALRIRIO_SCAN_LIST *list) { free(list); }

int CWLAN_Connect(void *wlan, int index)
{
    ALRIRIO_SCAN_LIST *list;
    int n = wlan_read(&list), ok = 0;
    if (index >= 0 && index < n) ok = wlan_set_assoc(list[index].SSID);
    free(list);
    return ok;
}

int CWLAN_Disconnect(void *wlan, int flag) { (void)flag; return wlan_set_assoc(NULL); }

/* ---- profile database (PFMgrAPI_*) and file-header store (FileHeaderMgrAPI_*) ---- */

/* One file serves as profile database or export file: a head (magic, a small table of header
   key=value pairs, the profile count) then the profiles. Paths may use '\'. The file-header
   manager object is the caller's memory holding the path it was opened on. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <stddef.h>
typedef struct { char Name[64]; int SwitchPolicy; int APCount; char APList[8][33]; } ALRIRIO_ENM_PROFILE;
typedef struct { char key[32]; char value[64]; } pf_hdr;
typedef struct { char magic[8]; pf_hdr hdr[8]; int count; ALRIRIO_ENM_PROFILE rec[64]; } pf_file;
static const char pf_magic[8] = "ENETPF1";

static void pf_unix(const char *in, char *out)
{
    size_t i = 0;
    for (; in[i] && i < 259; i++) out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
}
static int pf_load(const char *path, pf_file *f)
{
    char p[260]; FILE *fp; size_t n;
    memset(f, 0, sizeof *f);
    pf_unix(path, p);
    if (!(fp = fopen(p, "rb"))) return 0;
    n = fread(f, 1, sizeof *f, fp);
    fclose(fp);
    if (n < offsetof(pf_file, rec) || memcmp(f->magic, pf_magic, 8)) { memset(f, 0, sizeof *f); return 0; }
    return 1;
}
static int pf_store(const char *path, pf_file *f)
{
    char p[260]; FILE *fp;
    memcpy(f->magic, pf_magic, 8);
    pf_unix(path, p);
    if (!(fp = fopen(p, "wb"))) return 0;
    fwrite(f, 1, offsetof(pf_file, rec) + f->count * sizeof(ALRIRIO_ENM_PROFILE), fp);
    fclose(fp);
    return 1;
}
static int pf_find(pf_file *f, const char *name)
{
    int i;
    for (i = 0; i < f->count; i++) if (!strcasecmp(f->rec[i].Name, name)) return i;
    return -1;
}
static pf_hdr *pf_key(pf_file *f, const char *key)
{
    int i;
    for (i = 0; i < 8; i++) if (f->hdr[i].key[0] && !strcmp(f->hdr[i].key, key)) return &f->hdr[i];
    return 0;
}

/* PFMgrAPI_Save: writes the profile under its own name, over one of the same name. */
int PFMgrAPI_Save(void *mgr, const char *path, ALRIRIO_ENM_PROFILE profile)
{
    static pf_file f; int i;
    pf_load(path, &f);
    if ((i = pf_find(&f, profile.Name)) < 0) { if (f.count == 64) return 0; i = f.count++; }
    f.rec[i] = profile;
    return pf_store(path, &f);
}
int PFMgrAPI_Read(void *mgr, const char *path, const char *name, ALRIRIO_ENM_PROFILE *out)
{
    static pf_file f; int i;
    if (!pf_load(path, &f) || (i = pf_find(&f, name)) < 0) return 0;
    *out = f.rec[i];
    return 1;
}
unsigned char PFMgrAPI_Delete(void *mgr, const char *path, const char *name)
{
    static pf_file f; int i;
    if (!pf_load(path, &f) || (i = pf_find(&f, name)) < 0) return 0;
    memmove(&f.rec[i], &f.rec[i + 1], (f.count - i - 1) * sizeof f.rec[0]);
    f.count--;
    return (unsigned char)pf_store(path, &f);
}
/* 1 and the index in *index when a profile of that name (any case) is in the file. */
int PFMgrAPI_CheckSameProfileName(void *mgr, const char *path, const char *name, int *index)
{
    static pf_file f;
    pf_load(path, &f);
    *index = pf_find(&f, name);
    return *index >= 0;
}
/* The number of profiles in the file (0 when there is none or no file). */
unsigned int PFMgrAPI_Exist(void *mgr, const char *path)
{
    static pf_file f;
    pf_load(path, &f);
    return (unsigned int)f.count;
}

void FileHeaderMgrAPI_Open(char *mgr, const char *path)
{
    static pf_file f;
    strncpy(mgr, path, 259); mgr[259] = 0;
    if (!pf_load(path, &f)) pf_store(path, &f);
}
/* The file the manager was opened on. */
void FileHeaderMgrAPI_GetFilePath(char *mgr, char *path)
{
    strcpy(path, mgr);
}
unsigned char FileHeaderMgrAPI_IsValid(char *mgr, const char *path)
{
    static pf_file f;
    return (unsigned char)pf_load(path, &f);
}
/* The names of the profiles in the opened file, each ended by a 0, into buf (*size bytes);
   returns their number and sets *size to the bytes written. */
int FileHeaderMgrAPI_GetSettings(char *mgr, char *buf, unsigned int *size)
{
    static pf_file f; unsigned int used = 0; int i, n = 0;
    pf_load(mgr, &f);
    for (i = 0; i < f.count; i++) {
        size_t l = strlen(f.rec[i].Name) + 1;
        if (used + l > *size) break;
        memcpy(buf + used, f.rec[i].Name, l); used += l; n++;
    }
    *size = used;
    return n;
}
int FileHeaderMgrAPI_GetValue(char *mgr, const char *key, unsigned char *buf, unsigned int *size)
{
    static pf_file f; pf_hdr *h; size_t l;
    pf_load(mgr, &f);
    if (!(h = pf_key(&f, key)) || (l = strlen(h->value) + 1) > *size) return 0;
    memcpy(buf, h->value, l); *size = (unsigned int)l;
    return 1;
}
int FileHeaderMgrAPI_SetValue(char *mgr, const char *key, const char *value, unsigned char add)
{
    static pf_file f; pf_hdr *h; int i;
    pf_load(mgr, &f);
    if (!(h = pf_key(&f, key))) {
        for (i = 0; i < 8 && f.hdr[i].key[0]; i++) ;
        if (i == 8) return 0;
        h = &f.hdr[i];
        strncpy(h->key, key, 31);
    }
    strncpy(h->value, value, 63);
    return pf_store(mgr, &f);
}
int FileHeaderMgrAPI_IsKeyExists(char *mgr, const char *key, unsigned int unused)
{
    static pf_file f;
    pf_load(mgr, &f);
    return pf_key(&f, key) != 0;
}
unsigned char FileHeaderMgrAPI_DeleteKey(char *mgr, const char *key)
{
    static pf_file f; pf_hdr *h;
    pf_load(mgr, &f);
    if (!(h = pf_key(&f, key))) return 0;
    memset(h, 0, sizeof *h);
    return (unsigned char)pf_store(mgr, &f);
}

/* ---- adapters, RAS phone book, PAC (settings dialogs) ---- */

/* ---- repair connection, DHCP mode ---- */

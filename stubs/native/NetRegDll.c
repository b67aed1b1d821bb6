/* Stand-in for NetRegDll.dll, the product's network library. The profile database, the AP
   settings store, the file-header store and the RAS phone book do real work on files in the
   stand-in folder; the wireless card, adapters and RAS dial state are a plain device stand-in
   whose state is read from text files in that folder. */

/* ---- common helpers ---- */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stddef.h>
#include <unistd.h>
#include "standin.h"

/* Opens a file of the stand-in folder. */
static FILE *standin_open(const char *file, const char *mode)
{
    char path[1024];
    standin_path(path, sizeof path, file);
    return fopen(path, mode);
}

/* Reads f on to its next line "key rest" (key a whole word) and returns rest without the line's
   end; NULL at the end of the file. */
static char *next_line(FILE *f, const char *key, char *line, int n)
{
    size_t k = strlen(key);
    while (fgets(line, n, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (strncmp(line, key, k) == 0 && (line[k] == ' ' || line[k] == 0)) return line + k + (line[k] != 0);
    }
    return NULL;
}

/* Rewrites the file at path with the line add in the place of its first line that begins with drop
   (any case), or at its end, and without its other such lines; without them all when add is NULL. */
static int rewrite_lines(const char *path, const char *drop, const char *add)
{
    char line[512], *text = NULL;
    size_t len = 0, d = strlen(drop);
    FILE *f;
    if ((f = fopen(path, "r"))) {
        while (fgets(line, sizeof line, f)) {
            size_t l;
            if (strncasecmp(line, drop, d) == 0) {
                if (!add) continue;
                snprintf(line, sizeof line, "%s\n", add);
                add = NULL;
            }
            l = strlen(line);
            text = realloc(text, len + l + 1);
            memcpy(text + len, line, l + 1);
            len += l;
        }
        fclose(f);
    }
    if (!(f = fopen(path, "w"))) { free(text); return 0; }
    if (text) fputs(text, f);
    if (len && text[len - 1] != '\n') fputc('\n', f);
    if (add) fprintf(f, "%s\n", add);
    fclose(f);
    free(text);
    return 1;
}

/* A path the code built with '\' as a path with '/'. */
static void unix_path(const char *in, char *out, size_t n)
{
    size_t i;
    for (i = 0; in[i] && i < n - 1; i++) out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = 0;
}

/* A MAC address as aa:bb:cc:dd:ee:ff. */
static void mac_text(const unsigned char *mac, char m[18])
{
    snprintf(m, 18, "%02x:%02x:%02x:%02x:%02x:%02x", mac[0], mac[1], mac[2], mac[3], mac[4], mac[5]);
}

/* ---- wireless card (CWLAN_*) ---- */
/* The card is a plain device: its state is the file wlan.txt in the folder $ENET_STANDIN_DIR,
   one entry a line:
     ap <signal 0-100> <security 0 open|1 WEP|2 WPA> <mode 1 infrastructure|2 ad hoc> <channel> <MAC aa:bb:cc:dd:ee:ff> <SSID, rest of the line>
     assoc <SSID>          (present while the card is associated with that network)
     key <MAC> <key>       (the key a secured network wants; see CWLAN_Connect)
   The scan list is the "ap" lines in file order; CWLAN_Connect(i) writes "assoc" with the SSID of
   entry i, CWLAN_Disconnect removes it. Other lines are kept as they are. */
typedef struct { char SSID[33]; unsigned char MAC[6]; int Signal, Security, Mode, Channel; } ALRIRIO_SCAN_LIST;

/* Finds the first line "key rest" of wlan.txt and copies rest; -1 when there is no wlan.txt. */
static int wlan_line(const char *key, char *rest, size_t n)
{
    char line[512], *r;
    FILE *f = standin_open("wlan.txt", "r");
    if (!f) return -1;
    r = next_line(f, key, line, sizeof line);
    if (r && rest) snprintf(rest, n, "%s", r);
    fclose(f);
    return r != NULL;
}

/* Reads the "ap" lines into a new array (caller frees). */
static int wlan_read(ALRIRIO_SCAN_LIST **list)
{
    char line[512], *rest;
    int n = 0, cap = 0;
    FILE *f;
    *list = NULL;
    if (!(f = standin_open("wlan.txt", "r"))) return 0;
    while ((rest = next_line(f, "ap", line, sizeof line))) {
        ALRIRIO_SCAN_LIST e;
        unsigned m[6];
        int used = 0;
        memset(&e, 0, sizeof e);
        if (sscanf(rest, "%d %d %d %d %x:%x:%x:%x:%x:%x %n", &e.Signal, &e.Security, &e.Mode,
                   &e.Channel, &m[0], &m[1], &m[2], &m[3], &m[4], &m[5], &used) < 10 || !used) continue;
        for (int i = 0; i < 6; i++) e.MAC[i] = (unsigned char)m[i];
        snprintf(e.SSID, sizeof e.SSID, "%s", rest + used);
        if (n == cap) *list = realloc(*list, (cap = cap * 2 + 8) * sizeof e);
        (*list)[n++] = e;
    }
    fclose(f);
    return n;
}

/* Rewrites wlan.txt without its "assoc" line, adding "assoc ssid" when ssid is given. */
static int wlan_set_assoc(const char *ssid)
{
    char path[1024], line[64];
    standin_path(path, sizeof path, "wlan.txt");
    if (ssid) snprintf(line, sizeof line, "assoc %s", ssid);
    return rewrite_lines(path, "assoc ", ssid ? line : NULL);
}

void CWLAN_Init(void *wlan) { (void)wlan; }
void CWLAN_dtor(void *wlan) { (void)wlan; }	/* ??1CWLAN@@UAE@XZ (eNet.dll.config) */

int CWLAN_GetBSSList(void *wlan, ALRIRIO_SCAN_LIST **list, int *count)
{
    *count = wlan_read(list);
    return *count > 0;
}

int CWLAN_BSSList(void *wlan, ALRIRIO_SCAN_LIST **list, int *count) { return CWLAN_GetBSSList(wlan, list, count); }

void CWLAN_ResetBSSList(void *wlan, ALRIRIO_SCAN_LIST *list) { free(list); }

static int st9_key_ok(const unsigned char *mac);

int CWLAN_Connect(void *wlan, int index)
{
    ALRIRIO_SCAN_LIST *list;
    int n = wlan_read(&list), ok = 0;
    if (index >= 0 && index < n && st9_key_ok(list[index].MAC)) ok = wlan_set_assoc(list[index].SSID);
    free(list);
    return ok;
}

int CWLAN_Disconnect(void *wlan, int flag) { (void)flag; return wlan_set_assoc(NULL); }

/* The association (widget): the network of the "assoc" line while it is in range and the
   radio is on, with its signal turned into dBm (100% is -50, 0% is -100) and its security. */
typedef struct { char SSID[33]; int Rssi, Security, Channel; } ALRIRIO_ASSOCIATION_INFO;

int CWLAN_Association_Info(void *wlan, ALRIRIO_ASSOCIATION_INFO *info)
{
    ALRIRIO_SCAN_LIST *list;
    char assoc[33] = "";
    int n, ok = 0;
    memset(info, 0, sizeof *info);
    if (wlan_line("radio off", NULL, 0) > 0) return 0;
    wlan_line("assoc", assoc, sizeof assoc);
    n = wlan_read(&list);
    for (int i = 0; i < n && !ok; i++)
        if (assoc[0] && strcmp(list[i].SSID, assoc) == 0) {
            snprintf(info->SSID, sizeof info->SSID, "%s", assoc);
            info->Rssi = list[i].Signal / 2 - 100;
            info->Security = list[i].Security;
            info->Channel = list[i].Channel;
            ok = 1;
        }
    free(list);
    return ok;
}

/* ---- profile database (PFMgrAPI_*) and file-header store (FileHeaderMgrAPI_*) ---- */

/* One file serves as profile database or export file: a head (magic, a small table of header
   key=value pairs, the profile count) then the profiles. Paths may use '\'. The file-header
   manager object is the caller's memory holding the path it was opened on. */
typedef struct { char Name[64]; int SwitchPolicy; int APCount; char APList[8][33]; } ALRIRIO_ENM_PROFILE;
typedef struct { char key[32]; char value[64]; } pf_hdr;
typedef struct { char magic[8]; pf_hdr hdr[8]; int count; ALRIRIO_ENM_PROFILE rec[64]; } pf_file;
static const char pf_magic[8] = "ENETPF1";

static int pf_load(const char *path, pf_file *f)
{
    char p[260]; FILE *fp; size_t n;
    memset(f, 0, sizeof *f);
    unix_path(path, p, sizeof p);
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
    unix_path(path, p, sizeof p);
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

/* ---- adapters, RAS phone book, PAC (settings dialogs) ---- */
/* Files in the stand-in folder ($ENET_STANDIN_DIR): the device state file "wlan.txt" (see the
   wireless card section) also holds the adapters and the card's PACs, one a line:
     adapter NAME|DESCRIPTION|TYPE(6 LAN, 71 WLAN)|MAC|IP|MASK|GATEWAY|DHCP 0/1|MEDIA 1 connected|SPEED Mbps|GUID
     pac A-ID|A-ID INFO|GROUP
   "rasphone.pbk" is the RAS phone book: one entry a line, TYPE|NAME|HOST|USER|PASSWORD. */
#define RAS_FIELDS 5
#define RAS_MAX 64
#define RAS_LEN 257

/* Splits s at '|' into at most n fields (in place); returns how many. */
static int st7_split(char *s, char **f, int n)
{
    int k = 0;
    s[strcspn(s, "\r\n")] = 0;
    while (k < n) { f[k++] = s; s = strchr(s, '|'); if (!s) break; *s++ = 0; }
    return k;
}

static void st7_copy(char *dst, const char *src, size_t n) { strncpy(dst, src ? src : "", n - 1); dst[n - 1] = 0; }

/* Finds the device line "KIND ..." whose first field is key (or, with key NULL, the one after
   the line whose first field is after; after "" means the first). Fills f; returns the field count. */
static char st7_line[2048];
static int st7_find(const char *kind, const char *key, const char *after, char **f, int n)
{
    int take = after && !*after;
    char *rest;
    FILE *fp = standin_open("wlan.txt", "r");
    if (!fp) return 0;
    while ((rest = next_line(fp, kind, st7_line, sizeof st7_line))) {
        int k = st7_split(rest, f, n);
        if ((key && !strcmp(f[0], key)) || (!key && take)) { fclose(fp); return k; }
        if (!key && !strcmp(f[0], after)) take = 1;
    }
    fclose(fp);
    return 0;
}

typedef struct {
    unsigned int Type; int DhcpEnabled;
    char AdapterName[260], Description[132], Address[20], IpAddress[16], IpMask[16], Gateway[16];
} ALRIRIO_IP_ADAPTER_INFO;

/* With a name, fills info for that adapter; without one, for the adapter after info->AdapterName
   (an empty name gives the first). Returns 1 when filled, 0 when there is none. */
int GetAdapterInfo(const char *name, ALRIRIO_IP_ADAPTER_INFO *info)
{
    char *f[11];
    if (st7_find("adapter", name && *name ? name : NULL, info->AdapterName, f, 11) < 8) return 0;
    st7_copy(info->AdapterName, f[0], 260); st7_copy(info->Description, f[1], 132);
    info->Type = atoi(f[2]); st7_copy(info->Address, f[3], 20); st7_copy(info->IpAddress, f[4], 16);
    st7_copy(info->IpMask, f[5], 16); st7_copy(info->Gateway, f[6], 16); info->DhcpEnabled = atoi(f[7]);
    return 1;
}

int GetAdapterMediaStatus(const char *name, int *status)
{
    char *f[11];
    if (st7_find("adapter", name, NULL, f, 11) < 9) return 0;
    *status = atoi(f[8]);
    return 1;
}

int GetAdapterLinkSpeed(const char *name, int *speed)
{
    char *f[11];
    if (st7_find("adapter", name, NULL, f, 11) < 10) return 0;
    *speed = atoi(f[9]);
    return 1;
}

int GetAdapterGuid(const char *name, char *guid)
{
    char *f[11];
    if (st7_find("adapter", name, NULL, f, 11) < 11) return 0;
    strcpy(guid, f[10]);
    return 1;
}

int GetComputersName(char *name)
{
    return gethostname(name, 16) == 0;
}

typedef struct { char AID[64], AIDInfo[64], Group[64]; } ALRIRIO_PAC;

/* The card's PACs: *list points at this stand-in's copy, valid until the next call. */
int CWLAN_GetPAC(void *wlan, ALRIRIO_PAC **list)
{
    static ALRIRIO_PAC pacs[64];
    char *f[3], *rest;
    int n = 0;
    FILE *fp = standin_open("wlan.txt", "r");
    while (fp && n < 64 && (rest = next_line(fp, "pac", st7_line, sizeof st7_line)))
        if (st7_split(rest, f, 3) == 3) {
            st7_copy(pacs[n].AID, f[0], 64); st7_copy(pacs[n].AIDInfo, f[1], 64); st7_copy(pacs[n].Group, f[2], 64);
            n++;
        }
    if (fp) fclose(fp);
    *list = pacs;
    return n;
}

/* The phone book, read whole; returns the entry count. */
static char st7_ras[RAS_MAX][RAS_FIELDS][RAS_LEN];
static int st7_ras_load(void)
{
    char line[RAS_FIELDS * RAS_LEN]; char *f[RAS_FIELDS]; int n = 0;
    FILE *fp = standin_open("rasphone.pbk", "r");
    if (!fp) return 0;
    while (n < RAS_MAX && fgets(line, sizeof line, fp))
        if (st7_split(line, f, RAS_FIELDS) == RAS_FIELDS) {
            for (int i = 0; i < RAS_FIELDS; i++) st7_copy(st7_ras[n][i], f[i], RAS_LEN);
            n++;
        }
    fclose(fp);
    return n;
}

static void st7_ras_save(int n)
{
    FILE *fp = standin_open("rasphone.pbk", "w");
    if (!fp) return;
    for (int i = 0; i < n; i++)
        fprintf(fp, "%s|%s|%s|%s|%s\n", st7_ras[i][0], st7_ras[i][1], st7_ras[i][2], st7_ras[i][3], st7_ras[i][4]);
    fclose(fp);
}

static int st7_ras_index(int n, const char *name)
{
    for (int i = 0; i < n; i++) if (!strcmp(st7_ras[i][1], name)) return i;
    return -1;
}

/* Names of the entries of this type, RAS_LEN bytes each; names may be NULL to ask the count. */
void GetRasConnectionList(int type, char *names, int *count)
{
    int n = st7_ras_load(), k = 0;
    for (int i = 0; i < n; i++)
        if (atoi(st7_ras[i][0]) == type) { if (names && k < *count) st7_copy(names + k * RAS_LEN, st7_ras[i][1], RAS_LEN); k++; }
    *count = k;
}

/* RASENTRYA: szLocalPhoneNumber at +27. RASCREDENTIALSA: szUserName at +8, szPassword at +265. */
int GetRasConnectionData(const char *name, char *entry, char *cred)
{
    int n = st7_ras_load(), i = st7_ras_index(n, name);
    if (i < 0) return 623; /* ERROR_CANNOT_FIND_PHONEBOOK_ENTRY */
    *(unsigned int *)entry = 2884; st7_copy(entry + 27, st7_ras[i][2], 129);
    *(unsigned int *)cred = 540; *(unsigned int *)(cred + 4) = 3;
    st7_copy(cred + 8, st7_ras[i][3], RAS_LEN); st7_copy(cred + 265, st7_ras[i][4], RAS_LEN);
    return 0;
}

/* The buffers come from KERNEL32's HeapAlloc, whose stand-in hands out calloc memory. */
void FreeRasEntry(void *entry) { free(entry); }
void FreeRasCredentails(void *cred) { free(cred); }

/* Creates the entry, or replaces the one of that name. */
void AddRasConnection(int type, const char *name, const char *host, const char *user, const char *password)
{
    int n = st7_ras_load(), i = st7_ras_index(n, name);
    if (i < 0) { if (n == RAS_MAX) return; i = n++; }
    snprintf(st7_ras[i][0], RAS_LEN, "%d", type);
    st7_copy(st7_ras[i][1], name, RAS_LEN); st7_copy(st7_ras[i][2], host, RAS_LEN);
    st7_copy(st7_ras[i][3], user, RAS_LEN); st7_copy(st7_ras[i][4], password, RAS_LEN);
    st7_ras_save(n);
}

/* Renames the entry and sets its host; its credentials stay. */
void UpdateRasConnection(const char *name, const char *newName, const char *host)
{
    int n = st7_ras_load(), i = st7_ras_index(n, name);
    if (i < 0) return;
    st7_copy(st7_ras[i][1], newName, RAS_LEN); st7_copy(st7_ras[i][2], host, RAS_LEN);
    st7_ras_save(n);
}

void DeleteRasConnection(const char *name)
{
    int n = st7_ras_load(), i = st7_ras_index(n, name);
    if (i < 0) return;
    memmove(st7_ras[i], st7_ras[i + 1], (size_t)(n - i - 1) * sizeof st7_ras[0]);
    st7_ras_save(n - 1);
}

/* ---- repair connection, DHCP mode ---- */
/* The connection stand-in keeps what repair and DHCP did in <stand-in folder>/connection.txt:
   "repairs N" (repairs asked so far) and "dhcp CARD" (the card switched to DHCP); the card's
   adapter line in wlan.txt gets DHCP 1. */
static int conn_read(char *card, size_t n)
{
    char line[512];
    int repairs = 0;
    FILE *f;
    card[0] = 0;
    if ((f = standin_open("connection.txt", "r")) != NULL) {
        while (fgets(line, sizeof line, f)) {
            line[strcspn(line, "\r\n")] = 0;
            if (strncmp(line, "repairs ", 8) == 0) repairs = atoi(line + 8);
            else if (strncmp(line, "dhcp ", 5) == 0) snprintf(card, n, "%s", line + 5);
        }
        fclose(f);
    }
    return repairs;
}

static int conn_write(int repairs, const char *card)
{
    FILE *f;
    if ((f = standin_open("connection.txt", "w")) == NULL) return 0;
    fprintf(f, "repairs %d\n", repairs);
    if (card[0]) fprintf(f, "dhcp %s\n", card);
    fclose(f);
    return 1;
}

/* RepairConnection(appRoot): counts the repair; TRUE once it is recorded. */
int RepairConnection(const char *appRoot)
{
    char card[256];
    int repairs = conn_read(card, sizeof card);
    return conn_write(repairs + 1, card);
}

/* SetDHCPMode(card, appRoot): records the card as set to DHCP and sets its adapter's DHCP field;
   FALSE without a card. */
int SetDHCPMode(const char *card, const char *appRoot)
{
    char old[256], *f[11], line[sizeof st7_line], drop[300], path[1024];
    int repairs = conn_read(old, sizeof old), k, i, n;
    if (card == NULL || card[0] == 0) return 0;
    if ((k = st7_find("adapter", card, NULL, f, 11)) >= 8) {
        n = snprintf(line, sizeof line, "adapter %s", f[0]);
        for (i = 1; i < k; i++) n += snprintf(line + n, sizeof line - n, "|%s", i == 7 ? "1" : f[i]);
        snprintf(drop, sizeof drop, "adapter %s|", card);
        standin_path(path, sizeof path, "wlan.txt");
        rewrite_lines(path, drop, line);
    }
    return conn_write(repairs, card);
}

/* ---- VPN dial state ---- */
/* The main page's reads of the card and the RAS dial state, from the device state in
   $ENET_STANDIN_DIR: wlan.txt (the wireless card's file, see above: its "ap" lines and the
   "assoc <SSID>" line; no wlan.txt means there is no WLAN card, a line "radio off" that its radio
   is off) and vpn.txt ("<entry name>" while that entry is dialled). */

/* *state: 1 radio on, 0 off; returns non-zero when there is no card */
int CWLAN_Get_CardStatus(void *wlan, int *state)
{
    int off = wlan_line("radio off", NULL, 0);
    if (off < 0) return 1;
    *state = !off;
    return 0;
}

/* signal of the associated network in dBm */
int CWLAN_Get_SignalStrength(void *wlan, double *dbm)
{
    ALRIRIO_ASSOCIATION_INFO info;
    if (!CWLAN_Association_Info(wlan, &info)) { *dbm = -100; return 1; }
    *dbm = info.Rssi;
    return 0;
}

int DialRasConnection(const char *name)
{
    FILE *f;
    if (st7_ras_index(st7_ras_load(), name ? name : "") < 0) return 623; /* no such phone-book entry */
    f = standin_open("vpn.txt", "w");
    if (!f) return 1;
    fprintf(f, "%s\n", name ? name : "");
    fclose(f);
    return 0;
}

int HangUpRasConnection(const char *name)
{
    char path[1024];
    standin_path(path, sizeof path, "vpn.txt");
    remove(path);
    return 0;
}

/* the dialled entry and whether it is connected */
void GetCurrentRASConnection(int size, char *name, int *connected)
{
    char line[512] = "";
    FILE *f = standin_open("vpn.txt", "r");
    *connected = 0;
    if (size > 0) name[0] = 0;
    if (!f) return;
    if (fgets(line, sizeof line, f)) line[strcspn(line, "\r\n")] = 0;
    fclose(f);
    *connected = 1;
    if (size > 0) snprintf(name, size, "%s", line);
}

/* The AP settings store (APMgrAPI_GetProfile0): the key given for a network, one line
   "<MAC> <key>" a network in the file at path; the callers keep it in the application-data
   folder (SHFolder's folder26/APSettings.dat), where the card looks for it. */
typedef struct { char AP[33]; char NetworkKey[65]; } st9_ap_settings;

int APMgrAPI_GetProfile0(void *mgr, const char *path, const unsigned char *mac, st9_ap_settings settings, int flag)
{
    char p[260], line[96], m[18];
    unix_path(path, p, sizeof p);
    mac_text(mac, m);
    snprintf(line, sizeof line, "%s %.64s", m, settings.NetworkKey);
    return rewrite_lines(p, m, line);
}

/* A network with a "key" line in wlan.txt takes only that key from the AP settings store. */
static int st9_key_ok(const unsigned char *mac)
{
    char m[18], want[80], given[80] = "", line[512];
    FILE *f;
    mac_text(mac, m);
    snprintf(line, sizeof line, "key %s", m);
    if (wlan_line(line, want, sizeof want) != 1) return 1;
    if ((f = standin_open("folder26/APSettings.dat", "r"))) {
        while (fgets(line, sizeof line, f))
            if (strncasecmp(line, m, 17) == 0 && line[17] == ' ') {
                line[strcspn(line, "\r\n")] = 0;
                snprintf(given, sizeof given, "%s", line + 18);
            }
        fclose(f);
    }
    return strcmp(want, given) == 0;
}

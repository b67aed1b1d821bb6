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

/* The association (widget, issue 11): the network of the "assoc" line while it is in range, with
   its signal turned into dBm (100% is -50, 0% is -100) and its security. */
typedef struct { char SSID[33]; int Rssi, Security, Channel; } ALRIRIO_ASSOCIATION_INFO;

int CWLAN_Association_Info(void *wlan, ALRIRIO_ASSOCIATION_INFO *info)
{
    ALRIRIO_SCAN_LIST *list;
    char path[1024], line[512], assoc[33] = "";
    int n, ok = 0;
    FILE *f;
    memset(info, 0, sizeof *info);
    wlan_path(path, sizeof path);
    if ((f = fopen(path, "r"))) {
        while (fgets(line, sizeof line, f))
            if (strncmp(line, "assoc ", 6) == 0) {
                line[strcspn(line, "\r\n")] = 0;
                snprintf(assoc, sizeof assoc, "%s", line + 6);
            }
        fclose(f);
    }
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

/* ---- adapters, RAS phone book, PAC (settings dialogs) ---- */

/* ---- repair connection, DHCP mode ---- */

/* Stand-in for NetRegDll.dll, the product's network library. The profile database, the AP
   settings store, the file-header store and the RAS phone book do real work on files in the
   stand-in folder; the wireless card, adapters, RAS dial state, firewall, proxy and printers
   are a plain device stand-in whose state is read from a text file in that folder. */

/* ---- common helpers ---- */

/* ---- wireless card (CWLAN_*) and AP store (APMgrAPI_*) ---- */

/* ---- profile database (PFMgrAPI_*) and file-header store (FileHeaderMgrAPI_*) ---- */

/* ---- adapters, RAS phone book, PAC (settings dialogs) ---- */

/* ---- repair connection, DHCP mode ---- */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The connection stand-in keeps what repair and DHCP did in <stand-in folder>/connection.txt:
   "repairs N" (repairs asked so far) and "dhcp CARD" (the card switched to DHCP). */
static int conn_read(char *card, size_t n)
{
    char path[4096], line[512];
    const char *dir = getenv("ENET_STANDIN_DIR");
    int repairs = 0;
    FILE *f;
    snprintf(path, sizeof path, "%s/connection.txt", dir ? dir : ".");
    card[0] = 0;
    if ((f = fopen(path, "r")) != NULL) {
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
    char path[4096];
    const char *dir = getenv("ENET_STANDIN_DIR");
    FILE *f;
    snprintf(path, sizeof path, "%s/connection.txt", dir ? dir : ".");
    if ((f = fopen(path, "w")) == NULL) return 0;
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

/* SetDHCPMode(card, appRoot): records the card as set to DHCP; FALSE without a card. */
int SetDHCPMode(const char *card, const char *appRoot)
{
    char old[256];
    int repairs = conn_read(old, sizeof old);
    if (card == NULL || card[0] == 0) return 0;
    return conn_write(repairs, card);
}

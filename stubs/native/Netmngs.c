/* Stand-in for Netmngs.dll, the IPC client of the product's background network service.
   CeNMIPCmm keeps the listener it is given; once initialised, its plain service watches the
   stand-in folder (ENET_STANDIN_DIR), where the device stand-ins keep the network state, and
   raises event 0 of family 16 ("network state changed") to the listener whenever a file there
   changes (a profile applied, an AP associated, a VPN dialled). The listener is the program's
   CIPCListener: word 0 points at its table of handlers, whose first entry is called as
   handler(listener, message); the message header is ushort family, ushort event, payload at 8.
   The mangled C++ entry points are mapped onto the plain names below by the dllentry lines of
   eNet.dll.config (ld reads "@@" in a symbol name as a version). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include <unistd.h>
#include <dirent.h>
#include "standin.h"
#include <sys/stat.h>

typedef void (*handler_fn)(void *listener, void *msg);

typedef struct {
    void *listener;
    pthread_t thread;
    volatile int running;
} service_t;

/* the object the program allocates is small; the state lives here, keyed by the object */
#define MAX_CLIENTS 16
static struct { void *self; service_t svc; } clients[MAX_CLIENTS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static service_t *find(void *self, int create)
{
    int i, free_slot = -1;
    for (i = 0; i < MAX_CLIENTS; i++) {
        if (clients[i].self == self) return &clients[i].svc;
        if (!clients[i].self && free_slot < 0) free_slot = i;
    }
    if (!create || free_slot < 0) return NULL;
    clients[free_slot].self = self;
    memset(&clients[free_slot].svc, 0, sizeof(service_t));
    return &clients[free_slot].svc;
}

/* newest modification time of the files in the stand-in folder */
static long long folder_stamp(void)
{
    char dir[4096];
    long long stamp = 0;
    DIR *d;
    struct dirent *e;
    char path[4096];
    struct stat st;
    standin_path(dir, sizeof dir, "");
    if (!(d = opendir(dir))) return 0;
    while ((e = readdir(d))) {
        if (e->d_name[0] == '.') continue;
        snprintf(path, sizeof path, "%s/%s", dir, e->d_name);
        if (stat(path, &st) == 0) {
            long long t = (long long)st.st_mtim.tv_sec * 1000000000LL + st.st_mtim.tv_nsec + st.st_size;
            if (t > stamp) stamp = t;
        }
    }
    closedir(d);
    return stamp;
}

static void raise_event(void *listener, uint16_t family, uint16_t event)
{
    unsigned char msg[16];
    uint32_t table;
    memset(msg, 0, sizeof msg);
    memcpy(msg, &family, 2);
    memcpy(msg + 2, &event, 2);
    table = *(uint32_t *)listener;
    if (table) (*(handler_fn *)(uintptr_t)table)(listener, msg);
}

static void *service(void *arg)
{
    service_t *svc = arg;
    long long last = folder_stamp();
    while (svc->running) {
        long long now;
        usleep(100000);
        now = folder_stamp();
        if (now != last && svc->running && svc->listener) {
            last = now;
            raise_event(svc->listener, 16, 0);
        }
    }
    return NULL;
}

/* enm_pvl_alririo::CeNMIPCmm::CeNMIPCmm(const char *channel, IeNMListener *listener) */
void *CeNMIPCmm_ctor(void *self, const char *channel, void *listener)
{
    service_t *svc;
    pthread_mutex_lock(&lock);
    svc = find(self, 1);
    if (svc) svc->listener = listener;
    pthread_mutex_unlock(&lock);
    return self;
}

/* starts the service's notifications */
void CeNMIPC_Init(void *self)
{
    service_t *svc;
    pthread_mutex_lock(&lock);
    svc = find(self, 0);
    if (svc && !svc->running) {
        svc->running = 1;
        pthread_create(&svc->thread, NULL, service, svc);
    }
    pthread_mutex_unlock(&lock);
}

void CeNMIPCmm_dtor(void *self)
{
    service_t *svc;
    pthread_mutex_lock(&lock);
    svc = find(self, 0);
    pthread_mutex_unlock(&lock);
    if (!svc) return;
    if (svc->running) {
        svc->running = 0;
        pthread_join(svc->thread, NULL);
    }
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_CLIENTS; i++)
        if (clients[i].self == self) clients[i].self = NULL;
    pthread_mutex_unlock(&lock);
}

/* enm_pvl_alririo::IeNMListener::~IeNMListener() */
void *IeNMListener_dtor(void *self) { return self; }

/* The stand-in folder, where the native stand-ins keep their files: $ENET_STANDIN_DIR, else
   ~/.enet-standin. */
#include <stdio.h>
#include <stdlib.h>

static void standin_path(char *out, size_t n, const char *file)
{
    const char *dir = getenv("ENET_STANDIN_DIR"), *home = getenv("HOME");
    if (dir && *dir) snprintf(out, n, "%s/%s", dir, file);
    else snprintf(out, n, "%s/.enet-standin/%s", home ? home : ".", file);
}

/* Stand-in for SHFolder.dll: SHGetFolderPathA gives, for each folder id, a folder inside the
   stand-in folder (environment variable ENET_STANDIN_DIR), made if missing. */
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

int SHGetFolderPathA(void *hwnd, int csidl, void *token, unsigned int flags, char *path)
{
    const char *dir = getenv("ENET_STANDIN_DIR");
    if (!dir) return (int)0x80004005; /* E_FAIL */
    snprintf(path, 260, "%s/folder%d", dir, csidl & 0xff);
    mkdir(path, 0777);
    return 0;
}

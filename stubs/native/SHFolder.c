/* Stand-in for SHFolder.dll: SHGetFolderPathA gives, for each folder id, a folder inside the
   stand-in folder (environment variable ENET_STANDIN_DIR, default ~/.enet-standin), made
   if missing. */
#include <sys/stat.h>
#include "standin.h"

int SHGetFolderPathA(void *hwnd, int csidl, void *token, unsigned int flags, char *path)
{
    char folder[32];
    standin_path(path, 260, "");
    mkdir(path, 0777);
    snprintf(folder, sizeof folder, "folder%d", csidl & 0xff);
    standin_path(path, 260, folder);
    mkdir(path, 0777);
    return 0;
}

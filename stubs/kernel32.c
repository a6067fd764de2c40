/* Stand-in for Windows' kernel32, built to libkernel32.so beside c_d.exe.
   It holds the one call the program makes: GetVolumeInformationA, declared as Form1.cs declares it.
   It writes the serial number of the volume that holds lpRootPathName (a drive root such as C:\ means /)
   as the low 32 bits of statvfs's f_fsid; it returns nonzero, or 0 when the volume can't be read. */
#include <stdint.h>
#include <sys/statvfs.h>

int GetVolumeInformationA(const char *lpRootPathName, char *lpVolumeNameBuffer, int nVolumeNameSize,
                          uint32_t *lpVolumeSerialNumber, int lpMaximumComponentLength, int lpFileSystemFlags,
                          char *lpFileSystemNameBuffer, int nFileSystemNameSize)
{
    struct statvfs volume;
    const char *path = lpRootPathName;
    if (path == 0 || lpVolumeSerialNumber == 0)
        return 0;
    if (path[0] != 0 && path[1] == ':')
        path = "/";
    if (statvfs(path, &volume) != 0)
        return 0;
    *lpVolumeSerialNumber = (uint32_t)volume.f_fsid;
    return 1;
}

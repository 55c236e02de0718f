/*
 * Stand-in for SmartTool.dll, the Windows native library that reads a drive's
 * S.M.A.R.T. block for DataLibrary.Util.CheckDriveSmart. The real library talks
 * to the device; this one reads the 512-byte block from a file standing for the
 * drive: $SMARTTOOL_DIR/<drive letter>.bin (the current folder when the variable
 * is not set).
 *
 * Built as libSmartTool.so (see the README); Mono loads it for "SmartTool.dll".
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SMART_BLOCK_SIZE 512

static int last_error = 0;

/* Fills the caller's 512-byte buffer from <dir>/<drive>.bin; len is not used, as the caller passes 0. */
int Get_Smart(char drive, unsigned char *buffer, int len, unsigned int *bytesreturned)
{
    const char *dir = getenv("SMARTTOOL_DIR");
    char path[4096];
    FILE *fp;
    size_t n = 0;

    (void)len;
    snprintf(path, sizeof(path), "%s/%c.bin", (dir != NULL && dir[0] != '\0') ? dir : ".", drive);
    memset(buffer, 0, SMART_BLOCK_SIZE);
    fp = fopen(path, "rb");
    if (fp != NULL)
    {
        n = fread(buffer, 1, SMART_BLOCK_SIZE, fp);
        fclose(fp);
    }
    if (bytesreturned != NULL)
    {
        *bytesreturned = (unsigned int)n;
    }
    last_error = (n == SMART_BLOCK_SIZE) ? 0 : 1;
    return last_error;
}

/* Returns 0 when the last Get_Smart read a whole block, else 1 (no such file, or a short one). */
int Get_Error(void)
{
    return last_error;
}

/*
 * Stand-in for the Windows spooler (winspool.drv) on Linux: only SetDefaultPrinter, the one call
 * VPTPlus makes (FrmMain.SetPrinter). Mono maps "winspool.drv" to this library through the
 * <dllmap> in VPTPlus.exe.config. It records the named printer as the user's default the way
 * `lpoptions -d` does, in ~/.cups/lpoptions ("Default <name>"), which CUPS and so Mono's
 * PrinterSettings read. Returns nonzero on success, 0 on failure, like the Win32 call.
 * Mono marshals the CharSet.Auto string as UTF-8 char* on Linux.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

int SetDefaultPrinter(const char *name)
{
    const char *home = getenv("HOME");
    char path[4096], tmp[4100], line[4096];
    FILE *in, *out;

    if (!name || !*name || !home) return 0;
    snprintf(path, sizeof path, "%s/.cups", home);
    mkdir(path, 0700);
    snprintf(path, sizeof path, "%s/.cups/lpoptions", home);
    snprintf(tmp, sizeof tmp, "%s.new", path);
    if (!(out = fopen(tmp, "w"))) return 0;
    /* keep every other line; the old default line becomes a plain destination line */
    if ((in = fopen(path, "r"))) {
        while (fgets(line, sizeof line, in))
            if (strncmp(line, "Default ", 8)) fputs(line, out);
            else if (strchr(line + 8, ' ')) fprintf(out, "Dest %s", line + 8);
        fclose(in);
    }
    fprintf(out, "Default %s\n", name);
    return (fclose(out) == 0 && rename(tmp, path) == 0) ? 1 : 0;
}

/* Stand-in for the Windows CE device's coredll.dll: only the calls Util.cs and Som.cs import.
   It moves no taskbar and plays no sound; it says on stderr what it was asked. */
#include <stdio.h>
#include <string.h>

#define HHTASKBAR ((void *)1)

void *FindWindow(const char *className, const char *windowName)
{
    return className && strcmp(className, "HHTaskBar") == 0 ? HHTASKBAR : NULL;
}

int ShowWindow(void *hWnd, int cmdShow)
{
    if (hWnd != HHTASKBAR)
        return 0;
    fprintf(stderr, "coredll: barra de tarefas %s\n", cmdShow == 0 ? "oculta" : "mostrada");
    return 1;
}

int PlaySound(const char *szSound, void *hMod, int flags)
{
    fprintf(stderr, "coredll: PlaySound %s\n", szSound);
    return 1;
}

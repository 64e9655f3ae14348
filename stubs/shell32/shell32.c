/*
 * Stand-in for the Windows shell's app bar service (SHAppBarMessage in shell32.dll), used only
 * off Windows, where no shell is there to answer. It keeps the list of registered app bars and,
 * with no taskbar or other bar on this screen, grants every proposed rectangle as it is.
 * Built with gcc into libshell32.so; Mono resolves DllImport("shell32.dll") to it.
 */
#include <stdint.h>
#include <stddef.h>

typedef struct {
    int32_t left, top, right, bottom;
} RECT;

/* Same layout as the shell's APPBARDATA. */
typedef struct {
    uint32_t cbSize;
    void *hWnd;
    uint32_t uCallbackMessage;
    uint32_t uEdge;
    RECT rc;
    intptr_t lParam;
} APPBARDATA;

enum { ABM_NEW = 0, ABM_REMOVE = 1, ABM_QUERYPOS = 2, ABM_SETPOS = 3 };

#define MAX_BARS 32
static void *bars[MAX_BARS];

static int find_bar(void *hWnd)
{
    for (int i = 0; i < MAX_BARS; i++)
        if (bars[i] == hWnd)
            return i;
    return -1;
}

uintptr_t SHAppBarMessage(uint32_t dwMessage, APPBARDATA *pData)
{
    int i;
    switch (dwMessage) {
    case ABM_NEW:
        /* refused when the window is already registered, or no slot is left */
        if (pData->hWnd == NULL || find_bar(pData->hWnd) >= 0 || (i = find_bar(NULL)) < 0)
            return 0;
        bars[i] = pData->hWnd;
        return 1;
    case ABM_REMOVE:
        if ((i = find_bar(pData->hWnd)) >= 0)
            bars[i] = NULL;
        return 1;
    case ABM_QUERYPOS:
    case ABM_SETPOS:
        /* nothing else docks here: pData->rc is granted unchanged */
        return 1;
    }
    return 0;
}

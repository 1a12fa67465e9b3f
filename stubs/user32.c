/*
 * Stand-in for the host application's playlist window (user32.dll is not on
 * these machines, nor is the host). InteropHelper.ExecutePlayList sends it the
 * path of the written .m3u with WM_COPYDATA; the stand-in prints that path and
 * the lines of the playlist to standard output. Mono resolves
 * DllImport("user32.dll") to libuser32.so beside the assembly.
 */
#include <stdint.h>
#include <stdio.h>

#define WM_COPYDATA 0x004A

typedef struct {
    intptr_t dwData;
    int32_t cbData;
    const char *lpData;
} COPYDATASTRUCT;

intptr_t SendMessage(void *hwnd, int32_t msg, intptr_t wparam, COPYDATASTRUCT *data)
{
    char line[4096];
    FILE *list;

    (void)hwnd;
    (void)wparam;
    if (msg != WM_COPYDATA || data == NULL || data->lpData == NULL)
        return 0;
    printf("play list: %s\n", data->lpData);
    list = fopen(data->lpData, "r");
    if (list != NULL) {
        while (fgets(line, sizeof line, list) != NULL)
            fputs(line, stdout);
        fclose(list);
    }
    fflush(stdout);
    return 1;
}

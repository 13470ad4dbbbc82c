/*
 * Stand-in for the two calls KeyLife makes into Windows' user32.dll.
 * Mono has no RegisterHotKey / UnregisterHotKey, so this library answers
 * them with success and registers nothing: under Mono the global hotkey
 * is not bound. Build: gcc -shared -fPIC -o libuser32.so user32.c
 * and put this folder on LD_LIBRARY_PATH when starting KeyLife.
 */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}

/* Stand-in command for a second copy of a program: posts a registered window message to the
 * window with the given title through the user32 stand-in, as Program.cs does with PostMessage.
 * Usage: postmessage TITLE MESSAGE   (exits 1 when no window has that title) */
#include <stdio.h>
#include <X11/Xlib.h>

Window FindWindow(const char *class_name, const char *title);
unsigned int RegisterWindowMessage(const char *name);
int PostMessage(Window hwnd, unsigned int msg, long wparam, long lparam);

int main(int argc, char **argv)
{
    Window hwnd;
    if (argc != 3) {
        fprintf(stderr, "usage: postmessage TITLE MESSAGE\n");
        return 2;
    }
    hwnd = FindWindow(NULL, argv[1]);
    if (!hwnd) {
        fprintf(stderr, "no window titled %s\n", argv[1]);
        return 1;
    }
    return PostMessage(hwnd, RegisterWindowMessage(argv[2]), 0, 0) ? 0 : 1;
}

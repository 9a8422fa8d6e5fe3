/* Stand-in for the user32.dll calls of WordControl under Mono: no window is ever found, so each
   call answers as Windows does for a window it does not find (0 = no window / failure). */
int FindWindow(const char *className, const char *windowName) { return 0; }
int SetParent(int child, int newParent) { return 0; }
int SetWindowPos(int wnd, int insertAfter, int x, int y, int cx, int cy, unsigned flags) { return 0; }
int MoveWindow(int wnd, int x, int y, int width, int height, int repaint) { return 0; }

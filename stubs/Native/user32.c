/* Stand-in for the two user32.dll calls the code makes, which Mono does not have: no native
 * window has the focus (GetFocus gives 0) and a sent message is not handled (SendMessage gives 0). */
void *GetFocus(void) { return 0; }

void *SendMessage(void *window, unsigned int message, unsigned int wparam, unsigned int lparam) { return 0; }

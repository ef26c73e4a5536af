/* Stand-in for the Windows shell's SHAppBarMessage, found by Mono as libshell32.so: it accepts
   every message and writes its number to standard error. */
#include <stdio.h>

long SHAppBarMessage(unsigned int message, void *data)
{
    fprintf(stderr, "SHAppBarMessage %u\n", message);
    return 1;
}

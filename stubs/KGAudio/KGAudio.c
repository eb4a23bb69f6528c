/* Stand-in for the native KGAudio library of the Android speech plug-in: it holds the encoded
 * recording that the plug-in stand-in writes and the game reads, and the buffer the game hands
 * over to be played. No audio is encoded or played. */
#include <stdlib.h>
#include <string.h>

static unsigned char *encode_data;
static int encode_len;
static unsigned char *play_data;
static int play_len;

static void keep(unsigned char **data, int *len, const void *buffer, int size)
{
    free(*data);
    *data = malloc(size > 0 ? size : 1);
    memcpy(*data, buffer, size);
    *len = size;
}

int GetEncodeDataLength(void) { return encode_len; }

int ReadEncodeData(void *buffer, int size)
{
    int n = size < encode_len ? size : encode_len;
    memcpy(buffer, encode_data, n);
    return n;
}

void SetPlayBuffer(const void *buffer, int size) { keep(&play_data, &play_len, buffer, size); }

/* Called by the plug-in stand-in: the recording just made, and the buffer it is told to play. */
void SetEncodeData(const void *buffer, int size) { keep(&encode_data, &encode_len, buffer, size); }

int GetPlayBuffer(const unsigned char **data)
{
    *data = play_data;
    return play_len;
}

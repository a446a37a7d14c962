/* Stand-in for the native EVRC codec library "evrcc" behind DdtBLL/src/Evrcc: no registry
 * serves an EVRC codec, so this one carries 8 kHz 16-bit speech as G.711 mu-law, framed per
 * 20 ms (160 samples = 160 bytes a frame). A packet and a stream are both the frames back to
 * back. Encoders return bytes written; decoders return the PCM bytes written, the unit that
 * NetChat and AudioManager read. */
#include <stdlib.h>
#include <string.h>

#define FRAME_SAMPLES 160
#define EVRC_CODEC_ERROR (-1)
#define EVRC_CODEC_BUFFER_SMALL (-2)

typedef struct { short min_rate, max_rate, noise_suppression; } codec_state;

static unsigned char linear_to_ulaw(short pcm)
{
    int sample = pcm, sign = 0, exponent = 7, mask;
    if (sample < 0) { sample = -sample; sign = 0x80; }
    if (sample > 32635) sample = 32635;
    sample += 0x84;
    for (mask = 0x4000; !(sample & mask) && exponent > 0; mask >>= 1) exponent--;
    return (unsigned char)~(sign | (exponent << 4) | ((sample >> (exponent + 3)) & 0x0F));
}

static short ulaw_to_linear(unsigned char u)
{
    int sample;
    u = ~u;
    sample = (((u & 0x0F) << 3) + 0x84) << ((u >> 4) & 0x07);
    return (short)((u & 0x80) ? (0x84 - sample) : (sample - 0x84));
}

int CSharp_EVRC_CODEC_ERROR_get(void) { return EVRC_CODEC_ERROR; }
int CSharp_EVRC_CODEC_BUFFER_SMALL_get(void) { return EVRC_CODEC_BUFFER_SMALL; }

int CSharp_evrc_get_stream_frame_count(unsigned char *bits, unsigned int bits_bytes)
{
    return bits_bytes % FRAME_SAMPLES ? EVRC_CODEC_ERROR : (int)(bits_bytes / FRAME_SAMPLES);
}

int CSharp_evrc_packet_to_stream(unsigned char *packet, unsigned int packet_size, unsigned char *stream, unsigned int stream_size)
{
    if (packet_size % FRAME_SAMPLES) return EVRC_CODEC_ERROR;
    if (stream_size < packet_size) return EVRC_CODEC_BUFFER_SMALL;
    memcpy(stream, packet, packet_size);
    return (int)packet_size;
}

int CSharp_evrc_stream_to_packet(unsigned char *stream, unsigned int frame_count, unsigned char *packet, unsigned int packet_size)
{
    if (packet_size < frame_count * FRAME_SAMPLES) return EVRC_CODEC_BUFFER_SMALL;
    memcpy(packet, stream, frame_count * FRAME_SAMPLES);
    return (int)(frame_count * FRAME_SAMPLES);
}

void *CSharp_evrc_encoder_init(short min_rate, short max_rate, short noise_suppression)
{
    codec_state *c = calloc(1, sizeof(codec_state));
    if (c) { c->min_rate = min_rate; c->max_rate = max_rate; c->noise_suppression = noise_suppression; }
    return c;
}

void CSharp_evrc_encoder_uninit(void *c) { free(c); }

int CSharp_evrc_encoder_max_encode(void *c, unsigned int speech_samples)
{
    return (int)((speech_samples + FRAME_SAMPLES - 1) / FRAME_SAMPLES * FRAME_SAMPLES);
}

/* A last frame that is not full is padded with silence. */
int CSharp_evrc_encoder_encode_to_packet(void *c, short *speech, unsigned int speech_samples, unsigned char *packet, unsigned int packet_max_bytes)
{
    unsigned int i, bytes = (unsigned int)CSharp_evrc_encoder_max_encode(c, speech_samples);
    if (!c) return EVRC_CODEC_ERROR;
    if (packet_max_bytes < bytes) return EVRC_CODEC_BUFFER_SMALL;
    for (i = 0; i < bytes; i++) packet[i] = linear_to_ulaw(i < speech_samples ? speech[i] : 0);
    return (int)bytes;
}

int CSharp_evrc_encoder_encode_to_stream(void *c, short *speech, unsigned int speech_samples, unsigned char *bits, unsigned int bits_max_bytes)
{
    return CSharp_evrc_encoder_encode_to_packet(c, speech, speech_samples, bits, bits_max_bytes);
}

void *CSharp_evrc_decoder_init(void) { return calloc(1, sizeof(codec_state)); }

void CSharp_evrc_decoder_uninit(void *c) { free(c); }

int CSharp_evrc_decoder_decode_from_packet(void *c, unsigned char *packet, unsigned int packet_bytes, short *speech, unsigned int speech_max_samples)
{
    unsigned int i;
    if (!c || packet_bytes % FRAME_SAMPLES) return EVRC_CODEC_ERROR;
    if (speech_max_samples < packet_bytes) return EVRC_CODEC_BUFFER_SMALL;
    for (i = 0; i < packet_bytes; i++) speech[i] = ulaw_to_linear(packet[i]);
    return (int)(packet_bytes * 2);
}

int CSharp_evrc_decoder_decode_from_stream(void *c, unsigned char *stream, unsigned int stream_bytes, short *speech, unsigned int speech_max_samples)
{
    return CSharp_evrc_decoder_decode_from_packet(c, stream, stream_bytes, speech, speech_max_samples);
}

/* Decodes the first frame of bits into speech (room for 160 samples). */
int CSharp_evrc_decoder_decode_stream_frame(void *c, unsigned char *bits, unsigned int bits_bytes, short *speech)
{
    if (bits_bytes < FRAME_SAMPLES) return EVRC_CODEC_ERROR;
    return CSharp_evrc_decoder_decode_from_packet(c, bits, FRAME_SAMPLES, speech, FRAME_SAMPLES);
}

int CSharp_evrc_decoder_stream_max_sample(unsigned char *bits, unsigned int bits_bytes)
{
    return (int)(bits_bytes / FRAME_SAMPLES * FRAME_SAMPLES);
}

int CSharp_evrc_decoder_stream_frame_bytes(unsigned char *bits) { return FRAME_SAMPLES; }

/* A frame is silent when every sample decodes to zero. */
int CSharp_evrc_decoder_is_silence_stream_frame(unsigned char *bits)
{
    int i;
    for (i = 0; i < FRAME_SAMPLES; i++)
        if (ulaw_to_linear(bits[i]) != 0) return 0;
    return 1;
}

/* Stand-in for the native AMR codec library "amrcc" behind DdtBLL/src/Amrcc (the vendor's
 * library is not available). It hands the real AMR-NB work on to Debian's libopencore-amrnb.
 * AMR data is the storage format: one ToC byte per frame followed by the frame's bits. */
#include <stdlib.h>
#include <string.h>
#include <opencore-amrnb/interf_enc.h>
#include <opencore-amrnb/interf_dec.h>

#define SAMPLES_PER_FRAME 160

/* bytes of one frame, ToC included, by frame type (ToC bits 3..6) */
static const int frame_bytes[16] = { 13, 14, 16, 18, 20, 21, 27, 32, 6, 1, 1, 1, 1, 1, 1, 1 };

char *CSharp_typedef_h_get(void) { return strdup("amrcc"); }

void *CSharp_EncoderAmrInit(int dtx) { return Encoder_Interface_init(dtx); }

void CSharp_EncoderAmrExit(void *state) { if (state) Encoder_Interface_exit(state); }

/* Encodes input_samples / 160 whole frames; returns the bytes written to amr. */
int CSharp_EncoderAmrEncode(void *c, int mode, short *pcm, int input_samples, unsigned char *amr, int force_speech)
{
    int written = 0, i;
    for (i = 0; i + SAMPLES_PER_FRAME <= input_samples; i += SAMPLES_PER_FRAME) {
        int n = Encoder_Interface_Encode(c, (enum Mode)mode, pcm + i, amr + written, force_speech);
        if (n < 0) return -1;
        written += n;
    }
    return written;
}

int CSharp_EncoderAmrMaxSize(int pcm_samples, int mode)
{
    if (mode < 0 || mode > MRDTX) return -1;
    return (pcm_samples + SAMPLES_PER_FRAME - 1) / SAMPLES_PER_FRAME * frame_bytes[mode];
}

void *CSharp_DecoderAmrInit(void) { return Decoder_Interface_init(); }

void CSharp_DecoderAmrExit(void *state) { if (state) Decoder_Interface_exit(state); }

void CSharp_DecoderAmrDecodeFrame(void *state, unsigned char *frame, short *pcm, int bfi)
{
    Decoder_Interface_Decode(state, frame, pcm, bfi);
}

int CSharp_DecoderAmrGetFrameSize(unsigned char toc) { return frame_bytes[(toc >> 3) & 0x0F]; }

int CSharp_DecoderAmrIsSilenceFrame(unsigned char toc)
{
    int type = (toc >> 3) & 0x0F;
    return type == 8 || type == 15;
}

/* Samples that amr holds, or -1 when its last frame is cut short. */
int CSharp_DecoderAmrGetSamples(unsigned char *amr, int amr_bytes)
{
    int pos = 0, samples = 0;
    while (pos < amr_bytes) {
        pos += CSharp_DecoderAmrGetFrameSize(amr[pos]);
        samples += SAMPLES_PER_FRAME;
    }
    return pos == amr_bytes ? samples : -1;
}

/* Decodes every frame of amr into pcm; returns the samples written. */
int CSharp_DecoderAmrDecode(void *c, unsigned char *amr, int amr_bytes, short *pcm, int bfi)
{
    int pos = 0, samples = 0;
    while (pos < amr_bytes) {
        int size = CSharp_DecoderAmrGetFrameSize(amr[pos]);
        if (pos + size > amr_bytes) break;
        Decoder_Interface_Decode(c, amr + pos, pcm + samples, bfi);
        pos += size;
        samples += SAMPLES_PER_FRAME;
    }
    return samples;
}

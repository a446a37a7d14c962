/* ----------------------------------------------------------------------------
 * The P/Invoke half of Evrcc.cs in the SWIG 2.0.12 form: the entry points of the
 * native EVRC library "evrcc" (stubs/Native/evrcc.c stands in for it here).
 * ----------------------------------------------------------------------------- */

namespace Evrcc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Raw entry points into the native evrcc library with default DllImport settings, with two byte
/// layouts, packet and stream, each with its own encode and decode call.
/// </summary>
class evrccPINVOKE {

  /// <summary>
  /// The value comes from the native library at run time, so managed code does not hard-code the
  /// error code.
  /// </summary>
  [DllImport("evrcc", EntryPoint="CSharp_EVRC_CODEC_ERROR_get")]
  public static extern int EVRC_CODEC_ERROR_get();

  [DllImport("evrcc", EntryPoint="CSharp_EVRC_CODEC_BUFFER_SMALL_get")]
  public static extern int EVRC_CODEC_BUFFER_SMALL_get();

  /// <summary>
  /// Each uint after a byte[] or short[] is passed as is; the marshaler does not check it against
  /// the array's Length, so it must not exceed it.
  /// </summary>
  [DllImport("evrcc", EntryPoint="CSharp_evrc_get_stream_frame_count")]
  public static extern int evrc_get_stream_frame_count(byte[] jarg1, uint jarg2);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_packet_to_stream")]
  public static extern int evrc_packet_to_stream(byte[] jarg1, uint jarg2, byte[] jarg3, uint jarg4);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_stream_to_packet")]
  public static extern int evrc_stream_to_packet(byte[] jarg1, uint jarg2, byte[] jarg3, uint jarg4);

  /// <summary>
  /// Returns an opaque native handle that evrc_encoder_uninit and the encoder calls taking an
  /// IntPtr receive; managed code keeps no other reference to it.
  /// </summary>
  [DllImport("evrcc", EntryPoint="CSharp_evrc_encoder_init")]
  public static extern IntPtr evrc_encoder_init(short jarg1, short jarg2, short jarg3);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_encoder_uninit")]
  public static extern void evrc_encoder_uninit(IntPtr jarg1);

  /// <summary>
  /// The short[] and byte[] arrays are blittable and pinned for the call, so whatever the native
  /// side writes into the output array is visible on return without an Out attribute.
  /// </summary>
  [DllImport("evrcc", EntryPoint="CSharp_evrc_encoder_encode_to_packet")]
  public static extern int evrc_encoder_encode_to_packet(IntPtr jarg1, short[] jarg2, uint jarg3, byte[] jarg4, uint jarg5);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_encoder_encode_to_stream")]
  public static extern int evrc_encoder_encode_to_stream(IntPtr jarg1, short[] jarg2, uint jarg3, byte[] jarg4, uint jarg5);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_encoder_max_encode")]
  public static extern int evrc_encoder_max_encode(IntPtr jarg1, uint jarg2);

  /// <summary>
  /// Decoder handles follow the same pattern, released through evrc_decoder_uninit.
  /// </summary>
  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_init")]
  public static extern IntPtr evrc_decoder_init();

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_uninit")]
  public static extern void evrc_decoder_uninit(IntPtr jarg1);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_decode_from_packet")]
  public static extern int evrc_decoder_decode_from_packet(IntPtr jarg1, byte[] jarg2, uint jarg3, short[] jarg4, uint jarg5);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_decode_from_stream")]
  public static extern int evrc_decoder_decode_from_stream(IntPtr jarg1, byte[] jarg2, uint jarg3, short[] jarg4, uint jarg5);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_decode_stream_frame")]
  public static extern int evrc_decoder_decode_stream_frame(IntPtr jarg1, byte[] jarg2, uint jarg3, short[] jarg4);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_stream_max_sample")]
  public static extern int evrc_decoder_stream_max_sample(byte[] jarg1, uint jarg2);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_stream_frame_bytes")]
  public static extern int evrc_decoder_stream_frame_bytes(byte[] jarg1);

  [DllImport("evrcc", EntryPoint="CSharp_evrc_decoder_is_silence_stream_frame")]
  public static extern int evrc_decoder_is_silence_stream_frame(byte[] jarg1);

}

}

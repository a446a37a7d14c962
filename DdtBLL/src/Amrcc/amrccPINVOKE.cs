/* ----------------------------------------------------------------------------
 * The P/Invoke half of Amrcc.cs in the SWIG 2.0.12 form: the entry points of the
 * native AMR library "amrcc" (stubs/Native/amrcc.c stands in for it here).
 * ----------------------------------------------------------------------------- */

namespace Amrcc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Raw entry points into the native amrcc library; every call crosses into unmanaged code with the
/// default DllImport settings, so strings marshal as ANSI and nothing here checks arguments.
/// </summary>
class amrccPINVOKE {

  [DllImport("amrcc", EntryPoint="CSharp_typedef_h_get")]
  public static extern string typedef_h_get();

  /// <summary>
  /// Returns an opaque native handle that EncoderAmrExit and EncoderAmrEncode take as their first
  /// IntPtr argument; managed code holds no other reference to that state.
  /// </summary>
  [DllImport("amrcc", EntryPoint="CSharp_EncoderAmrInit")]
  public static extern IntPtr EncoderAmrInit(int jarg1);

  [DllImport("amrcc", EntryPoint="CSharp_EncoderAmrExit")]
  public static extern void EncoderAmrExit(IntPtr jarg1);

  /// <summary>
  /// The short[] and byte[] arrays are blittable, so the marshaler pins them and native writes land
  /// directly in the managed arrays; each int after an array is passed as is, never checked against
  /// the array's Length.
  /// </summary>
  [DllImport("amrcc", EntryPoint="CSharp_EncoderAmrEncode")]
  public static extern int EncoderAmrEncode(IntPtr jarg1, int jarg2, short[] jarg3, int jarg4, byte[] jarg5, int jarg6);

  [DllImport("amrcc", EntryPoint="CSharp_EncoderAmrMaxSize")]
  public static extern int EncoderAmrMaxSize(int jarg1, int jarg2);

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrInit")]
  public static extern IntPtr DecoderAmrInit();

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrExit")]
  public static extern void DecoderAmrExit(IntPtr jarg1);

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrDecodeFrame")]
  public static extern void DecoderAmrDecodeFrame(IntPtr jarg1, byte[] jarg2, short[] jarg3, int jarg4);

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrDecode")]
  public static extern int DecoderAmrDecode(IntPtr jarg1, byte[] jarg2, int jarg3, short[] jarg4, int jarg5);

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrGetFrameSize")]
  public static extern int DecoderAmrGetFrameSize(byte jarg1);

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrGetSamples")]
  public static extern int DecoderAmrGetSamples(byte[] jarg1, int jarg2);

  [DllImport("amrcc", EntryPoint="CSharp_DecoderAmrIsSilenceFrame")]
  public static extern int DecoderAmrIsSilenceFrame(byte jarg1);
}

}

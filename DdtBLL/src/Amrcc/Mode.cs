/* ----------------------------------------------------------------------------
 * The AMR-NB modes of the native library "amrcc", in the SWIG 2.0.12 form.
 * ----------------------------------------------------------------------------- */

namespace Amrcc {

public enum Mode {
  MR475 = 0,
  MR515,
  MR59,
  MR67,
  MR74,
  MR795,
  MR102,
  MR122,
  MRDTX
}

}

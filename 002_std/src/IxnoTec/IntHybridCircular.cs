/*
 * Wraps a native interpolation object built from a robot handle, three joints and the last_half
 * flag, and reports its distance. Construction allocates 8 bytes and runs the native initializer,
 * deleting the block only when the initializer throws. A null allocation leaves hc_int null.
 */
namespace IxnoTec
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  public partial class IntHybridCircular : IDisposable
  {
    private unsafe CIntHybridCircular* hc_int;

    public unsafe IntHybridCircular(Robot rob, Joint s, Joint m, Joint e, [MarshalAs(UnmanagedType.U1)] bool last_half)
    {
      CIntHybridCircular* allocated = (CIntHybridCircular*)Module1.@new(8U);
      bool nativeConstructorSucceeded = false;
      CIntHybridCircular* nativeInstance;
      try
      {
        nativeInstance = allocated == null ? (CIntHybridCircular*) null : Module1.bzh(allocated, rob.handle, s.joint_, m.joint_, e.joint_, last_half);
        nativeConstructorSucceeded = true;
      }
      finally
      {
        if (!nativeConstructorSucceeded)
          Module1.delete((void*) allocated);
      }
      this.hc_int = nativeInstance;
    }

    /// <summary>
    /// Uses the same native distance routine as the other interpolation wrappers, reached through
    /// the common CInterpolation pointer type.
    /// </summary>
    public unsafe double distance() => Module1.byu((CInterpolation*) this.hc_int);

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}

/*
 * Builds a native interpolation object, either from a robot handle and three joints or from three
 * transforms plus a last_half flag, and reports its distance. Each constructor allocates 8 bytes
 * natively and runs a native initializer on them. It frees the block only if that initializer
 * throws, so c_int ends up owning either the initialized object or null.
 */
namespace IxnoTec
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  public partial class IntCircular : IDisposable
  {
    private unsafe CIntCircular* c_int;

    public unsafe IntCircular(Robot rob, Joint s, Joint m, Joint e, [MarshalAs(UnmanagedType.U1)] bool last_half)
    {
      // If allocation returns null, the ternary stores null instead of calling the initializer on
      // it.
      CIntCircular* allocated = (CIntCircular*)Module1.@new(8U);
      bool nativeConstructorSucceeded = false;
      CIntCircular* nativeInstance;
      try
      {
        nativeInstance = allocated == null ? (CIntCircular*) null : Module1.bzb(allocated, rob.handle, s.joint_, m.joint_, e.joint_, last_half);
        nativeConstructorSucceeded = true;
      }
      finally
      {
        // The flag stays false only when the initializer threw, so memory is released on that path
        // and the exception still propagates; on success, ownership passes to c_int.
        if (!nativeConstructorSucceeded)
          Module1.delete((void*) allocated);
      }
      this.c_int = nativeInstance;
    }

    public unsafe IntCircular(Trans s, Trans m, Trans e, [MarshalAs(UnmanagedType.U1)] bool last_half)
    {
      CIntCircular* allocated = (CIntCircular*)Module1.@new(8U);
      bool nativeConstructorSucceeded = false;
      CIntCircular* nativeInstance;
      try
      {
        nativeInstance = allocated == null ? (CIntCircular*) null : Module1.bzb(allocated, s.trans_, m.trans_, e.trans_, last_half);
        nativeConstructorSucceeded = true;
      }
      finally
      {
        if (!nativeConstructorSucceeded)
          Module1.delete((void*) allocated);
      }
      this.c_int = nativeInstance;
    }

    /// <summary>
    /// The pointer is cast to the shared CInterpolation type, so one native routine serves this
    /// class and the hybrid variants alike.
    /// </summary>
    public unsafe double distance() => Module1.byu((CInterpolation*) this.c_int);

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}

/*
 * Wraps a native interpolation object built from a robot handle and a start and end joint. It uses
 * the same allocate, initialize, free-on-throw sequence as the circular variant and the same
 * shared distance routine.
 */
namespace IxnoTec
{
  using System;
  using System.Runtime.CompilerServices;

  public partial class IntHybrid : IDisposable
  {
    private unsafe CIntHybrid* h_int;

    public unsafe IntHybrid(Robot rob, Joint s, Joint e)
    {
      CIntHybrid* allocated = (CIntHybrid*)Module1.@new(8U);
      bool nativeConstructorSucceeded = false;
      CIntHybrid* nativeInstance;
      try
      {
        nativeInstance = allocated == null ? (CIntHybrid*) null : Module1.bze(allocated, rob.handle, s.joint_, e.joint_);
        nativeConstructorSucceeded = true;
      }
      finally
      {
        // This is reached only if the initializer threw; freeing the raw block stops it leaking
        // before the exception propagates.
        if (!nativeConstructorSucceeded)
          Module1.delete((void*) allocated);
      }
      this.h_int = nativeInstance;
    }

    public unsafe double distance() => Module1.byu((CInterpolation*) this.h_int);

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}

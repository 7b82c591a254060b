/*
 * Copy and release hooks for a 28-byte native string record. Copying first resets the target to an
 * empty state (value 15 at offset 20, 0 at offset 16, and a zero first byte), then has a native
 * routine copy the source in. Releasing frees any heap buffer before resetting to that same empty
 * state.
 */
namespace std
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.VisualC;

  [UnsafeValueType]
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 28)]
  [DebugInfoInPDB]
  [MiscellaneousBits(64)]
  internal struct NativeString
  {
    [SpecialName]
    public static unsafe void CopyInit(NativeString* target, NativeString* source)
    {
      *(int*) ((byte*) target + 20) = 15;
      *(int*) ((byte*) target + 16) = 0;
      *(sbyte*) target = (sbyte) 0;
      Module1.bnp(target, source, 0U, uint.MaxValue);
    }

    [SpecialName]
    public static unsafe void Release(NativeString* target)
    {
      // A value of 16 or more at offset 20 means the first word holds a heap pointer that must be
      // deleted; below that, nothing is freed.
      if (16U <= *(uint*) ((byte*) target + 20))
        Module1.delete((void*) *(int*) target);
      *(int*) ((byte*) target + 20) = 15;
      *(int*) ((byte*) target + 16) = 0;
      *(sbyte*) target = (sbyte) 0;
    }
  }
}

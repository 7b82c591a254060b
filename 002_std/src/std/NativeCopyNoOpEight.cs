/*
 * An internal native-layout placeholder struct whose copy hook does nothing, so copying it moves
 * no data.
 */
namespace std
{
  using System.Runtime.CompilerServices;
  using Microsoft.VisualC;

  [DebugInfoInPDB]
  [NativeCppClass]
  [MiscellaneousBits(64)]
  internal struct NativeCopyNoOpEight
  {
    [SpecialName]
    public static unsafe void CopyNoOp(NativeCopyNoOpEight* target, NativeCopyNoOpEight* source)
    {
    }
  }
}

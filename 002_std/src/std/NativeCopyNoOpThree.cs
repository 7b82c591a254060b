/*
 * An internal native-layout placeholder struct whose copy hook is empty, so copying changes
 * nothing.
 */
namespace std
{
  using System.Runtime.CompilerServices;
  using Microsoft.VisualC;

  [NativeCppClass]
  [DebugInfoInPDB]
  [MiscellaneousBits(64)]
  internal struct NativeCopyNoOpThree
  {
    [SpecialName]
    public static unsafe void CopyNoOp(NativeCopyNoOpThree* target, NativeCopyNoOpThree* source)
    {
    }
  }
}

/*
 * An internal native-layout struct whose copy hook has no body, so copying moves nothing.
 */
namespace std
{
  using System.Runtime.CompilerServices;
  using Microsoft.VisualC;

  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  [NativeCppClass]
  internal struct NativeCopyNoOpTwo
  {
    [SpecialName]
    public static unsafe void CopyNoOp(NativeCopyNoOpTwo* target, NativeCopyNoOpTwo* source)
    {
    }
  }
}

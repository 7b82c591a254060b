/*
 * A 4-byte native-layout slot holding a GCHandle value, which keeps a managed object reachable
 * from native memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeGCRoot
{
  [SpecialName]
  public static unsafe void CopyInit(NativeGCRoot* target, NativeGCRoot* source)
  {
    // Copying does not share the handle: it reads the source handle and allocates a fresh handle
    // to the same target object, so each copy is released on its own.
    IntPtr sourceHandle = new IntPtr(*(int*) source);
    GCHandle gcHandle = (GCHandle) sourceHandle;
    IntPtr copy = (IntPtr) GCHandle.Alloc((object) gcHandle.Target);
    *(int*) target = (int) copy.ToPointer();
  }

  [SpecialName]
  public static unsafe void Release(NativeGCRoot* target) => Module1.bnj(target);
}

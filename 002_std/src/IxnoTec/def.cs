namespace IxnoTec
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// Callbacks that let the caller answer controller prompts during communication.
  /// </summary>
  public delegate string ASInquiry(string p0);
  public delegate void ASProgress(int p0, int p1);
  public delegate string ASRawInquiry(byte[] p0);
  /// <summary>
  /// The bool result marshals as one byte, and the answer text comes back through the ref string.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public delegate bool CmdInquiry(string p0, ref string p1);
  [return: MarshalAs(UnmanagedType.U1)]
  public delegate bool CmdRawInquiry(byte[] p0, ref string p1);
}

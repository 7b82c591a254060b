/*
 * Declares callback signatures: inquiry handlers that answer a question with a string, or fill a
 * ref reply and report success as a one-byte bool, and a progress callback taking done and total
 * counts.
 */
namespace IxnoTec
{
  using System.Runtime.InteropServices;

  public delegate string ASInquiry(string question);
  public delegate void ASProgress(int done, int total);
  public delegate string ASRawInquiry(byte[] question);
  [return: MarshalAs(UnmanagedType.U1)]
  public delegate bool CmdInquiry(string message, ref string reply);
  [return: MarshalAs(UnmanagedType.U1)]
  public delegate bool CmdRawInquiry(byte[] message, ref string reply);
}

/*
 * Static helpers over native globals: one splits a packed string list into managed strings, and
 * the other swaps a debug flag value.
 */
namespace IxnoTec
{
  using System.Collections;

  public class Rcc
  {
    public static unsafe ArrayList RccArmList()
    {
      ArrayList arrayList = new ArrayList();
      // The global is a run of zero-terminated strings ended by an empty one, so "a\0bc\0\0"
      // yields ["a","bc"], and an immediately empty list returns an empty ArrayList.
      sbyte* current = Module1.aju;
      if (*current != 0)
      {
        do
        {
          arrayList.Add((object) new string(current));
          sbyte* end = current;
          if (*current != 0)
          {
            do
              ++end;
            while (*end != 0);
          }
          current = end + 1;
        }
        while (*current != 0);
      }
      return arrayList;
    }

    public static int setDbgFlag(int f)
    {
      // The previous flag is returned so a caller can restore it later.
      int dbgFlag = Module1.ajw;
      Module1.ajw = f;
      return dbgFlag;
    }
  }
}

using System;
using System.Runtime.InteropServices;
using IxnoTec;

/// <summary>
/// The native half that IxnoTec.Commu calls: each function takes the CCommu block and works on the CommuSession its
/// handle points to. Texts come back as char* in a buffer of the calling thread; Commu copies them with new string().
/// </summary>
internal partial class Module1
{
    [ThreadStatic] private static IntPtr textBuffer;
    [ThreadStatic] private static int textBufferChars;

    internal static unsafe CCommu* NewCommu(string conn)
    {
        CCommu* commu = (CCommu*)Marshal.AllocHGlobal(sizeof(CCommu));
        commu->session = GCHandle.ToIntPtr(GCHandle.Alloc(new CommuSession(conn)));
        return commu;
    }

    /// <summary>
    /// Closes the link and the log, then frees the handle and the block.
    /// </summary>
    internal static unsafe void DeleteCommu(CCommu* commu)
    {
        GCHandle handle = GCHandle.FromIntPtr(commu->session);
        CommuSession session = (CommuSession)handle.Target;
        session.Disconnect();
        session.StopLog();
        handle.Free();
        Marshal.FreeHGlobal((IntPtr)commu);
    }

    internal static unsafe CommuSession Session(CCommu* commu) => (CommuSession)GCHandle.FromIntPtr(commu->session).Target;

    internal static unsafe bool Disconnect(CCommu* commu) => Session(commu).Disconnect();

    internal static unsafe bool IsConnected(CCommu* commu) => Session(commu).IsConnected;

    internal static unsafe char* Name(CCommu* commu) => Text(Session(commu).Name);

    internal static unsafe char* LoadSaveMsg(CCommu* commu) => Text(Session(commu).LoadSaveMsg);

    internal static unsafe void SetTimeout(CCommu* commu, uint value) => Session(commu).Timeout = (int)value;

    internal static unsafe bool StopLog(CCommu* commu) => Session(commu).StopLog();

    internal static unsafe char* GetVersion(CCommu* commu) => Text(CommuSession.Version);

    private static unsafe char* Text(string s)
    {
        if (textBufferChars < s.Length + 1)
        {
            if (textBuffer != IntPtr.Zero) Marshal.FreeHGlobal(textBuffer);
            textBufferChars = s.Length + 1;
            textBuffer = Marshal.AllocHGlobal(textBufferChars * sizeof(char));
        }
        char* p = (char*)textBuffer;
        for (int i = 0; i < s.Length; i++) p[i] = s[i];
        p[s.Length] = '\0';
        return p;
    }
}

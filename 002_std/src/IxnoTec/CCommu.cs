namespace IxnoTec
{
  using System;

  /// <summary>
  /// The unmanaged block that Commu keeps in commu_: a GC handle to the CommuSession that talks to the controller.
  /// Module1's functions (Disconnect, IsConnected, ...) take it and work on that session.
  /// </summary>
  internal struct CCommu
  {
    internal IntPtr session;
  }
}

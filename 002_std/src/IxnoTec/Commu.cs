/*
 * Wraps a native communication object held through a raw pointer. It forwards connection state,
 * name, version, load/save message, log stop and timeout calls to native functions, and turns the
 * native character strings they return into managed strings. Short overloads fill in default
 * arguments and pass on to the fuller overloads. Public fields hold the callback delegates for
 * progress and inquiries.
 */
namespace IxnoTec
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  public partial class Commu : IDisposable
  {
    private unsafe CCommu* commu_;
    public Progress progress;
    public ASInquiry asInquiry;
    public ASRawInquiry asRawInquiry;
    public CmdInquiry cmdInquiry;
    public CmdRawInquiry cmdRawInquiry;

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool disconnect() => Module1.Disconnect(this.commu_);

    public unsafe bool IsConnected
    {
      [return: MarshalAs(UnmanagedType.U1)] get => Module1.IsConnected(this.commu_);
    }

    public unsafe string name() => new string(Module1.Name(this.commu_));

    /// <summary>
    /// Without a command, the second argument passed on is 0, whereas the one-argument overload
    /// below passes 500.
    /// </summary>
    public ArrayList commandRaw() => this.commandRaw(null, 0);

    public ArrayList commandRaw(string cmd) => this.commandRaw(cmd, 500);

    public ArrayList command() => this.command(null, 0);

    public ArrayList command(string cmd) => this.command(cmd, 500);

    /// <summary>
    /// Missing arguments are passed on as null rather than empty strings.
    /// </summary>
    public int load(string fname) => this.load(fname, null);

    public int save(string fname) => this.save(fname, null, null);

    public int save(string fname, string prog) => this.save(fname, prog, null);

    public unsafe string LoadSaveMsg => new string(Module1.LoadSaveMsg(this.commu_));

    /// <summary>
    /// This property is write-only, so the value goes straight to the native object and cannot be
    /// read back here.
    /// </summary>
    public unsafe uint TimeoutValue
    {
      set => Module1.SetTimeout(this.commu_, value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool stopLog() => Module1.StopLog(this.commu_);

    public unsafe string getVersion() => new string(Module1.GetVersion(this.commu_));

    /// <summary>
    /// Cleanup is left to Dispose(true), then the GC is told not to run a finalizer for this
    /// object.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}

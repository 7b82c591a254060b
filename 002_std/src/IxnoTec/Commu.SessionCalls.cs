namespace IxnoTec
{
  using System;
  using System.Collections;

  public partial class Commu
  {
    /// <summary>
    /// conn is "TCP [login@]ip port timeout nodelay" or "COMn baud"; the link is opened by connect.
    /// </summary>
    public unsafe Commu(string conn)
    {
      this.commu_ = Module1.NewCommu(conn);
    }

    ~Commu()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Opens the link and logs in: 0 at the controller's prompt, -1 on timeout or failure, -2 when the login is refused.
    /// </summary>
    public unsafe int connect(string conn) => Module1.Session(this.commu_).Connect(conn);

    /// <summary>
    /// Sends cmd (null sends nothing and reads what is pending for up to timeout ms) and hands each reply line and each
    /// question to cmdInquiry. [0] is 0 when the controller waits again, 1 when it reported an error code, -1 when the
    /// link failed or stayed silent; the reply lines follow.
    /// </summary>
    public unsafe ArrayList command(string cmd, int timeout) => Module1.Session(this.commu_).Command(cmd, timeout, this.cmdInquiry, null);

    public unsafe ArrayList commandRaw(string cmd, int timeout) => Module1.Session(this.commu_).Command(cmd, timeout, null, this.cmdRawInquiry);

    /// <summary>
    /// Sends the AS file fname (only the program prog of it when prog is given); asInquiry answers the controller's
    /// questions, progress gets the bytes sent of the total and -1 at the end.
    /// </summary>
    public unsafe int load(string fname, string prog) => Module1.Session(this.commu_).Load(fname, prog, this.asInquiry, this.progress);

    /// <summary>
    /// Writes what the controller saves to fname: prog is a program name or a qualifier such as "/L", opt a qualifier
    /// such as "/P/SEL" or "/ELOG".
    /// </summary>
    public unsafe int save(string fname, string prog, string opt) => Module1.Session(this.commu_).Save(fname, prog, opt, this.asInquiry, this.progress);

    /// <summary>
    /// Writes the terminal traffic from now on to fname, after a 3-line header; a log already open is closed.
    /// </summary>
    public unsafe void startLog(string fname) => Module1.Session(this.commu_).StartLog(fname);

    protected virtual unsafe void Dispose(bool disposing)
    {
      if (this.commu_ != null)
      {
        Module1.DeleteCommu(this.commu_);
        this.commu_ = null;
      }
    }
  }
}

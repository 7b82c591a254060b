namespace IxnoTec
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.IO.Ports;
  using System.Net.Sockets;
  using System.Text;
  using System.Text.RegularExpressions;
  using System.Threading;

  /// <summary>
  /// The terminal session behind Commu, over TCP or a serial port. The wire is plain text: lines end with CR LF; the
  /// controller asks "login:" after the link opens, shows the prompt ">" (no line end) when it waits for a command and
  /// leaves a question without a line end when it waits for an answer. "LOAD n [prog]" is followed by the n bytes of an
  /// AS file; the data of a SAVE command comes back as a line "DATA n" and n bytes. The log holds all traffic but file
  /// data. One exchange runs at a time; IsConnected and Disconnect may be called from any thread.
  /// </summary>
  internal sealed class CommuSession
  {
    private const string Prompt = ">";
    // An unfinished line counts as a question once nothing more arrives for this long.
    private const int SettleMs = 50;
    private const int ChunkSize = 1024;
    private static readonly Regex ErrorCode = new Regex(@"\([PEDW][0-9]{4}\)");
    private static readonly Regex DataHeader = new Regex(@"^DATA ([0-9]+)$");

    internal static readonly string Version = "IxnoTec " + typeof(CommuSession).Assembly.GetName().Version;

    private readonly object exchange = new object();
    private readonly object link = new object();
    private readonly List<byte> input = new List<byte>();
    private readonly Encoding encoding = Encoding.Default;
    private TcpClient tcp;
    private SerialPort serial;
    private Stream stream;
    private FileStream log;
    private volatile bool connected;
    private bool questionPending;

    internal readonly string Name;
    internal volatile int Timeout = 3000;
    internal volatile string LoadSaveMsg = "";

    internal CommuSession(string conn)
    {
      this.Name = conn;
    }

    internal bool IsConnected
    {
      get
      {
        // Between exchanges a link the controller has closed is seen here; during one, the exchange itself notices.
        if (this.connected && Monitor.TryEnter(this.exchange))
        {
          try
          {
            TcpClient client = this.tcp;
            SerialPort port = this.serial;
            if (client != null ? client.Client.Poll(0, SelectMode.SelectRead) && client.Client.Available == 0 : port == null || !port.IsOpen)
              this.Close();
          }
          catch (Exception)
          {
            this.Close();
          }
          finally
          {
            Monitor.Exit(this.exchange);
          }
        }
        return this.connected;
      }
    }

    internal int Connect(string conn)
    {
      lock (this.exchange)
      {
        this.Close();
        this.input.Clear();
        string[] p = conn.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string user = "as";
        try
        {
          if (p[0] == "TCP")
          {
            string host = p[1];
            int at = host.IndexOf('@');
            if (at >= 0)
            {
              user = host.Substring(0, at);
              host = host.Substring(at + 1);
            }
            if (p.Length > 3) this.Timeout = int.Parse(p[3]);
            TcpClient client = new TcpClient();
            IAsyncResult pending = client.BeginConnect(host, int.Parse(p[2]), null, null);
            if (!pending.AsyncWaitHandle.WaitOne(this.Timeout))
            {
              client.Close();
              return -1;
            }
            client.EndConnect(pending);
            client.NoDelay = p.Length > 4 && p[4] == "1";
            lock (this.link)
            {
              this.tcp = client;
              this.stream = client.GetStream();
            }
          }
          else
          {
            SerialPort port = new SerialPort(p[0], p.Length > 1 ? int.Parse(p[1]) : 9600);
            port.Open();
            lock (this.link)
            {
              this.serial = port;
              this.stream = port.BaseStream;
            }
            // A serial controller shows its prompt only when asked.
            this.Send("\r\n");
          }
          this.connected = true;
        }
        catch (Exception)
        {
          this.Close();
          return -1;
        }

        bool loginSent = false, refused = false;
        int result;
        try
        {
          result = this.Exchange(this.Timeout, null, question =>
          {
            if (question.IndexOf("login", StringComparison.OrdinalIgnoreCase) < 0) return null;
            refused = loginSent;
            loginSent = true;
            return refused ? null : user + "\r\n";
          }, null, null);
        }
        catch (Exception)
        {
          // The controller closes the link after a login it refuses.
          result = -1;
          refused = loginSent;
        }
        if (result >= 0 && !this.questionPending) return 0;
        this.Close();
        return refused ? -2 : -1;
      }
    }

    internal bool Disconnect()
    {
      bool was = this.connected;
      this.Close();
      return was;
    }

    internal ArrayList Command(string cmd, int timeout, CmdInquiry inquiry, CmdRawInquiry rawInquiry)
    {
      ArrayList result = new ArrayList { -1 };
      lock (this.exchange)
      {
        if (!this.connected) return result;
        Func<string, byte[], string> answer = (text, raw) =>
        {
          string resp = "";
          bool answered = inquiry != null ? inquiry(text, ref resp) : rawInquiry != null && rawInquiry(raw, ref resp);
          return answered ? resp : null;
        };
        Action<string, byte[]> onLine = (text, raw) => { answer(text, raw); result.Add(text); };
        Func<string, string> onQuestion = q => answer(q, this.encoding.GetBytes(q));
        try
        {
          int code;
          if (cmd == null)
          {
            // Only what the controller has sent by itself: silence is no failure here.
            code = Math.Max(this.Exchange(timeout, onLine, onQuestion, null, null), 0);
          }
          else
          {
            this.Drain();
            this.Send(cmd + "\r\n");
            code = this.Exchange(Math.Max(timeout, this.Timeout), onLine, onQuestion, null, null);
          }
          result[0] = code;
        }
        catch (Exception)
        {
          this.Close();
        }
      }
      return result;
    }

    internal int Load(string fname, string prog, ASInquiry inquiry, Progress progress)
    {
      lock (this.exchange)
      {
        this.LoadSaveMsg = "";
        if (!this.connected) return -1;
        byte[] data;
        try
        {
          data = File.ReadAllBytes(fname);
        }
        catch (Exception)
        {
          return -1;
        }
        try
        {
          this.Drain();
          this.Send(string.IsNullOrEmpty(prog) ? "LOAD " + data.Length + "\r\n" : "LOAD " + data.Length + " " + prog + "\r\n");
          for (int sent = 0; sent < data.Length; )
          {
            int n = Math.Min(ChunkSize, data.Length - sent);
            this.Write(data, sent, n, false);
            sent += n;
            progress?.Invoke(sent, data.Length);
          }
          int result = this.Exchange(this.Timeout, (text, raw) => this.LoadSaveMsg += text + "\r\n", q => this.Ask(q, inquiry), null, null);
          progress?.Invoke(-1, data.Length);
          return result;
        }
        catch (Exception)
        {
          this.Close();
          return -1;
        }
      }
    }

    internal int Save(string fname, string prog, string opt, ASInquiry inquiry, Progress progress)
    {
      bool isQualifier = prog != null && prog.StartsWith("/");
      string cmd = "SAVE" + (isQualifier ? prog : "") + opt + (isQualifier || string.IsNullOrEmpty(prog) ? "" : " " + prog);
      lock (this.exchange)
      {
        this.LoadSaveMsg = "";
        if (!this.connected) return -1;
        FileStream file;
        try
        {
          file = File.Create(fname);
        }
        catch (Exception)
        {
          return -1;
        }
        using (file)
        {
          try
          {
            this.Drain();
            this.Send(cmd + "\r\n");
            int result = this.Exchange(this.Timeout, (text, raw) => this.LoadSaveMsg += text + "\r\n", q => this.Ask(q, inquiry), file, progress);
            progress?.Invoke(-1, 0);
            return result;
          }
          catch (Exception)
          {
            this.Close();
            return -1;
          }
        }
      }
    }

    internal void StartLog(string fname)
    {
      lock (this.link)
      {
        this.log?.Dispose();
        this.log = null;
        this.log = new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        byte[] header = Encoding.ASCII.GetBytes("====== RCC LOG ======\r\n" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "  " + this.Name + "\r\n=====================\r\n");
        this.log.Write(header, 0, header.Length);
        this.log.Flush();
      }
    }

    internal bool StopLog()
    {
      lock (this.link)
      {
        if (this.log == null) return false;
        this.log.Dispose();
        this.log = null;
        return true;
      }
    }

    private string Ask(string question, ASInquiry inquiry)
    {
      this.LoadSaveMsg += question + "\r\n";
      return inquiry?.Invoke(question);
    }

    /// <summary>
    /// Reads until the controller waits again. Complete lines go to onLine (blank ones only to the log); the line
    /// "DATA n" of a save puts n bytes into data. An unfinished line that stays is the prompt, or a question that
    /// onQuestion answers (null or "" leaves the controller waiting, questionPending). 0 when it waits, 1 when it
    /// reported an error code on the way, -1 when nothing came for waitMs. A lost link throws.
    /// </summary>
    private int Exchange(int waitMs, Action<string, byte[]> onLine, Func<string, string> onQuestion, Stream data, Progress progress)
    {
      int result = 0;
      this.questionPending = false;
      while (true)
      {
        byte[] line;
        while ((line = this.TakeLine()) != null)
        {
          string text = this.encoding.GetString(line);
          Match header = DataHeader.Match(text);
          if (data != null && header.Success)
          {
            this.ReceiveData(int.Parse(header.Groups[1].Value), data, progress, waitMs);
            continue;
          }
          if (ErrorCode.IsMatch(text)) result = 1;
          if (text.Trim().Length > 0) onLine?.Invoke(text, line);
        }
        if (this.input.Count == 0)
        {
          if (this.Receive(waitMs) == 0) return -1;
          continue;
        }
        string rest = this.encoding.GetString(this.input.ToArray());
        if (rest != Prompt && this.Receive(SettleMs) > 0) continue;
        this.LogInput(this.input.Count);
        if (rest == Prompt) return result;
        string answer = onQuestion?.Invoke(rest);
        if (string.IsNullOrEmpty(answer))
        {
          this.questionPending = true;
          return result;
        }
        this.Send(answer.EndsWith("\n") ? answer : answer + "\r\n");
      }
    }

    private void ReceiveData(int count, Stream data, Progress progress, int waitMs)
    {
      int done = 0;
      while (true)
      {
        int n = Math.Min(count - done, this.input.Count);
        data.Write(this.input.GetRange(0, n).ToArray(), 0, n);
        this.input.RemoveRange(0, n);
        done += n;
        if (n > 0) progress?.Invoke(done, 0);
        if (done == count) return;
        if (this.Receive(waitMs) == 0) throw new IOException("The controller stopped sending its data.");
      }
    }

    /// <summary>
    /// Logs what came before this exchange (messages the controller sent by itself, a late prompt) and drops it.
    /// </summary>
    private void Drain()
    {
      while (this.Receive(0) > 0) { }
      this.LogInput(this.input.Count);
    }

    private byte[] TakeLine()
    {
      int end = this.input.IndexOf((byte)'\n');
      if (end < 0) return null;
      byte[] line = this.input.GetRange(0, end > 0 && this.input[end - 1] == '\r' ? end - 1 : end).ToArray();
      this.LogInput(end + 1);
      return line;
    }

    /// <summary>
    /// Moves the first count bytes of input to the log.
    /// </summary>
    private void LogInput(int count)
    {
      byte[] bytes = this.input.GetRange(0, count).ToArray();
      this.input.RemoveRange(0, count);
      this.ToLog(bytes, 0, bytes.Length);
    }

    /// <summary>
    /// Waits up to waitMs for bytes and adds them to input: their count, 0 when none came; a closed link throws.
    /// </summary>
    private int Receive(int waitMs)
    {
      TcpClient client = this.tcp;
      SerialPort port = this.serial;
      Stream s = this.stream;
      if (s == null) throw new IOException("Not connected.");
      int available;
      if (client != null)
      {
        if (!client.Client.Poll(waitMs * 1000, SelectMode.SelectRead)) return 0;
        available = client.Client.Available;
        if (available == 0) throw new IOException("The controller closed the connection.");
      }
      else
      {
        Stopwatch waited = Stopwatch.StartNew();
        while ((available = port.BytesToRead) == 0)
        {
          if (waited.ElapsedMilliseconds >= waitMs) return 0;
          Thread.Sleep(5);
        }
      }
      byte[] buffer = new byte[available];
      int n = s.Read(buffer, 0, available);
      if (n <= 0) throw new IOException("The controller closed the connection.");
      for (int i = 0; i < n; i++) this.input.Add(buffer[i]);
      return n;
    }

    private void Send(string text)
    {
      byte[] bytes = this.encoding.GetBytes(text);
      this.Write(bytes, 0, bytes.Length, true);
    }

    private void Write(byte[] bytes, int offset, int count, bool toLog)
    {
      Stream s = this.stream;
      if (s == null) throw new IOException("Not connected.");
      s.Write(bytes, offset, count);
      if (toLog) this.ToLog(bytes, offset, count);
    }

    private void ToLog(byte[] bytes, int offset, int count)
    {
      lock (this.link)
      {
        if (this.log == null || count == 0) return;
        this.log.Write(bytes, offset, count);
        this.log.Flush();
      }
    }

    private void Close()
    {
      lock (this.link)
      {
        this.connected = false;
        try
        {
          this.tcp?.Close();
          this.serial?.Close();
        }
        catch (Exception)
        {
        }
        this.tcp = null;
        this.serial = null;
        this.stream = null;
      }
    }
  }
}

/*
 * Manages the robot-side logging and identification steps of the communication thread. ThrLogging
 * alternates between two log files: it stops the log on one, restarts it on the other and forwards
 * the stopped file's text, without its header, to the main window via ThrAddLog. ThrGetLanguage
 * queries the controller for language, axis count, controller type, firmware and robot type, then
 * sets AsEncoding, which the log reading and the file appenders use for text. ThrChkError scans
 * the last log for a file-load summary and, on errors, fills _ProgErrors and notifies the error
 * window. ThrExtractProgram and CleanDirectory are standalone helpers for program text and old
 * temp files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using IxnoTec;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Diagnostics;
using ZalriTec;

namespace RoboterConnection
{
  public partial class CommThread
  {
    /// <summary>
    /// Returns 0 on success, -1 without a connection object, -2 when not connected, -3 if deleting,
    /// stopping or starting the log throws, and -4 if reading the finished file throws. With
    /// stop_log set, logging is stopped without restarting and _SwLogCalm is restarted.
    /// </summary>
    private int ThrLogging(Boolean stop_log = false)
    {
      String fnew, fold;
      if (_Commu == null)
        return -1;
      if (_Commu.IsConnected == false)
        return -2;
      // Flipping LogFileNo each call makes the files alternate: with LogFileNo 1, logging restarts
      // on _LogFile2 while _LogFile1 is read; the next call does the reverse.
      if (LogFileNo == 1)
      {
        fnew = _LogFile1;
        fold = _LogFile2;
        LogFileNo = 2;
      }
      else
      {
        fnew = _LogFile2;
        fold = _LogFile1;
        LogFileNo = 1;
      }

      try
      {
        // The target file is deleted before startLog so the new log starts empty and holds only
        // text from this cycle.
        if (File.Exists(fold))
          File.Delete(fold);

        if (_IsLogging == true)
        {
          _Commu.stopLog();
        }
        _IsLogging = false;

        if (!stop_log)
        {
          _Commu.startLog(fold);
          _IsLogging = true;
        }
        else
          _SwLogCalm.Restart();
      }
      catch (Exception e0)
      {
        return -3;
      }

      // The file read here is the one the stopped log was writing, so its content is complete;
      // deleting it afterwards keeps the next cycle from reading it again.
      if (File.Exists(fnew))
      {
        String rt;
        try
        {
          rt = File.ReadAllText(fnew, AsEncoding).Trim();
          File.Delete(fnew);
        }
        catch (Exception e1)
        {
          return -4;
        }

        rt = ThrRemoveHeader(rt);

        if (rt.Length > 0)
          ThrAddLog(rt);
      }

      return 0;
    }

    /// <summary>
    /// Result 0 posts " [ok text]"; any other value posts the error text with the number, for
    /// example " [error text: -3]".
    /// </summary>
    public void ThrSetLogResult(int result)
    {
      String rt;
      if (result == 0)
        rt = String.Format(" [{0}]\r\n", _OkText);
      else
        rt = String.Format(" [{0}: {1}]\r\n", _ErrorText, result);

      // The text goes into unmanaged memory via StringToHGlobalUni, and the pointer is handed to
      // the main window with MSG_LOG_TEXT. Nothing here frees it.
      PostMessage(Globals.MainformHandle, Globals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(rt));
    }

    private void ThrGetLanguage()
    {
      String txt, rt;
      int no, i;
      int cn = 7;
      double db;

      // Only values from -1 to 12 are cast to RobotLanguage; anything else, including unparsable
      // text, gives None.
      ThrGetResultInt("TYPE SYSDATA (Language)", out txt);
      if (int.TryParse(txt, out no) && (no >= -1) && (no < 13))
        _Language = (As_Datei.RobotLanguage)no;
      else
        _Language = As_Datei.RobotLanguage.None;

      _HasIDE_CMT = false;
      _NumAxis = 6;
      // Element indices 7 to 19 are queried until one fails to parse. If index 7 fails, _NumAxis
      // is 6; if 7 and 8 parse and 9 fails, it is 8; if all parse, the loop ends with cn 20 and
      // _NumAxis is 19.
      for (cn = 7; cn < 20; cn++)
      {
        ThrGetResultInt(String.Format("TYPE DEXT(HERE,{0})", cn), out txt);
        if (!double.TryParse(txt, out db))
          break;
      }
      _NumAxis = cn - 1;


      _ResultCommand = "ID";
      ThrGetResultTxt(false);

      txt = _ResultString;
      i = -1;

      // The ID text is checked in the order ASE, ASF, then UAS, and the first hit sets the
      // controller type; i stays -1 when none match, which skips the firmware parsing below.
      Match m = Regex.Match(txt, @"ASE_?[0-9A-Z]+");
      if (m.Success)
      {
        _ControllerType = "E";
        i = m.Index;
      }
      else
      {
        m = Regex.Match(txt, @"ASF_?[0-9A-Z]+");
        if (m.Success)
        {
          _ControllerType = "F";
          i = m.Index;
        }
        else
        {
          i = txt.IndexOf("UAS");
          if (i > -1)
          {
            _ControllerType = "D";
            // For type D the language is forced to two values: Japanese if the earlier query gave
            // enum value 0, English otherwise.
            if (_Language == 0)
              _Language = As_Datei.RobotLanguage.Japanese;
            else
              _Language = As_Datei.RobotLanguage.English;
            no = txt.IndexOf(" ", i);
            if (no > -1)
              _Firmware = txt.Substring(i + 3, no - i - 3);
          }
        }
      }

      if (i > -1)
      {
        if ((_ControllerType == "E") || (_ControllerType == "F"))
        {
          // Skips the three-letter prefix and an optional underscore, so "ASE_010400X60 ..." gives
          // the firmware text "010400X60", ending at the next space.
          i = i + 3;
          if (txt[i] == '_')
            i++;
          if (i > -1)
          {
            no = txt.IndexOf(" ", i);
            if (no > -1)
            {
              _Firmware = txt.Substring(i, no - i);
              // CompareTo is a culture-aware string comparison, not a numeric version comparison;
              // type F always reports the command support, type E only with firmware starting "01"
              // that sorts after the given string.
              _HasIDE_CMT = ((_ControllerType == "F") || ((_Firmware.StartsWith("01")) && (_Firmware.CompareTo("010100X3R") > 0)));
              _HasLOCAL_VARS = ((_ControllerType == "E") && (_Firmware.StartsWith("01")) && (_Firmware.CompareTo("010300X50") > 0));
            }
          }
        }
      }

      // Only E controllers that did not report a usable language fall back to reading the "/ROB"
      // data.
      if ((_Language == As_Datei.RobotLanguage.None) && (_ControllerType == "E"))
      {
        _Param1 = "/ROB";
        ThrRecieveFromRobot(false, true);
        String value = _RecieveData;
        i = value.IndexOf("ZLANGUAGE");
        if (i > -1)
        {
          no = value.IndexOf('\r', i);
          if (no > -1)
          {
            String key, txt2, txt3;
            bool sw;
            key = value.Substring(i, no - i).Trim();
            // An "OFF" in the ZLANGUAGE line selects the second token of the LANG_NO line,
            // otherwise the third; the line must split into exactly three tokens.
            sw = key.ToUpper().Contains("OFF");

            i = value.IndexOf("LANG_NO");
            if (i > -1)
            {
              no = value.IndexOf('\r', i);
              if (no > -1)
              {
                key = value.Substring(i, no - i).Trim();
                List<String> tokens = key.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (tokens.Count == 3)
                {
                  if (sw)
                    key = tokens[1];
                  else
                    key = tokens[2];
                  if (int.TryParse(key, out i))
                  {
                    As_Datei.RobotLanguageECon lang;
                    if ((i >= 0) && (i < 13))
                    {
                      // The controller's number is offset by one into RobotLanguageECon, so 0 maps
                      // to the enum value 1; the switch leaves unlisted values as None.
                      lang = (As_Datei.RobotLanguageECon)(i + 1);
                      switch (lang)
                      {
                        case As_Datei.RobotLanguageECon.Japanese: _Language = As_Datei.RobotLanguage.Japanese; break;
                        case As_Datei.RobotLanguageECon.English: _Language = As_Datei.RobotLanguage.English; break;
                        case As_Datei.RobotLanguageECon.German: _Language = As_Datei.RobotLanguage.German; break;
                        case As_Datei.RobotLanguageECon.Italian: _Language = As_Datei.RobotLanguage.Italian; break;
                        case As_Datei.RobotLanguageECon.Dutch: _Language = As_Datei.RobotLanguage.Dutch; break;
                        case As_Datei.RobotLanguageECon.Korean: _Language = As_Datei.RobotLanguage.Korean; break;
                        case As_Datei.RobotLanguageECon.Chinese: _Language = As_Datei.RobotLanguage.Chinese; break;
                        case As_Datei.RobotLanguageECon.Russian: _Language = As_Datei.RobotLanguage.Russian; break;
                        case As_Datei.RobotLanguageECon.Polish: _Language = As_Datei.RobotLanguage.Polish; break;
                        case As_Datei.RobotLanguageECon.Spanish: _Language = As_Datei.RobotLanguage.Spanish; break;
                        default: _Language = As_Datei.RobotLanguage.None; break;
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      i = -1;
      // The label that precedes the robot name in the ID text depends on the language; None and
      // unlisted languages search for the English label.
      switch (_Language)
      {
        case As_Datei.RobotLanguage.Japanese: i = txt.IndexOf("ロボット名"); break;
        case As_Datei.RobotLanguage.Italian: i = txt.IndexOf("Nome del robot"); break;
        case As_Datei.RobotLanguage.French0:
        case As_Datei.RobotLanguage.French: i = txt.IndexOf("Nom du robot"); break;
        case As_Datei.RobotLanguage.German: i = txt.IndexOf("Robotername"); break;
        case As_Datei.RobotLanguage.Chinese: i = txt.IndexOf("机器人名"); break;
        case As_Datei.RobotLanguage.Korean: i = txt.IndexOf("로봇명"); break;
        case As_Datei.RobotLanguage.Polish: i = txt.IndexOf("Nazwa Robota"); break;
        case As_Datei.RobotLanguage.Spanish: i = txt.IndexOf("Nombre de robot"); break;
        case As_Datei.RobotLanguage.Dutch: i = txt.IndexOf("Robotnaam"); break;
        case As_Datei.RobotLanguage.Czech: i = txt.IndexOf("Robot name"); break;
        default: i = txt.IndexOf("Robot name"); break;
      }

      if (i > -1)
      {
        // If no colon follows the label, IndexOf gives -1 and Remove(0, 0) keeps the whole text.
        i = txt.IndexOf(":", i);
        rt = txt.Remove(0, i + 1).Trim();
        // The robot type is the text up to the first space after the colon, and the short type the
        // part before its first hyphen, so "AB12-C3 xyz" gives "AB12-C3" and "AB12". Without a
        // following space neither field is changed.
        i = rt.IndexOf(" ");
        if (i > -1)
        {
          _RobotType = rt.Substring(0, i);
          i = _RobotType.IndexOf("-");
          if (i > -1)
            _RobotTypeShort = _RobotType.Substring(0, i);
        }
      }

      // A language that is still enum value 0 at this point is treated as French for the encoding
      // choice below.
      if (_Language == 0)
        _Language = As_Datei.RobotLanguage.French;

      switch (_Language)
      {
        case As_Datei.RobotLanguage.Japanese: MainForm.AsEncoding = Encoding.GetEncoding("shift-jis"); break;
        case As_Datei.RobotLanguage.Chinese: MainForm.AsEncoding = Encoding.GetEncoding("gb2312"); break;
        case As_Datei.RobotLanguage.Korean: MainForm.AsEncoding = Encoding.GetEncoding("ks_c_5601-1987"); break;
        case As_Datei.RobotLanguage.Italian:
        case As_Datei.RobotLanguage.French:
        case As_Datei.RobotLanguage.Spanish: MainForm.AsEncoding = Encoding.GetEncoding("Windows-1252"); break;
        default: MainForm.AsEncoding = new UTF8Encoding(false); break;
      }

      // The encoding is stored both on MainForm and in this thread, so later log reads and file
      // writes decode and encode with the same code page.
      AsEncoding = MainForm.AsEncoding;
    }

    /// <summary>
    /// Returns the text after the all-'=' line that follows the last "RCC LOG" banner. The banner
    /// pattern needs a '\r' before the line end, so only CRLF text matches; text without a banner
    /// is returned unchanged.
    /// </summary>
    private string ThrRemoveHeader(string txt)
    {
      int no = -1;
      Regex exp1 = new Regex(@"^[=]+ RCC LOG [=]+\r$", RegexOptions.Multiline);
      Regex exp2 = new Regex(@"^[=]+\r?$", RegexOptions.Multiline);
      MatchCollection mc = exp1.Matches(txt);
      foreach (Match m in mc)
      {
        // The search starts at the banner, which itself does not match because it contains spaces,
        // so it finds the next line made only of '='.
        Match m2 = exp2.Match(txt, m.Index);
        if (m2.Success)
          no = m2.Index + m2.Length;
      }
      if (no > -1)
        txt = txt.Substring(no).Trim();
      return txt;
    }
    private void ThrAddLog(string logtxt)
    {
      // Same unmanaged-string hand-off as ThrSetLogResult, with a CRLF appended so each block ends
      // on its own line.
      PostMessage(Globals.MainformHandle, Globals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(logtxt + "\r\n"));
    }

    /// <summary>
    /// Rewrites the whole file each time: the old content, a line break if the file did not end
    /// with '\n', then a timestamped entry. Any exception is caught and ignored, and the entry is
    /// then not written.
    /// </summary>
    private void ThrAddLogFile(string logtxt)
    {
      string oldtxt = "";
      //New logging
      try
      {
        if (File.Exists(_RobLogFile))
        {
          oldtxt = File.ReadAllText(_RobLogFile, AsEncoding);
          if (oldtxt[oldtxt.Length - 1] != '\n')
            oldtxt = oldtxt + "\r\n";
        }

        oldtxt = oldtxt + "[" + DateTime.Now.ToString("HH:mm:ss,fff") + "] " + logtxt;
        File.WriteAllText(_RobLogFile, oldtxt, AsEncoding);

      }
      catch (Exception e6)
      {
      }

    }

    /// <summary>
    /// Same read, append and rewrite pattern as ThrAddLogFile, applied to _ComLogFile.
    /// </summary>
    private void ThrAddComLogFile(string logtxt)
    {
      string oldtxt = "";
      //New logging
      try
      {
        if (File.Exists(_ComLogFile))
        {
          oldtxt = File.ReadAllText(_ComLogFile, AsEncoding);
          if (oldtxt[oldtxt.Length - 1] != '\n')
            oldtxt = oldtxt + "\r\n";
        }

        oldtxt = oldtxt + "[" + DateTime.Now.ToString("HH:mm:ss,fff") + "] " + logtxt;
        File.WriteAllText(_ComLogFile, oldtxt, AsEncoding);
        oldtxt = "";

      }
      catch (Exception e6)
      {
      }

    }

    /// <summary>
    /// Returns the lines from ".PROGRAM name" through the first following ".END" line, joined with
    /// CRLF, or an empty string if either is missing. The name comparison is case-insensitive.
    /// </summary>
    private string ThrExtractProgram(string code, string name)
    {
      var txt = code.Replace("\r", "");
      List<String> tokens0 = txt.Split('\n').ToList();
      List<String> listout = new List<String>();
      Boolean sw = false;
      Boolean sw2 = false;
      string n = name.ToUpper();
      List<String> tk;
      foreach (var t0 in tokens0)
      {
        if ((!sw) && (!sw2))
          if (t0.IndexOf(".PROGRAM") == 0)
          {
            // Replacing '(' with a space separates the name from its parameters, so ".PROGRAM
            // main(x)" splits into ".PROGRAM", "MAIN", "X" and matches the name "main".
            var t1 = t0.Trim().Replace('(', ' ').ToUpper();
            tk = t1.Split(' ').ToList();
            if (tk.Count > 1)
              if (tk[1] == n)
                sw = true;
          }
        if ((sw) && (!sw2))
        {
          listout.Add(t0);
          // The ".END" line is added before the break, so the result includes the closing line.
          if (t0.Trim().ToUpper().IndexOf(".END") == 0)
          {
            sw2 = true;
            break;
          }
        }
      }
      if ((sw) && (sw2))
        if (listout.Count > 1)
          return String.Join("\r\n", listout);
      return "";
    }
    /// <summary>
    /// Returns true when the newest file-load summary in _LastLog reports a positive error count;
    /// _ProgErrors is cleared on each call, so it only holds errors from this log.
    /// </summary>
    private Boolean ThrChkError()
    {
      var txt = _LastLog.Replace("\r", "");
      List<String> tokens, tk;

      Boolean hasError = false;
      int errno = 0, a, e, i, j;
      String s, rt, no;

      tokens = txt.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();


      hasError = false;
      errno = 0;

      _ProgErrors.Clear();
      if (tokens.Count > 0)
      {

        a = 0;
        // Lines are scanned from the end so the most recent load summary decides; the first
        // matching line always ends the scan, whether or not it yields a count.
        for (i = tokens.Count - 1; i >= 0; i--)
        {

          s = tokens[i];
          if (s.Contains("File load completed.")
            || s.Contains("Laden der Datei(en) abgeschlossen.")
            || s.Contains("ファイル読出  終了しました。")
            || s.Contains("Caricamento del file ultimato.")
            || s.Contains("Chargement du fichier est terminé.")
            || s.Contains("文件装载完毕。")
            || s.Contains("파일열기  종료되었습니다.")
            || s.Contains("Файл загружен")
            || s.Contains("Wczytywanie ukonczone.")
            || s.Contains("Carga de archivo completada.")
            || s.Contains("Het laden van het bestand is voltooid.")
            )
          {
            if (!s.Contains("errors") && !s.Contains("Fehler"))
              break;
            // For "File load completed. (3 errors)" the text from the first '.' is ". (3 errors)",
            // the parentheses give "3 errors)", and the text before the first space gives 3, so
            // hasError becomes true.
            a = s.IndexOf('.');
            if (a <= 0)
              break;
            s = s.Remove(0, a);
            a = s.IndexOf('(');
            if (a <= -1)
              break;
            e = s.IndexOf(')', a);
            if (e <= a)
              break;
            s = s.Substring(a + 1, e - a);
            a = s.IndexOf(' ');
            if (a <= -1)
              break;
            s = s.Remove(a);
            int.TryParse(s, out a);
            hasError = (a > 0) ? true : false;
            break;
          }
        }

        if (hasError)
        {
          no = "";
          for (i = 0; i < tokens.Count; i++)
          {
            rt = tokens[i];
            // An error code is accepted only when ')' is exactly six characters after "(P", so the
            // stored ErrNo is 'P' plus four characters.
            a = rt.IndexOf("(P");
            int lno = 0;
            if (a > -1)
            {
              e = rt.IndexOf(")", a);
              if ((e > -1) && ((e - a) == 6))
              {
                ProgErrorMessage err = new ProgErrorMessage();
                err.ErrNo = rt.Substring(a + 1, 5);
                // A caret before "(P" marks the column: the line above carries the step number as
                // its first token, the line two above carries the program name as its second
                // token, and the column is the caret index minus 5.
                if (rt.IndexOf("^(P") > -1)
                {

                  // i must be at least 2 here so both lines above exist; otherwise this error
                  // keeps only its ErrNo.
                  if (i > 1)
                  {
                    s = tokens[i - 1];
                    tk = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (tk.Count > 1)
                      int.TryParse(tk[0], out lno);
                    s = tokens[i - 2].Replace("(", " ");
                    tk = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (tk.Count > 1)
                      no = tk[1];
                    err.ErrText = rt.Substring(e + 1);
                    err.LineNo = lno;
                    err.ColNo = rt.IndexOf("^(P") - 5;
                  }

                }
                else
                  if (i > 0)
                  {
                    // Without a caret, the program name comes from the line above, and the number
                    // after the first ':' up to the next space becomes the line number, with the
                    // rest as the message.
                    s = tokens[i - 1].Replace("(", " ");
                    tk = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (tk.Count > 1)
                      no = tk[1];
                    j = rt.IndexOf(':');
                    if (j > -1)
                    {
                      string tmpstr = rt.Remove(0, j + 1);
                      j = tmpstr.IndexOf(' ');
                      if (j > -1)
                      {
                        int.TryParse(tmpstr.Remove(j), out lno);
                        err.LineNo = lno;
                        err.ErrText = tmpstr.Remove(0, j).Trim();
                      }
                    }
                  }
                rt = rt.Remove(0, a);
                e = rt.IndexOf(")");

                if (e > -1)
                {
                  if (lno > 0)
                    rt = rt.Insert(e + 1, " " + _NameProgram + " " + no + ", " + _NameStep + ":" + lno + " ");
                  else
                    rt = rt.Insert(e + 1, " " + _NameProgram + " " + no);
                }
                err.ProgName = no;
                // Keys count up from 0 in the order the errors appear in the log.
                _ProgErrors.Add(errno++, err);
              }
            }
          }
        }
      }
      if (hasError)
      {
        // The error window is notified only after all errors are collected, so its handler sees
        // the full list.
        PostMessage(Globals.ProgErrorWinHandle, Globals.MSG_PROG_ERROR, IntPtr.Zero, IntPtr.Zero);
      }
      return (hasError);
    }

    private void CleanDirectory()
    {
      string[] fn;
      String fn_date = DateTime.Now.ToString("yyyyMMdd");
      int cntP;

      // A count above one means another process with this executable name is running, and cleanup
      // is skipped.
      cntP = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length;
      if (cntP > 1)
        return; // do not clean directory in more than one program instances
      String currdir = _TempDir;
      // Each pattern below is handled the same way: files whose full path does not contain today's
      // yyyyMMdd and whose creation time is more than 7 whole days back are deleted, and errors
      // are ignored. TimeSpan.Days truncates, so a file 7 days and 23 hours old is kept.
      fn = Directory.GetFiles(currdir, "TMP_????????_*.*");
      foreach (String f in fn)
      {
        if (!f.Contains(fn_date))
          try
          {
            if (DateTime.Now.Subtract(File.GetCreationTime(f)).Days > 7)
              File.Delete(f);
          }
          catch (Exception e1)
          {
          }
      }

      fn = Directory.GetFiles(currdir, "RobotInquiry_????????_??????_???.*");
      foreach (String f in fn)
      {
        if (!f.Contains(fn_date))
          try
          {
            if (DateTime.Now.Subtract(File.GetCreationTime(f)).Days > 7)
              File.Delete(f);
          }
          catch (Exception e1)
          {

          }
      }
      fn = Directory.GetFiles(currdir, "ASFile_????????_??????_???.log");
      foreach (String f in fn)
      {
        if (!f.Contains(fn_date))
          try
          {
            if (DateTime.Now.Subtract(File.GetCreationTime(f)).Days > 7)
              File.Delete(f);
          }
          catch (Exception e1)
          {
          }
      }
      fn = Directory.GetFiles(currdir, "Communication_????????_??????_???.log");
      foreach (String f in fn)
      {
        if (!f.Contains(fn_date))
          try
          {
            if (DateTime.Now.Subtract(File.GetCreationTime(f)).Days > 7)
              File.Delete(f);
          }
          catch (Exception e1)
          {
          }
      }

      fn = Directory.GetFiles(currdir, "SendRecieve_????????_??????_???.log");
      foreach (String f in fn)
      {
        if (!f.Contains(fn_date))
          try
          {
            if (DateTime.Now.Subtract(File.GetCreationTime(f)).Days > 7)
              File.Delete(f);
          }
          catch (Exception e1)
          {
          }
      }
      // CleanTemp runs only in the single-instance case, after all five patterns are processed.
      CleanTemp();
    }
  }
}

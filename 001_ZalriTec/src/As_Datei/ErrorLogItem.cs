/*
 * Parses one multi-line error log entry, held as a list of text lines, into typed fields, and
 * turns its robot and task program lines into ErrorLogProgItem objects. Generate reads the
 * sections in a fixed order: header line, error code line, operation lines, robot blocks, task
 * lines, then pose headers. Each section starts where the previous one stopped. Every keyword
 * check picks its language from MainForm state at the time of the call. A header or code line that
 * fails to parse leaves No at -1; a later section that does not match ends parsing and keeps what
 * was already read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;

using ZalriTec;

namespace As_Datei
{
    /// <summary>
    /// Fields are public and are filled by Generate. After Generate, No equal to -1 marks an entry
    /// whose header or code line was rejected, while Generated is set to true on every call.
    /// </summary>
    public class ErrorLogItem : IDisposable
    {
        public int No;
        /// <summary>
        /// Starts as the creation time. When the header date fails TryParseExact, the out parameter
        /// sets it to DateTime.MinValue.
        /// </summary>
        public DateTime Date = DateTime.Now;
        public string ErrorNo = "";
        public string ErrorText = "";
        public int Signal;
        public int MonSpeed;
        public string Mode = "";
        public bool Generated;
        public Dictionary<int, string> Operation = new Dictionary<int, string>();
        /// <summary>
        /// Progs keys come from line offsets within the robot section, not from a running count,
        /// while Tasks keys run 1, 2, 3 in line order.
        /// </summary>
        public Dictionary<int, ErrorLogProgItem> Progs = new Dictionary<int, ErrorLogProgItem>();
        public Dictionary<int, ErrorLogProgItem> Tasks = new Dictionary<int, ErrorLogProgItem>();
        /// <summary>
        /// Generate never writes the three pose arrays; it keeps each pose only as the raw line in
        /// CurrentPos, CommandPos and EndPos.
        /// </summary>
        public double[] CurrentPose = new double[20];
        public double[] CommandPose = new double[20];
        public double[] EndPose = new double[20];
        public string CurrentPos = "";
        public string CommandPos = "";
        public string EndPos = "";
        /// <summary>
        /// Raw lines of the entry; Generate reads them and never changes the list.
        /// </summary>
        public List<string> Data = new List<string>();

        public ErrorLogItem() { }

        /// <summary>
        /// Scalars and strings are copied. The dictionaries and pose arrays are assigned by
        /// reference, so the new item and eli share them, while Data gets its own list holding the
        /// same lines.
        /// </summary>
        public ErrorLogItem(ErrorLogItem eli)
        {
            Date = eli.Date;
            No = eli.No;
            ErrorNo = eli.ErrorNo;
            ErrorText = eli.ErrorText;
            Signal = eli.Signal;
            MonSpeed = eli.MonSpeed;
            Mode = eli.Mode;
            Generated = eli.Generated;
            Operation = eli.Operation;
            Progs = eli.Progs;
            Tasks = eli.Tasks;
            CurrentPose = eli.CurrentPose;
            CommandPose = eli.CommandPose;
            EndPose = eli.EndPose;
            CurrentPos = eli.CurrentPos;
            CommandPos = eli.CommandPos;
            EndPos = eli.EndPos;
            Data.Clear();
            Data.AddRange(eli.Data);
        }

        /// <summary>
        /// Only stores the lines; Generate must be called to fill the parsed fields.
        /// </summary>
        public ErrorLogItem(List<string> data)
        {
            Data.Clear();
            Data.AddRange(data);
        }

        public ErrorLogItem(string data)
        {
            Data.Clear();
            // Removing carriage returns first lets CRLF and LF text split into the same lines; a
            // trailing line break yields a final empty line.
            Data.AddRange(data.Replace("\r", "").Split('\n').ToList<string>());
        }

        /// <summary>
        /// Rebuilds the parsed fields from Data. The three dictionaries are cleared first so a
        /// repeated call adds no duplicate keys. ErrorNo, ErrorText, Mode and the position strings
        /// are not reset, so a section not reached on a later call keeps its earlier value.
        /// </summary>
        public void Generate()
        {
            int i = 0;
            No = -1;
            Operation.Clear();
            Progs.Clear();
            Tasks.Clear();
            Generated = true;
            // An entry needs at least the header line and the code line; with fewer lines, No
            // stays -1.
            if (Data.Count < 2) { return; }
            int idx;
            string data = Data[0].Trim();

            #region Nr - 年/月/日 時:分:秒 SIGNAL: ... ...[xxxSpeed]: (#...) ...
            // The entry number is the text before the first '-'. A header without '-' leaves No at
            // -1.
            idx = data.IndexOf('-');
            if (idx < 0) { return; }
            if (!int.TryParse(data.Remove(idx).Trim(), out No))
            {
                No = -1;
                return;
            }
            // Square brackets are removed from the rest of the header before any further field is
            // searched.
            data = data.Remove(0, idx + 1).Replace("[", "").Replace("]", "").Trim();
            idx = data.IndexOf("SIGNAL:");
            if (idx < 0) { No = -1; return; }
            // The date text before SIGNAL: must match yy/MM/dd HH:mm:ss exactly, read with the
            // invariant culture.
            if (!DateTime.TryParseExact(data.Remove(idx).Trim(),
                                        "yy/MM/dd HH:mm:ss",
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None,
                                        out Date))
            {
                No = -1;
                return;
            }
            data = data.Remove(0, idx);
            idx = data.IndexOf(':');
            if (idx < 0) { No = -1; return; }
            // The signal value runs from the ':' after SIGNAL to the next space. The search starts
            // two characters past the colon, which allows one space before the value. A signal at
            // line end, with no space after it, rejects the whole entry.
            int pos = data.IndexOf(' ', Math.Min(idx + 2, data.Length));
            if (pos < 0) { No = -1; return; }
            if (!int.TryParse(data.Substring(idx + 1, pos - idx - 1).Trim(), out Signal))
            {
                No = -1;
                return;
            }
            data = data.Remove(0, pos);
            // Finds the monitor speed: one to three digits, the first being 1 when there are
            // three, so 0 to 199. The digits need a ':' or space before them and a space after.
            // For a remainder such as " Speed: 100 REPEAT", the ':' fails because a space follows
            // it, but the space before 100 matches. MonSpeed then becomes 100 and Mode becomes
            // "REPEAT".
            Match m = Regex.Match(data, @"[: ][1]?[0-9]?[0-9][ ]");
            if (!m.Success) { No = -1; return; }
            // Removes everything up to and including the character just before the digits.
            data = data.Remove(0, m.Index + 1).Trim();
            idx = data.IndexOf(' ');
            if (idx < 0) { No = -1; return; }
            if (!int.TryParse(data.Remove(idx).Trim(), out MonSpeed))
            {
                No = -1;
                return;
            }
            // Mode is all text after the speed. Because the remainder was trimmed, a speed with
            // nothing after it finds no space and rejects the entry.
            Mode = data.Remove(0, idx).Trim();
            #endregion

            #region (#...) ...
            // The second line has the form "(code)text". A missing '(', or a first '(' after the
            // first character, rejects the entry. The first character is dropped as the opening bracket.
            data = Data[1].Trim();
            idx = data.IndexOf('(');
            if (idx != 0) { No = -1; return; }
            data = data.Remove(0, 1);
            idx = data.IndexOf(')');
            // The ')' must be among the first nine characters after '(', so ErrorNo holds at most
            // eight characters and may be empty. For "(E1234)Motor fault" this gives ErrorNo
            // "E1234" and ErrorText "Motor fault".
            if (idx < 0 || idx > 8) { No = -1; return; }
            ErrorNo = data.Remove(idx);
            ErrorText = data.Remove(0, idx + 1);
            #endregion

            #region オペレーション:...
            // Operation lines start at Data[2]. Up to nine are read, ending at the first line
            // without the operation keyword. Each is stored under keys 1 to 9 with the text after
            // its first ':'. A keyword line without ':' still counts but is not stored. On exit, j
            // is the number of operation lines consumed.
            int j = 0;
            for (; j < 9 && (j + 2) < Data.Count; j++)
            {
                data = Data[j + 2].Trim();
                if (!ChkOperation(data)) break;
                idx = data.IndexOf(':');
                if (idx >= 0) Operation.Add((j + 1), data.Remove(0, idx + 1));
            }
            #endregion

            #region ロボット: プログラム: ステップ: 状態: 補間タイプ: Speed:
            // i points at the first line after the operation lines.
            i = j + 2;
            if (i >= Data.Count) { return; }
            j = i;
            // Each robot block is its keyword line with ASCII ':' removed, joined by spaces with
            // the next line. When the line after that names an interpolation type, it is joined
            // too. The block always ends with a space, so its last value has a terminating space.
            // A block may start only within 13 lines of i, and reading stops at the first line
            // without the robot keyword.
            while (j < i + 13 && j < Data.Count)
            {
                data = Data[j].Trim();
                if (!ChkRobot(data)) break;
                data = data.Replace(":", "");
                data += " " + ((j + 1) < Data.Count ? Data[j + 1].Trim() : "") + " ";
                if (((j + 2) < Data.Count) && ChkInterpolation(Data[j + 2]))
                {
                    data += Data[j + 2].Trim() + " ";
                    j += 3;
                }
                else
                {
                    j += 2;
                }
                // The key is taken from j after it advanced. A first two-line block gets key 3 and
                // a first three-line block gets key 4; a second two-line block then gets 5 or 6.
                Progs.Add((j - i + 1), new ErrorLogProgItem(data));
            }
            #endregion

            #region タスク: プログラム: ステップ: 状態: 補間タイプ: Speed:
            // Task lines follow the robot blocks directly. Up to ten are read, stopping at the
            // first line without the program keyword.
            i = j;
            if (i >= Data.Count) { return; }
            for (j = i; j < i + 10 && j < Data.Count; j++)
            {
                // Collapsing ": " to ":" puts each value right after its colon, and the appended
                // space ends the last value, which is the layout ErrorLogProgItem.Generate splits
                // on.
                data = Data[j].Replace(": ", ":").Trim();
                data += " ";
                if (!ChkProgram(data)) break;
                Tasks.Add((j - i + 1), new ErrorLogProgItem(data));
            }
            #endregion

            #region Poses
            // Each pose step needs at least three lines left from i; otherwise parsing stops here.
            i = j;
            if (i >= (Data.Count - 2)) { return; }
            data = Data[i].Trim();
            // With a current-pose header, the value is two lines below it and three lines are
            // consumed. Without one, a line containing JT1 is taken as the header of a shorter
            // block whose value is the next line, consuming two. A line with neither ends parsing.
            if (ChkCurrentPose(data))
            {
                data = Data[i + 2].Trim();
                CurrentPos = data;
                i = i + 3;
            }
            else
            {
                idx = data.IndexOf("JT1");
                if (idx > -1)
                {
                    data = Data[i + 1].Trim();
                    CurrentPos = data;
                    i = i + 2;
                }
                else { return; }
            }
            if (i >= (Data.Count - 2)) { return; }
            data = Data[i].Trim();
            // Command and end pose values are always two lines below their header, and each
            // consumes three lines. A missing header ends parsing and leaves the later position
            // strings unchanged.
            if (ChkCommandPose(data))
            {
                data = Data[i + 2].Trim();
                CommandPos = data;
            }
            else { return; }
            i = i + 3;
            if (i >= (Data.Count - 2)) { return; }
            data = Data[i].Trim();
            if (ChkEndPose(data))
            {
                data = Data[i + 2].Trim();
                EndPos = data;
            }
            else { return; }
            #endregion

        }

        /// <summary>
        /// Replaces Data with the text split into lines, the same way as the string constructor,
        /// then parses it.
        /// </summary>
        public void Generate(string data)
        {
            Data.Clear();
            Data.AddRange(data.Replace("\r", "").Split('\n').ToList<string>());
            Generate();
        }

        /// <summary>
        /// Replaces Data with the given lines, copied into the existing list, then parses them.
        /// </summary>
        public void Generate(List<string> data)
        {
            Data.Clear();
            Data.AddRange(data);
            Generate();
        }

        /// <summary>
        /// No is zero-padded to four digits, so 7 gives "0007" and a rejected entry gives "-0001".
        /// The date uses the current culture's default format, right-aligned in 19 characters, and
        /// ErrorNo is right-aligned in 5.
        /// </summary>
        public override string ToString()
        {
            return (string.Format("{0:D4} - [{1,19}] ({2,5})   {3}",
                                  No, Date.ToString(),
                                  ErrorNo, ErrorText));
        }

        /// <summary>
        /// Called only from Dispose. Every program and task item is disposed before the collections
        /// are emptied.
        /// </summary>
        private void Clear()
        {
            ErrorNo = "";
            ErrorText = "";
            Mode = "";
            Operation.Clear();
            foreach (var item in Progs)
            {
                item.Value.Dispose();
            }
            foreach (var item in Tasks)
            {
                item.Value.Dispose();
            }
            Progs.Clear();
            Tasks.Clear();
            Data.Clear();
        }

        /// <summary>
        /// Case-sensitive test for the operation keyword. lang stays None unless
        /// MainForm.AsDatei.Language is None and MainForm.CommThr is connected; then only the
        /// connected controller's keyword counts. With None, the keyword of any listed language is
        /// accepted. Russian and Czech use the English keyword.
        /// </summary>
        private bool ChkOperation(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            switch (lang)
            {
                case RobotLanguage.Japanese:
                    return (txt.Contains("オペレーション"));
                case RobotLanguage.English:
                    return (txt.Contains("OPERATION"));
                case RobotLanguage.Italian:
                    return (txt.Contains("OPERATIVO"));
                case RobotLanguage.French:
                    return (txt.Contains("Opération"));
                case RobotLanguage.German:
                    return (txt.Contains("BETRIEB"));
                case RobotLanguage.Chinese:
                    return (txt.Contains("操作"));
                case RobotLanguage.Korean:
                    return (txt.Contains("조작"));
                case RobotLanguage.Russian:
                    return (txt.Contains("OPERATION"));
                case RobotLanguage.Polish:
                    return (txt.Contains("OPERACJA"));
                case RobotLanguage.Spanish:
                    return (txt.Contains("OPERACIÓN"));
                case RobotLanguage.Dutch:
                    return (txt.Contains("BEDIENING"));
                case RobotLanguage.Czech:
                    return (txt.Contains("OPERATION"));
                default:
                    return (txt.Contains("オペレーション") || txt.Contains("OPERATION") ||
                            txt.Contains("OPERATIVO") || txt.Contains("Opération") ||
                            txt.Contains("BETRIEB") || txt.Contains("操作") ||
                            txt.Contains("조작") || txt.Contains("OPERACJA") || 
                            txt.Contains("OPERACIÓN") || txt.Contains("BEDIENING"));
            }
        }

        /// <summary>
        /// Same language choice as ChkOperation. The per-language branches test the upper-cased
        /// text and so ignore case. In the default branch only the Japanese word is tested on the
        /// upper-cased copy, and the others on the text as given. With German selected, a line must
        /// contain ROBOTER.
        /// </summary>
        private bool ChkRobot(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            string data = txt.ToUpper();

            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            switch (lang)
            {
                case RobotLanguage.Japanese:
                    return (data.Contains("ロボット"));
                case RobotLanguage.English:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Italian:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.French:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.German:
                    return (data.Contains("ROBOTER"));
                case RobotLanguage.Chinese:
                    return (data.Contains("机器人"));
                case RobotLanguage.Korean:
                    return (data.Contains("로봇"));
                case RobotLanguage.Russian:
                    return (data.Contains("РОБОТ"));
                case RobotLanguage.Polish:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Spanish:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Dutch:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Czech:
                    return (data.Contains("ROBOT"));
                default:
                    return (data.Contains("ロボット") ||
                            txt.Contains("ROBOT") || txt.Contains("ROBOTER") ||
                            txt.Contains("机器人") || txt.Contains("로봇") ||
                            txt.Contains("РОБОТ"));
            }
        }

        /// <summary>
        /// Same language choice as ChkOperation. Every branch tests the upper-cased text, so Latin
        /// and Cyrillic keywords match in any case.
        /// </summary>
        private bool ChkProgram(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            string data = txt.ToUpper();

            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            switch (lang)
            {
                case RobotLanguage.Japanese:
                    return (data.Contains("プログラム"));
                case RobotLanguage.English:
                    return (data.Contains("PROGRAM"));
                case RobotLanguage.Italian:
                    return (data.Contains("PROGRAMMA"));
                case RobotLanguage.French:
                    return (data.Contains("PROGRAM"));
                case RobotLanguage.German:
                    return (data.Contains("PROGRAMM"));
                case RobotLanguage.Chinese:
                    return (data.Contains("程序"));
                case RobotLanguage.Korean:
                    return (data.Contains("프로그램"));
                case RobotLanguage.Russian:
                    return (data.Contains("ПРОГРАМ"));
                case RobotLanguage.Polish:
                    return (data.Contains("PROGRAM"));
                case RobotLanguage.Spanish:
                    return (data.Contains("PROGRAMA"));
                case RobotLanguage.Dutch:
                    return (data.Contains("PROGRAMMA"));
                case RobotLanguage.Czech:
                    return (data.Contains("PROGRAM"));
                default:
                    return (data.Contains("プログラム") || data.Contains("PROGRAM") ||
                            data.Contains("PROGRAMMA") || data.Contains("PROGRAMM") ||
                            data.Contains("程序") || data.Contains("프로그램") ||
                            data.Contains("ПРОГРАМ") || data.Contains("PROGRAMA"));
            }
        }

        /// <summary>
        /// Only Japanese selects the Japanese header. Every other language, None included, matches
        /// the English phrase, case-sensitive.
        /// </summary>
        private bool ChkCurrentPose(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            if (lang == RobotLanguage.Japanese)
                return (txt.Contains("現在位置"));
            else
            return (txt.Contains("Current Pose"));
        }

        /// <summary>
        /// Same rule as ChkCurrentPose, applied to the command pose header.
        /// </summary>
        private bool ChkCommandPose(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None && 
                MainForm.CommThr.IsConnected) 
                    lang = MainForm.CommThr.Language;
            if (lang == RobotLanguage.Japanese)
                return (txt.Contains("指令位置"));
            else
                return (txt.Contains("Command Pose"));
        }

        /// <summary>
        /// Same rule as ChkCurrentPose, applied to the end pose header.
        /// </summary>
        private bool ChkEndPose(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected) 
                    lang = MainForm.CommThr.Language;
            if (lang == RobotLanguage.Japanese)
                return (txt.Contains("目標位置"));
            else
                return (txt.Contains("End Pose"));
        }

        /// <summary>
        /// Applied to the untrimmed line two below a robot keyword line, to decide whether that
        /// line joins the robot block; the test is case-sensitive.
        /// </summary>
        private bool ChkInterpolation(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            switch (lang)
            {
                case RobotLanguage.Japanese:
                    return (txt.Contains("補間タイプ"));
                case RobotLanguage.English:
                    return (txt.Contains("Interpolation"));
                case RobotLanguage.Italian:
                    return (txt.Contains("Tipo interpolazione"));
                case RobotLanguage.French:
                    return (txt.Contains("Interpolation"));
                case RobotLanguage.German:
                    return (txt.Contains("Bew._Typ"));
                case RobotLanguage.Chinese:
                    return (txt.Contains("插补类型"));
                case RobotLanguage.Korean:
                    return (txt.Contains("보간 타입"));
                case RobotLanguage.Russian:
                    return (txt.Contains("Interpolation"));
                case RobotLanguage.Polish:
                    return (txt.Contains("Tryb_Ruchu"));
                case RobotLanguage.Spanish:
                    return (txt.Contains("Tipo de interpolación"));
                case RobotLanguage.Dutch:
                    return (txt.Contains("Interpolatietype"));
                case RobotLanguage.Czech:
                    return (txt.Contains("Interpolation"));
                default:
                    return (txt.Contains("補間タイプ") || 
                        txt.Contains("Interpolation") ||
                        txt.Contains("Tipo interpolazione") || 
                        txt.Contains("Bew._Typ") || 
                        txt.Contains("插补类型") || 
                        txt.Contains("보간 타입") ||            
                        txt.Contains("Tryb_Ruchu") ||
                        txt.Contains("Tipo de interpolación") ||
                        txt.Contains("Interpolatietype"));
            }
        }

        #region IDisposable Support

        private bool disposedValue = false;

        /// <summary>
        /// Runs once; later calls find disposedValue set. Afterwards the collections are null, so
        /// Generate would throw on this item.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                Operation = null;
                Progs = null;
                Tasks = null;
                Data = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// The finalizer runs the same clean-up as Dispose().
        /// </summary>
        ~ErrorLogItem()
        {
            Dispose(false);
        }

        /// <summary>
        /// SuppressFinalize skips the finalizer once the clean-up has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// One program line of an error entry, either a robot block or a task line, split into an owner
    /// word, program name, step numbers, state, interpolation type and a numeric parameter.
    /// </summary>
    public class ErrorLogProgItem : IDisposable
    {
        public string Owner = "";
        public string Name = "";
        public int StepNo;
        public int Step;
        public string State = "";
        /// <summary>
        /// The full text given to Generate, kept even when parsing stops early.
        /// </summary>
        public string Data = "";
        public string Interpol = "";
        public double SParam;

        public ErrorLogProgItem() { }

        /// <summary>
        /// Parses at once. A text without any space leaves every field except Data at its default.
        /// </summary>
        public ErrorLogProgItem(string data)
        {
            Generate(data);
        }

        /// <summary>
        /// All fields are strings or numbers, so the copy does not depend on elpi afterwards.
        /// </summary>
        public ErrorLogProgItem(ErrorLogProgItem elpi)
        {
            Owner = elpi.Owner;
            Name = elpi.Name;
            StepNo = elpi.StepNo;
            Step = elpi.Step;
            State = elpi.State;
            Data = elpi.Data;
            Interpol = elpi.Interpol;
            SParam = elpi.SParam;
        }

        /// <summary>
        /// Resets only the text fields; Step, StepNo and SParam keep their values.
        /// </summary>
        public void Clear()
        {
            Owner = "";
            Name = "";
            State = "";
            Data = "";
            Interpol = "";
        }

        /// <summary>
        /// The first word is the owner. If it contains the robot keyword, six colon-separated
        /// values are read in order; otherwise a shorter task layout of name, step number and state
        /// is read. A missing separator ends parsing and keeps the fields already found. lang is
        /// chosen as in ErrorLogItem.ChkOperation.
        /// </summary>
        public void Generate(string data)
        {
            string txt = data;
            RobotLanguage lang = RobotLanguage.None;
            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            Data = data;

            int i, j;
            i = txt.IndexOf(' ');
            if (i < 0) { return; }
            Owner = txt.Substring(0, i).Trim();
            txt = txt.Remove(0, i).TrimStart();
            if (ChkRobot(Owner))
            {
                // For Japanese and Korean the separator is the full-width colon; for every other
                // language it is the ASCII ':'.
                switch (lang)
                {
                    case RobotLanguage.Japanese:
                    case RobotLanguage.Korean:
                        i = txt.IndexOf('：');
                        break;
                    default:
                        i = txt.IndexOf(':');
                        break;
                }
                if (i < 0) { return; }
                // A value ends at the next space, searched from two characters past the colon,
                // which allows one space after the colon. For "ROBOT1 PG:main ST:12 NO:3 STATE:run
                // IP:LIN SP:50 " with the ASCII colon, the fields come out as Name main, Step 12,
                // StepNo 3, State run, Interpol LIN and SParam 50.
                j = txt.IndexOf(' ', i + 2);
                if (j < 0) { return; }
                Name = txt.Substring(i + 1, j - i - 1).Trim();

                switch (lang)
                {
                    case RobotLanguage.Japanese:
                    case RobotLanguage.Korean:
                        i = txt.IndexOf('：', j + 1);
                        break;
                    default:
                        i = txt.IndexOf(':', j + 1);
                        break;
                }
                if (i < 0) { return; }
                j = txt.IndexOf(' ', i + 2);
                if (j < 0) { return; }
                // The second value goes to Step and the third to StepNo. An unparsable number
                // becomes 0 and parsing goes on.
                if (!int.TryParse(txt.Substring(i + 1, j - i - 1).Trim(), out Step)) { Step = 0; }

                switch (lang)
                {
                    case RobotLanguage.Japanese:
                    case RobotLanguage.Korean:
                        i = txt.IndexOf('：', j + 1);
                        break;
                    default:
                        i = txt.IndexOf(':', j + 1);
                        break;
                }
                if (i < 0) { return; }
                j = txt.IndexOf(' ', i + 2);
                if (j < 0) { return; }
                if (!int.TryParse(txt.Substring(i + 1, j - i - 1).Trim(), out StepNo)) { StepNo = 0; }

                switch (lang)
                {
                    case RobotLanguage.Japanese:
                    case RobotLanguage.Korean:
                        i = txt.IndexOf('：', j + 1);
                        break;
                    default:
                        i = txt.IndexOf(':', j + 1);
                        break;
                }
                if (i < 0) { return; }
                j = txt.IndexOf(' ', i + 2);
                // State may be the last value; without a space after it, it runs to the end of the
                // text.
                if (j < 0) { j = txt.Length; }
                State = txt.Substring(i + 1, j - i - 1).Trim();

                switch (lang)
                {
                    case RobotLanguage.Japanese:
                    case RobotLanguage.Korean:
                        i = txt.IndexOf('：', j + 1);
                        break;
                    default:
                        i = txt.IndexOf(':', j + 1);
                        break;
                }
                if (i < 0) { return; }
                // Here the space search starts at the colon itself, so a space directly after the
                // colon gives an empty Interpol. The same holds for SParam, which then fails to
                // parse.
                j = txt.IndexOf(' ', i);
                if (j < 0) { return; }
                Interpol = txt.Substring(i + 1, j - i - 1).Trim();

                switch (lang)
                {
                    case RobotLanguage.Japanese:
                    case RobotLanguage.Korean:
                        i = txt.IndexOf('：', j + 1);
                        break;
                    default:
                        i = txt.IndexOf(':', j + 1);
                        break;
                }
                if (i < 0) { return; }
                j = txt.IndexOf(' ', i);
                if (j < 0) { return; }
                // Parsed with the current culture's number format; a failure sets SParam to 0.
                if (!double.TryParse(txt.Substring(i + 1, j - i - 1).Trim(), out SParam))
                {
                    SParam = 0;
                    return;
                }
            }
            else
            {
                // Task layout: each value starts after the first ':' or space and ends at the next
                // space, searched from two characters on. For "T1 PROGRAM:pg STEP:5 STATE:run "
                // this gives Name pg, StepNo 5 and State run. Step, Interpol and SParam are not
                // set on this path.
                Match m = Regex.Match(txt, @"[: ]");
                if (!m.Success) { return; }
                j = txt.IndexOf(' ', m.Index + 2);
                if (j < 0) { return; }
                // Name and State keep the cut text without trimming.
                Name = txt.Substring(m.Index + 1, j - m.Index - 1);
                txt = txt.Remove(0, j + 1);
                // With Chinese, the step value follows the first space instead of a colon.
                if (lang == RobotLanguage.Chinese)
                    m = Regex.Match(txt, @"[ ]");
                else
                    m = Regex.Match(txt, @"[:]");
                if (!m.Success) { return; }
                j = txt.IndexOf(' ', m.Index + 2);
                if (j < 0) { return; }
                if (!int.TryParse(txt.Substring(m.Index + 1, j - m.Index - 1).Trim(), out StepNo)) { StepNo = 0; }
                txt = txt.Remove(0, j + 1);
                m = Regex.Match(txt, @"[: ]");
                if (!m.Success) { return; }
                j = txt.IndexOf(' ', m.Index + 2);
                if (j < 0) { return; }
                State = txt.Substring(m.Index + 1, j - m.Index - 1);
                txt = txt.Remove(0, j + 1);
            }
        }

        /// <summary>
        /// Same keyword test as ErrorLogItem.ChkRobot, here applied to the owner word.
        /// </summary>
        private bool ChkRobot(string txt)
        {
            RobotLanguage lang = RobotLanguage.None;
            string data = txt.ToUpper();

            if (MainForm.AsDatei.Language == RobotLanguage.None &&
                MainForm.CommThr.IsConnected)
                lang = MainForm.CommThr.Language;
            switch (lang)
            {
                case RobotLanguage.Japanese:
                    return (data.Contains("ロボット"));
                case RobotLanguage.English:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Italian:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.French:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.German:
                    return (data.Contains("ROBOTER"));
                case RobotLanguage.Chinese:
                    return (data.Contains("机器人"));
                case RobotLanguage.Korean:
                    return (data.Contains("로봇"));
                case RobotLanguage.Russian:
                    return (data.Contains("РОБОТ"));
                case RobotLanguage.Polish:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Spanish:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Dutch:
                    return (data.Contains("ROBOT"));
                case RobotLanguage.Czech:
                    return (data.Contains("ROBOT"));
                default:
                    return (data.Contains("ロボット") ||
                            txt.Contains("ROBOT") || txt.Contains("ROBOTER") ||
                            txt.Contains("机器人") || txt.Contains("로봇") ||
                            txt.Contains("РОБОТ"));
            }
        }

        /// <summary>
        /// Shows the owner and program name as "Owner: Name".
        /// </summary>
        public override string ToString()
        {
            return (string.Format("{0}: {1}", Owner, Name));
        }

        #region IDisposable Support

        private bool disposedValue = false;

        /// <summary>
        /// Runs once, and only the text fields are reset.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Clear();
                disposedValue = true;
            }
        }

        ~ErrorLogProgItem()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

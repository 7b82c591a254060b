/*
 * Sends a tool or base transformation to the robot controller and reads it back to confirm it took
 * effect; these are two job handlers of the communication thread. Each handler can first upload
 * the frame held in _Ident as a .TRANS block, then issues TOOL or BASE with that name. It then
 * parses the echoed frame from _ResultString and compares it with the sent values. A verified
 * frame lands in _ResultIdent and the status in _ReturnValue, while the job fields are advanced
 * only when the current job matches the handler.
 */
using ZalriTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ZalriTec.MainForm;

namespace RoboterConnection
{
    public partial class CommThread
    {
        #region Befehl TOOL

        /// <summary>
        /// Runs the TOOL job: upload, select, read back and verify. A mismatch or an unparsable
        /// number yields -1; when log_off is true, ThrLogging(true) is called before any traffic.
        /// </summary>
        private int ThrSetTool(bool log_off = true)
        {
            int result = 0;
            string s;
            string res_str = "";
            string command = "TOOL";

            // A thread that has not been started drops the job back to Idle and returns 0 without
            // touching the connection or _ReturnValue.
            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            // A lost connection is re-established first; any non-zero result from ThrReconnect
            // skips the whole exchange and is stored and returned.
            if (!_Commu.IsConnected)
            {
                result = ThrReconnect();
            }

            if (result == 0 && _Commu.IsConnected)
            {
                if (log_off) ThrLogging(true);
                // When IsDuAro is set, the command word becomes L3TOOL; the BASE handler has no
                // such variant.
                if (IsDuAro) command = "L3TOOL";
                // Cleared up front so a failed run leaves no frame from an earlier job.
                _ResultIdent = null;
                // A name array of exactly NULL skips the upload, so the command selects a frame by
                // name without sending values first, and result stays 0.
                if (!_Ident.NameArray.Equals("NULL"))
                {
                    // The values are wrapped in a .TRANS ... .END block with CR+LF line ends and
                    // handed over through _SendData.
                    s = ".TRANS\r\n" + _Ident.ContentToString() + "\r\n.END\r\n";
                    _SendData = s;
                    result = ThrSendToRobot(false, false);
                }
                if (result >= 0)
                {
                    // Arm 2 is addressed with a 2: prefix, giving for example TOOL 2:name; any
                    // other arm number gets the plain form.
                    if (_ArmNumber == 2)
                    {
                        _ResultCommand = string.Format("{0} 2:{1}", command, _Ident.NameArray);
                    }
                    else
                    {
                        _ResultCommand = string.Format("{0} {1}", command, _Ident.NameArray);
                    }
                    result = ThrGetResultTxt(false);
                    s = _ResultString;
                    // Finds the third carriage return: one IndexOf plus two loop passes.
                    // Everything up to it and the following line feed is dropped, which skips the
                    // first three reply lines; with fewer than three, the text is treated as
                    // empty.
                    int ind = s.IndexOf('\r');
                    for (int i = 0; i < 2 && ind > -1; i++)
                    {
                        ind = s.IndexOf('\r', ind + 1);
                    }
                    if (ind > -1)
                    {
                        s = s.Remove(0, ind + 2).Trim();
                    }
                    else
                    {
                        s = "";
                    }

                    // The frame values sit on the line after the header line containing T[deg]; if
                    // that header is the last line, res_str stays empty.
                    List<string> lines = s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    for (int i = 0; i < lines.Count; i++)
                    {
                        if (lines[i].Contains("T[deg]") && i < lines.Count - 1)
                        {
                            res_str = lines[i + 1];
                            break;
                        }
                    }
                    // Without a value line, or with fewer than six space-separated tokens,
                    // _ResultIdent stays null.
                    if (res_str.Length > 0)
                    {
                        List<string> ss = res_str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (ss.Count >= 6)
                        {
                            _ResultIdent = new IdentData();
                            _ResultIdent.Name = "result";
                            // Each of the first six numbers must lie within 0.2 of the value sent
                            // in _Ident; the first failure sets -1, and the loop ends after that
                            // value is stored.
                            for (int i = 0; i < ss.Count && i < 6 && result >= 0; i++)
                            {
                                double val;
                                // Parsed with AsDatei.ASNumCulture, not the thread's current
                                // culture.
                                if (!double.TryParse(ss[i], System.Globalization.NumberStyles.Float, AsDatei.ASNumCulture, out val))
                                {
                                    result = -1;
                                }
                                double d = Math.Abs(val - _Ident.Values[i]);
                                if (d > 0.2)
                                {
                                    // Indices 0 to 2 are compared directly, while indices 3 to 5
                                    // may differ by one full turn. For example, sent 180.0 and
                                    // read -179.9 gives -179.9 + 360 = 180.1, a difference of 0.1,
                                    // which passes.
                                    if (i < 3)
                                    {
                                        result = -1;
                                    }
                                    else
                                    {
                                        d = Math.Abs(val + 360 - _Ident.Values[i]);
                                        if (d > 0.2)
                                        {
                                            d = Math.Abs(val - 360 - _Ident.Values[i]);
                                            if (d > 0.2)
                                            {
                                                result = -1;
                                            }
                                        }
                                    }
                                }
                                _ResultIdent.Values[i] = val;
                            }
                            // Only a verified frame is kept and typed as Trans; on -1 it is
                            // disposed and _ResultIdent is reset to null.
                            if (result != -1)
                            {
                                _ResultIdent.Typ = As_Datei.ASTypes.Trans;
                            }
                            else
                            {
                                _ResultIdent.Dispose();
                                _ResultIdent = null;
                            }
                        }
                    }
                }
            }

            // The status is stored on every started run, including calls made while another job is
            // current.
            _ReturnValue = result;

            // Only when SetTool is the current job is it marked finished: _JobReady records it,
            // _Job becomes Ready and the priority flag is cleared.
            if (_Job == CommJob.SetTool)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }

            return result;
        }
        #endregion befehl TOOL

        #region Befehl BASE

        /// <summary>
        /// Runs the BASE job with the same steps and checks as ThrSetTool: an optional .TRANS
        /// upload of _Ident and selection by BASE name (2:name for arm 2). It also reads back the
        /// line after the T[deg] header and applies a 0.2 tolerance with a 360 wrap on the last
        /// three values.
        /// </summary>
        private int ThrSetBase(bool log_off = true)
        {
            int result = 0;
            string s;
            string res_str = "";
            string command = "BASE";

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            if (!_Commu.IsConnected)
            {
                result = ThrReconnect();
            }

            if (result == 0 && _Commu.IsConnected)
            {
                if (log_off) ThrLogging(true);
                _ResultIdent = null;
                // As for TOOL, a NULL name array skips the upload and the BASE command only
                // selects by name.
                if (!_Ident.NameArray.Equals("NULL"))
                {
                    s = ".TRANS\r\n" + _Ident.ContentToString() + "\r\n.END\r\n";
                    _SendData = s;
                    result = ThrSendToRobot(false, false);
                }
                if (result >= 0)
                {
                    if (_ArmNumber == 2)
                    {
                        _ResultCommand = string.Format("{0} 2:{1}", command, _Ident.NameArray);
                    }
                    else
                    {
                        _ResultCommand = string.Format("{0} {1}", command, _Ident.NameArray);
                    }
                    result = ThrGetResultTxt(false);
                    s = _ResultString;
                    // Skips the first three reply lines exactly as the tool handler does.
                    int ind = s.IndexOf('\r');
                    for (int i = 0; i < 2 && ind > -1; i++)
                    {
                        ind = s.IndexOf('\r', ind + 1);
                    }
                    if (ind > -1)
                    {
                        s = s.Remove(0, ind + 2).Trim();
                    }
                    else
                    {
                        s = "";
                    }

                    List<string> lines = s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    for (int i = 0; i < lines.Count; i++)
                    {
                        if (lines[i].Contains("T[deg]") && i < lines.Count - 1)
                        {
                            res_str = lines[i + 1];
                            break;
                        }
                    }
                    if (res_str.Length > 0)
                    {
                        List<string> ss = res_str.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (ss.Count >= 6)
                        {
                            _ResultIdent = new IdentData();
                            _ResultIdent.Name = "result";
                            for (int i = 0; i < ss.Count && i < 6 && result >= 0; i++)
                            {
                                double val;
                                if (!double.TryParse(ss[i], System.Globalization.NumberStyles.Float, AsDatei.ASNumCulture, out val))
                                {
                                    result = -1;
                                }
                                // For example, sent X 100.0 and read 100.3 differ by 0.3, which
                                // exceeds 0.2; because i is below 3 there is no wrap check, so
                                // result becomes -1.
                                double d = Math.Abs(val - _Ident.Values[i]);
                                if (d > 0.2)
                                {
                                    if (i < 3)
                                    {
                                        result = -1;
                                    }
                                    else
                                    {
                                        d = Math.Abs(val + 360 - _Ident.Values[i]);
                                        if (d > 0.2)
                                        {
                                            d = Math.Abs(val - 360 - _Ident.Values[i]);
                                            if (d > 0.2)
                                            {
                                                result = -1;
                                            }
                                        }
                                    }
                                }
                                _ResultIdent.Values[i] = val;
                            }
                            if (result != -1)
                            {
                                _ResultIdent.Typ = As_Datei.ASTypes.Trans;
                            }
                            else
                            {
                                _ResultIdent.Dispose();
                                _ResultIdent = null;
                            }
                        }
                    }
                }
            }

            _ReturnValue = result;

            // Finishes only a SetBase job; a call made while another job is current leaves that
            // job's state untouched.
            if (_Job == CommJob.SetBase)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }
            return result;
        }
        #endregion befehl BASE

    }
}

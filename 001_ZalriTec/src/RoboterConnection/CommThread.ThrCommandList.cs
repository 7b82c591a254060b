/*
 * Runs robot command jobs on the communication thread and reports their outcome through shared job
 * fields. The command-list job reconnects if needed, captures the robot's replies in a log file,
 * and sends each queued command in turn or sleeps for wait entries, posting progress messages to
 * windows. It then scans the captured log for coded entries. The result jobs send one query and
 * take the reply either from _LastLog, which they poll, or from the log file after a fixed wait.
 * Each job stores its code in _ReturnValue and, only if _Job still names that job, marks it Ready
 * and clears _HighPrio.
 */
using System;
using System.Text.RegularExpressions;
using IxnoTec;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using IdeGlobals = ZalriTec.Globals;

namespace RoboterConnection
{
    public partial class CommThread
    {
        /// <summary>
        /// Returns 0 when not started or when everything succeeded; a negative value from
        /// reconnecting or from a command means a communication error and ends the loop early.
        /// </summary>
        int ThrCommandList(bool log_off = true)
        {
            int ret_val = 0;
            // Also keeps the last parsed wait value: an entry like "*WAIT*" with nothing after the
            // last asterisk reuses it, while unparsable text makes TryParse set it to 0.
            int timeout_dur = _TcpTimeoutEnd;

            // A stopped thread drops the job back to Idle without touching the robot or
            // _ReturnValue.
            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            //try to reconnect
            if( !_Commu.IsConnected )
            {
                // A non-zero reconnect result skips the whole send block and is reported as the
                // job result.
                ret_val = ThrReconnect();
            }

            //check and if ok start log
            if (ret_val == 0 && _Commu.IsConnected)
            {
                try
                {
                    //turn log off in robot
                    if( log_off )
                    {
                        ThrLogging(true);
                    }

                    //delete log file
                    if (File.Exists(_LogFile1))
                    {
                        // An old file is removed so the later scan only sees replies captured
                        // during this run.
                        File.Delete(_LogFile1);
                    }

                    //start log
                    _Commu.startLog(_LogFile1);
                    _IsLogging = true;
                    SetAutoResponse(true);

                    //wait
                    for (int i = 0; i++ < 20; )
                    {
                        // Pauses for about 200 ms (20 × 10 ms) after logging starts.
                        Thread.Sleep(10);
                    }

                    //flush buffers
                    ret_val = ThrCommandInt("");

                    //execute commands
                    for (int i = 0; i < _CommandList.Count && !_CancelLoop; i++)
                    {
                        // Reports the entry index and total count before the entry runs; the loop
                        // also stops when _CancelLoop is set.
                        PostMessage(IdeGlobals.CommandWinHandle, IdeGlobals.MSG_COMMAND_LIST, (IntPtr)i,
                            (IntPtr)_CommandList.Count);

                        //command wait
                        if (_CommandList[i].StartsWith("*WAIT*"))
                        {
                            // For "*WAIT*500" the last asterisk is at index 5, so "500" is parsed
                            // and the thread sleeps 500 ms.
                            var n = _CommandList[i].LastIndexOf("*");
                            if (n > -1 && n < _CommandList[i].Length - 1)
                            {
                                int.TryParse(_CommandList[i].Substring(n + 1), out timeout_dur);
                            }

                            // The text is copied to unmanaged memory and only the pointer travels
                            // with the posted message.
                            PostMessage(IdeGlobals.MainformHandle, IdeGlobals.MSG_LOG_TEXT, (IntPtr)0,
                                Marshal.StringToHGlobalUni(_LogList[i] + "\r\n"));

                            Thread.Sleep(timeout_dur);
                            
                            // Wait entries are always marked done; command entries below only when
                            // their result is 0.
                            PostMessage(IdeGlobals.CommandWinHandle, IdeGlobals.MSG_COMMAND_LIST1, (IntPtr)i,
                                (IntPtr)_CommandList.Count);
                        }
                        else
                        {
                            // Unlike wait entries, no line break is appended here.
                            PostMessage(IdeGlobals.MainformHandle, IdeGlobals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(_LogList[i]));

                            ret_val = ThrCommandInt(_CommandList[i]);

                            //write log result
                            ThrSetLogResult(ret_val);
                            if (ret_val == 0)
                            {
                                PostMessage(IdeGlobals.CommandWinHandle, IdeGlobals.MSG_COMMAND_LIST1, (IntPtr)i,
                                    (IntPtr)_CommandList.Count);
                            }
                        }

                        // Set after every entry, whether it was a wait or a command.
                        _ResetTimeout = true;

                        // Positive result codes do not stop the list; only negative ones do.
                        if (ret_val < 0)   //communication error
                        {
                            break;
                        }
                    }

                    //off log
                    if (_IsLogging)
                    {
                        // Logging is stopped before the file is read.
                        _Commu.stopLog();

                        //get log data
                        if (File.Exists(_LogFile1))
                        {
                            string txt = "";

                            try
                            {
                                txt = File.ReadAllText(_LogFile1, AsEncoding).Trim();
                                File.Delete(_LogFile1);
                            }
                            catch (Exception e)
                            {
                                // A read failure leaves empty text, so no entries are added below.
                                txt = "";
                            }

                            txt = ThrRemoveHeader(txt);

                            // Matches a code such as "(E1234)": one of P, E, D or W followed by
                            // four digits in parentheses.
                            Match m = Regex.Match(txt, @"\([PEDW][0-9]{4}\)");
                            if (m.Success)
                            {
                                do
                                {
                                    // Each added entry runs from the code to the next carriage
                                    // return or to the end of the text, e.g. "x (W0001) low\r\ny"
                                    // adds "(W0001) low".
                                    int end = txt.IndexOf('\r', m.Index);
                                    if (end < 0)
                                    {
                                        end = txt.Length;
                                    }
                                    ThrAddLog(txt.Substring(m.Index, end - m.Index));
                                    m = m.NextMatch();
                                } while (m.Success);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

            // Pauses for about 100 ms before the result is published.
            int i1 = 0;
            while (i1++ < 10)
            {
                Thread.Sleep(10);
            }

            _ReturnValue = ret_val;

            // Job state is only finalized if no other job has replaced CommandList meanwhile.
            if(_Job == CommJob.CommandList)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Sends _ResultCommand and polls _LastLog for up to 5 seconds, so _ResultString is "" when
        /// no reply arrives in time.
        /// </summary>
        public int ThrGetResult(bool log_off = true)
        {
            int ret_val = 0;
            System.Diagnostics.Stopwatch w = new System.Diagnostics.Stopwatch();

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            _ResultString = "";

            if (log_off)
            {
                ThrLogging(true);
            }

            ret_val = ThrValueCommand(_ResultCommand);

            // A negative send result skips the wait and leaves _ResultString empty.
            if(ret_val >= 0)
            {
                w.Restart();

                while(w.ElapsedMilliseconds < 5000 && _LastLog == "")
                {
                    Thread.Sleep(1);
                }

                _ResultString = _LastLog.Trim();
            }

            _ReturnValue = ret_val;

            if(_Job == CommJob.GetResult)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Clears _LastLog first so only a new reply ends the 5-second wait; it leaves the job
        /// fields untouched, so it can run inside another job.
        /// </summary>
        public int ThrGetResultInt(string cmd, out string result)
        {
            int ret_val = 0;
            System.Diagnostics.Stopwatch w = new System.Diagnostics.Stopwatch();
            result = "";
            _LastLog = "";

            ret_val = ThrValueCommand(cmd);

            if (ret_val >= 0)
            {
                w.Restart();

                while(w.ElapsedMilliseconds < 5000 && _LastLog == "")
                {
                    Thread.Sleep(1);
                }

                result = _LastLog.Trim();
            }

            return ret_val;
        }

        private int ThrGetResultTxt(bool log_off = true)
        {
            int ret_val = 0;
            int i = 0;
            string s = "";

            // The wait is max_i × 10 ms, about 0.7 × _ConnectionTimeMs; for 1000 ms that is 70
            // iterations, roughly 700 ms.
            int max_i = (int)(_ConnectionTimeMs * 0.07);

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            //try to reconnect
            if (!_Commu.IsConnected)
            {
                ret_val = ThrReconnect();
            }

            //check and if ok start log
            if (ret_val == 0 && _Commu.IsConnected)
            {
                //turn log off in robot
                if(log_off)
                {
                    ThrLogging(true);
                }

                if(_IsLogging)
                {
                    // Any running log is stopped so the file can be deleted and started fresh.
                    _Commu.stopLog();
                }

                //delete log file
                if (File.Exists(_LogFile1))
                {
                    File.Delete(_LogFile1);
                }

                //start log
                _Commu.startLog(_LogFile1);
                _IsLogging = true;
                SetAutoResponse(true);

                //execute
                ret_val = ThrCommandInt(_ResultCommand);

                //wait
                i = 0;
                while(i++ < max_i)
                {
                    Thread.Sleep(10);
                }

                //off log
                if (_IsLogging)
                {
                    _Commu.stopLog();
                }
                // Cleared here so later jobs do not stop a log that is no longer running.
                _IsLogging = false;

                //get txt data
                if (File.Exists(_LogFile1))
                {
                    try
                    {
                        s = File.ReadAllText(_LogFile1, AsEncoding).Trim();
                        File.Delete(_LogFile1);
                    }
                    catch (Exception e)
                    {
                        // A read failure yields an empty result rather than an exception.
                        s = "";
                    }
                }

                // Only set when connected; after a failed reconnect _ResultString keeps its
                // previous value.
                _ResultString = s;
            }

            _ReturnValue = ret_val;

            // As in the other jobs, the state moves to Ready only if _Job is still GetResultText.
            if( _Job == CommJob.GetResultText)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }

            return ret_val;
        }
    }
}

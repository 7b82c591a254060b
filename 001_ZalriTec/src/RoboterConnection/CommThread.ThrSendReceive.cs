/*
 * Two worker-thread routines move data to and from the robot controller through temporary files.
 * Sending writes the pending text to a temp file and has the connection load it. Receiving has the
 * connection save into a temp file and then reads that file back. Both follow the same sequence:
 * reconnect if needed, enable auto response, optionally restart a transfer log in _LogFile1, run
 * the transfer, then read, strip and forward that log. Both store the result in _ReturnValue and
 * complete the job only when it matches their own kind.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxnoTec;


namespace RoboterConnection
{
    public partial class CommThread
    {
        /// <summary>
        /// Returns 0 on success and a negative code otherwise. When the thread is not started, it
        /// resets the job to idle and returns 0 without setting _ReturnValue.
        /// </summary>
        private int ThrSendToRobot(bool log_off = true, bool log_trans = true)
        {
            int r = 0;

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;

                return 0;
            }

            _LastLog = "";

            if (!_Commu.IsConnected)
            {
                // A failed reconnect leaves r nonzero, which skips the whole transfer, but the
                // result is still stored and the job completed below.
                r = ThrReconnect();
            }

            if (r == 0)
            {
                if (File.Exists(_TmpSend))
                {
                    try
                    {
                        File.Delete(_TmpSend);
                    }
                    catch (Exception)
                    {
                        // If the old temp file cannot be deleted, a new name with a millisecond
                        // timestamp is used so the write below does not hit the locked file.
                        _TmpSend = string.Format("{1}TMP_{0}_Send.log", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"), _TempDir);
                    }
                }

                File.WriteAllText(_TmpSend, _SendData, AsEncoding);

                if (File.Exists(_TmpSend))
                {
                    if (log_off) ThrLogging(true);

                    SetAutoResponse(true);

                    // Waits about 200 ms (20 × 10 ms) before issuing commands.
                    int i = 0;
                    while (i++ < 20) Thread.Sleep(10);

                    if (_ContainsIDE_CMD)
                    {
                        // Deletes ide_cmt.txt on the controller only when the send data was
                        // flagged as containing IDE commands.
                        ThrCommandInt("USB_FDEL ide_cmt.txt");
                    }

                    ThrCommandInt("");

                    // Restarts logging so that _LogFile1 holds only this transfer. Any running log
                    // is stopped and the old file deleted before logging starts again.
                    if (log_trans)
                    {
                        if (_IsLogging)
                        {
                            _Commu.stopLog();
                        }

                        if (File.Exists(_LogFile1)) if (log_trans) File.Delete(_LogFile1);

                        _Commu.startLog(_LogFile1);

                        _IsLogging = true;
                    }

                    r = _Commu.load(_TmpSend);

                    string Log = "";
                    // Waits about 800 ms after the load before stopping the log, giving trailing
                    // output time to reach the file.
                    i = 0;
                    while (i++ < 80) Thread.Sleep(10);

                    if (log_trans)if (_IsLogging)
                    {
                            _Commu.stopLog();
                            _IsLogging = false;
                    }

                    if (log_trans && File.Exists(_LogFile1))
                    {
                        try
                        {
                            Log = File.ReadAllText(_LogFile1, AsEncoding).Trim();
                            File.Delete(_LogFile1);
                            Log = ThrRemoveHeader(Log);
                        }
                        catch (Exception)
                        {
                            // A read or delete failure drops the log instead of failing the send.
                            Log = "";
                        }
                    }

                    _LastLog = Log;


                    if (!string.IsNullOrEmpty(Log))
                    {
                        ThrAddLog(Log);
                        AddSendRecLogFile(Log);
                    }

                    // A loader error is shifted by -2, so -1 becomes -3. A successful load becomes
                    // -6 if ThrChkError reports an error.
                    if (r < 0) r -= 2;
                    else
                        if (ThrChkError()) r = -6;
                    

                    File.Delete(_TmpSend);
                }

            }

            _ReturnValue = r;
            // Only a Send job is marked ready here, so a call made under another job leaves that
            // job's state unchanged.
            if (_Job == CommJob.Send)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }

            return r;
        }

        /// <summary>
        /// Mirrors the send path but saves from the controller. _RecieveData is cleared first, so a
        /// skipped or failed receive leaves it empty.
        /// </summary>
        private int ThrRecieveFromRobot(bool log_off = true, bool log_trans = true)
        {
            int r = 0;

            _RecieveData = "";

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;

                return 0;
            }

            _LastLog = "";

            if (!_Commu.IsConnected)
            {
                r = ThrReconnect();
            }

            if (r == 0)
            {

                if (File.Exists(_TmpRec))
                {
                    try
                    {
                        File.Delete(_TmpRec);
                    }
                    catch (Exception)
                    {
                        _TmpRec = string.Format("{1}TMP_{0}_Rec.log", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"), _TempDir);
                    }
                }

                if (log_off) ThrLogging(true);

                SetAutoResponse(true);

                int i = 0;
                while (i++ < 20) Thread.Sleep(10);

                ThrCommandInt("");

                if (log_trans)
                {
                    if (_IsLogging)
                    {
                        _Commu.stopLog();
                    }

                    if (File.Exists(_LogFile1)) if (log_trans) File.Delete(_LogFile1);

                    _Commu.startLog(_LogFile1);

                    _IsLogging = true;
                }

                // _Param1 and _Param2 pass straight to save. For programs, _Param1 also selects
                // what ThrExtractProgram keeps from the saved text.
                r = _Commu.save(_TmpRec, _Param1, _Param2);

                if (r >= 0)
                {
                    if (File.Exists(_TmpRec))
                    {
                        try
                        {
                            _RecieveData = File.ReadAllText(_TmpRec, AsEncoding);
                            File.Delete(_TmpRec);

                            if (_IsProgram) _RecieveData = ThrExtractProgram(_RecieveData, _Param1);

                            // Any non-negative save result is normalized to 0 once the file has
                            // been read.
                            r = 0;
                        }
                        catch (Exception)
                        {
                            // A read failure after a good save shifts r by -2, so 0 becomes -2. A
                            // missing file below does the same.
                            r -= 2;
                        }
                    }
                    else r -= 2;
                }
                else
                {
                    r -= 2;
                }
                
                // Waits about 200 ms before stopping the transfer log.
                i = 0;
                while (i++ < 20) Thread.Sleep(10);

                if (log_trans) if (_IsLogging)
                        {
                            _Commu.stopLog();
                            _IsLogging = false;
                        }

                string Log = "";
                if (log_trans && File.Exists(_LogFile1))
                {
                    try
                    {
                        Log = File.ReadAllText(_LogFile1, AsEncoding).Trim();
                        File.Delete(_LogFile1);
                        Log = ThrRemoveHeader(Log);
                    }
                    catch (Exception)
                    {
                        Log = "";
                    }
                }

                if (!string.IsNullOrEmpty(Log))
                {
                    ThrAddLog(Log);
                    AddSendRecLogFile(Log);
                }
            }

            _ReturnValue = r;
            // Only a Recieve job is completed here; other jobs keep their state.
            if (_Job == CommJob.Recieve)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }

            return r;
        }
    }
}

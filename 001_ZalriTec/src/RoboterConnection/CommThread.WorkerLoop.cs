using System;
using System.Diagnostics;
using System.Threading;
using ZalriTec;

namespace RoboterConnection
{
    public partial class CommThread
    {
        /// <summary>
        /// The worker loop of the communication thread that MainForm starts. It runs each job that a public call puts into
        /// _Job through its Thr* method, which hands it back as Ready (Inspection and SignalInspect as Idle); a job its
        /// method did not hand back, or one that threw (-6), is handed back here with its result. After CancelLoop it
        /// frees the job slots once the waiting calls have seen the flag. While idle it shows what the running log caught
        /// (terminal output) and posts the heartbeat.
        /// </summary>
        public void DoThread()
        {
            Stopwatch flush = Stopwatch.StartNew();
            Stopwatch heartbeat = Stopwatch.StartNew();
            _IsActive = true;
            try
            {
                while (true)
                {
                    CommJob job = _Job;
                    if (job == CommJob.Idle || job == CommJob.Ready || job == CommJob.EndOfList)
                    {
                        if (_CancelLoop)
                        {
                            // The waiting loops look at the flag every 10 ms.
                            Thread.Sleep(100);
                            _JobReserved = CommJob.Idle;
                            _HighPrio = false;
                            _CancelLoop = false;
                        }
                        if (job == CommJob.Idle && _Started && _IsLogging && flush.ElapsedMilliseconds > 500)
                        {
                            ThrLogging(false);
                            flush.Restart();
                        }
                        if (heartbeat.ElapsedMilliseconds > 500)
                        {
                            // The terminal heartbeat of the main window: WParam 0 while connected, 1 otherwise.
                            PostMessage(Globals.MainformHandle, Globals.MSG_TERM_HBEAT, (IntPtr)(IsConnected ? 0 : 1), IntPtr.Zero);
                            heartbeat.Restart();
                        }
                        Thread.Sleep(10);
                        continue;
                    }

                    int ret;
                    try
                    {
                        ret = RunJob(job);
                    }
                    catch (Exception)
                    {
                        ret = -6;
                    }
                    if (_Job == job)
                    {
                        _ReturnValue = ret;
                        if (job == CommJob.Inspection || job == CommJob.SignalInspect)
                        {
                            _Job = CommJob.Idle;
                        }
                        else
                        {
                            _JobReady = job;
                            _Job = CommJob.Ready;
                        }
                        _HighPrio = false;
                    }
                }
            }
            finally
            {
                _IsActive = false;
            }
        }

        private int RunJob(CommJob job)
        {
            switch (job)
            {
                case CommJob.Connect: return ThrConnect();
                case CommJob.Reconnect: return ThrReconnect();
                case CommJob.Disconnect: return ThrDisconnect();
                case CommJob.Send: return ThrSendToRobot();
                case CommJob.Recieve: return ThrRecieveFromRobot();
                case CommJob.Command: return ThrCommand();
                case CommJob.CommandList: return ThrCommandList();
                case CommJob.TerminalCommand: return ThrTerminalCommand();
                case CommJob.GetResult: return ThrGetResult();
                case CommJob.GetResultText: return ThrGetResultTxt();
                case CommJob.SetTool: return ThrSetTool();
                case CommJob.SetBase: return ThrSetBase();
                case CommJob.Inspection: return ThrInspection();
                case CommJob.SignalInspect: return ThrSignalList();
            }
            return 0;
        }
    }
}

/*
 * Sends the pending command string over the robot connection on the comm thread and records the
 * result. Both methods reconnect first if needed, send _Command, read the status from the first
 * returned element, append the command to the com log and store the status in _ReturnValue. If the
 * current job still matches, it is marked Ready and the high-priority flag is cleared. If the
 * thread is not started, the job is reset to Idle and 0 is returned.
 */
using System;
using System.Collections;
using System.Threading;

namespace RoboterConnection
{
    public partial class CommThread
    {
        private int ThrCommand(bool log_off = true)
        {
            ArrayList retValue;

            int iRes = 0;
            int i = 0;

            string command = _Command;
            bool responses = _AutoResponse;

            // Number of 10 ms waits after sending, so the pause is a tenth of the timeout: 2000 ms
            // gives 20 loops, which is 200 ms.
            int ctime = (int)(_ConnectionTimeMs * 0.01);

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            if (!_Commu.IsConnected)
            {
                iRes = this.ThrReconnect();
            }

            if (iRes == 0 && _Commu.IsConnected)
            {
                // Any exception while sending turns the result into -6.
                try
                {
                    if(log_off) this.ThrLogging(true);

                    this.SetAutoResponse(responses);
                
                    _LastLog = "";

                    retValue = _Commu.command(command);
                    // The first returned element holds the status code.
                    iRes = System.Convert.ToInt16(retValue[0]);
                    retValue.Clear();

                    this.ThrAddComLogFile(command + "\r\n");

                    while (i++ < ctime) { Thread.Sleep(10); }

                    // Negative device codes are shifted down by 2, so -1 becomes -3.
                    if (iRes < 0) iRes -= 2;
                }
                catch (Exception) { iRes = -6;  }            
            }

            _ReturnValue = iRes;
            // The job is finished only if it is still a Command job; any other job is left
            // unchanged.
            if(_Job == CommJob.Command)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }
            return iRes;
        }

        private int ThrTerminalCommand()
        {
            ArrayList retValue;

            int iRes = 0;

            string command = _Command;

            if (!_Started)
            {
                _Job = CommJob.Idle;
                _HighPrio = false;
                return 0;
            }

            if (!_Commu.IsConnected)
            {
                iRes = this.ThrReconnect();
            }

            if (iRes == 0 && _Commu.IsConnected)
            { 
                // Logging is started only when it is not already running.
                if(!_IsLogging) this.ThrLogging(false);

                try
                {
                    this.SetAutoResponse(false);                                        

                    _LastLog = "";

                    retValue = _Commu.command(command);
                    iRes = System.Convert.ToInt16(retValue[0]);
                    retValue.Clear();

                    // An empty command skips the 500 ms pause.
                    if (command.Length > 0) Thread.Sleep(500);

                    this.ThrAddComLogFile(command + "\r\n");

                    if (iRes < 0) iRes -= 2;
                }
                catch (Exception) { iRes = -6; }
            }

            _ReturnValue = iRes;
            if (_Job == CommJob.TerminalCommand)
            {
                _JobReady = _Job;
                _Job = CommJob.Ready;
                _HighPrio = false;
            }
            return iRes;
        }
    }
}

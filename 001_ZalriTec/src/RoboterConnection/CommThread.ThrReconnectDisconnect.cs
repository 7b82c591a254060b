/*
 * Runs the reconnect and disconnect jobs for the communication thread. Both return 0 and set the
 * job to Idle when the thread is not started. Otherwise each stores its result code in
 * _ReturnValue. If the current job is the matching one, each then moves it to _JobReady, sets _Job
 * to Ready and clears _HighPrio.
 */
using System.Threading;
using System.Net.Sockets;

namespace RoboterConnection
{
  public partial class CommThread
  {

    private int ThrReconnect()
    {
      // -3 stays the result when the link is already connected, so the reply still reports that no
      // connect was tried.
      int Return = -3;
      int Cntr = 0;
      if (!_Started)
      {
        _Job = CommJob.Idle;
        _HighPrio = false;
        return 0;
      }

      if (!_Commu.IsConnected && _Started)
      {
        ThrAddLog(string.Format(_MsgReconnecting));
        // 0 means success, and -1 and -2 each get a log line; any other code is only stored.
        Return = _Commu.connect(_ConnectionString);
        if (Return == 0)
        {
          ThrAddLog(string.Format(_MsgReconnectionOk, _ConnectionName)); ;
          ThrAddLog("");
          ThrGetLanguage();
          ThrAddLog(string.Format("{0,-30} {1}", _MsgRobotTyp, _RobotType));
          ThrAddLog(string.Format("{0,-30} {1}", _MsgCntrlTyp, _ControllerType));
          ThrAddLog(string.Format("{0,-30} {1}", _MsgFirmware, _Firmware));
          ThrAddLog(string.Format("{0,-30} {1}", _MsgNumAxis, _NumAxis));
          ThrAddLog(string.Format("{0,-30} {1}", _MsgRobLang, (_Language == As_Datei.RobotLanguage.None) ? _MsgNoLang : _MsgLanguage[(int)_Language]));
          ThrAddLog(string.Format("{0,-30} {1} ms", _MsgSpeed, _ConnectionTimeMs));
          ThrAddLog("");
          // Polls up to 500 times at 10 ms, about 5 seconds, before sending the empty command; if
          // the link never reports connected, no command is sent.
          while (!_Commu.IsConnected && (Cntr++ < 500))
          {
            Thread.Sleep(10);
          }
          if (_Commu.IsConnected) ThrCommandInt("");
        }
        else if (Return == -1)
        {
          ThrAddLog(string.Format(_MsgConnectionTOut, _ConnectionName));
        }
        else if (Return == -2)
        {
          ThrAddLog(string.Format(_MsgConnectionELogin, _ConnectionName));
        }

      }
      _ReturnValue = Return;
      if (_Job == CommJob.Reconnect)
      {
        _JobReady = _Job;
        _Job = CommJob.Ready;
        _HighPrio = false;
        return Return;
      }
      return Return;
    }

    private int ThrDisconnect()
    {
      bool Return = true;
      if (!_Started)
      {
        _Job = CommJob.Idle;
        _HighPrio = false;
        return 0;
      }
      ThrAddLog(string.Format(_MsgDisconnecting, _ConnectionName));

      if (_Started && _Commu.IsConnected)
      {
        ThrLogging(true);
        Return = _Commu.disconnect();
        if (Return)
        {
          ThrAddLog(string.Format(_MsgDisconnectionOk, _ConnectionName));
        } else
        {
          ThrAddLog(string.Format(_MsgDisconnectionFail, _ConnectionName));
        }
        CleanTemp();
      }

      // These fields are reset even when there was no open link or disconnect failed, so a later
      // reconnect needs a fresh start.
      _Started = false;
      _Connected = false;
      _RobotType = "";
      _ControllerType = "";
      _Firmware = "";
      _ConnectionName = "";
      // Maps the bool from disconnect to 0 for success and -1 for failure.
      _ReturnValue = Return ? 0 : -1;
      if (_Job == CommJob.Disconnect)
      {
        _JobReady = _Job;
        _Job = CommJob.Ready;
        _HighPrio = false;
        return _ReturnValue;
      }
      return _ReturnValue;
    }

  }
}

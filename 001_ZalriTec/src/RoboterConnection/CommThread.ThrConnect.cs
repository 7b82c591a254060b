/*
 * Opens the robot connection and reports how it went. It builds a display name and a connection
 * string from _IP_COM and _PortRate, and picks the serial or TCP timeout set. It then loads the
 * IxnoTec.Commu type from ixnotec.dll at runtime, creates one instance and connects it. On success
 * it records the connect time, marks the thread connected, turns messages on, reads the language,
 * logs the controller details and installs a progress callback. The result goes to _ReturnValue,
 * and a pending Connect job is moved to ready.
 */
using AsConfig;
using ZalriTec;
using IxnoTec;
using System;
using System.Diagnostics;
using System.Reflection;

namespace RoboterConnection
{
  public partial class CommThread
  {
  int ThrConnect()
    {
      int rslt = 0;
      Stopwatch stwt;

      IxnoTec.Progress prgr = null;

      stwt = new Stopwatch();

      // An address such as "COM3" selects serial and the name "Name [COM3]". Any other address is
      // treated as TCP and shown with its port.
      _IsSerial = _IP_COM.StartsWith("COM");
      if (_IsSerial) _ConnectionName = _Name + " [" + _IP_COM + "]";
      else _ConnectionName = _Name + " [" + _IP_COM + ":" + _PortRate + "]";

      CleanTemp();

      ThrAddLog(String.Format(_MsgConnecting, _Name));

      if (_IsSerial)
      {
        _ConnectionString = _IP_COM + " " + _PortRate;
      }
      else
      {
        string nodelay = _TcpNoDelay ? "1" : "0";

        _IP = _IP_COM;
        _IP_Port = _PortRate;

        int port = 0;
        // If the port is not numeric, _ConnectionString keeps its earlier value and port stays 0,
        // so _IsKRoset becomes false.
        if (int.TryParse(_IP_Port, out port))
        {
          // Exactly 10300 gets the khidl@ prefix, any other port from 9000 up gets as@, and lower
          // ports get no prefix. For example, port 9105 yields "TCP as@… 9105 timeout nodelay".
          if (port == 10300)
          {
            _ConnectionString = string.Format("TCP khidl@{0} {1} {2} {3}", _IP, _IP_Port, _TimeOut, nodelay);
          }
          else if (port >= 9000)
          {
            _ConnectionString = string.Format("TCP as@{0} {1} {2} {3}", _IP, _IP_Port, _TimeOut, nodelay);
          }
          else
          {
            _ConnectionString = string.Format("TCP {0} {1} {2} {3}", _IP, _IP_Port, _TimeOut, nodelay);
          }
        }

        _IsKRoset = (port >= 9000);
      }

      if (_IsSerial)
      {
        _TimeoutStrt = _ComTimeoutStrt;
        _TimeoutEnd = _ComTimeoutEnd;
        _TimeoutSend = _ComTimeoutSend;
        _TimeoutRecieve = _ComTimeoutRecieve;
      }
            else
            {
        _TimeoutStrt = _TcpTimeoutStrt;
        _TimeoutEnd = _TcpTimeoutEnd;
        _TimeoutSend = _TcpTimeoutSend;
        _TimeoutRecieve = _TcpTimeoutRecieve;
      }

      Type type;
      try
      {
        Assembly DLLAssembly = Assembly.LoadFrom(ConfigManager.Instance.AppPath + "ixnotec.dll");

        type = DLLAssembly.GetType("IxnoTec.Commu");
      }
      catch (Exception)
      {
        // Returns before _ReturnValue or the job state are updated, so callers waiting on the
        // Connect job are not released.
        return -10;
      }

      _ReturnValue = 0;
      
      try
      {
        stwt.Start();

        // An existing instance is reused on reconnect. Connect is skipped when it is already
        // connected, leaving rslt at 0.
        if (_Commu == null) _Commu = Activator.CreateInstance(type, _ConnectionString);

        if (!_Commu.IsConnected)
        {
          rslt = _Commu.connect(_ConnectionString);
        }
      }
      catch (Exception ex)
      {
        // Any failure, including creating the instance, becomes -1 and is logged as a timeout
        // below.
        rslt = -1;
      }

      // Success needs both a zero result and a live connection.
      if (rslt == 0 && _Commu.IsConnected)
      {
        stwt.Stop();

        _ConnectionTimeMs = (int)stwt.ElapsedMilliseconds;

        _Started = true;
        _Connected = true;

        SetAutoResponse(true);

        ThrCommandInt("MESSAGES ON");

        ThrGetLanguage();

        ThrAddLog(String.Format(_MsgConnectionOk, _ConnectionName));

        ThrAddLog("");

        ThrAddLog(String.Format("{0,-30} {1}", _MsgRobotTyp, _RobotType));
        ThrAddLog(String.Format("{0,-30} {1}", _MsgCntrlTyp, _ControllerType));
        ThrAddLog(String.Format("{0,-30} {1}", _MsgFirmware, _Firmware));
        ThrAddLog(String.Format("{0,-30} {1}", _MsgNumAxis, _NumAxis));
        ThrAddLog(String.Format("{0,-30} {1}", _MsgRobLang, 
          _Language == As_Datei.RobotLanguage.None ? _MsgNoLang : _MsgLanguage[(int)_Language]));
        ThrAddLog(String.Format("{0,-30} {1} ms", _MsgSpeed, _ConnectionTimeMs));

        ThrAddLog("");

        _Commu.command("");

        // Each progress report posts MSG_PROGRESS to whichever transfer windows are open and sets
        // _ResetTimeout so long transfers are not cut off.
        prgr = (val, total) =>
          {
            if (Globals.SendWinHandle != IntPtr.Zero)
            {
              PostMessage(Globals.SendWinHandle, Globals.MSG_PROGRESS,
                new IntPtr(val), new IntPtr(total));
            }

            if (Globals.RecieveWinHandle != IntPtr.Zero)
            {
              PostMessage(Globals.RecieveWinHandle, Globals.MSG_PROGRESS,
                new IntPtr(val), IntPtr.Zero);
            }

            _ResetTimeout = true;
          };

        _Commu.progress = prgr;
      }
      else
      {
        // Nonzero results other than -1 and -2 are returned without a log line.
        if (rslt == -1)
        {
          ThrAddLog(String.Format(_MsgConnectionTOut, _ConnectionName));
        }
        else if (rslt == -2)
        {
          ThrAddLog(String.Format(_MsgConnectionELogin, _ConnectionName));
        }
      }

      _ReturnValue = rslt;

      if (_Job == CommJob.Connect)
      {
        _JobReady = _Job;
        _Job = CommJob.Ready;
      }

      return rslt;
    }
  }
}

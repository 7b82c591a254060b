/*
 * Runs the communication thread's inspection jobs. Each watched item is read with a TYPE query and
 * its reply is turned into display text, and a list of bit groups is read into integers.
 * ThrInspection and ThrSignalList follow the same steps: return if not started, reconnect if
 * needed, skip the work while _HighPrio is set, and put _Job back to Idle only if it still holds
 * their own job. A negative result from ThrGetResultInt counts as failure.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace RoboterConnection
{
	public partial class CommThread
	{
		private int ThrInspection(bool log_off = true)
		{
			int ret = 0;
			if (_Started == false)
			{
				_Job = CommJob.Idle;
				return 0;
			}
			if (!_Commu.IsConnected)
			{
				ret = ThrReconnect();
			}
			// ret is still 0 when no reconnect was needed. A pending high-priority request skips
			// the whole pass.
			if (ret == 0 && _Commu.IsConnected && !_HighPrio)	// wenn connected
			{
				if(log_off == true) ThrLogging(true);

				_IsInspect = true;
				_InspCycle.Restart();
				SetAutoResponse(false);

				foreach (InspectIdentData id in _InspectItems)
				{
					// Items of any other type send no query and keep the previous item's ret.
					switch (id.Typ)		// Typ: Joints, Trans, real, int, string
					{
						case As_Datei.ASTypes.Joints:
						case As_Datei.ASTypes.Trans:
							ret = ThrReadLocation(id);
							break;

						case As_Datei.ASTypes.Integer:
						case As_Datei.ASTypes.Reals:
						case As_Datei.ASTypes.Strings:
							ret = ThrReadValue(id);
							break;
					}	// switch (id.Typ)
					// The pass can stop between items: after a failed read, a new job, a
					// high-priority request or a cancel.
					if (ret < 0 || _HighPrio == true || _Job != CommJob.Inspection || _CancelLoop == true) break;

					_ResetTimeout = true;
				}	// foreach (InspectIdentData id in _InspectItems)

				_IsInspect = false;
				// The cycle time covers only the item loop.
				_InspCyclTimeMs = (int)_InspCycle.ElapsedMilliseconds;
			}	// if (ret==0 && IsConnected())

			_ReturnValue = ret;
			_ResetTimeout = false;
			// Any job posted during the pass is kept.
			if (_Job == CommJob.Inspection) _Job = CommJob.Idle;

			return ret;
		}
		private int ThrReadLocation(InspectIdentData id)
		{
			string res, tmp_cmd;
			string name = id.NameArray;
			string cmd_str = "TYPE ";
			string cmd1 = "";
			string append = "";
			int ret;
			int i=0;

			if (_Started == true && IsConnected == false) Reconnect();

			if (IsConnected == false)
			{
				return -1;
			}
			id.AktValueString = "";
			CmdBuilder.Clear();
			ResBuilder.Clear();

			tmp_cmd = "";
			CmdBuilder.Append(cmd_str);
			// Example with name P1: 'TYPE DEXT(P1,1)' is 15 characters and each ',DEXT(P1,n)' adds
			// 11, so the seventh term reaches 81. The six-term command is then sent, and the
			// builder restarts with the seventh term.
			while (i < _NumAxis && i< 20)
			{
				i++;
				cmd1 = string.Format("DEXT({0},{1})", name, i);
				if (i > 1) CmdBuilder.Append(",");
				CmdBuilder.Append(cmd1);
				if (CmdBuilder.Length > 78)
				{
					CmdBuilder.Clear();
					CmdBuilder.Append(cmd_str);
					CmdBuilder.Append(cmd1);
					// tmp_cmd still holds the command from before the latest term was added.
					ret = ThrGetResultInt(tmp_cmd, out res);
					if (ret < 0)
					{
						ResBuilder.Clear();
						CmdBuilder.Clear();
						return ret;
					}
					// A reply with P, E, D or W and four digits in parentheses is a controller
					// message, not a value. The item gets a fixed text, and the read still returns
					// 0.
					if (Regex.Match(res, @"\([PEDW][0-9]{4}\)").Success == true)
					{
						if (res.Contains("(E0102)")) id.AktValueString = _MsgIdentUnknown;
						else id.AktValueString = string.Format("*{0}*", _ErrorText);
						return 0;
					}
					if (ResBuilder.Length > 0) ResBuilder.Append(" ");
					ResBuilder.Append(res);
				}	// if (CmdBuilder.Length > 78)
				tmp_cmd = CmdBuilder.ToString();
			}	// while (i < _NumAxis && i< 20)
			ret = ThrGetResultInt(tmp_cmd, out res);
			if (ret < 0)
			{
				ResBuilder.Clear();
				CmdBuilder.Clear();
				return ret;
			}
			if (Regex.Match(res, @"\([PEDW][0-9]{4}\)").Success == true)
			{
				if (res.Contains("(E0102)")) id.AktValueString = _MsgIdentUnknown;
				else id.AktValueString = string.Format("*{0}*", _ErrorText);
				return 0;
			}
			ResBuilder.Append(" ");
			ResBuilder.Append(res);

			// Runs of spaces become separators, e.g. '1.5 -2.0' becomes '1.5  |  -2.0'. Trim drops
			// the leading space when only one part was sent.
			append = Regex.Replace(ResBuilder.ToString().Trim(), @"[ ]+", "  |  ");
			ResBuilder.Clear();
			CmdBuilder.Clear();

			id.AktValueString = append;
			return 0;
		}
		private int ThrReadValue(InspectIdentData id)
		{
			int ret = 0;
			string tmp_cmd = "";

			if (id.Typ == As_Datei.ASTypes.Reals && id.IsSignal)
				tmp_cmd = string.Format("TYPE SIG({0})", id.NameArray);
			else if (id.Typ == As_Datei.ASTypes.Integer)
				tmp_cmd = string.Format("TYPE UTIMER({0})", id.NameArray);
			else
				tmp_cmd = string.Format("TYPE {0}", id.NameArray);
			// The reply is written straight into the item's value field.
			ret = ThrGetResultInt(tmp_cmd, out id.AktValueString);
			tmp_cmd = "";
			if (ret < 0) return ret;		// Fehlercode weiterreichen

			if (Regex.Match(id.AktValueString, @"\([PEDW][0-9]{4}\)").Success == true)
			{
				if (id.AktValueString.Contains("(E0102)")) id.AktValueString = _MsgIdentUnknown;
				else id.AktValueString = string.Format("*{0}*", _ErrorText);
				return 0;
			}
			if (id.Typ == As_Datei.ASTypes.Reals && id.IsSignal == true)
			{
				if (id.AktValueString.Equals("0")) id.AktValueString = _SigOff;
				else if (id.AktValueString.Equals("-1")) id.AktValueString = _SigOn;
				else id.AktValueString = "---";
			}
			else if (id.Typ == As_Datei.ASTypes.Reals && id.IsBool == true)
			{
				// Any boolean reply other than 0 or -1 shows as '*TRUE*'.
				if (id.AktValueString.Equals("0")) id.AktValueString = "FALSE";
				else if (id.AktValueString.Equals("-1")) id.AktValueString = "TRUE";
				else id.AktValueString = "*TRUE*";
			}

			return ret;
		}
		private int ThrSignalList(bool log_off = true)
		{
			int b = 0;
			int i;
			string sGetAskIn;

			if (_Started == false)
			{
				_Job = CommJob.Idle;
				return 0;
			}

			if (!_Commu.IsConnected)
			{
				b = ThrReconnect();
			}
			if (b == 0 && _Commu.IsConnected && !_HighPrio)	// wenn connected
			{
				if(log_off == true) ThrLogging(log_off);

				SetAutoResponse(false);
				_IsInspect = true;
				// A failed query stops before adding, so the results can be fewer than the
				// _BitList entries.
				_ResultBitList.Clear();
				foreach (int value in _BitList)
				{
					b = ThrGetResultInt(string.Format("TYPE BITS ({0},16)", value), out sGetAskIn);
					if (b < 0) break;

					// An unparsable reply is stored as 0.
					if (int.TryParse(sGetAskIn, out i) == true) _ResultBitList.Add(i);
					else _ResultBitList.Add(0);
					// This loop, unlike the inspection loop, does not check _CancelLoop.
					if (_HighPrio == true || _Job != CommJob.SignalInspect) break;

					_ResetTimeout = true;
				}	// für jede Bitnummer auslesen
				_IsInspect = false;
			}	// if (b==0 && IsConnected())

			_ReturnValue = b;
			_ResetTimeout = false;
			if (_Job == CommJob.SignalInspect) _Job = CommJob.Idle;

			return b;
		}
	}	// class CommThread
}

/*
 * Runs caller requests as jobs handed to a communication loop through shared fields. Each public
 * method first claims the single reservation slot `_JobReserved` with WaitIdle and writes its
 * inputs into fields. It then sets `_Job` to its CommJob value and polls in WaitReady until `_Job`
 * becomes CommJob.Ready, reads `_ReturnValue` and any result fields, and resets `_Job` to Idle.
 * Waiting means sleeping 10 ms per pass and pumping Windows Forms messages every tenth pass.
 * `_HighPrio` makes the inspection polls step aside, and `_CancelLoop` ends every wait early.
 * SetAutoResponse installs the prompt callbacks on `_Commu`, and CleanTemp clears the temporary
 * log files.
 */
using ZalriTec;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxnoTec;

namespace RoboterConnection
{
    /// <summary>
    /// 通信スレッドクラス
    /// </summary>
    public partial class CommThread
    {
        #region パブリック メソッド

        /// <summary>
        /// テンポラリフォルダをクリーンアップする
        /// </summary>
        private void CleanTemp()
        {
            // Each of the four temporary files is deleted if present. If a delete throws, for
            // example because the file is still open, the field is pointed at a new timestamped
            // name so that later writes go to a fresh file instead of the one that could not be
            // removed.
            if (File.Exists(_LogFile1))
            {
                try
                {
                    File.Delete(_LogFile1);
                }
                catch (Exception)
                {
                    // The new name looks like TMP_yyyyMMdd_HHmmss_fff_1.log and is appended
                    // directly to `_TempDir`, so `_TempDir` needs a trailing separator for the
                    // file to land inside that folder.
                    _LogFile1 = _TempDir + "TMP_{0}_1.log".Replace("{0}", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                }
            }
            // Each file is handled on its own, so a failed delete of one file does not stop the
            // others from being cleaned.
            if (File.Exists(_LogFile2))
            {
                try
                {
                    File.Delete(_LogFile2);
                }
                catch (Exception)
                {
                    _LogFile2 = _TempDir + "TMP_{0}_2.log".Replace("{0}", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                }
            }
            if (File.Exists(_TmpSend))
            {
                try
                {
                    File.Delete(_TmpSend);
                }
                catch (Exception)
                {
                    _TmpSend = _TempDir + "TMP_{0}_Send.log".Replace("{0}", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                }
            }
            if (File.Exists(_TmpRec))
            {
                try
                {
                    File.Delete(_TmpRec);
                }
                catch (Exception)
                {
                    _TmpRec = _TempDir + "TMP_{0}_Rec.log".Replace("{0}", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                }
            }
        }

        /// <summary>
        /// 自動応答を設定する
        /// </summary>
        /// <param name="set_on">True:自動応答を設定する</param>
        private void SetAutoResponse(bool set_on)
        {
            // The callbacks assigned here replace whatever `_Commu` held before, so the last call
            // decides how prompts and command inquiries are answered.
            if (set_on)
            {
                // Text prompts from the robot arrive here and the returned string is sent back as
                // the answer. An empty string means no answer was found.
                ASInquiry asi = (string as_msg) =>
                {
                    string ret = "";
                    // The flag is raised before the empty check, so even a blank prompt restarts
                    // the WaitReady timeout counter while a long job is still talking.
                    _ResetTimeout = true;
                    // A prompt that is empty or only whitespace gets an empty answer and is not
                    // logged.
                    if (string.IsNullOrEmpty(as_msg.Trim())) return ret;
                    // The prompt is re-encoded for the robot language before it is logged and
                    // matched, so the language checkers see the converted text.
                    as_msg = ThrEncodeText(as_msg);
                    ThrAddLogFile("***AsInquiry*** " + as_msg);
                    // Each listed language has its own checker. Any language value not listed here
                    // falls through to ChkASAll.
                    switch (_Language)
                    {
                        case As_Datei.RobotLanguage.Japanese:
                            ret = ChkASJapanese(as_msg);
                            break;

                        case As_Datei.RobotLanguage.English:
                            ret = ChkASEnglish(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Italian:
                            ret = ChkASItalian(as_msg);
                            break;

                        case As_Datei.RobotLanguage.French:
                            ret = ChkASFrench(as_msg);
                            break;

                        case As_Datei.RobotLanguage.German:
                            ret = ChkASGerman(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Chinese:
                            ret = ChkASChinese(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Korean:
                            ret = ChkASKorean(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Russian:
                            ret = ChkASRussian(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Polish:
                            ret = ChkASPolish(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Spanish:
                            ret = ChkASSpanish(as_msg);
                            break;

                        case As_Datei.RobotLanguage.Dutch:
                            ret = ChkASDutch(as_msg);
                            break;

                        default:
                            ret = ChkASAll(as_msg);
                            break;
                    }
                    // Only non-empty answers are logged, trimmed, next to the prompt logged above.
                    if (!string.IsNullOrEmpty(ret)) ThrAddLogFile("***AsInquiry*** <<< " + ret.Trim());
                    return ret;
                };

                _Commu.asInquiry = asi;

                // Command inquiries go to ThrCmdInquiry in this mode and to ThrIgnoreInquiry in
                // the other.
                CmdInquiry cmdi = ThrCmdInquiry;
                _Commu.cmdInquiry = cmdi;
            }
            else
            {
                // With auto response off, no prompt is answered, but the timeout is still kept
                // alive.
                ASInquiry asi = (string as_msg) =>
                {
                    _ResetTimeout = true;
                    // This returns null, while the auto-response lambda returns an empty string
                    // when it has no answer.
                    return null;
                };
                _Commu.asInquiry = asi;

                CmdInquiry cmdi = ThrIgnoreInquiry;
                _Commu.cmdInquiry = cmdi;
            }
        }

        /// <summary>
        /// ビューエディットコードの文字列をビューエディット装置用に変換
        /// </summary>
        /// <param name="txt">変換前文字列</param>
        /// <returns>変換後文字列</returns>
        string ThrEncodeText(string txt)
        {
            // The text is turned into bytes with Encoding.Default and those same bytes are read
            // back with the language's code page. The output only differs from the input when the
            // two encodings differ, and byte sequences that are invalid in the target code page
            // become replacement characters.
            byte[] arr;
            switch (_Language)
            {
                case As_Datei.RobotLanguage.Japanese:
                    arr = Encoding.Default.GetBytes(txt);
                    return Encoding.GetEncoding("shift-jis").GetString(arr);

                case As_Datei.RobotLanguage.Chinese:
                    arr = Encoding.Default.GetBytes(txt);
                    return Encoding.GetEncoding("gb2312").GetString(arr);

                case As_Datei.RobotLanguage.Korean:
                    arr = Encoding.Default.GetBytes(txt);
                    return Encoding.GetEncoding("ks_c_5601-1987").GetString(arr);

                // These three languages share the Windows-1252 code page.
                case As_Datei.RobotLanguage.Italian:
                case As_Datei.RobotLanguage.French:
                case As_Datei.RobotLanguage.Spanish:
                    arr = Encoding.Default.GetBytes(txt);
                    return Encoding.GetEncoding("Windows-1252").GetString(arr);

                // Every other language, such as English, German, Russian, Polish or Dutch, is read
                // as UTF-8.
                default:
                    arr = Encoding.Default.GetBytes(txt);
                    return Encoding.GetEncoding("UTF-8").GetString(arr);
            }
        }

        /// <summary>
        /// 「接続」
        /// </summary>
        /// <param name="name">アプリケーション名</param>
        /// <param name="ip_com">IPアドレス </param>
        /// <param name="port_rate">ポート番号</param>
        /// <returns>-4:キャンセル -3:通信エラー -2:無効なポート番号 -1:接続不能 1:成功</returns>
        public int Connect(string name, string ip_com, string port_rate)
        {
            // Besides the codes listed above, this returns -100 when the slot could not be claimed
            // and -101 when the job did not finish in time. It returns 0 when cancelled between
            // the claim and the handoff.
            int ret = 0;
            if (!WaitIdle(CommJob.Connect)) return -100;
            // WaitIdle checks `_CancelLoop` itself; this catches a cancel that arrives after
            // WaitIdle returned.
            if(_CancelLoop) return ret;
            // Inputs are written before `_Job` is set, because setting `_Job` is what hands the
            // job over.
            _Name = name;
            _IP_COM = ip_com;
            _PortRate = port_rate;
            _Job = CommJob.Connect;
            // Releasing the reservation after `_Job` is set lets the next caller start waiting in
            // WaitIdle's second phase rather than its first.
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.Connect)) return -101;
            ret = _ReturnValue;
            // The result is read before `_Job` goes back to Idle, which frees the slot for the
            // next waiter. On a timeout WaitReady resets `_Job` to Idle itself.
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// 「再接続」ハングアップしたCommuIDEをもう一度つないぎなおす。
        /// </summary>
        /// <returns>-4:キャンセル -3:通信エラー -2:無効なポート番号 -1:接続不能 1:成功</returns>
        public int Reconnect()
        {
            int ret = 0;
            // Unlike Connect, this raises `_HighPrio` before waiting, so InspectionList and
            // SigInspectList return 0 instead of claiming the slot.
            _HighPrio = true;
            if (!WaitIdle(CommJob.Reconnect)) return -100;
            if (_CancelLoop) return ret;
            _Job = CommJob.Reconnect;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.Reconnect)) return -101;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// 切断
        /// </summary>
        /// <returns>-2:切断エラー -1:切断未接続 1:成功</returns>
        public int Disconnect()
        {
            int ret = 0;
            _HighPrio = true;
            if (!WaitIdle(CommJob.Disconnect)) return -100;
            if (_CancelLoop) return ret;
            _Job = CommJob.Disconnect;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.Disconnect)) return -101;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// CommuIDEのSendメソッドを習いロボットに文字列送信
        /// </summary>
        /// <param name="data">送信文字列 プログラムのときは末行にSavedを含むこと ADの変数代入のときは対応する戻りバッファと名前が同じもの</param>
        /// <param name="contains_ide_cmt">送信データにIDE用特殊コメントを含む 追記ADの時は、空文字列にすること</param>
        /// <returns>0:エラー 1:送信</returns>
        public int SendToRobot(string data, bool contains_ide_cmt = false)
        {
            int ret = 0;
            _HighPrio = true;
            if (!WaitIdle(CommJob.Send)) return -100;
            if (_CancelLoop) return ret;
            _SendData = data;
            _ContainsIDE_CMD = contains_ide_cmt;
            _Job = CommJob.Send;
            _JobReserved = CommJob.Idle;
            // Send and receive jobs wait with WaitReadySendRecieve instead of WaitReady.
            if (!WaitReadySendRecieve(CommJob.Send)) return -101;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// CommuIDEのRecieveメソッドを習いロボットから文字列受信
        /// </summary>
        /// <param name="data">戻りデータ</param>
        /// <param name="param1">プログラムの指定ならPathname/program_name.ls 型の指定ならPathname:Type_name 型四則演算ならPathname,Type_name,operator,value</param>
        /// <param name="param2">ブログラムの指定 Runモード中に[1]でPathnameを相対パスで指定可</param>
        /// <param name="is_prog">プログラム指定のとき True:ライン末コメントを削除</param>
        /// <returns>0:エラー 1:受信</returns>
        public int RecieveFromRobot(out string data, string param1 = "", string param2 = "", bool is_prog = false)
        {
            int ret = 0;
            _HighPrio = true;
            // data is set before any early return so the out parameter always has a value, empty
            // on failure.
            data = "";
            if (!WaitIdle(CommJob.Recieve)) return -100;
            if (_CancelLoop) return ret;
            _Param1 = param1;
            _Param2 = param2;
            _IsProgram = is_prog;
            _Job = CommJob.Recieve;
            _JobReserved = CommJob.Idle;
            if (!WaitReadySendRecieve(CommJob.Recieve)) return -101;
            // The received text is copied out before `_Job` is reset, while the finished job's
            // fields are still current.
            data = _RecieveData;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// 制御や制御用IDを送る時に使う
        /// </summary>
        /// <param name="cmd">CommuIDE.Command発行子部分</param>
        /// <param name="auto">CommuIDE.AutoResponseモード フラグ系の返答をすべて OK(非推奨)</param>
        /// <param name="is_inspect">オプション番号のチェックをしたい時 (OPT<オブション番号>]のようになる) </param>
        /// <param name="echo">CommuIDEからの返信をすべてCommuIDEが受けているわけではないので、イベントが来るまでブロックする場合 期待値がきた時に戻る</param>
        /// <returns>CommuIDE.cmdInquiry => 0:エラー 1:送信</returns>
        public int Command(string cmd, bool auto = true, bool is_inspect = false, bool echo = true)
        {
            int ret = 0;
            _HighPrio = true;
            if (!WaitIdle(CommJob.Command)) return -100;
            if (_CancelLoop) return ret;
            // All four settings are stored before the handoff and are read by the job as a set.
            _Command = cmd;
            _AutoResponse = auto;
            _IsInspect = is_inspect;
            _Echo = echo;
            _Job = CommJob.Command;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.Command)) return -101;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// 構文リストを送る
        /// </summary>
        /// <param name="comm_lst">CommuIDEに送る部分</param>
        /// <param name="log_lst">ログ用部分 CommuIDEには送らないが0のときは同じリストを使わないのでCOMM_LSTがINSPECTの時は送る</param>
        /// <returns>0:エラー 1:送信</returns>
        public int SendCommandList(List<string> comm_lst, List<string> log_lst)
        {
            int ret = 0;
            _HighPrio = true;
            if (!WaitIdle(CommJob.CommandList)) return -100;
            if (_CancelLoop) return ret;
            // Both lists are copied into the class's own lists and cleared first, so entries from
            // an earlier call do not remain and later changes to the caller's lists do not affect
            // this job. A null list makes AddRange throw ArgumentNullException.
            _CommandList.Clear();
            _CommandList.AddRange(comm_lst);
            _LogList.Clear();
            _LogList.AddRange(log_lst);
            _Job = CommJob.CommandList;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.CommandList)) return -101;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// コマンド送信はこっち Recieveで必要になる戻りバッファやwcdを宣言する。
        /// </summary>
        /// <param name="cmd">本来のコマンド</param>
        /// <returns>0:エラー 1:送信</returns>
        public int TerminalCommand(string cmd)
        {
            int ret = 0;
            _HighPrio = true;
            if (!WaitIdle(CommJob.TerminalCommand)) return -100;
            if (_CancelLoop) return ret;
            _Command = cmd;
            _Job = CommJob.TerminalCommand;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.TerminalCommand)) return -101;
            ret = _ReturnValue;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// コマンド送信はこっち もうすでに入っている戻りバッファやwcdを使いたいとき
        /// </summary>
        /// <param name="cmd">この直前に発行済みのTerminalCommandと同じCommunIDE.Commandを使う それ以外は発行子を書く</param>
        /// <param name="result">返信結果</param>
        /// <returns>0:エラー 1:成功</returns>
        public int GetResult(string cmd, out string result)
        {
            int ret = 0;
            result = "";
            _HighPrio = true;
            if (!WaitIdle(CommJob.GetResult)) return -100;
            if (_CancelLoop) return ret;
            _ResultCommand = cmd;
            _Job = CommJob.GetResult;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.GetResult)) return -101;
            ret = _ReturnValue;
            // result stays empty on every failure path and is only filled once the job reached
            // Ready.
            result = _ResultString;
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// ツール座標系の取得と送信
        /// </summary>
        /// <param name="tool">ツール座標系</param>
        /// <param name="arm_nr">プログラムアームナンバー</param>
        /// <returns>正常なら取得した値なければnull 取得済み変数名は_ResultIdent</returns>
        public IdentData SetTool(IdentData tool, int arm_nr = 0)
        {
            IdentData ret = null;
            _HighPrio = true;
            // Every failure, including a timeout or cancel, returns null rather than a code.
            if (!WaitIdle(CommJob.SetTool)) return ret;
            if (_CancelLoop) return ret;
            _Ident = tool;
            _ArmNumber = arm_nr;
            _Job = CommJob.SetTool;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.SetTool)) return ret;
            // The result is copied into a new IdentData and the shared one is disposed and
            // cleared. A later call therefore never sees a stale result, and the caller owns the
            // returned copy.
            if (_ResultIdent != null)
            {
                ret = new IdentData(_ResultIdent);
                _ResultIdent.Dispose();
                _ResultIdent = null;
            }
            // When the job finished without a result, null is returned with `_Job` reset as usual.
            _Job = CommJob.Idle;
            return ret;
        }


        /// <summary>
        /// ベース座標系の取得と送信
        /// </summary>
        /// <param name="id">返信用ダミー入力用ベース座標系</param>
        /// <param name="arm_nr">プログラムアームナンバー</param>
        /// <returns>正常なら取得した値なければnull 取得済み変数名は_ResultIdent</returns>
        public IdentData SetBase(IdentData id, int arm_nr = 0)
        {
            IdentData ret = null;
            _HighPrio = true;
            if (!WaitIdle(CommJob.SetBase)) return ret;
            if (_CancelLoop) return ret;
            _Ident = id;
            _ArmNumber = arm_nr;
            _Job = CommJob.SetBase;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.SetBase)) return ret;
            // Same handover as SetTool: the copy goes to the caller and the shared result is
            // disposed.
            if (_ResultIdent != null)
            {
                ret = new IdentData(_ResultIdent);
                _ResultIdent.Dispose();
                _ResultIdent = null;
            }
            _Job = CommJob.Idle;
            return ret;
        }

        /// <summary>
        /// 値の監視
        /// </summary>
        /// <param name="ilist">監視する値のリスト 値も更新</param>
        /// <returns>0;エラー 1;成功</returns>
        public int InspectionList(List<IdentData> ilist, Boolean changed)
        {
            int ret = 0;
            // There is no waiting here: if any job is running or reserved, this polling call gives
            // up at once with -100 instead of queueing.
            if (_Job != CommJob.Idle || _JobReserved != CommJob.Idle) return -100;
            if (_CancelLoop) return ret;
            // A pending high-priority call wins, and the poll returns 0 without submitting.
            if (_HighPrio) return ret;
            _JobReserved = CommJob.Inspection;
            // The wrapper list is rebuilt only when changed is true or the count differs. A new
            // list with the same count but different items is only picked up if changed is true.
            if (changed || ilist.Count != _InspectItems.Count)
            {
                foreach (InspectIdentData item in _InspectItems) item.Dispose();
                _InspectItems.Clear();
                foreach (IdentData ident in ilist) _InspectItems.Add(new InspectIdentData(ident));
            }
            // WaitIdle in another caller overwrites `_JobReserved` when it claims the slot. If
            // that happened while the list was rebuilt, this poll yields with -102.
            if (_JobReserved != CommJob.Inspection) return -102;
            _Job = CommJob.Inspection;
            _JobReserved = CommJob.Idle;
            // The wait limit is passed as `_TimeoutEnd` rather than chosen from the job type.
            if (!WaitReady(CommJob.Inspection, _TimeoutEnd)) return -101;
            ret = _ReturnValue;
            // Values are copied back by matching NameArray. A caller item with no match keeps its
            // old AktValueString.
            foreach (IdentData item in ilist)
            {
                foreach (InspectIdentData res in _InspectItems)
                {
                    if (item.NameArray.Equals(res.NameArray))
                    {
                        item.AktValueString = res.AktValueString;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 信号の監視
        /// </summary>
        /// <param name="bit_lst">監視するリスト</param>
        /// <param name="res_lst">戻り監視するリスト</param>
        /// <returns>0:エラー 1:成功</returns>
        public int SigInspectList(List<int> bit_lst, List<int> res_lst)
        {
            int ret = 0;
            if (_Job != CommJob.Idle || _JobReserved != CommJob.Idle) return -100;
            if (_CancelLoop) return ret;
            if (_HighPrio) return ret;
            _JobReserved = CommJob.SignalInspect;
            // The caller's bits are copied into `_BitList`, so the job reads its own list.
            _BitList.Clear();
            foreach (int item in bit_lst) _BitList.Add(item);
            // As in InspectionList, a competing claim made during the copy makes this call yield
            // with -102.
            if (_JobReserved != CommJob.SignalInspect) return -102;
            _Job = CommJob.SignalInspect;
            _JobReserved = CommJob.Idle;
            if (!WaitReady(CommJob.SignalInspect, _TimeoutEnd)) return -101;
            // res_lst is cleared and refilled only after the job reached Ready, so on -101 it
            // keeps its old contents.
            res_lst.Clear();
            foreach (int item in _ResultBitList) res_lst.Add(item);
            ret = _ReturnValue;
            return ret;
        }

        /// <summary>
        /// スレッドを解体する前に呼んで下さい。
        /// </summary>
        public void KillConnection()
        {
        }

        /// <summary>
        /// すべてのジョブを中断して待機
        /// </summary>
        public void CancelLoop()
        {
            // While this flag stays set, every wait loop exits and WaitIdle returns false, so each
            // public method returns without submitting a job.
            _CancelLoop = true;
            // Setting `_Job` to Idle also ends any WaitReady loop, because its job no longer
            // matches.
            _Job = CommJob.Idle;
        }

        /// <summary>
        /// モーダル型インスペクション中？
        /// </summary>
        /// <param name="on">通信スレッド内の EngineRobot.Inspection メソッドを抜けるトリガを引く</param>
        public void SetInspection(Boolean on = true) { _IsInspection = on; }
        #endregion


        #region プライベート メソッド

        /// <summary>
        /// 予約ジョブに割り込む
        /// </summary>
        /// <param name="strt_job">予約する</param>
        /// <returns>False:エラー</returns>
        private Boolean WaitIdle(CommJob strt_job)
        {
            // counter counts 10 ms sleeps. The limit is chosen from the job currently running, not
            // from strt_job: `_TimeoutSend` for Send, `_TimeoutRecieve` for Recieve, and
            // `_TimeoutStrt` otherwise. For example, a limit of 500 gives roughly 5 s plus time
            // spent in DoEvents.
            int counter = 0;
            int tout = _Job == CommJob.Send ? _TimeoutSend : _Job == CommJob.Recieve ? _TimeoutRecieve : _TimeoutStrt;

            // First phase: wait until no other caller holds the reservation.
            while (_JobReserved != CommJob.Idle && !_CancelLoop)
            {
                Thread.Sleep(10);
                // Pumping messages every tenth pass, about every 100 ms, keeps the UI responsive.
                // It also lets UI handlers call these methods again while this one is still
                // waiting.
                if (counter % 10 == 0) Application.DoEvents();
                // Because of the post-increment, the loop gives up after tout + 2 sleeps.
                if (counter++ > tout) return false;
            }

            // The slot is claimed by a plain write, and the counter restarts for the second phase.
            _JobReserved = strt_job;
            counter = 0;
            // Second phase: hold the reservation until the running job returns to Idle. If a newer
            // caller overwrites `_JobReserved`, this loop stops and the next check fails, so the
            // latest claimant wins.
            while (_Job != CommJob.Idle && !_CancelLoop && _JobReserved == strt_job)
            {
                Thread.Sleep(10);
                if (counter % 10 == 0) Application.DoEvents();
                if (counter++ > tout) return false;
            }
            if (_CancelLoop || _JobReserved != strt_job) return false;

            return true;
        }

        /// <summary>
        /// １つのジョブの終了を待つ
        /// </summary>
        private Boolean WaitReady(CommJob strt_job)
        {
            int counter = 0;
            // `_Job` was just set to strt_job, so Send and Recieve get their own limits and all
            // other jobs get `_TimeoutEnd`.
            int tout = _Job == CommJob.Send ? _TimeoutSend : _Job == CommJob.Recieve ? _TimeoutRecieve : _TimeoutEnd;
            // A reset left over from before this job is discarded so it cannot extend this wait.
            _ResetTimeout = false;

            // The loop ends once the job reports Ready, or once `_Job` changes to anything else,
            // such as Idle from CancelLoop.
            while (_Job != CommJob.Ready && _Job == strt_job && !_CancelLoop)
            {
                Thread.Sleep(10);
                if (counter % 10 == 0) Application.DoEvents();
                // The prompt callbacks raise this flag, so every robot prompt restarts the count.
                // A long job keeps running as long as the robot keeps talking.
                if (_ResetTimeout)
                {
                    counter = 0;
                    _ResetTimeout = false;
                }
                if (counter++ > tout)
                {
                    // On a timeout the slot is freed here so later callers are not blocked by the
                    // abandoned job.
                    _Job = CommJob.Idle;
                    return false;
                }
            }
            if (_CancelLoop) return false;
            // `_Job` moved to a value other than the job or Ready, so the result is not trusted
            // and the call fails.
            if (_Job != strt_job && _Job != CommJob.Ready)
            {
                return false;
            }
            if (_Job == CommJob.Ready) return true;

            return false;
        }
        #endregion
    }
}

using FastColoredTextBoxNS;
using ZalriTec;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace RoboterConnection
{
    public partial class CommThread
    {
        /// <summary>
        /// Polls until the job reaches Ready, changes away from strt_job or the loop is cancelled,
        /// forwarding each change of the controller's load/save text to the send or receive window.
        /// Returns true only when the job ended in Ready; a timeout sets the job to Idle and
        /// returns false.
        /// </summary>
        private bool WaitReadySendRecieve(CommJob strt_job)
        {
            int i = 0;

            // The counter advances once per 10 ms sleep, so the chosen timeout is counted in 10 ms
            // ticks, not seconds: a value of 1000 waits about 10 seconds. Any job other than Send
            // or Recieve uses the end timeout.
            int timeout_s = _Job == CommJob.Send ? _TimeoutSend : _Job == CommJob.Recieve ? _TimeoutRecieve : _TimeoutEnd;

            String str_new = "";
            String str_old = "";

            string msg;

            // Decided once from the current job, so every update in this call goes to the same
            // window even if the job changes while waiting.
            bool is_read = _Job == CommJob.Recieve;

            // Cleared before the loop so a reset request left over from an earlier wait does not
            // restart this timeout.
            _ResetTimeout = false;

            if (_Commu.IsConnected)
            {
                // Starting from the current text means only changes made during this wait are
                // forwarded, not text already shown.
                str_old = _Commu.LoadSaveMsg;
            }

            while ((_Job != CommJob.Ready) && (_Job == strt_job) && (!_CancelLoop))
            {
                Thread.Sleep(10);

                // DoEvents runs every tenth tick (about every 100 ms) so the UI keeps responding
                // while this thread blocks; running it every tick would slow the polling.
                if ((i % 10) == 0)
                {   // once per 0.1 seconds
                    Application.DoEvents();
                }

                // check if change
                if (_Commu.IsConnected)
                {
                    str_new = _Commu.LoadSaveMsg;
                }

                // When the connection drops, str_new keeps its last value, so no further updates
                // are sent until the link returns.
                if (!str_old.Equals(str_new))
                {
                    // send new code to windows

                    msg = EncodeText(str_new);
                    if (is_read)
                    {
                        // MSG_LOG_TEXT is sent with an unmanaged copy of the text in lParam;
                        // SendMessage blocks until the window has handled it, so the window reads
                        // the pointer before this call returns.
                        SendMessage(Globals.RecieveWinHandle, Globals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(msg));
                    }
                    else
                    {
                        SendMessage(Globals.SendWinHandle, Globals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(msg));
                    }
                    // Remembering the forwarded text stops the same message from being sent again
                    // on every tick.
                    str_old = str_new;
                }

                // Reset timeout if, debug connection or folder change
                if (_ResetTimeout)
                {   i = 0;
                    // Restarting the count gives a full timeout again after a debug connection or
                    // folder change instead of aborting mid-transfer.
                    _ResetTimeout = false;
                }
                // Check if timeout
                if (i++ > timeout_s)
                {
                    // Setting Idle here also signals other waiters that this job ended without
                    // success.
                    _Job = CommJob.Idle;
                    return false;
                }
            }

            // code changed during Idle of other job
            if (_CancelLoop)
            {
                // A cancel always returns false, even if the job happened to reach Ready at the
                // same moment.
                return false;
            }
            if (_Job != strt_job && _Job != CommJob.Ready)
            {
                // Another job took over during the wait, so this job's result is unknown and
                // counts as failed.
                return false;
            }

            if (_Commu.IsConnected)
            {
                // Read once more after the loop because the final text may change between the last
                // poll and reaching Ready; without this the window could miss the closing message.
                str_new = _Commu.LoadSaveMsg;
            }
            if (!str_old.Equals(str_new))
            {
                // send new code to windows

                msg = EncodeText(str_new);
                if (is_read)
                {
                    SendMessage(Globals.RecieveWinHandle, Globals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(msg));
                }
                else
                {
                    SendMessage(Globals.SendWinHandle, Globals.MSG_LOG_TEXT, (IntPtr)0, Marshal.StringToHGlobalUni(msg));
                }
            }

            // Reached with the job equal to Ready or still strt_job only when the loop ended on
            // Ready, so this is the success result.
            return (_Job == CommJob.Ready);
        }

        /// <summary>
        /// Waits for the job to end in Ready or Idle. time_10ms counts 10 ms ticks; the default
        /// 1000 is about 10 seconds. Unlike WaitReadySendRecieve, Idle counts as success here
        /// unless it came from this method's own timeout.
        /// </summary>
        private bool WaitReady(CommJob strt_job, int time_10ms = 1000)
        {
            int i = 0;
            // Idle ends the wait because another path may already have stopped the job.
            while ((_Job != CommJob.Ready) && (_Job == strt_job) && (_Job != CommJob.Idle) && (!_CancelLoop))
            {
                Thread.Sleep(10);

                if((i % 10) == 0)
                {   // once per 0.1 seconds
                    Application.DoEvents();
                }

                // Reset timeout if, debug connection change
                if (_ResetTimeout)
                {
                    // A reset restarts the full timeout, so a request arriving often enough keeps
                    // this loop waiting indefinitely.
                    i = 0;
                    _ResetTimeout = false;
                }

                // check timeout
                if (i++ > time_10ms)
                {
                    // Returns false on timeout after setting Idle, which would otherwise make the
                    // check below return true.
                    _Job = CommJob.Idle;
                    return false;
                }
            }

            // Reached on cancel or when a different job took over; both return false.
            if (_Job != CommJob.Ready && _Job != CommJob.Idle)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends every line of logtxt to the send/receive log, each prefixed with the same time,
        /// for example "[14:03:07,125] text". Write errors are swallowed so logging never
        /// interrupts a transfer.
        /// </summary>
        private void AddSendRecLogFile(string logtxt)
        {
            string msg_old = "";

            // Get time string
            string time = DateTime.Now.ToString("HH:mm:ss,fff");

            // Set CRLF
            string msg_new = logtxt.Replace("\r", "");

            // A trailing newline in logtxt yields an empty last item, which still produces a line
            // holding only the time prefix.
            List<string> SendRecLog = msg_new.Split('\n').ToList();

                try
                {
                    // Load existing log file
                    if (File.Exists(_SendRecLogFile))
                    {
                        // The whole file is read and rewritten on every call, so the cost grows
                        // with the size of the log.
                        msg_old = File.ReadAllText(_SendRecLogFile, AsEncoding);
                        // Add CRLF if not in file end
                        if (msg_old.Length > 0 && msg_old[msg_old.Length - 1] != '\n')
                        {
                            msg_old += "\r\n";
                        }
                    }
                    // Add each text line
                    foreach (string text_line in SendRecLog)
                    {
                        msg_old += "[" + time + "] " + text_line + "\r\n";
                    }
                    // save new log file
                    File.WriteAllText(_SendRecLogFile, msg_old, AsEncoding);
                    msg_old = "";
                }
                catch (Exception)
                {
                }
        }
        /// <summary>
        /// Reinterprets text received from the controller in the code page of the robot language:
        /// the string is turned back into bytes with the system default code page, and those bytes
        /// are decoded again. Text that was decoded with the default page becomes readable in the
        /// robot's encoding. None, English, German and Russian all fall back to UTF-8.
        /// </summary>
        private string EncodeText(string txt)
        {
            byte[] bytes;
            switch (_Language)
            {
                case As_Datei.RobotLanguage.Japanese:
                    bytes = Encoding.Default.GetBytes(txt);
                    // Japanese prompts are re-read as Shift-JIS so that ChkASJapanese can match
                    // its strings against them.
                    return System.Text.Encoding.GetEncoding("shift-jis").GetString(bytes);
                case As_Datei.RobotLanguage.Chinese:
                    bytes = Encoding.Default.GetBytes(txt);
                    return System.Text.Encoding.GetEncoding("gb2312").GetString(bytes);
                case As_Datei.RobotLanguage.Korean:
                    bytes = Encoding.Default.GetBytes(txt);
                    return System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetString(bytes);
                case As_Datei.RobotLanguage.Italian:
                case As_Datei.RobotLanguage.French:
                case As_Datei.RobotLanguage.Spanish:
                    bytes = Encoding.Default.GetBytes(txt);
                    return System.Text.Encoding.GetEncoding("Windows-1252").GetString(bytes);
                case As_Datei.RobotLanguage.None:
                case As_Datei.RobotLanguage.English:
                case As_Datei.RobotLanguage.German:
                case As_Datei.RobotLanguage.Russian:
                default:
                    bytes = Encoding.Default.GetBytes(txt);
                    return System.Text.Encoding.GetEncoding("UTF-8").GetString(bytes);
            }
        }

        #region Robot Ansage replies
        /// <summary>
        /// Returns the keyboard reply for a Japanese controller prompt, or an empty string when no
        /// known prompt is found. The checks run in order and each match overwrites the previous
        /// one, so when a message holds several prompts the answer for the last matching check
        /// wins.
        /// </summary>
        private string ChkASJapanese(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("確認! 実行しますか？"))                // Skip S/W Version check
            {
                as_txt = "1\n";
            } 
            if (as_msg.Contains("９：ロード続行"))                     // Go on loading
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("サムチェック異常解除"))                // Release check sum error
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("稼働情報(運転時間等)をロードしますか？"))  // Load Robot Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("ユーザ稼働情報(運転時間等)をロードしますか？")) // Load User Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("ロボットデータ（機械型式 または 日付）が一致していません。"))   // Model does not fit for robot (mismatch 弾性姿勢標定データ）
            {
                // Continuing past a robot data mismatch with 9 happens only when _AllowRobotData
                // is set; otherwise 1 is sent.
                as_txt  = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("終了はRETURNのみ入力"))               // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("確認！（リターン入力"))               // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("対応信号番号が設定範囲外です。IFP表示位置:"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("０：コメント化して読み込み続行"))       // Convert error to comment and go on loading
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("０：スキップして読み込み続行"))                // Do not load the PGM, go on loading
            {
                // The reply differs from the digit shown in the prompt text; changing one of these
                // values changes behaviour in every language at once.
                as_txt = "3\n";
            }
            if (as_msg.Contains("多機能ＯＸ／ＷＸオプション変更しますか？"))   // Change option Multi OX/WX
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("の読み込みが不完全のため削除しました。 確認！"))   // Loading aborded, enter to continue 
            {
                as_txt = "\n";
            }
            // Placed last so a plain yes/no prompt is always answered with yes, overriding any
            // earlier match in the same message.
            if (as_msg.Contains("（はい：１，いいえ：０）"))           // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        /// <summary>
        /// English version of the prompt table, with the same order and the same last-match-wins
        /// rule as the Japanese one.
        /// </summary>
        private string ChkASEnglish(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("Are you sure ?"))                      // Skip S/W Version check
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("9:Go on loading"))                     // Go on loading
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("CLEAR CHECK SUM ERROR"))               // Release check sum error
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("Load OPERATION INFORMATION DATA"))     // Load Robot Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Load USER OPERATION INFORMATION DATA"))     // Load User Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("ROBOT TYPE (MACHINE TYPE or date) unmatch"))   // Model does not fit for robot
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("Press RETURN only"))                   // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("Press ENTER."))                        // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))      // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("0:Change to"))                         // Convert error to comment and go on loading
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("1:Release program"))                   // Do not load the PGM, go on loading
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("Change MULTI OX/WX option?"))          // Change option Multi OX/WX
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("loaded in error and deleted. Confirm !"))   // Loading aborded, enter to continue 
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(Yes: 1, No: 0)"))                    // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        private string ChkASItalian(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("Sei sicuro?"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("9:Continuare"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Azzerare errore di totale di verifica."))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("Caricare info. di operaz. (tempo di operaz., etc.)?"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Caricare info. su operaz. utente?"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Errore DATI ROBOT (tipo macchina o data)"))
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("Se no schiacciare solo RETURN."))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("Schiacciare ENTER"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("Schiacc. ENTER"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("0:Cambiare a commento e contin."))
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("1:Cancellare pg e caricare"))
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("Cambiare opz. multifunzione OX/WX?"))  // Change option Multi OX/WX
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("fallito. Confermare!"))                // Loading aborded, enter to continue 
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(Sì: 1, No: 0)"))                      // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        /// <summary>
        /// French version. Some entries match English text, which suggests the controller sends
        /// those prompts untranslated.
        /// </summary>
        private string ChkASFrench(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("Êtes-vous sûr?"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("9:Continuer"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Supprimer erreur de somme de contrÔle"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("Inform. relatives au chargement (temps de chargement etc.)?"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Load USER OPERATION INFORMATION DATA"))     // Load User Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Données du robot sont erronées (type de machine ou date)."))
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("Si Non, appuyez seulement sur touche RETOUR"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("Appuyez sur touche ENTER"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                as_txt = "\n";
            }
            // The French "1: ..." prompt is answered with 0 here, unlike the other languages where
            // the "0:" prompt gets 0; keep the pairing in mind when editing.
            if (as_msg.Contains("1: Supprimer prog. et quitter"))
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("0: Sauter cette étape et continuer"))
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("Modifier choix de fonction multiple OX/WX?"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("pas pu Être chargé. Confirmez!"))      // Loading aborded, enter to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(Oui: 1,  Non:0)"))                    // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        /// <summary>
        /// German version; prompts are matched both with and without umlauts because the controller
        /// writes them in both forms.
        /// </summary>
        private string ChkASGerman(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("Sind Sie sicher?"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("9: Ladevorgang fortsetzen"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("PRUEFSUMMENFEHLER LOESCHEN"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("BETRIEBSINFO.DATEN laden ?"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("BETRIEBSINFORMATIONSDATEN DES BENUTZERS laden ?"))
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("ROBOTERTYP (MASCHINENTYP oder Daten) passen nicht."))
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("drücken Sie nur RETURN"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("ENTER-Taste druecken"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(ENTER-Taste.)"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("0:Wechsel zu Kommentar und Weiterfahren"))
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("0:Ueberspringen und fortfahren"))
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("Option MULTI OX/WX aendern?"))
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("irrtuemlich geladen und gelöscht. Bestätigen!"))      // Loading aborded, enter to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(Ja: 1, Nein: 0)"))                    // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        private string ChkASChinese(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("确认吗?"))                              // Skip S/W Version check
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("9:继续装载"))                         // Go on loading
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("清除检查和出错"))                       // Release check sum error
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("要装载用户操作信息吗(运行时间等)？"))   // Load Robot Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("用户操作信息(运行时间等)要装载吗？"))      // Load User Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("机器人数据(机械类型或日期)不一致。"))        // Model does not fit for robot (mismatch 弾性姿勢標定データ)
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("放弃请按RETURN键"))                   // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("请按ENTER键"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(按回车键)"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("0:更改为注释并继续"))                 // Convert error to comment and go on loading
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("０：跳过，继续读入"))                 // Do not load the PGM, go on loading
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("变更多功能ＯＸ／ＷＸ选项吗？"))   // Change option Multi OX/WX
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("因装载错误被删除。请确认！"))   // Loading aborded, enter to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(是:1,否:0)"))                        // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        private string ChkASKorean(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("확인! 실행합니까?"))                       // Skip S/W Version check
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("９：로드 속행"))                         // Go on loading
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains(" 썸체크 이상해제"))                       // Release check sum error
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("이동 정보(운전시간등)를 로드합니까?"))   // Load Robot Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("유져 이동 정보(운전 시간등)를 로드합니까?"))      // Load User Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("로봇 데이터(기계형식 또는 일자)가 일치하지 않습니다."))        // Model does not fit for robot
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("종료는 리턴만 입력"))                      // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("엔터입력"))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("0：코멘트화하여 덮어쓰기 계속"))                 // Convert error to comment and go on loading
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("0：스킵하여 읽어 속행"))                 // Do not load the PGM, go on loading
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("다기능 OX/WX 옵션변경합니까?"))   // Change option Multi OX/WX
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("의 덮어쓰기가 불완전하기 때문에 삭제했습니다. 확인！"))   // Loading aborded, enter to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(YES:1,  NO:0)"))                        // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }
        /// <summary>
        /// Russian version. Several prompts are matched in English because the controller shows
        /// them untranslated.
        /// </summary>
        private string ChkASRussian(string as_msg)
        {
            var as_txt = "";

            if (as_msg.Contains("Выполнить?"))                          // Skip S/W Version check
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("9:Go on loading"))                     // Go on loading
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("СБрос ошиБки конт. суммы"))                  // Release check sum error
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("Загрузить раб.инф.данные?"))     // Load Robot Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Load USER OPERATION INFORMATION DATA"))     // Load User Data
            {
                as_txt = "9\n";
            }
            if (as_msg.Contains("Данные роб. (модель или дата) отлич. от сущес. данных."))   // Model does not fit for robot
            {
                as_txt = _AllowRobotData ? "9\n" : "1\n";
            }
            if (as_msg.Contains("Если нет нажать Enter"))                   // Press return to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("Нажать ВВОД"))                        // Press Enter
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("signal number is out of range."))
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("0:Перекл.на коммент. и продолжить"))                         // Convert error to comment and go on loading
            {
                as_txt = "0\n";
            }
            if (as_msg.Contains("0: Пропуст. и продолж."))                   // Do not load the PGM, go on loading
            {
                as_txt = "3\n";
            }
            if (as_msg.Contains("Изменить парам. множ. выхода/входа?"))          // Change option Multi OX/WX
            {
                as_txt = "1\n";
            }
            if (as_msg.Contains("прогр.удалена.Подтвердить!"))     // Loading aborded, enter to continue
            {
                as_txt = "\n";
            }
            if (as_msg.Contains("(Yes: 1, No: 0)"))                    // Answer Yes (auto override)
            {
                as_txt = "1\n";
            }

            return as_txt;
        }

        #endregion
    }


}

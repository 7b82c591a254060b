/*
 * Handles the main window's menu commands for saving AS data, settings, robot connections and
 * transfers. It also runs drag-to-reorder, the context menu, middle-click close and owner drawing
 * for the tab strips. Menu handlers read and change shared form state such as AsDatei, CommThr,
 * asPath and ProjectDir. Most robot actions first check CommThr.Started and otherwise show a
 * no-connection message. Transfers go through RecieveFromRobot, SendCommandsToRobot and
 * SendToRobot, where a negative return value means failure. Tab dragging is a chain of events:
 * MouseDown stores the pressed page in the control's Tag, MouseMove starts the drag after a small
 * horizontal move, and DragOver swaps pages as the cursor moves.
 */
using As_Datei;
using AsConfig;
using FastColoredTextBoxNS;
using RoboterConnection;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Saves the current AS data under a new name; the dialog starts in the project folder with
        /// the current file name, and the overwrite question is asked by this method rather than by
        /// the dialog.
        /// </summary>
        private void MnuASSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "AS-File (*.as)|*.as|Program File (*.pg)|*.pg|All Files (*.*)|*.*";
            sfd.InitialDirectory = ProjectDir;
            sfd.FileName = Path.GetFileName(asPath);
            // The dialog's own overwrite prompt is off, so the localized Yes/No message below is
            // the only confirmation; answering No leaves the file untouched and saves nothing.
            sfd.OverwritePrompt = false;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                {
                    DialogResult res = MessageBox.Show(string.Format(rm.GetString("file_x_exists"), Path.GetFileName(sfd.FileName)), rm.GetString("warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res == DialogResult.Yes) SaveASFile(sfd.FileName, true);
                }
                else
                {
                    SaveASFile(sfd.FileName, true);
                }
            }

            // Disposed on every path, including when the dialog was cancelled.
            sfd.Dispose();
        }

        /// <summary>
        /// Writes a chosen subset of programs to a template file: ASSelect in template mode picks
        /// the programs, then SaveAsTempForm supplies the target name in TempName. Cancelling
        /// either dialog writes nothing.
        /// </summary>
        private void MnuASSaveAsTemp_Click(object sender, EventArgs e)
        {
            ASSelect asSel = new ASSelect();

            asSel.Mode = ASSelectMode.AsTemplate;
            asSel.ShowDialog();
            if (asSel.DialogResult == DialogResult.OK)
            {
                SaveAsTempForm satf = new SaveAsTempForm();

                satf.ShowDialog();
                if (satf.DialogResult == DialogResult.OK)
                {
                    // The program list is rebuilt before generation so that Generate works on the
                    // current tree.
                    RebuildProgList();
                    AsDatei.Generate(AsDatei.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ProgCmnt);
                    // Only the programs in SelList are written, always with program comments,
                    // whatever comment type the loaded file has.
                    string data = AsDatei.Generate(asSel.SelList, IDECmntType.ProgCmnt);
                    try
                    {
                        // The second argument false makes the writer replace any existing file at
                        // TempName rather than append to it.
                        StreamWriter wr = new StreamWriter(satf.TempName, false, AsEncoding);
                        wr.Write(data);
                        wr.Close(); wr.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // A write error is only reported; the method carries on to SetDirty either
                        // way.
                        MessageBox.Show(ex.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Runs after the try/catch, so the dirty flag is cleared even when writing the
                    // template failed.
                    SetDirty(false, NodeDataTyp.None, "", true);
                }

                satf.Dispose();
            }
            asSel.Dispose();
        }

        /// <summary>
        /// Opens the settings dialog and, on OK, brings ActivityTimer in line with the new
        /// settings; the timer is left alone when the dialog is cancelled.
        /// </summary>
        private void MnuSettings_Click(object sender, EventArgs e)
        {
            bool Started = false;
            SettingsForm sf = new SettingsForm(this, false);
            if (sf.ShowDialog(this) == DialogResult.OK)
            {
                // The timer should run when the screen timeout is on and either online mode is off
                // or the communication thread is connected. Example: ScreenTimeout true, StOnline
                // true, not connected gives false, so a running timer is stopped.
                Started = ConfigManager.Instance.ScreenTimeout && (!ConfigManager.Instance.StOnline || CommThr.IsConnected);
                // The timer is switched only when its state differs from the wanted one; if it
                // already matches, nothing changes.
                if (Started && ActivityTimer.Enabled == false)
                    ActivityTimer.Enabled = true;
                else if (Started==false && ActivityTimer.Enabled == true)
                    ActivityTimer.Enabled = false;
            }
            sf.Dispose();
        }

        private void MnuCloseKIDE_Click(object sender, EventArgs e)
        {
            // Closing the main window ends the program; unlike Application.Exit under Mono, it
            // raises FormClosed, which ends the communication thread.
            Close();
        }


        /// <summary>
        /// Connects to a robot from the menu, then sets up the connection label, toolbar colours,
        /// log pane size and inspection buttons, and optionally saves a backup through GetDasi.
        /// </summary>
        private void MnuConnect_Click(object sender, EventArgs e)
        {
            DialogResult DlgRes;
            string connName;
            string connIp;
            string connPort;

            int newsize = 0;

            // Source inspection is marked off before any connection attempt, whether or not the
            // connection later succeeds.
            SrcInspect = false;

            // If any of the three stored connection values is null or empty, the full
            // ConnectionForm is shown; only when all three are set is the shorter QuickConnectForm
            // used.
            if (string.IsNullOrEmpty(AsDatei.ConnectionName) || string.IsNullOrEmpty(AsDatei.ConnectionComIP) || string.IsNullOrEmpty(AsDatei.ConnectionBaudPort))
            {
                ConnectionForm conf = new ConnectionForm(this);
                DlgRes = conf.ShowDialog(this);
                // Name, address and port are copied out before Dispose, because the form is not
                // used after that.
                connName = conf.ConName;
                connIp = conf.IpCom;
                connPort = conf.PortRate;
                conf.Dispose();
            }
            else
            {
                QuickConnectForm qcf = new QuickConnectForm();
                DlgRes = qcf.ShowDialog(this);
                connName = qcf.ConName;
                connIp = qcf.IpCom;
                connPort = qcf.PortRate;
                qcf.Dispose();
            }


            if (DlgRes == DialogResult.OK)
            {
                // A new connection is only made while the communication thread has not started;
                // otherwise the existing connection is kept and ReenableConnection runs.
                if (CommThr.Started == false)
                {
                    int ret = ConnectToRobot(connName, connIp, connPort);
                    if (ret != 0)
                        MessageBox.Show(rm.GetString("connection_error"), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(rm.GetString("connection_exists"));
                    ReenableConnection();
                }

                // Checked again after the attempt, so the UI is set up only when the connection is
                // actually up, whichever branch ran above.
                if (CommThr.Started)
                {
                    LbConnectionName.Text = CommThr.ConnectionName;
                    LbConnectionName.IsLink = true;

                    // The toolbar colour scheme shows whether the connection is to an IsKRoset
                    // target or to a robot.
                    if(CommThr.IsKRoset)
                        toolStrip3.Renderer = new ToolStripProfessionalRenderer(new VirtualColors());
                    else
                        toolStrip3.Renderer = new ToolStripProfessionalRenderer(new RobotColors());

                    BtnHeartbeatTerminal.Visible = true;

                    Application.DoEvents();

                    // A stored log height of 20 pixels or less is reset to 150, so the log pane
                    // does not open collapsed.
                    if (InitManager.Instance.LogWindowHeight <= 20)
                        InitManager.Instance.LogWindowHeight = 150;

                    // The splitter is placed so the lower pane gets the log height. Example:
                    // container height 600 and log height 150 give a distance of 450; height 100
                    // would give -50, which is clamped to 0.
                    newsize = splitContainer2.Size.Height - InitManager.Instance.LogWindowHeight;
                    if (newsize < 0) newsize = 0;

                    splitContainer2.SplitterDistance = newsize;

                    Application.DoEvents();

                    // Runs after the layout changes, so the window shows the connected state while
                    // the backup is being fetched.
                    GetDasi();

                    LogWindow.ScrollToCaret();

                    BtnEnableInspect.Enabled = true;
                    BtnDisableInspect.Enabled = false;
                    BtnSourceInspect.Enabled = true;
                    BtnSourceUninspect.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fetches a full backup from the connected robot into a Dasi folder under the data path
        /// and then trims that folder. Nothing happens when DasiConnect is off, or when
        /// SkipDasiVirtual is set and the robot address is 127.0.0.1.
        /// </summary>
        private void GetDasi()
        {
            if (ConfigManager.Instance.DasiConnect == false)
                return;

            if (ConfigManager.Instance.SkipDasiVirtual && CommThr.IP == "127.0.0.1")
                return;

            string data, fn, rn;
            // The timestamp makes each backup name unique to the second, in the form
            // Dasi_<RobotTypeShort>_yyyyMMdd_HHmmss.as.
            string tid = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            List<string> files = new List<string>();
            DirectoryInfo di = new DirectoryInfo(ConfigManager.Instance.DataPath + "Dasi\\");
            if (!Directory.Exists(di.FullName)) Directory.CreateDirectory(di.FullName);

            Cursor.Current = Cursors.WaitCursor;

            // Fullbackup holen
            fn = di.FullName + "Dasi_" + CommThr.RobotTypeShort + "_" + tid + ".as";
            SetLogText(string.Format(rm.GetString("load_full_backup", cul), Path.GetFileName(fn)) + "\r\n");
            Application.DoEvents();
            // Empty filters and false fetch the whole content; a negative result is shown as an
            // error code and nothing is written.
            int res = RecieveFromRobot(out data, "", "", null, false);
            if (res < 0)
            {
                MessageBox.Show(string.Format(rm.GetString("error_load_data"), res), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                return;
            }

            try
            {
                // Written with AsEncoding, replacing any file of the same name.
                StreamWriter wr = new StreamWriter(fn, false, AsEncoding);
                wr.Write(data);
                wr.Close(); wr.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The file list is built after writing, so the new backup counts toward the limit.
            foreach (FileInfo fn2 in di.GetFiles())
            {
                fn = fn2.Name;
                files.Add(fn);
            }

            // The backup folder keeps at most 250 files. Sorting by last write time lists the
            // oldest first. With 253 files, the first 3 after sorting
            // are deleted. Every file in the folder is counted, not only Dasi backups.
            if (files.Count > 250)
            {
                // Write times are read again on every comparison; names are joined to the folder
                // path because the list holds file names only.
                files.Sort((a, b) => File.GetLastWriteTime(di.FullName + a).CompareTo(File.GetLastWriteTime(di.FullName + b)));
                while (files.Count > 250)
                {
                    fn = files[0];
                    // The existence check stops a file deleted meanwhile from throwing; the entry
                    // leaves the list either way, so the loop always ends.
                    if (File.Exists(di.FullName + fn))
                        File.Delete(di.FullName + fn);
                    files.RemoveAt(0);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Ends the robot connection: inspections are switched off first, and if SysdataDisconnect
        /// is configured and returns a negative value, the method returns and the connection stays
        /// open.
        /// </summary>
        private void MnuDisconnect_Click(object sender, EventArgs e)
        {
            if (CommThr.Started)
            {
                DisableAllInspections();

                if (ConfigManager.Instance.SysdataDisconnect && SysdataDisconnect() < 0) return;

                Disconnect();
            }
            else
            {
                setEnDisRobIcons(false); //status evtl reseten
            }
        }

        /// <summary>
        /// Carries out the recovery chosen in AbortConnectionForm. Breaking loops, reconnecting and
        /// aborting build on each other: each later option also runs the earlier steps in this
        /// fixed order.
        /// </summary>
        private void MnuAbortConnection_Click(object sender, EventArgs e)
        {
            string cn = "";
            string ip = "";
            string pr = "";
            AbortConnectionForm frm = new AbortConnectionForm();

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (frm.BreakLoops || frm.Reconnect || frm.AbortConnection)
                {
                    // Any of the three options cancels running loops first; the fixed sleeps block
                    // the UI thread between steps.
                    CommThr.CancelLoop();
                    SetLogText("Cancel loops, please wait...");
                    Thread.Sleep(2500);
                    SetLogText("done!\r\n");
                }
                if (frm.Reconnect || frm.AbortConnection)
                {
                    DisableAllInspections();
                    Thread.Sleep(500);
                    // Name, address and port are saved before Disconnect, because the abort branch
                    // replaces CommThr and the reconnect at the end must still use these values.
                    cn = CommThr.Name;
                    ip = CommThr.IP;
                    pr = CommThr.Port.ToString();
                    CommThr.Disconnect();
                }
                if (frm.AbortConnection)
                {
                    // The old communication thread is aborted and a new CommThread is created and
                    // started on its own thread, so later code talks to the new instance.
                    CommunicationThread.Abort();
                    Thread.Sleep(500);
                    CommThr = null;
                    CommThr = new CommThread();
                    CommunicationThread = new Thread(new ThreadStart(CommThr.DoThread));
                    CommunicationThread.Start();
                    Thread.Sleep(500);
                }
                if (frm.Reconnect || frm.AbortConnection)
                CommThr.Connect(cn, ip, pr);
            }
        }

        /// <summary>
        /// Shows the project and the robot's current content side by side in WinMerge. Nothing
        /// happens without a message if the configured WinMerge path does not exist.
        /// </summary>
        private void MnuCompareOnOff_Click(object sender, EventArgs e)
        {
            string data, comp;
            string WinMergePath = ConfigManager.Instance.WinMergePath;
            if (!File.Exists(WinMergePath)) return;

            if (CommThr.Started)
            {
                Cursor.Current = Cursors.WaitCursor;
                int res = RecieveFromRobot(out data, "", "", null, false);
                if (res < 0)
                {
                    MessageBox.Show(string.Format(rm.GetString("error_load_data"), res), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cursor.Current = Cursors.Default;
                    return;
                }

                ASDatei online = new ASDatei();
                // The robot data is parsed into its own ASDatei so it can be regenerated in the
                // same form as the open project.
                online.LoadASData(data, true, true, true, ASTypes.All);
                data = "";
                // Both sides come from Generate("*", ProgCmnt), so both files are laid out the
                // same way; each overwrites its file in TempDir.
                data = online.Generate("*", IDECmntType.ProgCmnt);
                File.WriteAllText(TempDir + "online.as", data, AsEncoding);
                data = AsDatei.Generate("*", IDECmntType.ProgCmnt);
                File.WriteAllText(TempDir + "offline.as", data, AsEncoding);

                // The offline project file is passed first and the online robot file second; both
                // paths are quoted because TempDir may contain spaces.
                comp = "/e /maximize /ul /ur /wl /wr /dl \"Projektdatei\" /dr \"Roboterdatei\" \"" +
                        TempDir + "offline.as\" \"" + TempDir + "online.as\"";
                Process.Start(WinMergePath, comp);

                online.Dispose();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the connection settings and writes the connection list through InitManager only
        /// when the dialog returns OK.
        /// </summary>
        private void roboterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionSettingForm csf = new ConnectionSettingForm(this);
            if (csf.ShowDialog(this) == DialogResult.OK)
            {
                InitManager.Instance.WriteConnections();
            }
        }

        /// <summary>
        /// Replaces the open project with the robot's current content. Unsaved changes are offered
        /// for saving first, and Cancel stops the whole load.
        /// </summary>
        public void MnuLoadFromRobot_Click(object sender, EventArgs e)
        {
            if (CommThr.Started)
            {
                string data;
                int ret;

                if (IsASDirty)
                {
                    DialogResult dr = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                        MnuASSave_Click(sender, e);
                    else if (dr == DialogResult.Cancel)
                        return;
                    // If the user chose Yes but the data is still dirty afterwards, the save did
                    // not finish, so the load is stopped to avoid losing the changes.
                    if (dr == DialogResult.Yes && IsASDirty)
                        return;
                }

                // The current file is closed before the receive, so if the receive then fails the
                // window stays with no file open.
                CloseASFile();
                ret = RecieveFromRobot(out data, "", "", null, false);
                if (ret < 0)
                {
                    MessageBox.Show(string.Format(rm.GetString("error_load_data"), ret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                LoadInGUI(data, true);
                // Switches the tree view to its second tab once the data is loaded.
                tabControlTree.SelectedTab = tabControlTree.TabPages[1];

                // Path and project folder are cleared, so the loaded data is no longer tied to any
                // file on disk.
                asPath = "";
                ProjectDir = "";
                // The tree's root node and the titles show "Online: " plus the connection name.
                projektName = "Online: " + CommThr.ConnectionName;
                ProjectTitel = "";
                RobotName = CommThr.ConnectionName;

                FileNode.Text = "";
                FileNode.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                FileNode.Text = projektName;
                FileNode.ToolTipText = "Online vom Roboter";
                SetChangeTitles(true);

                MnuClosePrj.Enabled = true;
                data = "";
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sends the selected programs to the robot. Depending on the dialog options, it first
        /// sends hold/power-off, abort and kill commands, then has ChkTasks check the tasks, and
        /// sends the programs only if that check passes.
        /// </summary>
        private void MnuSendToRobot_Click(object sender, EventArgs e)
        {
            List<string> send = new List<string>();
            List<string> sdesc = new List<string>();
            ASSelect asSel;
            string data, MsgStr;
            int ret = 0;
            bool sent = false;
            // Flags for each task that was told to abort and kill: two foreground tasks, up to
            // twenty background tasks, and the NumPg task. Entries still true after ChkTasks
            // returns are the ones reported as a problem.
            bool[] bkCH0 = new bool[2], bkCH1 = new bool[2];
            bool[] bkPC1 = new bool[20], bkPC2 = new bool[20];
            bool bknum1 = false, bknum2 = false;

            if (CommThr.Started)
            {
                CompareOnOffIdentForm coform;

                ASSelect assel = new ASSelect();
                assel.Mode = ASSelectMode.SendToRobot;
                asSel = assel;
                asSel.ShowDialog();
                if (asSel.DialogResult == DialogResult.OK)
                {
                    // The comment type follows what the connected robot supports (HasIDE_CMT), not
                    // what the loaded file uses.
                    data = AsDatei.Generate(asSel.SelList, CommThr.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ProgCmnt);
                    send = new List<string>();
                    sdesc = new List<string>();

                    // The flag arrays are cleared again here, although they were created as all
                    // false.
                    for (int i = 0; i < 2; i++)
                    {
                        bkCH0[i] = bkCH1[i] = false;
                    }
                    for (int i = 0; i < 20; i++)
                    {
                        bkPC1[i] = bkPC2[i] = false;
                    }

                    // send and sdesc are parallel lists: every command is added together with its
                    // log text, so index i of sdesc always describes index i of send.
                    if (asSel.MotorOff)
                    {
                        send.Add("HOLD");
                        // A wait entry with its own description, placed between HOLD and ZPOW OFF
                        // and paired with the text for 3000 ms.
                        send.Add("*WAIT*3000");
                        send.Add("ZPOW OFF");
                        sdesc.Add(rm.GetString("log_hold"));
                        sdesc.Add(string.Format(rm.GetString("wait_time_ms"), 3000));
                        sdesc.Add(rm.GetString("log_poweroff"));
                    }

                    if (asSel.DoKill1)
                    {
                        send.Add("ABORT");
                        send.Add("KILL");
                        sdesc.Add(rm.GetString("log_abort"));
                        sdesc.Add(rm.GetString("log_kill"));
                        bkCH0[0] = bkCH1[0] = true;
                    }

                    if (asSel.DoKill2)
                    {
                        send.Add("ABORT 2:");
                        send.Add("KILL 2:");
                        sdesc.Add(rm.GetString("log_abort_2"));
                        sdesc.Add(rm.GetString("log_kill_2"));
                        bkCH0[1] = bkCH1[1] = true;
                    }

                    if (asSel.DoNumKill)
                    {
                        send.Add("NUMABORT");
                        send.Add("NUMKILL");
                        sdesc.Add(rm.GetString("log_numabort"));
                        sdesc.Add(rm.GetString("log_numkill"));
                        bknum2 = bknum1 = true;
                    }

                    // DoPcKill is indexed by position in To.Order, while the flag arrays are
                    // indexed by task number minus one, so task numbers must lie between 1 and 20.
                    for (int i = 0; i < asSel.To.Order.Count; i++)
                    {
                        if (asSel.DoPcKill[i])
                        {
                            send.Add(string.Format("PCABORT {0:D}:", asSel.To.Order[i]));
                            sdesc.Add(string.Format(rm.GetString("log_pcabort"), asSel.To.Order[i]));
                            bkPC1[asSel.To.Order[i] - 1] = true;
                        }
                    }

                    // A second pass, so all PCABORT commands are sent before any PCKILL. Example:
                    // Order [2, 1] with both selected gives PCABORT 2:, PCABORT 1:, PCKILL 2:,
                    // PCKILL 1:.
                    for (int i = 0; i < asSel.To.Order.Count; i++)
                    {
                        if (asSel.DoPcKill[i])
                        {
                            send.Add(string.Format("PCKILL {0:D}:", asSel.To.Order[i]));
                            sdesc.Add(string.Format(rm.GetString("log_pckill"), asSel.To.Order[i]));
                            bkPC2[asSel.To.Order[i] - 1] = true;
                        }
                    }

                    // Inspection is paused while sending and resumed after the catch, so it starts
                    // again even when sending throws.
                    PauseInspection = true;
                    try
                    {
                        ret = SendCommandsToRobot(send, sdesc, null);
                        send.Clear();
                        sdesc.Clear();
                        if (ret >= 0)
                        {
                            // Programs are sent only when ChkTasks returns true; otherwise ret
                            // stays non-negative, sent stays false and the tasks still flagged are
                            // listed instead.
                            if (ChkTasks(ref bkCH0, ref bkCH1, ref bkPC1, ref bkPC2, ref bknum1, ref bknum2))
                            {
                                ret = SendToRobot(data, null);
                                sent = ret >= 0;
                            }
                            else
                            {
                                MsgStr = rm.GetString("error_abortkill") + "\r\n";
                                for (int i = 0; i < 2; i++)
                                {
                                    if (bkCH0[i] || bkCH1[i])
                                        MsgStr += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                                }
                                for (int i = 0; i < asSel.To.Order.Count; i++)
                                {
                                    // Background tasks are looked up through To.Order, so only
                                    // tasks shown in the selection dialog can be reported.
                                    if (bkPC1[asSel.To.Order[i] - 1] || bkPC2[asSel.To.Order[i] - 1])
                                        MsgStr += string.Format("- Background task {0}", asSel.To.Order[i]) + "\r\n";
                                }
                                if (bknum1 || bknum2)
                                    MsgStr += "- NumPg" + "\r\n";
                                MessageBox.Show(MsgStr, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    PauseInspection = false;

                    // A negative ret from either the command send or the program send shows the
                    // error code, in addition to any exception message shown above.
                    if (ret < 0)
                    {
                        MessageBox.Show(string.Format(rm.GetString("error_send_data"), ret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The compare form for removing unused items opens only when the programs were
                    // actually sent.
                    if (asSel.DeleteUnused && sent)
                    {
                        coform = new CompareOnOffIdentForm();
                        coform.ShowDialog();
                        coform.Dispose();
                    }
                }
                asSel.Dispose();
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void logbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void armpositionEinlesenToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the program information dialog modally.
        /// </summary>
        private void MnuProgramInfo_Click(object sender, EventArgs e)
        {
            ProgrammInfosForm pfrm = new ProgrammInfosForm();
            pfrm.ShowDialog();
        }

#region tabClick

        /// <summary>
        /// Starts a possible tab drag: on a left press over a tab, that page is kept in the
        /// control's Tag and the press point in MouseStart for the move check.
        /// </summary>
        private void TcMain_MouseDown(object sender, MouseEventArgs e)
        {
            TabControl tc = sender as TabControl;

            // The tab is found from the current cursor position before the button is checked, but
            // only a left press uses it.
            int tabid = GetTabUnderMouse(tc);

            if (e.Button != MouseButtons.Left) return;

            if (tabid >= 0)
            {
                tc.Tag = tc.TabPages[tabid];
            }
            MouseStart = new Point(e.X, e.Y);
        }

        /// <summary>
        /// With the left button held over a stored page, starts the drag; with no button held,
        /// shows a hand cursor over tab headers and the default cursor elsewhere.
        /// </summary>
        private void TcMain_MouseMove(object sender, MouseEventArgs e)
        {
            TabControl tc = sender as TabControl;
            Point tp = e.Location;

            if ((e.Button == MouseButtons.Left) && (tc.Tag != null))
            {
                // MouseStart.X of 0 or less means no press is recorded; horizontal moves under 5
                // pixels are ignored so a plain click does not start a drag.
                if (MouseStart.X <= 0 || Math.Abs(e.X - MouseStart.X) < 5) return; // Anti-Shake
                TabPage tab = (TabPage)tc.Tag;
                // Tag and MouseStart are cleared before DoDragDrop, which does not return until
                // the drag ends, so one press starts only one drag.
                tc.Tag = null;
                MouseStart = new Point(0, 0);
                tc.TabPages.IndexOf(tab);
                tc.DoDragDrop(tab, DragDropEffects.All);
            }
            else if (e.Button == MouseButtons.None)
            {
                bool IsInTab = false;
                for (int i = 0; i < tc.TabCount; i++)
                {
                    Rectangle tabrect = tc.GetTabRect(i);
                    if (tabrect.Contains(tp) == true)
                    {
                        IsInTab = true;
                        break;
                    }
                }
                if (IsInTab == true)
                {
                    tc.Cursor = Cursors.Hand;
                }
                else
                {
                    tc.Cursor = Cursors.Default;
                }
            }
        }

        private void MainTabCntrl_MouseLeave(System.Object sender, System.EventArgs e)
        {
            TabControl tc = sender as TabControl;
            tc.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clearing Tag on release stops a later move with the button held from dragging a page
        /// pressed earlier.
        /// </summary>
        private void TcMain_MouseUp(object sender, MouseEventArgs e)
        {
            TabControl tc = sender as TabControl;
            tc.Tag = null;
        }

        /// <summary>
        /// Reorders pages live while a TabPage is dragged over the strip: the page under the cursor
        /// is swapped with the dragged one, and the dragged page stays selected.
        /// </summary>
        private void TcMain_DragOver(object sender, DragEventArgs e)
        {
            TabControl tc = sender as TabControl;

            if (e.Data.GetData(typeof(TabPage)) == null) return;

            TabPage source = e.Data.GetData(typeof(TabPage)) as TabPage;
            int src = tc.TabPages.IndexOf(source);
            int dst = GetTabUnderMouse(tc);

            // Outside any tab header the drop is refused, and nothing moves.
            if (dst < 0)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            TabPage target = tc.TabPages[dst];
            e.Effect = DragDropEffects.Move;

            if (source == target) return;

            Rectangle srctab = tc.GetTabRect(src);
            Rectangle dsttab = tc.GetTabRect(dst);

            // When the dragged tab is narrower than the target, the swap waits until the cursor is
            // inside the part the dragged tab will cover after the swap, so the two tabs do not
            // keep flipping. Example: target at X 100, width 80, dragged width 50, moving right:
            // the swap happens past 130.
            if (srctab.Width < dsttab.Width)
            {
                Point pp = tc.PointToScreen(tc.Location);
                if (src < dst)
                {
                    if ((e.X - pp.X) > ((dsttab.X + dsttab.Width) - srctab.Width))
                        SwapTabPages(tc, source, target);
                }
                else if (src > dst)
                {
                    if ((e.X - pp.X) < (dsttab.X + srctab.Width))
                        SwapTabPages(tc, source, target);
                }
            }
            else
            {
                // A dragged tab at least as wide as the target is swapped as soon as the cursor
                // enters it.
                SwapTabPages(tc, source, target);
            }
            tc.SelectedIndex = tc.TabPages.IndexOf(source);
        }

        void TcMain_DragLeave(object sender, EventArgs e)
        {
        }
        void TcMain_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Exchanges the positions of two pages of the same TabControl; both indices are read
        /// before either page moves.
        /// </summary>
        private void SwapTabPages(TabControl tc, TabPage src, TabPage dst)
        {
            int srcx = tc.TabPages.IndexOf(src);
            int dstx = tc.TabPages.IndexOf(dst);
            if (Globals.OnMono)
            {
                // Mono's page indexer removes the page it replaces; its tab order is the order of
                // the controls, so the two pages change places there.
                tc.Controls.SetChildIndex(src, dstx);
                tc.Controls.SetChildIndex(dst, srcx);
            }
            else
            {
                // On the first assignment src appears at both places; the second assignment puts
                // dst at src's old index.
                tc.TabPages[dstx] = src;
                tc.TabPages[srcx] = dst;
            }
            tc.Refresh();
        }

        /// <summary>
        /// Finds the tab header under the current cursor position, not the event's coordinates;
        /// returns -1 when the cursor is not over any header.
        /// </summary>
        private int GetTabUnderMouse(TabControl tc)
        {
            for (int i = 0; i < tc.TabPages.Count; i++)
            {
                if (tc.GetTabRect(i).Contains(tc.PointToClient(Cursor.Position)))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A right click opens the tab context menu and records the clicked page in CmTabs.Tag for
        /// its menu items; a middle click on a header closes that page.
        /// </summary>
        private void TcMain_MouseClick(object sender, MouseEventArgs e)
        {
            TabControl tc = sender as TabControl;
            Point pt = e.Location;
            Point pt2 = new Point(16, 2);

            if (e.Button == MouseButtons.Right)
            {
                // The menu opens even when the click is not over a tab; CmTabs.Tag then keeps the
                // page from the previous right click.
                CmTabs.Show(tc, e.Location);
                for (int t = 0; t < tc.TabPages.Count; t++)
                {
                    Rectangle tabRect = tc.GetTabRect(t);
                    if (tabRect.Contains(e.Location))
                    {
                        CmTabs.Tag = tc.TabPages[t];
                        // The first menu item is hidden for the page whose text equals quelltext
                        // and shown for every other page.
                        if (tc.TabPages[t].Text == quelltext)
                        {
                            CmTabs.Items[0].Visible = false;
                            return;
                        }
                        else
                        {
                            CmTabs.Items[0].Visible = true;
                            return;
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                for (int t = 0; t < tc.TabPages.Count; t++)
                {
                    Rectangle tabRect = tc.GetTabRect(t);
                    if (tabRect.Contains(e.Location))
                    {
                        // Removes only the page under the click; a middle click outside the
                        // headers does nothing.
                        tc.TabPages.RemoveAt(t);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draws each tab as a themed tab background with the page's image on the left, its
        /// text and the close image at the right edge. Any exception is swallowed, so a failed tab
        /// is simply left unfinished.
        /// </summary>
        private void TcMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            // Guards against draw requests for indices that are no longer valid, for example after
            // a page was removed.
            if (e.Index < 0 || e.Index >= tabControl.TabPages.Count) return;

            try
            {
                Point pt = new Point(16, 4);
                Point pt2 = new Point(16, 3);
                Image img = new Bitmap(TabCloseImage);
                // The icon comes from IlASFile through the page's ImageIndex; an index outside the
                // list throws and ends drawing for this tab.
                Image image1 = new Bitmap(IlASFile.Images[tabControl.TabPages[e.Index].ImageIndex]);
                Graphics g = e.Graphics;
                Rectangle rect = tabControl.GetTabRect(e.Index);
                Color clr;
                Font fnt;
                // The selected tab's text is black and every other tab's is dim gray, whatever the
                // state below.
                if (e.Index == tabControl.SelectedIndex)
                    clr = Color.Black;
                else
                    clr = Color.DimGray;
                string tName = tabControl.TabPages[e.Index].Text;
                // The state is matched exactly; combined flags fall to default and are drawn as a
                // normal tab.
                switch (e.State)
                {
                    case DrawItemState.Selected:
                        TabRenderer.DrawTabItem(g, e.Bounds, System.Windows.Forms.VisualStyles.TabItemState.Selected);
                        fnt = new Font(tabControl.Font, FontStyle.Bold);
                        break;
                    case DrawItemState.Disabled:
                        TabRenderer.DrawTabItem(g, e.Bounds, System.Windows.Forms.VisualStyles.TabItemState.Disabled);
                        fnt = new Font(tabControl.Font, FontStyle.Regular);
                        break;
                    case DrawItemState.Default:
                        TabRenderer.DrawTabItem(g, e.Bounds, System.Windows.Forms.VisualStyles.TabItemState.Normal);
                        fnt = new Font(tabControl.Font, FontStyle.Regular);
                        break;
                    case DrawItemState.HotLight:
                        TabRenderer.DrawTabItem(g, e.Bounds, System.Windows.Forms.VisualStyles.TabItemState.Hot);
                        fnt = new Font(tabControl.Font, FontStyle.Regular);
                        break;
                    default:
                        TabRenderer.DrawTabItem(g, e.Bounds, System.Windows.Forms.VisualStyles.TabItemState.Normal);
                        fnt = new Font(tabControl.Font, FontStyle.Regular);
                        break;
                }
                // Left to right: icon 1 pixel in, text 16 pixels in, close image 16 pixels before
                // the right edge. The right-to-left branch mirrors the image positions across the
                // control width.
                if (!tabControl.RightToLeftLayout)
                {
                    g.DrawImage(image1, new Point(rect.X + 1, pt.Y));
                    TextRenderer.DrawText(g, tName, fnt, new Point(rect.X + pt2.X, rect.Y + pt2.Y), clr);
                    g.DrawImage(img, new Point(rect.X + rect.Width - pt.X, pt.Y));
                }
                else
                {
                    g.DrawImage(image1, new Point(tabControl.Width - (rect.X + 1) - image1.Width, pt.Y));
                    Size stringsize = TextRenderer.MeasureText(tName, fnt);
                    TextRenderer.DrawText(g, tName, fnt, new Rectangle(rect.X + pt2.X, rect.Y, stringsize.Width, rect.Height), clr);
                    g.DrawImage(img, new Point(tabControl.Width - (rect.X + rect.Width - pt.X) - image1.Width, pt.Y));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Moves the page from the last right click into its own window through PageToForm.
        /// </summary>
        private void TabseparatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PageToForm((TabPage)CmTabs.Tag, false, 0, 0, 0, 0, false);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the page from the last right click; a null or missing Tag leaves the pages
            // unchanged.
            MainTabCntrl.TabPages.Remove(CmTabs.Tag as TabPage);
        }

        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The pages are copied into a list before removing, as in CloseAll below.
            foreach (TabPage page in MainTabCntrl.TabPages.Cast<TabPage>().ToList())
            {
                MainTabCntrl.TabPages.Remove(page);
            }
        }

        /// <summary>
        /// Removes every page from the main tab control and then closes every window in Wins.
        /// </summary>
        private void CloseAll()
        {
            // The pages are listed first: Mono enumerates the live collection, which skips every
            // page after a removed one.
            foreach (TabPage page in MainTabCntrl.TabPages.Cast<TabPage>().ToList())
            {
                MainTabCntrl.TabPages.Remove(page);
            }
            // The loop ends only if each Close takes its window out of Wins; Close is always
            // called on the first remaining entry.
            while (Wins.Count > 0)
            {
                Wins[0].Close();
            }
        }

#endregion

    }

}

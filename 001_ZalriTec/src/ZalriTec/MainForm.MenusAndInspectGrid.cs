/*
 * Menu and grid handlers of the main window that talk to a robot controller over CommThr:
 * uploading AS files, running the main program, pulling the operation log and a full backup,
 * rewriting file paths in the project tree, and writing signals or boolean variables from the
 * inspection grid. Controller commands are collected as two parallel lists, command strings and
 * matching localized log lines, and handed in one batch to SendCommandsToRobot. Stop requests for
 * tasks are tracked in flag arrays that ChkTasks receives by ref, and an upload or EXECUTE follows
 * only when that check returns true. The inspection context menu stores the clicked row index in
 * CMenuInspection.Tag, and its item handlers read it back from there.
 */
using RoboterConnection;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalriTec 
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Uploads an AS file picked by the user. The whole text is read, a .ROBOTDATA choice is
        /// asked if needed, and PrepSysSendForm picks which tasks to stop and whether to hold and
        /// power off. Those commands go first, then ChkTasks must pass before the file itself is
        /// sent with SendToRobot.
        /// </summary>
        private void MnuOptionsFile_Click(object sender, EventArgs e)
        {
            string file;
            int error;
            // Two flags per kind for foreground tasks 1 and 2 and twenty for background tasks. A
            // background task number n uses index n - 1, so the numbers in To.Order must lie in
            // 1..20 or the array access throws.
            bool[] AllowAbort = new bool[2];
            bool[] AllowKill = new bool[2];
            bool[] AllowAbortB = new bool[20];
            bool[] AllowKillB = new bool[20];
            bool AllowNumAbort = false;
            bool AllowNumKill = false;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "AS-File (*.as)|*.as|All Files (*.*)|*.*";
            ofd.FileName = "";
            ofd.InitialDirectory = this.ProjectDir;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.SetLogText(string.Format(rm.GetString("send_as_data"), ofd.FileName));
                // Lets the log text repaint before the file read and the dialogs block the UI
                // thread.
                Application.DoEvents();

                file = File.ReadAllText(ofd.FileName);

                // A plain substring test, so the marker anywhere in the text, even inside a
                // comment line, triggers the question.
                if (file.Contains(".ROBOTDATA"))
                {
                    DialogResult msgRes = MessageBox.Show(rm.GetString("upload_rdata_text", cul), rm.GetString("upload_rdata_title", cul), 
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Cancel ends the handler; the dialog is disposed here because the return
                    // skips the Dispose at the end.
                    if (msgRes == DialogResult.Cancel)
                    {
                        ofd.Dispose();
                        return;
                    }
                    // Yes sets CommThr.AllowRobotData to true and No sets it to false. When the
                    // file has no such section, the flag is left as it was.
                    CommThr.AllowRobotData = msgRes == DialogResult.Yes;
                }

                PrepSysSendForm psf = new PrepSysSendForm();
                psf.Data = file;
                if (psf.ShowDialog(this) == DialogResult.OK)
                {
                    List<string> CmdList = new List<string>();
                    List<string> LogList = new List<string>();

                    for (int i = 0; i < 2; i++)
                    {
                        AllowAbort[i] = AllowKill[i] = false;
                    }
                    for (int i = 0; i < 20; i++)
                    {
                        AllowAbortB[i] = AllowKillB[i] = false;
                    }

                    // Queues HOLD, then a 3000 ms wait entry, then motor power off. Each entry
                    // gets a log line at the same list position, so the two lists stay
                    // index-aligned.
                    if (psf.MotorOff)
                    {
                        CmdList.Add("HOLD");
                        CmdList.Add("*WAIT*3000");
                        CmdList.Add("ZPOW OFF");
                        LogList.Add(rm.GetString("log_hold"));
                        LogList.Add(string.Format(rm.GetString("wait_time_ms"), 3000));
                        LogList.Add(rm.GetString("log_poweroff"));
                    }
                    // Foreground task 1 uses the bare commands, while task 2 takes the "2:"
                    // prefix. Each pair marks the flags at index 0 or 1 so ChkTasks knows what was
                    // requested.
                    if (psf.DoKill1)
                    {
                        CmdList.Add("ABORT");
                        CmdList.Add("KILL");
                        LogList.Add(rm.GetString("log_abort"));
                        LogList.Add(rm.GetString("log_kill"));
                        AllowAbort[0] = AllowKill[0] = true;
                    }

                    if (psf.DoKill2)
                    {
                        CmdList.Add("ABORT 2:");
                        CmdList.Add("KILL 2:");
                        LogList.Add(rm.GetString("log_abort_2"));
                        LogList.Add(rm.GetString("log_kill_2"));
                        AllowAbort[1] = AllowKill[1] = true;
                    }
                    // Sets both program-stop flags together so that ChkTasks also checks the NumPg
                    // side.
                    if (psf.DoNumKill)
                    {
                        CmdList.Add("NUMABORT");
                        CmdList.Add("NUMKILL");
                        LogList.Add(rm.GetString("log_numabort"));
                        LogList.Add(rm.GetString("log_numkill"));
                        AllowNumAbort = AllowNumKill = true;
                    }
                    // DoPcKill[i] is parallel to To.Order[i]. All PCABORT commands are queued
                    // before any PCKILL, so with Order [3, 1] and both ticked the batch reads
                    // PCABORT 3:, PCABORT 1:, PCKILL 3:, PCKILL 1:.
                    for (int i = 0; i < psf.To.Order.Count; i++)
                    {
                        if (psf.DoPcKill[i])
                        {
                            CmdList.Add(string.Format("PCABORT {0:D}:", psf.To.Order[i]));
                            LogList.Add(string.Format(rm.GetString("log_pcabort"), psf.To.Order[i]));
                            AllowAbortB[psf.To.Order[i] - 1] = true;
                        }
                    }
                    for (int i = 0; i < psf.To.Order.Count; i++)
                    {
                        if (psf.DoPcKill[i])
                        {
                            CmdList.Add(string.Format("PCKILL {0:D}:", psf.To.Order[i]));
                            LogList.Add(string.Format(rm.GetString("log_pckill"), psf.To.Order[i]));
                            AllowKillB[psf.To.Order[i] - 1] = true;
                        }
                    }

                    // Sends the whole stop batch, which may be empty if nothing was ticked. The
                    // lists are cleared afterwards because the same instances are not reused in
                    // this handler.
                    error = SendCommandsToRobot(CmdList, LogList, null);
                    CmdList.Clear();
                    LogList.Clear();

                    if (error >= 0)
                    {
                        // ChkTasks gets every flag by ref. When it returns false, each task whose
                        // abort or kill flag is still set after the call is named in the error
                        // text below.
                        if (ChkTasks(ref AllowAbort, ref AllowKill, ref AllowAbortB, ref AllowKillB, ref AllowNumAbort, ref AllowNumKill))
                        {
                            // Overwrites error with the upload result, so the check after this
                            // block reports a failure of either the stop batch or the upload.
                            error = SendToRobot(file, null);
                        }
                        else
                        {
                            // Foreground tasks are numbered from index + 1 and background tasks by
                            // their real number from To.Order. The "- NumPg" line appears when
                            // either numeric flag is set.
                            string msg = rm.GetString("error_abortkill") + "\r\n";
                            for (int i = 0; i < 2; i++)
                            {
                                if (AllowAbort[i] || AllowKill[i])
                                {
                                    msg += String.Format("- Foreground task {0}", i + 1) + "\r\n";
                                }
                            }
                            for (int i = 0; i < psf.To.Order.Count; i++)
                            {
                                if (AllowAbortB[psf.To.Order[i] - 1] || AllowKillB[psf.To.Order[i] - 1])
                                {
                                    msg += String.Format("- Background task {0}", psf.To.Order[i]) + "\r\n";
                                }
                            }
                            if (AllowNumAbort || AllowNumKill)
                            {
                                msg += "- NumPg\r\n";
                            }
                            MessageBox.Show(msg, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // After a failed ChkTasks, error is still zero or positive, so only the task
                    // message appears and not this one.
                    if (error < 0)
                    {
                        MessageBox.Show(String.Format(rm.GetString("error_send_data"), error), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Reached on every path except the Cancel return above.
            ofd.Dispose();
        }

        /// <summary>
        /// Saves the controller's operation log to a local file, and does nothing when no
        /// connection is started. The suggested name joins the short robot type and a local
        /// timestamp in yyyyMMdd_HHmmss form.
        /// </summary>
        private void MnuOperationLog_Click(object sender, EventArgs e)
        {
            string file;
            string date = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            int error;

            if (!CommThr.Started)
            {
                return;
            }

            string robot_string = CommThr.RobotTypeShort;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Operation-LOG-File (*.ol)|*.ol|All Files (*.*)|*.*";
            sfd.FileName = "OPLOG_" + robot_string + "_" + date + ".ol";
            sfd.InitialDirectory = ProjectDir;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.SetLogText("Loading operation log from Robot to file " + sfd.FileName + "...");
                Application.DoEvents();

                // The "/OPLOG" option selects the operation log, and the received text arrives in
                // file. A negative result counts as failure, while zero or positive writes the
                // file.
                error = RecieveFromRobot(out file, "", "/OPLOG", null, false);
                if (error < 0)
                {
                    MessageBox.Show(String.Format(rm.GetString("error_load_data"), error),
                        rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        // The file is overwritten (append false) using AsEncoding. Any exception
                        // is shown in full text and the handler carries on.
                        StreamWriter sw = new StreamWriter(sfd.FileName, false, AsEncoding);
                        sw.Write(file);
                        sw.Close();
                        sw.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Restores the cursor set to WaitCursor before the receive, for both the success
                // and the error path.
                Cursor.Current = Cursors.Default;
            }
            sfd.Dispose();
        }

        private void MnuCheckUpdates_Click(object sender, EventArgs e)
        {
            Feedback.CheckForUpdatesForm cfu = new Feedback.CheckForUpdatesForm();
            cfu.ShowDialog();
        }

        /// <summary>
        /// Runs the program that AsDatei.IdentList reports as main. It needs a started connection
        /// and a main program, then it lets ExecProgForm choose the stops, an error reset, motor on
        /// and where to start. Stops, reset and power-on go out in one batch, and only after
        /// ChkTasks passes is a single EXECUTE variant sent.
        /// </summary>
        private void MnuMainRun_Click(object sender, EventArgs e)
        {
            IdentData mainIdent = AsDatei.IdentList.GetMainProgram();
            List<string> CmdList;
            List<string> LogList;
            int error = 0;
            bool[] AllowAbort = new bool[2];
            bool[] AllowKill = new bool[2];
            bool[] AllowAbortB = new bool[20];
            bool[] AllowKillB = new bool[20];
            bool AllowNumAbort = false;
            bool AllowNumKill = false;

            int i;

            if (!CommThr.Started)
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (mainIdent == null)
            {
                MessageBox.Show(rm.GetString("no_mainprog", cul), rm.GetString("error", cul),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // IsTask false and StartBack 0 are set before ShowDialog and give the form its
            // starting state.
            ExecProgForm epf = new ExecProgForm();
            epf.IsTask = false;
            epf.StartBack = 0;
            epf.ShowDialog();

            // The form's DialogResult is read after ShowDialog returns, which matches the returned
            // value.
            if (epf.DialogResult == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                CmdList = new List<string>();
                LogList = new List<string>();

                for (i = 0; i < 2; i++)
                {
                    AllowAbort[i] = AllowKill[i] = false;
                }
                for (i = 0; i < 20; i++)
                {
                    AllowAbortB[i] = AllowKillB[i] = false;
                }

                if (epf.DoKill1)
                {
                    CmdList.Add("ABORT");
                    CmdList.Add("KILL");
                    LogList.Add(rm.GetString("log_abort"));
                    LogList.Add(rm.GetString("log_kill"));
                    AllowAbort[0] = AllowKill[0] = true;
                }
                if (epf.DoKill2)
                {
                    CmdList.Add("ABORT 2:");
                    CmdList.Add("KILL 2:");
                    LogList.Add(rm.GetString("log_abort_2"));
                    LogList.Add(rm.GetString("log_kill_2"));
                    AllowAbort[1] = AllowKill[1] = true;
                }
                // Same parallel indexing as in the upload handler: DoPcKill[i] selects
                // To.Order[i], whose task number minus one indexes the background flags.
                for (i = 0; i < epf.To.Order.Count; i++)
                {
                    if (epf.DoPcKill[i])
                    {
                        CmdList.Add(string.Format("PCABORT {0:D}:", epf.To.Order[i]));
                        LogList.Add(string.Format(rm.GetString("log_pcabort"), epf.To.Order[i]));
                        AllowAbortB[epf.To.Order[i]-1] = true;
                    }
                }
                for (i = 0; i < epf.TaskCount; i++)
                {
                    if (epf.DoPcKill[i])
                    {
                        CmdList.Add(string.Format("PCKILL {0:D}:", epf.To.Order[i]));
                        LogList.Add(string.Format(rm.GetString("log_pckill"), epf.To.Order[i]));
                        AllowKillB[epf.To.Order[i]-1] = true;
                    }
                }
                
                // Queues ERESET. When CommThr.IsDuAro is true a second "ERESET 2:" follows, logged
                // with the same text.
                if (epf.ErrorReset)
                {
                    CmdList.Add("ERESET");
                    LogList.Add(rm.GetString("log_ereset"));
                    if (CommThr.IsDuAro)
                    {
                       CmdList.Add("ERESET 2:");
                       LogList.Add(rm.GetString("log_ereset"));
                    }
                }
                // Power-on is queued after the stops and the reset, so in the batch it comes last.
                if (epf.MotorOn)
                {
                    CmdList.Add("ZPOW ON");
                    LogList.Add(rm.GetString("log_poweron"));
                }

                Cursor.Current = Cursors.WaitCursor;
                error = SendCommandsToRobot(CmdList, LogList, null);
                CmdList.Clear();
                LogList.Clear();

                if (error >= 0)
                {
                    // Exactly one start command is built: foreground 1 wins over foreground 2, and
                    // otherwise background task StartBack is used. For example, StartBack 3 with
                    // main program "main" gives "PCEXECUTE 3: main".
                    if (ChkTasks(ref AllowAbort, ref AllowKill, ref AllowAbortB, ref AllowKillB, ref AllowNumAbort, ref AllowNumKill))
                    {
                        if (epf.StartFore1)
                        {
                            CmdList.Add("EXECUTE " + mainIdent.Name);
                            LogList.Add(string.Format(rm.GetString("log_exec"), mainIdent.Name));
                        }
                        else if (epf.StartFore2)
                        {
                            CmdList.Add("EXECUTE 2:" + mainIdent.Name);
                            LogList.Add(string.Format(rm.GetString("log_exec_2"), mainIdent.Name));
                        }
                        else
                        {
                            CmdList.Add(string.Format("PCEXECUTE {0:D}: {1}", epf.StartBack, mainIdent.Name));
                            LogList.Add(string.Format(rm.GetString("log_pcexec"), mainIdent.Name));
                        }
                        // error now holds the result of the execute batch, which the check below
                        // reports.
                        error = SendCommandsToRobot(CmdList, LogList, null);
                        CmdList.Clear();
                        LogList.Clear();
                    }
                    else
                    {
                        // Builds the same list of unstopped tasks as the upload handler, from the
                        // flags left set by ChkTasks.
                        string msg = rm.GetString("error_abortkill") + "\r\n";
                        for (i = 0; i < 2; i++)
                        {
                            if (AllowAbort[i] || AllowKill[i])
                            {
                                msg += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                            }
                        }
                        for (i = 0; i < epf.To.Order.Count; i++)
                        {
                            if (AllowAbortB[epf.To.Order[i] - 1] || AllowKillB[epf.To.Order[i] - 1])
                            {
                                msg += string.Format("- Background task {0}", epf.To.Order[i]) + "\r\n";
                            }
                        }
                        if (AllowNumAbort || AllowNumKill)
                        {
                            msg += "- NumPg\r\n";
                        }
                        MessageBox.Show(msg, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (error < 0)
                {
                    MessageBox.Show(String.Format(rm.GetString("error_load_data"), error), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Resets the cursor for every path inside the OK branch.
                Cursor.Current = Cursors.Default;
            }
            epf.Dispose();
        }

        private void BtnMainRun_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the base setting form modally with the argument -1 and disposes it once it closes;
        /// the dialog result is not used.
        /// </summary>
        private void MnuSetBase_Click(object sender, EventArgs e)
        {
            SetBaseForm sbf = new SetBaseForm(-1);
            sbf.ShowDialog(this);
            sbf.Dispose();
        }

        /// <summary>
        /// Same pattern as the base form, for the tool setting form.
        /// </summary>
        private void MnuSetTool_Click(object sender, EventArgs e)
        {
            SetToolForm stf = new SetToolForm(-1);
            stf.ShowDialog(this);
            stf.Dispose();
        }

        /// <summary>
        /// One window instance is kept and reused. If it is visible it only gets focus; otherwise
        /// Show(this) makes the main form its owner.
        /// </summary>
        private void BtnSigInspect_Click(object sender, EventArgs e)
        {
            if(SigInspectWin.Visible)
            {
                SigInspectWin.Focus();
            }
            else
            {
                SigInspectWin.Show(this);
            }
        }

        /// <summary>
        /// Same show-or-focus pattern for the online identifier window.
        /// </summary>
        private void MnuIdentOnline_Click(object sender, EventArgs e)
        {
            if (IdentOnlineWin.Visible)
            {
                IdentOnlineWin.Focus();
            }
            else
            {
                IdentOnlineWin.Show(this);
            }
        }

        /// <summary>
        /// After OK, reapplies text styles in every editor tab and every detached window in Wins
        /// whose Tag is NodeData of type Source, Progs, Tasks or NumPgs. The cast of Tag throws for
        /// any other non-null type, and Controls[0] must be a TextBoxForm for those node types.
        /// </summary>
        private void MnuColorSetting_Click(object sender, EventArgs e)
        {
            ColorSettingsForm csf = new ColorSettingsForm();
            if (csf.ShowDialog(this) == DialogResult.OK)
            {
                foreach (TabPage tp in MainTabCntrl.TabPages)
                {
                    var tag = (As_Datei.NodeData)tp.Tag;
                    if (tag != null && (tag.Typ == As_Datei.NodeDataTyp.Source || 
                        tag.Typ == As_Datei.NodeDataTyp.Progs ||
                        tag.Typ == As_Datei.NodeDataTyp.Tasks || 
                        tag.Typ == As_Datei.NodeDataTyp.NumPgs))
                    {
                        TextBoxForm tbf = (TextBoxForm)tp.Controls[0];
                        tbf.UpdateTextStyles();
                    }
                }
                // Detached windows are handled separately from the tab pages, so an editor opened
                // in either place picks up the new colours.
                foreach (Form f in Wins)
                {
                    var tag = (As_Datei.NodeData)f.Tag;
                    if (tag != null && (tag.Typ == As_Datei.NodeDataTyp.Source ||
                        tag.Typ == As_Datei.NodeDataTyp.Progs ||
                        tag.Typ == As_Datei.NodeDataTyp.Tasks ||
                        tag.Typ == As_Datei.NodeDataTyp.NumPgs))
                    {
                        TextBoxForm tbf = (TextBoxForm)f.Controls[0];
                        tbf.UpdateTextStyles();
                    }
                }
            }
            csf.Dispose();
        }

        /// <summary>
        /// Saves a full backup of the controller to an .as file named "DasiALL_", the short robot
        /// type and a timestamp. There is no CommThr.Started check here, unlike the operation log
        /// handler, and only a result of exactly 0 counts as success; any other value shows the
        /// load error.
        /// </summary>
        private void MnuFullBackup_Click(object sender, EventArgs e)
        {
            string file;
            string date = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            int error;

            string robot_string = CommThr.RobotTypeShort;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter="AS-File (*.as)|*.as|All Files (*.*)|*.*";
            sfd.FileName="DasiALL_" + robot_string + "_" + date + ".as";
            sfd.InitialDirectory = ProjectDir;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.SetLogText(string.Format(rm.GetString("load_full_backup"), sfd.FileName));
                Application.DoEvents();

                // The "/FULL" option asks for the full data set, written below with AsEncoding in
                // the same way as the operation log.
                error = RecieveFromRobot(out file, "", "/FULL", null, false);
                if (error == 0)
                {
                    try
                    {
                        StreamWriter sw = new StreamWriter(sfd.FileName, false, AsEncoding);
                        sw.Write(file);
                        sw.Close();
                        sw.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format(rm.GetString("error_load_data"), error),
                        rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Cursor.Current = Cursors.Default;
            }
            sfd.Dispose();
        }

        /// <summary>
        /// Opens the system data selection form only while connected; otherwise it returns without
        /// any message.
        /// </summary>
        private void MnuLoadSysData_Click(object sender, EventArgs e)
        {
            if (!CommThr.Started)
            {
                return;
            }
            SelectSysDataForm ssdf = new SelectSysDataForm();
            ssdf.ShowDialog(this);
            ssdf.Dispose();
        }

        /// <summary>
        /// The clicked recent-file item's Text is used as the file path. If the current AS file has
        /// unsaved changes, Yes runs the normal save handler and stops when IsASDirty is still true
        /// afterwards, No discards, and Cancel ends. While connected, a second question can also
        /// stop the open. After that the current file is closed, the chosen one opened and the
        /// history updated.
        /// </summary>
        private void MnuRecentLoaded_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            if (File.Exists(mnu.Text))
            {
                DialogResult dRes;
                if (IsASDirty)
                {
                    dRes = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul), 
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dRes == DialogResult.Yes)
                    {
                        MnuASSave_Click(sender, e);
                        if (IsASDirty)
                            return;
                    }
                    else if (dRes == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                if (CommThr.Started)
                {
                    dRes = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul), 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dRes == DialogResult.No)
                    {
                        return;
                    }
                }

                CloseASFile();
                OpenASFile(mnu.Text, "", false);
                AddHistory();
            }
            else
            {
                // The resource key "file_not_found_title" supplies the message text here, with
                // "warning" as the caption.
                MessageBox.Show(rm.GetString("file_not_found_title"), rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Modal comparison form, disposed after it closes.
        /// </summary>
        private void MnuVarOnOff_Click(object sender, EventArgs e)
        {
            CompareOnOffIdentForm coiif = new CompareOnOffIdentForm();
            coiif.ShowDialog();
            coiif.Dispose();
        }

        /// <summary>
        /// Rewrites the stored path of file nodes in the project tree, and only when old_path
        /// exists as a directory. Each top-level node is dispatched by the PrjKndTyp boxed in its
        /// Tag, so every node's Tag must hold that enum or the unboxing throws. Levels run
        /// KndGroup, Knd, PrjGroup, Prj, File, and levels may be skipped.
        /// </summary>
        public void UpdateProjectPath(string old_path, string new_path)
        {
            if (Directory.Exists(old_path))
            {
                foreach (TreeNode node in treeViewProjekte.Nodes)
                {
                    switch ((As_Datei.PrjKndTyp)node.Tag)
                    {
                        case As_Datei.PrjKndTyp.KndGroup:
                            SearchPrjFilesKndGroup(node, old_path, new_path);
                            break;
                        case As_Datei.PrjKndTyp.Knd:
                            SearchPrjFilesKnd(node, old_path, new_path);
                            break;
                        case As_Datei.PrjKndTyp.PrjGroup:
                            SearchPrjFilesPrjGroup(node, old_path, new_path);
                            break;
                        case As_Datei.PrjKndTyp.Prj:
                            SearchPrjFilesPrj(node, old_path, new_path);
                            break;
                        case As_Datei.PrjKndTyp.File:
                            UpdatePrjFilePath(node, old_path, new_path);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Visits the children of a KndGroup node. Only types below KndGroup are handled, so a
        /// KndGroup nested in another is not searched.
        /// </summary>
        private void SearchPrjFilesKndGroup(TreeNode node, string old_path, string new_path)
        {
            foreach (TreeNode nd in node.Nodes)
            {
                switch ((As_Datei.PrjKndTyp)nd.Tag)
                {
                    case As_Datei.PrjKndTyp.Knd:
                        SearchPrjFilesKnd(nd, old_path, new_path);
                        break;
                    case As_Datei.PrjKndTyp.PrjGroup:
                        SearchPrjFilesPrjGroup(nd, old_path, new_path);
                        break;
                    case As_Datei.PrjKndTyp.Prj:
                        SearchPrjFilesPrj(nd, old_path, new_path);
                        break;
                    case As_Datei.PrjKndTyp.File:
                        UpdatePrjFilePath(nd, old_path, new_path);
                        break;
                }
            }
        }
        /// <summary>
        /// Children of a Knd node: project groups, projects or files. Nested Knd nodes are ignored.
        /// </summary>
        private void SearchPrjFilesKnd(TreeNode node, string old_path, string new_path)
        {
            foreach (TreeNode nd in node.Nodes)
            {
                switch ((As_Datei.PrjKndTyp)nd.Tag)
                {
                    case As_Datei.PrjKndTyp.PrjGroup:
                        SearchPrjFilesPrjGroup(nd, old_path, new_path);
                        break;
                    case As_Datei.PrjKndTyp.Prj:
                        SearchPrjFilesPrj(nd, old_path, new_path);
                        break;
                    case As_Datei.PrjKndTyp.File:
                        UpdatePrjFilePath(nd, old_path, new_path);
                        break;
                }
            }
        }
        /// <summary>
        /// Children of a PrjGroup node: projects or files.
        /// </summary>
        private void SearchPrjFilesPrjGroup(TreeNode node, string old_path, string new_path)
        {
            foreach (TreeNode nd in node.Nodes)
            {
                switch ((As_Datei.PrjKndTyp)nd.Tag)
                {
                    case As_Datei.PrjKndTyp.Prj:
                        SearchPrjFilesPrj(nd, old_path, new_path);
                        break;
                    case As_Datei.PrjKndTyp.File:
                        UpdatePrjFilePath(nd, old_path, new_path);
                        break;
                }
            }
        }
        /// <summary>
        /// Only direct File children of a project are updated; any other child type is skipped.
        /// </summary>
        private void SearchPrjFilesPrj(TreeNode node, string old_path, string new_path)
        {
            foreach (TreeNode nd in node.Nodes)
            {
                var tag = (As_Datei.PrjKndTyp)nd.Tag;
                if (tag == As_Datei.PrjKndTyp.File)
                {
                    UpdatePrjFilePath(nd, old_path, new_path);
                }
            }
        }
        /// <summary>
        /// A file node's tooltip holds the display text, then "\r\n", then the path. The last line
        /// is split off, rebased as described below, and the tooltip rebuilt. A tooltip without
        /// "\r\n" is left unchanged.
        /// </summary>
        private void UpdatePrjFilePath(TreeNode node, string old_path, string new_path)
        {
            string nam = node.ToolTipText;
            // LastIndexOf keeps a multi-line display text whole and treats only the final line as
            // the path.
            int pos = nam.LastIndexOf("\r\n");
            if (pos > -1)
            {
                string path = nam.Substring(pos + 2);
                nam = nam.Remove(pos);
                // A path without a drive (":\", or a leading '/' under Mono) is treated as relative.
                // It is resolved against old_path, and the resolved path is kept only if the file
                // exists there. Example:
                // old_path "C:\Old" and path "a.as" give "C:\Old\a.as".
                if (!path.Contains(":\\") && !path.StartsWith("/"))
                {
                    string npath;
                    // Avoids a doubled backslash when old_path already ends with one.
                    if (old_path.EndsWith("\\"))
                    {
                        npath = old_path + path;
                    }
                    else
                    {
                        npath = old_path + "\\" + path;
                    }
                    // If the file is not found under old_path, the relative path is kept as it was
                    // and still goes through the new_path check.
                    if (File.Exists(npath))
                    {
                        path = npath;
                    }
                }

                // The match ignores case and needs new_path at the start of the path, ending at a
                // separator; then new_path.Length characters are cut from the front of the path,
                // plus one leading backslash. Example: "D:\Prj\A\x.as" with new_path "D:\Prj"
                // becomes "A\x.as", while "D:\Prj2\x.as" stays as it is.
                if (Globals.IsInFolder(path, new_path))
                {
                    path = path.Remove(0, new_path.Length);
                    // && binds tighter than ||, so a leading backslash is always dropped, while a
                    // leading '/' is dropped only when new_path is not empty.
                    if (path.StartsWith("\\") || new_path != "" && path.StartsWith("/"))
                    {
                        path = path.Remove(0, 1);
                    }
                }
                // The tooltip is rebuilt even when the path did not change, with the same name
                // part as before.
                nam = nam + "\r\n" + path;
                node.ToolTipText = nam;
            }
        }
        /// <summary>
        /// On a right click over a data row, selects only that row, reads its InspectionItem from
        /// the binding source at the same index, and shows a context menu fitted to the item. Grid
        /// rows and binding source entries must share order for the index to match, and column 1
        /// must exist for CurrentCell.
        /// </summary>
        private void DgvInspect_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex > -1 && e.RowIndex < DgvInspect.Rows.Count)
            {
                Rectangle pos;
                for (int i = 0; i < DgvInspect.Rows.Count; i++)
                {
                    DgvInspect.Rows[i].Selected = false;
                }
                DgvInspect.Rows[e.RowIndex].Selected = true;
                DgvInspect.CurrentCell = DgvInspect.Rows[e.RowIndex].Cells[1];
                InspectionItem ii = (InspectionItem)inspectionItemBindingSource[e.RowIndex];
                // Every optional item starts hidden and Control starts disabled, so when offline
                // only the static entries are usable.
                MnuInspControl.Enabled = false;
                MnuInspSetSig.Visible = false;
                MnuInspResetSig.Visible = false;
                MnuInspBoolTrue.Visible = false;
                MnuInspBoolFalse.Visible = false;
                MnuInspEditValue.Visible = false;
                if (CommThr.Started)
                {
                    // Control is disabled for input and system signals. Output and internal
                    // signals get set/reset, other booleans get TRUE/FALSE, and anything else gets
                    // value editing.
                    MnuInspControl.Enabled = !ii.Id.IsSigInput && !ii.Id.IsSigSystem;
                    if (ii.Id.IsSigOutput || ii.Id.IsSigIntern)
                    {
                        MnuInspSetSig.Visible = true;
                        MnuInspResetSig.Visible = true;
                    }
                    else if (ii.Id.IsBool)
                    {
                        MnuInspBoolTrue.Visible = true;
                        MnuInspBoolFalse.Visible = true;
                    }
                    else
                    {
                        MnuInspEditValue.Visible = true;
                    }

                }
                // e.Location is relative to the clicked cell, so adding the cell rectangle's left
                // and top converts it to grid coordinates for Show.
                pos = DgvInspect.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                CMenuInspection.Show(DgvInspect, pos.Left + e.Location.X, pos.Top + e.Location.Y);
                // Show returns at once, so the row index is in Tag before any menu item can be
                // clicked. The item handlers unbox it as int.
                CMenuInspection.Tag = e.RowIndex;
            }
        }

        private void DgvInspect_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Turns the signal of the row stored in CMenuInspection.Tag on by sending "SIGNAL" and the
        /// item's NameArray; a name x gives "SIGNAL x". The send result is not checked, so a
        /// failure shows no message here.
        /// </summary>
        private void MnuInspSetSig_Click(object sender, EventArgs e)
        {
            int row = (int)CMenuInspection.Tag;
            if (row < 0 || row > DgvInspect.Rows.Count)
            {
                return;
            }
            // Checked again because the connection can end between opening the menu and clicking
            // the item.
            if (!CommThr.Started) return;

            InspectionItem ii = (InspectionItem)inspectionItemBindingSource[row];
            if (ii == null || ii.Id == null) return;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            List<string> CmdList = new List<string>();
            List<string> LogList = new List<string>();
            CmdList.Add(String.Format("SIGNAL {0}", ii.Id.NameArray));
            LogList.Add(String.Format(rm.GetString("log_sig_set"), ii.Id.NameArray));

            SendCommandsToRobot(CmdList, LogList, null);
            CmdList.Clear();
            LogList.Clear();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same flow as the set handler, but the name is prefixed with '-' and logged with
        /// log_sig_unset; a name x gives "SIGNAL -x".
        /// </summary>
        private void MnuInspResetSig_Click(object sender, EventArgs e)
        {
            int row = (int)CMenuInspection.Tag;
            if (row < 0 || row > DgvInspect.Rows.Count)
            {
                return;
            }
            if (!CommThr.Started) return;

            InspectionItem ii = (InspectionItem)inspectionItemBindingSource[row];
            if (ii == null || ii.Id == null) return;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            List<string> CmdList = new List<string>();
            List<string> LogList = new List<string>();
            CmdList.Add(String.Format("SIGNAL -{0}", ii.Id.NameArray));
            LogList.Add(String.Format(rm.GetString("log_sig_unset"), ii.Id.NameArray));

            SendCommandsToRobot(CmdList, LogList, null);
            CmdList.Clear();
            LogList.Clear();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Assigns TRUE to the variable named by NameArray; a name x gives "x = TRUE". As with the
        /// signal handlers, the send result is ignored.
        /// </summary>
        private void MnuInspBoolTrue_Click(object sender, EventArgs e)
        {
            int row = (int)CMenuInspection.Tag;
            if (row < 0 || row > DgvInspect.Rows.Count)
            {
                return;
            }
            if (!CommThr.Started) return;

            InspectionItem ii = (InspectionItem)inspectionItemBindingSource[row];
            if (ii == null || ii.Id == null) return;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            List<string> CmdList = new List<string>();
            List<string> LogList = new List<string>();
            CmdList.Add(String.Format("{0} = TRUE", ii.Id.NameArray));
            LogList.Add(String.Format(rm.GetString("log_true"), ii.Id.NameArray));

            SendCommandsToRobot(CmdList, LogList, null);
            CmdList.Clear();
            LogList.Clear();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Counterpart that assigns FALSE, logged with log_false.
        /// </summary>
        private void MnuInspBoolFalse_Click(object sender, EventArgs e)
        {
            int row = (int)CMenuInspection.Tag;
            if (row < 0 || row > DgvInspect.Rows.Count)
            {
                return;
            }
            if (!CommThr.Started) return;

            InspectionItem ii = (InspectionItem)inspectionItemBindingSource[row];
            if (ii == null || ii.Id == null) return;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            List<string> CmdList = new List<string>();
            List<string> LogList = new List<string>();
            CmdList.Add(String.Format("{0} = FALSE", ii.Id.NameArray));
            LogList.Add(String.Format(rm.GetString("log_false"), ii.Id.NameArray));

            SendCommandsToRobot(CmdList, LogList, null);
            CmdList.Clear();
            LogList.Clear();
            Cursor.Current = Cursors.Default;
        }
    }
}

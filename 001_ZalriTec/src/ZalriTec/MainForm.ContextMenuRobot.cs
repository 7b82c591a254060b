/*
 * Handles the robot actions in the file tree's context menu: sending unsynchronised programs,
 * sending IDE comments, executing, priming, aborting and killing. Each handler reads the clicked
 * TreeNode from CmASFile.Tag and picks its action by the NodeDataTyp of the node's NodeData.
 * Commands are gathered in two parallel lists, one of robot command strings and one of localized
 * log texts from rm, and passed to SendCommandsToRobot, which returns a negative result on
 * failure. Where tasks are stopped before a send or execute, ChkTasks receives the abort/kill flag
 * arrays by ref, and the follow-up step runs only if it returns true. The execute, prime, abort
 * and kill handlers first require CommThr.Started; the two send handlers do not check it.
 */
namespace ZalriTec {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using FastColoredTextBoxNS;
    using RoboterConnection;
    using Microsoft.Win32;
    using System.Resources;
    using As_Datei;

    public partial class MainForm : Form {
        #region ContextMenu
        /// <summary>
        /// Sends programs that are not yet synchronised. LoadProgForm picks which tasks to stop,
        /// and SelectProgramsForm lets the user confirm the program selection. ABORT/KILL commands
        /// then go out, ChkTasks decides whether the exported text may be sent, and sent nodes are
        /// marked synced. r carries the outcome through every step: -6 means an error message was
        /// already shown, and other negative values come from the send calls.
        /// </summary>
        private void MnuSendUnsync_Click(object sender, EventArgs e) {
            string s;
            LoadProgForm loadProg;
            SelectProgramsForm selectProg;
            // The context menu's Tag holds the tree node the menu was opened on; the cast throws
            // if Tag holds anything other than a TreeNode or null.
            TreeNode t = (TreeNode)CmASFile.Tag;
            NodeData nd;
            List<string> cmds = new List<string>(), cmdLog = new List<string>();
            List<IdentData> sendList = new List<IdentData>();
            List<TreeNode> sendNodes = new List<TreeNode>();
            IdentData id;
            int r = 0;
            int i;
            // Stop flags: two foreground tasks, twenty background tasks indexed by task number
            // minus one, and single flags for the NumPg. They record which tasks were asked to
            // stop and are passed to ChkTasks by ref.
            bool[] abortFore = new bool[2];
            bool[] killFore = new bool[2];
            bool[] abortBack = new bool[20];
            bool[] killBack = new bool[20];
            bool abortNum = false, killNum = false;

            // Nothing happens when the menu was opened without a node or the node carries no
            // NodeData.
            if (t == null || t.Tag == null)
                return;

            loadProg = new LoadProgForm();

            nd = (NodeData)t.Tag;
            // The dialog's switches follow the clicked node: Tasks, TaskDir and TaskGroup set
            // IsTask, the three NumPg kinds set IsNumPG, and any other kind leaves both false.
            loadProg.IsTask = nd.Typ == NodeDataTyp.Tasks || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.TaskGroup;
            loadProg.IsNumPG = nd.Typ == NodeDataTyp.NumPgs || nd.Typ == NodeDataTyp.NumPgDir || nd.Typ == NodeDataTyp.NumPgGroup;

            loadProg.ShowDialog(this);

            if (loadProg.DialogResult == DialogResult.OK) {
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the blocking work starts.
                Application.DoEvents();
                selectProg = new SelectProgramsForm();
                //Struktur füllen
                foreach (KeyValuePair<int, IdentData> ii in AsDatei.PrgList) {
                    if (!ii.Value.IsProgGrp) {
                        selectProg.AllProgs.Add(ii.Value);
                    }
                }

                // Nd must be set here, because nd is reused for the child nodes in the loop below.
                selectProg.Nd = nd;

                // Preselection walks the clicked node's children and goes one level deeper only
                // into group nodes. A node qualifies if its Ident is of type Program and the node
                // is not yet synced. Each qualifying node is also kept in sendNodes so its sync
                // state can be updated after a successful send.
                foreach (TreeNode tn in t.Nodes) {
                    nd = (NodeData)tn.Tag;
                    if (nd != null && (nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)) {
                        foreach (TreeNode tcn in tn.Nodes) {
                            if (tcn.Tag != null) {
                                nd = (NodeData)tcn.Tag;
                                id = nd.Ident;
                                if (id != null && id.Typ == ASTypes.Program && !nd.IsSync) {
                                    selectProg.SelProgs.Add(id);
                                    sendNodes.Add(tcn);
                                }
                            }
                        }
                    } else {
                        if (tn.Tag != null) {
                            nd = (NodeData)tn.Tag;
                            id = nd.Ident;
                            if (id != null && id.Typ == ASTypes.Program && !nd.IsSync) {
                                selectProg.SelProgs.Add(id);
                                sendNodes.Add(tn);
                            }
                        }
                    }
                }

                // After the dialog, SelProgs holds the user's final choice, which may differ from
                // the preselection. Only this list is exported.
                if (selectProg.ShowDialog(this) == DialogResult.OK) {
                    foreach (IdentData i1 in selectProg.SelProgs) {
                        sendList.Add(i1);
                    }

                    // ExportData turns the selection into the text to send. A null or empty result
                    // skips the whole send without any message.
                    s = ExportData(sendList, ExportType.Robot);
                    if (!string.IsNullOrEmpty(s)) {
                        cmds = new List<string>();
                        cmdLog = new List<string>();
                        for (i = 0; i < 2; i++) abortFore[i] = killFore[i] = false;
                        for (i = 0; i < 20; i++) abortBack[i] = killBack[i] = false;
                        if (loadProg.DoKill1) {
                            cmds.Add("ABORT");
                            cmds.Add("KILL");
                            cmdLog.Add(rm.GetString("log_abort"));
                            cmdLog.Add(rm.GetString("log_kill"));
                            abortFore[0] = killFore[0] = true;
                        }
                        if (loadProg.DoKill2) {
                            cmds.Add("ABORT 2:");
                            cmds.Add("KILL 2:");
                            cmdLog.Add(rm.GetString("log_abort_2"));
                            cmdLog.Add(rm.GetString("log_kill_2"));
                            abortFore[1] = killFore[1] = true;
                        }
                        if (loadProg.DoNumKill) {
                            cmds.Add("NUMABORT");
                            cmds.Add("NUMKILL");
                            cmdLog.Add(rm.GetString("log_numabort"));
                            cmdLog.Add(rm.GetString("log_numkill"));
                            abortNum = killNum = true;
                        }
                        // All PCABORT commands are queued before any PCKILL, so every chosen
                        // background task is aborted before one is killed. The choice comes from
                        // DoPcKill[i] and the task number from To.Order[i]: a number of 3 gives
                        // "PCABORT 3:" and sets abortBack[2]. Task numbers must lie in 1..20 to
                        // index the flag arrays.
                        for (i = 0; i < loadProg.To.Order.Count; i++) {
                            if (loadProg.DoPcKill[i]) {
                                cmds.Add(string.Format("PCABORT {0:D}:", loadProg.To.Order[i]));
                                cmdLog.Add(string.Format(rm.GetString("log_pcabort"), loadProg.To.Order[i]));
                                abortBack[loadProg.To.Order[i] - 1] = true;
                            }
                        }
                        for (i = 0; i < loadProg.To.Order.Count; i++) {
                            if (loadProg.DoPcKill[i]) {
                                cmds.Add(string.Format("PCKILL {0:D}:", loadProg.To.Order[i]));
                                cmdLog.Add(string.Format(rm.GetString("log_pckill"), loadProg.To.Order[i]));
                                killBack[loadProg.To.Order[i] - 1] = true;
                            }
                        }

                        // PauseInspection stays true for the whole send and is cleared after the
                        // catch, so it is reset even when sending throws.
                        PauseInspection = true;

                        try {
                            // A negative result here skips ChkTasks and the program send. Values
                            // from -1 to -5 are reported below as a send error.
                            r = SendCommandsToRobot(cmds, cmdLog);
                            cmds.Clear();
                            cmdLog.Clear();
                            if (r >= 0) {
                                // The exported programs are sent only when ChkTasks returns true.
                                // Otherwise r becomes -6, and the user gets a list of tasks built
                                // from the flags as they stand after ChkTasks, which takes them by
                                // ref.
                                if (ChkTasks(
                                  ref abortFore, ref killFore,
                                  ref abortBack, ref killBack,
                                  ref abortNum, ref killNum)) {
                                    // The whole exported text goes out in one SendToRobot call,
                                    // and its result replaces r.
                                    r = SendToRobot(s);
                                }
                                else {
                                    r = -6;
                                    s = rm.GetString("error_abortkill") + "\r\n";
                                    for (i = 0; i < 2; i++) {
                                        if (abortFore[i] || killFore[i]) {
                                            s += String.Format("- Foreground task {0}", i + 1) + "\r\n";
                                        }
                                    }
                                    // Background tasks are listed by their own number from
                                    // To.Order, which is reduced by one to index the flag arrays.
                                    for (i = 0; i < loadProg.To.Order.Count; i++) {
                                        if (abortBack[loadProg.To.Order[i] - 1] || killBack[loadProg.To.Order[i] - 1]) {
                                            s += String.Format("- Background task {0}", loadProg.To.Order[i]) + "\r\n";
                                        }
                                    }
                                    if (abortNum || killNum) {
                                        s += "- NumPg\r\n";
                                    }
                                    MessageBox.Show(s, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex) {
                            // An exception from sending or checking sets r to -6, so its message
                            // is not followed by the generic send error.
                            r = -6;
                            MessageBox.Show(ex.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        PauseInspection = false;

                        // Only results from -1 to -5 produce the generic send error. A result of
                        // -6, which was already reported, or anything lower shows nothing here.
                        if ((r < 0) && (r > -6)) {
                            MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        if (r >= 0) {
                            // A node is marked synced only if it was preselected and its program
                            // is still in the final selection; the match compares UNameArray with
                            // ==. Programs the user added in the dialog are sent, but they have no
                            // entry in sendNodes, so no node is updated for them.
                            foreach (TreeNode t1 in sendNodes) {
                                foreach (IdentData i1 in sendList) {
                                    if (((NodeData)t1.Tag).Ident.UNameArray == i1.UNameArray) {
                                        SetNodeSync(t1);
                                        break;
                                    }
                                } //foreach
                            } //foreach
                        } //if
                    }
                }

                // selectProg is created and disposed only in the OK branch, while loadProg is
                // disposed on every path.
                selectProg.Dispose();
                Cursor.Current = Cursors.Default;
            }
            loadProg.Dispose();
        }
        /// <summary>
        /// Sends the project's IDE comment text to the robot. The comment type depends on whether
        /// the connection reports HasIDE_CMT, and the generated PrgCode gets a trailing CRLF before
        /// SendToRobot. Unlike the execute, prime, abort and kill handlers, this one does not check
        /// CommThr.Started first.
        /// </summary>
        private void MnuSendDocu_Click(object sender, EventArgs e) {
            int r = 0;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            AsDatei.GenerateIDEComments(CommThr.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ProgCmnt);

            r = SendToRobot(AsDatei.IDEComments.PrgCode + "\r\n");
            if (r < 0)
                MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs a program or task on the robot, or restarts the NumPg. For Progs and Tasks nodes,
        /// ExecProgForm collects which tasks to stop, whether to reset errors or switch motor power
        /// on, and where to start. Stop and preparation commands go out as a first batch, ChkTasks
        /// gates the next step, and the execute command goes out as a second batch. For NumPgs
        /// nodes, a confirmation leads to NUMABORT/NUMKILL followed by NUMEXECUTE.
        /// </summary>
        private void MnuProgExec_Click(object sender, EventArgs e) {
            TreeNode t = (TreeNode)CmASFile.Tag;
            NodeData nd;
            List<string> cmds = new List<string>(), cmdLog = new List<string>();
            string s;
            int r = 0, i;
            bool[] abortFore = new bool[2], killFore = new bool[2];
            bool[] abortBack = new bool[20], killBack = new bool[20];
            bool abortNum = false, killNum = false;

            //Wenn noch keine Verbindung existiert, abbrechen
            if (!CommThr.Started) {
                // These resource lookups pass cul explicitly, unlike most other messages in this
                // file.
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (t == null || t.Tag == null)
                return;

            nd = (NodeData)t.Tag;
            // NumPgs nodes skip this block and are handled by the separate check further down.
            if (nd.Typ == NodeDataTyp.Progs || nd.Typ == NodeDataTyp.Tasks) {
                ExecProgForm execProg = new ExecProgForm();
                execProg.IsTask = nd.Ident.IsPC;
                // An autostart program's name selects the background task it starts in:
                // AUTOSTART.PC maps to 1, AUTOSTARTn.PC to n for n from 2 to 10, and any other
                // name to 0. The string comparison is exact and case-sensitive.
                if (nd.Ident.UName == "AUTOSTART.PC") {
                    execProg.StartBack = 1;
                } else if (nd.Ident.UName == "AUTOSTART2.PC") {
                    execProg.StartBack = 2;
                } else if (nd.Ident.UName == "AUTOSTART3.PC") {
                    execProg.StartBack = 3;
                } else if (nd.Ident.UName == "AUTOSTART4.PC") {
                    execProg.StartBack = 4;
                } else if (nd.Ident.UName == "AUTOSTART5.PC") {
                    execProg.StartBack = 5;
                } else if (nd.Ident.UName == "AUTOSTART6.PC") {
                    execProg.StartBack = 6;
                } else if (nd.Ident.UName == "AUTOSTART7.PC") {
                    execProg.StartBack = 7;
                } else if (nd.Ident.UName == "AUTOSTART8.PC") {
                    execProg.StartBack = 8;
                } else if (nd.Ident.UName == "AUTOSTART9.PC") {
                    execProg.StartBack = 9;
                } else if (nd.Ident.UName == "AUTOSTART10.PC") {
                    execProg.StartBack = 10;
                } else {
                    execProg.StartBack = 0;
                }
                execProg.ShowDialog();
                if (execProg.DialogResult == DialogResult.OK) {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    cmds = new List<string>();
                    cmdLog = new List<string>();
                    for (i = 0; i < 2; i++) abortFore[i] = killFore[i] = false;
                    for (i = 0; i < 20; i++) abortBack[i] = killBack[i] = false;
                    if (execProg.DoKill1) {
                        cmds.Add("ABORT");
                        cmds.Add("KILL");
                        cmdLog.Add(rm.GetString("log_abort"));
                        cmdLog.Add(rm.GetString("log_kill"));
                        abortFore[0] = killFore[0] = true;
                    }
                    if (execProg.DoKill2) {
                        cmds.Add("ABORT 2:");
                        cmds.Add("KILL 2:");
                        cmdLog.Add(rm.GetString("log_abort_2"));
                        cmdLog.Add(rm.GetString("log_kill_2"));
                        abortFore[1] = killFore[1] = true;
                    }
                    // As in the send handler, every PCABORT is queued before the PCKILL commands,
                    // and each task number from To.Order must lie in 1..20.
                    for (i = 0; i < execProg.To.Order.Count; i++) {
                        if (execProg.DoPcKill[i]) {
                            cmds.Add(string.Format("PCABORT {0:D}:", execProg.To.Order[i]));
                            cmdLog.Add(string.Format(rm.GetString("log_pcabort"), execProg.To.Order[i]));
                            abortBack[execProg.To.Order[i] - 1] = true;
                        }
                    }
                    for (i = 0; i < execProg.TaskCount; i++) {
                        if (execProg.DoPcKill[i]) {
                            cmds.Add(string.Format("PCKILL {0:D}:", execProg.To.Order[i]));
                            cmdLog.Add(string.Format(rm.GetString("log_pckill"), execProg.To.Order[i]));
                            killBack[execProg.To.Order[i] - 1] = true;
                        }
                    }
                    // With ErrorReset, ERESET is queued, and on an IsDuAro connection "ERESET 2:"
                    // is queued too. Both are logged with the log_ereset text.
                    if (execProg.ErrorReset) {
                        cmds.Add("ERESET");
                        cmdLog.Add(rm.GetString("log_ereset"));
                        if (CommThr.IsDuAro) {
                            cmds.Add("ERESET 2:");
                            cmdLog.Add(rm.GetString("log_ereset"));
                        }
                    }
                    // "ZPOW ON" is queued last, after every stop and reset command.
                    if (execProg.MotorOn) {
                        cmds.Add("ZPOW ON");
                        cmdLog.Add(rm.GetString("log_poweron"));
                    }
                    r = SendCommandsToRobot(cmds, cmdLog);
                    cmds.Clear();
                    cmdLog.Clear();
                    // Only a failed ChkTasks ends the handler early. If this first batch returns a
                    // negative value, the execute step still runs and r is overwritten by its
                    // result.
                    if (r >= 0) {
                        if (!ChkTasks(
                          ref abortFore, ref killFore,
                          ref abortBack, ref killBack,
                          ref abortNum, ref killNum)) {
                            s = rm.GetString("error_abortkill") + "\r\n";
                            for (i = 0; i < 2; i++) {
                                if (abortFore[i] || killFore[i]) {
                                    s += String.Format("- Foreground task {0}", i + 1) + "\r\n";
                                }
                            }
                            for (i = 0; i < execProg.To.Order.Count; i++) {
                                if (abortBack[execProg.To.Order[i] - 1] || killBack[execProg.To.Order[i] - 1]) {
                                    s += String.Format("- Background task {0}", execProg.To.Order[i]) + "\r\n";
                                }
                            }
                            if (abortNum || killNum) {
                                s += "- NumPg\r\n";
                            }
                            MessageBox.Show(s, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // Start target precedence: foreground 1, then foreground 2, otherwise
                    // background task StartBack. For example, StartBack 3 and a node named MAIN
                    // give "PCEXECUTE 3: MAIN".
                    if (execProg.StartFore1) {
                        cmds.Add("EXECUTE " + nd.Name);
                        cmdLog.Add(string.Format(rm.GetString("log_exec"), nd.Name));
                    } else if (execProg.StartFore2) {
                        cmds.Add("EXECUTE 2:" + nd.Name);
                        cmdLog.Add(string.Format(rm.GetString("log_exec_2"), nd.Name));
                    } else {
                        cmds.Add(string.Format("PCEXECUTE {0:D}: {1}", execProg.StartBack, nd.Name));
                        cmdLog.Add(string.Format(rm.GetString("log_pcexec"), nd.Name));
                    }
                    r = SendCommandsToRobot(cmds, cmdLog);
                    cmds.Clear();
                    cmdLog.Clear();

                    if (r < 0) MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Cursor.Current = Cursors.Default;
                }
                execProg.Dispose();
            }
            // The NumPg restart runs only after the user answers Yes. abortNum and killNum are set
            // so ChkTasks checks the NumPg, and NUMEXECUTE is sent only if that check passes.
            if (nd.Typ == NodeDataTyp.NumPgs && MessageBox.Show(rm.GetString("numpg_kill_run"), rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                cmds = new List<string>();
                cmdLog = new List<string>();
                for (i = 0; i < 2; i++) abortFore[i] = killFore[i] = false;
                for (i = 0; i < 20; i++) abortBack[i] = killBack[i] = false;
                cmds.Add("NUMABORT");
                cmds.Add("NUMKILL");
                cmdLog.Add(rm.GetString("log_numabort"));
                cmdLog.Add(rm.GetString("log_numkill"));
                abortNum = killNum = true;
                r = SendCommandsToRobot(cmds, cmdLog);
                cmds.Clear();
                cmdLog.Clear();
                if (r >= 0) {
                    if (ChkTasks(
                      ref abortFore, ref killFore,
                      ref abortBack, ref killBack,
                      ref abortNum, ref killNum)) {
                        cmds = new List<string>();
                        cmdLog = new List<string>();
                        cmds.Add("NUMEXECUTE");
                        cmdLog.Add(rm.GetString("log_numexec"));
                        r = SendCommandsToRobot(cmds, cmdLog);
                        cmds.Clear();
                        cmdLog.Clear();
                    }
                    else {
                        s = rm.GetString("error_abortkill") + "\r\n";
                        if (abortNum || killNum)
                            s += "- NumPg\r\n";
                        MessageBox.Show(s, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                Cursor.Current = Cursors.Default;
                // r holds the result of whichever batch ran last, so this reports a failure of the
                // stop batch or of NUMEXECUTE.
                if (r < 0) MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Primes a program on the robot, only for Progs nodes. On a dual-arm connection, the arm
        /// number from GetArmNrFormPrime goes before the name, so arm 2 and program MAIN give
        /// "PRIME 2:MAIN"; otherwise the command is "PRIME MAIN". Cancelling the arm dialog leaves
        /// r at 0, so no error is shown.
        /// </summary>
        private void MnuProgPrime_Click(object sender, EventArgs e) {
            TreeNode t = (TreeNode)CmASFile.Tag;
            NodeData nd;
            List<string> cmds = new List<string>(), cmdLog = new List<string>();
            int r = 0;

            //Wenn noch keine Verbindung existiert, abbrechen
            if (!CommThr.Started) {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (t == null || t.Tag == null)
                return;

            nd = (NodeData)t.Tag;
            if (nd.Typ == NodeDataTyp.Progs) {
                if (CommThr.IsDuAro) {
                    GetArmNrFormPrime getArm = new GetArmNrFormPrime();
                    if (getArm.ShowDialog(this) == DialogResult.OK) {
                        Cursor.Current = Cursors.WaitCursor;
                        Application.DoEvents();
                        cmds = new List<string>();
                        cmdLog = new List<string>();
                        cmds.Add(string.Format("PRIME {0}:{1}", getArm.ArmNr, nd.Name));
                        cmdLog.Add(string.Format(rm.GetString("log_prime_2"), nd.Name, getArm.ArmNr));
                        r = SendCommandsToRobot(cmds, cmdLog);
                        cmds.Clear();
                        cmdLog.Clear();
                        Cursor.Current = Cursors.Default;
                    }
                } else {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    cmds = new List<string>();
                    cmdLog = new List<string>();
                    cmds.Add(string.Format("PRIME {0}", nd.Name));
                    cmdLog.Add(string.Format(rm.GetString("log_prime"), nd.Name));
                    r = SendCommandsToRobot(cmds, cmdLog);
                    cmds.Clear();
                    cmdLog.Clear();
                    Cursor.Current = Cursors.Default;
                }
                if (r < 0) MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Aborts according to the node kind. ProgDir opens KillForegroundForm and TaskDir opens
        /// KillTasksForm, both in Abort mode, and this handler sends no command for them itself.
        /// NumPgDir asks for confirmation and sends NUMABORT.
        /// </summary>
        private void MnuAbort_Click(object sender, EventArgs e) {
            TreeNode t = (TreeNode)CmASFile.Tag;
            string s;
            NodeData nd;
            List<string> cmds = new List<string>(), cmdLog = new List<string>();
            int r = 0, i;
            bool[] abortFore = new bool[2], killFore = new bool[2];
            bool[] abortBack = new bool[20], killBack = new bool[20];
            bool abortNum = false, killNum = false;

            //Wenn noch keine Verbindung existiert, abbrechen
            if (!CommThr.Started) {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (t == null || t.Tag == null)
                return;

            nd = (NodeData)t.Tag;
            if (nd.Typ == NodeDataTyp.ProgDir) {
                KillForegroundForm killForeForm;
                killForeForm = new KillForegroundForm();
                killForeForm.KillMode = KillMode.Abort;
                killForeForm.ShowDialog(this);
                killForeForm.Dispose();
            }
            if (nd.Typ == NodeDataTyp.TaskDir) {
                KillTasksForm killBackForm;
                killBackForm = new KillTasksForm();
                killBackForm.KillMode = KillMode.Abort;
                killBackForm.ShowDialog(this);
                killBackForm.Dispose();
            }
            if (nd.Typ == NodeDataTyp.NumPgDir) {
                DialogResult dr = MessageBox.Show(rm.GetString("numabort"), rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    cmds = new List<string>();
                    cmdLog = new List<string>();
                    for (i = 0; i < 2; i++) abortFore[i] = killFore[i] = false;
                    for (i = 0; i < 20; i++) abortBack[i] = killBack[i] = false;
                    cmds.Add("NUMABORT");
                    cmdLog.Add(rm.GetString("log_numabort"));
                    // Both NumPg flags are set even though only NUMABORT is sent, so ChkTasks is
                    // handed both.
                    abortNum = killNum = true;
                    r = SendCommandsToRobot(cmds, cmdLog);
                    cmds.Clear();
                    cmdLog.Clear();
                    if (r >= 0) {
                        if (!ChkTasks(
                          ref abortFore, ref killFore,
                          ref abortBack, ref killBack,
                          ref abortNum, ref killNum)) {
                            s = rm.GetString("error_abortkill") + "\r\n";
                            if (abortNum || killNum)
                                s += "- NumPg\r\n";
                            MessageBox.Show(s, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                // r changes only inside the confirmed branch, so answering No leaves r at 0 and
                // shows nothing.
                if (r < 0) MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Kill counterpart of the abort handler: the same node kinds, with both dialogs in Kill
        /// mode. NumPgDir sends NUMKILL after confirmation, with no NUMABORT before it and no
        /// ChkTasks check after it.
        /// </summary>
        private void MnuKill_Click(object sender, EventArgs e) {
            TreeNode t = (TreeNode)CmASFile.Tag;
            NodeData nd;
            List<string> cmds = new List<string>(), cmdLog = new List<string>();
            int r = 0;

            //Wenn noch keine Verbindung existiert, abbrechen
            if (!CommThr.Started) {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (t == null || t.Tag == null)
                return;

            nd = (NodeData)t.Tag;
            if (nd.Typ == NodeDataTyp.ProgDir) {
                KillForegroundForm killFore;
                killFore = new KillForegroundForm();
                killFore.KillMode = KillMode.Kill;
                killFore.ShowDialog(this);
                killFore.Dispose();
            }
            if (nd.Typ == NodeDataTyp.TaskDir) {
                KillTasksForm killBack;
                killBack = new KillTasksForm();
                killBack.KillMode = KillMode.Kill;
                killBack.ShowDialog(this);
                if (r < 0) MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                killBack.Dispose();
            }
            if (nd.Typ == NodeDataTyp.NumPgDir) {
                DialogResult dr = MessageBox.Show(rm.GetString("numkill"), rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                Cursor.Current = Cursors.WaitCursor;
                if (dr == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    cmds = new List<string>();
                    cmdLog = new List<string>();
                    cmds.Add("NUMKILL");
                    cmdLog.Add(rm.GetString("log_numkill"));
                    r = SendCommandsToRobot(cmds, cmdLog);
                    cmds.Clear();
                    cmdLog.Clear();
                    Cursor.Current = Cursors.Default;
                }
                Cursor.Current = Cursors.Default;
                if (r < 0) MessageBox.Show(String.Format(rm.GetString("error_send_data"), r), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion //Context-Menu
    }
}

/*
 * Sends the tree node stored in the AS-file context menu's Tag to the connected robot, choosing a
 * path by the node's NodeData type. For a whole AS file, for single program, task or
 * numeric-program nodes, and for directories or groups of them, a dialog collects options. A list
 * of HOLD, ABORT and KILL style commands is then sent first through SendCommandsToRobot, and
 * ChkTasks checks the affected tasks. Only when that check succeeds is the exported data sent with
 * SendToRobot. Point and variable nodes skip the command stage and are sent after a yes/no
 * confirmation, and a successful send marks the matching tree nodes as synchronized through
 * SetASTreeSync or SetNodeSync.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Resources;
using As_Datei;
using FastColoredTextBoxNS;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Negative return codes from the send calls mean failure. In the branches with a command
        /// stage, -6 means the error has already been shown to the user, so the closing check
        /// reports only codes -5 through -1 with the generic error_send_data message.
        /// </summary>
        private void MnuASSend_Click(object sender, EventArgs e)
        {
            // CommThr.Started is the only connection check, and it runs before the node is
            // inspected, so no dialog opens while disconnected.
            if (!CommThr.Started)
            {
                MessageBox.Show(rm.GetString("no_connection", cul),
                    rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The clicked node is expected in the context menu's Tag. Casting a null Tag yields
            // null, and the next check ends the handler for that case and for a node without
            // NodeData.
            TreeNode tn = (TreeNode)CmASFile.Tag;
            if (tn == null || tn.Tag == null)
                return;
            NodeData nd = (NodeData)tn.Tag;
            // Whole AS file: the user picks the parts to send in an ASSelect dialog.
            if (nd.Typ == NodeDataTyp.ASFile)
            {
                // Mode is set before ShowDialog, and the dialog's properties read below (SelList,
                // MotorOff, DoKill1, DoKill2, DoNumKill, To.Order, DoPcKill, DeleteUnused) are
                // used only after an OK result.
                ASSelect selm = new ASSelect() { Mode = ASSelectMode.SendToRobot };
                if (selm.ShowDialog() == DialogResult.OK)
                {
                     Cursor.Current = Cursors.WaitCursor;
                    // Processing pending window messages here lets the wait cursor appear before
                    // the blocking generate and send work starts.
                    Application.DoEvents();
                    // The text is generated from the dialog's selection before any command is
                    // sent. A connection reporting IDE comment support gets AS-style comments;
                    // otherwise program comments are used.
                    string xmlsend = AsDatei.Generate(selm.SelList, CommThr.HasIDE_CMT ? As_Datei.IDECmntType.ASCmnt : As_Datei.IDECmntType.ProgCmnt);
                    // The flag arrays record which tasks the commands are meant to stop, so
                    // ChkTasks can verify them. dofg and dobg hold slots for tasks 1 and 2. dopebg
                    // (set by PCABORT) and dopcg (set by PCKILL) hold twenty slots indexed by PC
                    // task number minus one. dopg and dolg are set together with NUMABORT/NUMKILL.
                    bool[] dofg = new bool[2] { false, false };
                    bool[] dobg = new bool[2] { false, false };
                    bool[] dopcg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                    bool[] dopebg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                    bool dopg = false;
                    bool dolg = false;
                    // Commands and CommandsText are parallel lists, each command paired with its
                    // log text at the same index, so entries must always be appended to both
                    // together.
                    List<string> Commands = new List<string>();
                    List<string> CommandsText = new List<string>();
                    // The motor-off sequence is HOLD, a 3000 ms *WAIT* entry logged through
                    // wait_time_ms, then ZPOW OFF. It is queued ahead of every abort and kill
                    // command because it is added first.
                    if (selm.MotorOff)
                    {
                        Commands.Add("HOLD");
                        Commands.Add("*WAIT*3000");
                        Commands.Add("ZPOW OFF");
                        CommandsText.Add(rm.GetString("log_hold"));
                        CommandsText.Add(string.Format(rm.GetString("wait_time_ms"), 3000));
                        CommandsText.Add(rm.GetString("log_poweroff"));
                    }
                    // Task 1 is addressed without a number and task 2 with the "2:" suffix. Each
                    // abort is directly followed by its kill, and both the foreground and
                    // background flags for that slot are set.
                    if (selm.DoKill1)
                    {
                        Commands.Add("ABORT");
                        Commands.Add("KILL");
                        CommandsText.Add(rm.GetString("log_abort"));
                        CommandsText.Add(rm.GetString("log_kill"));
                        dofg[0] = true;
                        dobg[0] = true;
                    }
                    if (selm.DoKill2)
                    {
                        Commands.Add("ABORT 2:");
                        Commands.Add("KILL 2:");
                        CommandsText.Add(rm.GetString("log_abort_2"));
                        CommandsText.Add(rm.GetString("log_kill_2"));
                        dofg[1] = true;
                        dobg[1] = true;
                    }
                    if (selm.DoNumKill)
                    {
                        Commands.Add("NUMABORT");
                        Commands.Add("NUMKILL");
                        CommandsText.Add(rm.GetString("log_numabort"));
                        CommandsText.Add(rm.GetString("log_numkill"));
                        dolg = true;
                        dopg = true;
                    }
                    // All PCABORT commands are queued in one pass and all PCKILL commands in a
                    // second, so every chosen PC task is aborted before any is killed. DoPcKill is
                    // indexed by list position, while the flag arrays use the task number from
                    // To.Order. For example, Order [3, 1] with both ticked gives PCABORT 3:,
                    // PCABORT 1:, PCKILL 3:, PCKILL 1: and sets slots 2 and 0.
                    for (int i = 0; i < selm.To.Order.Count; i++)
                    {
                        if (selm.DoPcKill[i])
                        {
                            // Task numbers must lie between 1 and 20 to fit the twenty-slot flag
                            // arrays; the number is written in decimal followed by a colon, e.g.
                            // task 5 gives "PCABORT 5:".
                            Commands.Add(string.Format("PCABORT {0:D}:", selm.To.Order[i]));
                            CommandsText.Add(string.Format(rm.GetString("log_pcabort"), selm.To.Order[i]));
                            dopebg[selm.To.Order[i] - 1] = true;
                        }
                    }
                    for (int i = 0; i < selm.To.Order.Count; i++)
                    {
                        if (selm.DoPcKill[i])
                        {
                            Commands.Add(string.Format("PCKILL {0:D}:", selm.To.Order[i]));
                            CommandsText.Add(string.Format(rm.GetString("log_pckill"), selm.To.Order[i]));
                            dopcg[selm.To.Order[i] - 1] = true;
                        }
                    }
                    // PauseInspection stays set across the whole command, check and send stage.
                    // The catch below does not rethrow, so the flag is cleared again on both
                    // success and exception.
                    PauseInspection = true;
                    int ret = 0;
                    try
                    {
                        // The command list is sent even when it is empty. The export follows only
                        // when this returns a non-negative code and ChkTasks then returns true.
                        ret = SendCommandsToRobot(Commands, CommandsText, null);
                        Commands.Clear();
                        CommandsText.Clear();
                        if (ret >= 0)
                        {
                            int i;
                           // ChkTasks receives the flag arrays by reference. When it returns
                           // false, the message below lists each foreground slot, each PC task
                           // from the dialog's order and the numeric program whose flag is still
                           // set after the call.
                           if (ChkTasks(ref dofg, ref dobg, ref dopcg, ref dopebg, ref dopg, ref dolg))
                            {
                                ret = SendToRobot(xmlsend, null);
                            }
                            else
                            {
                                // -6 marks an error already reported by the message built here,
                                // which suppresses the generic send-error text further down.
                                ret = -6;
                                String tt = rm.GetString("error_abortkill") + "\r\n";
                                // Foreground slots 0 and 1 are reported as tasks 1 and 2.
                                for (i = 0; i < 2; i++)
                                {
                                    if (dofg[i] || dobg[i])
                                        tt += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                                }
                                // Only the PC task numbers present in To.Order are checked, not
                                // all twenty slots.
                                for (i = 0; i < selm.To.Order.Count; i++)
                                {
                                    if (dopebg[selm.To.Order[i] - 1] || dopcg[selm.To.Order[i] - 1])
                                        tt += string.Format("- Background task {0}", selm.To.Order[i]) + "\r\n";
                                }
                                // The two numeric flags are always raised together, so one line
                                // covers either of them.
                                if (dopg || dolg)
                                    tt += string.Format("- NumPg") + "\r\n";
                                MessageBox.Show(tt, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    { ret = -6; MessageBox.Show(ex.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    // An exception from the command send, the check or the data send has already
                    // been shown and turned into -6 by the catch above.
                    PauseInspection = false;
                    // For example, a return of -3 shows error_send_data with -3, while -6 stays
                    // silent because its message was shown already.
                    if (ret < 0)
                    {
                        //Fehler beim senden
                        if (ret > -6)
                            MessageBox.Show(string.Format(rm.GetString("error_send_data"), ret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // On success the whole AS tree is marked synchronized. With DeleteUnused,
                        // the comparison form then opens modally before the cursor is reset.
                        SetASTreeSync();
                        if (selm.DeleteUnused)
                        {
                            CompareOnOffIdentForm com = new CompareOnOffIdentForm();
                            com.ShowDialog();
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                // The dialog is disposed whether or not it was confirmed.
                selm.Dispose();
            }
            else if (nd.Typ == NodeDataTyp.Progs || nd.Typ == NodeDataTyp.Tasks || nd.Typ == NodeDataTyp.NumPgs)
            {
                // Single program, task or numeric-program node: the node is exported before any
                // dialog, and a null or empty export ends the handler without a message.
                string senddata = ExportData(tn, ExportType.Robot, false, false);
                if (string.IsNullOrEmpty(senddata))
                {
                    return;
                }
                // LoadProgForm supplies the same DoKill1, DoKill2, DoNumKill, To.Order and
                // DoPcKill choices read from ASSelect, but no motor-off option. IsTask and IsNumPG
                // are set from the node type before it is shown.
                LoadProgForm lpf = new LoadProgForm();
                lpf.IsTask = nd.Typ == NodeDataTyp.Tasks;
                lpf.IsNumPG = nd.Typ == NodeDataTyp.NumPgs;
                lpf.ShowDialog();
                if (lpf.DialogResult == DialogResult.OK)
                {
                    // Command building from here repeats the AS-file branch without the motor-off
                    // sequence. The same list pairing, abort-before-kill order and 1-to-20
                    // task-number rule apply.
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    bool[] dofg = new bool[2] { false, false };
                    bool[] dobg = new bool[2] { false, false };
                    bool[] dopcg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                    bool[] dopebg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                    bool dopg = false;
                    bool dolg = false;
                    List<string> Commands = new List<string>();
                    List<string> CommandsText = new List<string>();
                    if (lpf.DoKill1)
                    {
                        Commands.Add("ABORT");
                        Commands.Add("KILL");
                        CommandsText.Add(rm.GetString("log_abort"));
                        CommandsText.Add(rm.GetString("log_kill"));
                        dofg[0] = true;
                        dobg[0] = true;
                    }
                    if (lpf.DoKill2)
                    {
                        Commands.Add("ABORT 2:");
                        Commands.Add("KILL 2:");
                        CommandsText.Add(rm.GetString("log_abort_2"));
                        CommandsText.Add(rm.GetString("log_kill_2"));
                        dofg[1] = true;
                        dobg[1] = true;
                    }
                    if (lpf.DoNumKill)
                    {
                        Commands.Add("NUMABORT");
                        Commands.Add("NUMKILL");
                        CommandsText.Add(rm.GetString("log_numabort"));
                        CommandsText.Add(rm.GetString("log_numkill"));
                        dolg = true;
                        dopg = true;
                    }
                    for (int i = 0; i < lpf.To.Order.Count; i++)
                    {
                        if (lpf.DoPcKill[i])
                        {
                            Commands.Add(string.Format("PCABORT {0:D}:", lpf.To.Order[i]));
                            CommandsText.Add(string.Format(rm.GetString("log_pcabort"), lpf.To.Order[i]));
                            dopebg[lpf.To.Order[i] - 1] = true;
                        }
                    }
                    for (int i = 0; i < lpf.To.Order.Count; i++)
                    {
                        if (lpf.DoPcKill[i])
                        {
                            Commands.Add(string.Format("PCKILL {0:D}:", lpf.To.Order[i]));
                            CommandsText.Add(string.Format(rm.GetString("log_pckill"), lpf.To.Order[i]));
                            dopcg[lpf.To.Order[i] - 1] = true;
                        }
                    }
                    // PauseInspection is set and cleared around the send exactly as in the AS-file
                    // branch.
                    PauseInspection = true;
                    int ret = 0;
                    try
                    {
                        ret = SendCommandsToRobot(Commands, CommandsText, null);
                        Commands.Clear();
                        CommandsText.Clear();
                        if (ret >= 0)
                        {
                            int i;
                            if (ChkTasks(ref dofg, ref dobg, ref dopcg, ref dopebg, ref dopg, ref dolg))
                            {
                                ret = SendToRobot(senddata, null);
                            }
                            else
                            {
                                ret = -6;
                                String tt = rm.GetString("error_abortkill") + "\r\n";
                                for (i = 0; i < 2; i++)
                                {
                                    if (dofg[i] || dobg[i])
                                        tt += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                                }
                                for (i = 0; i < lpf.To.Order.Count; i++)
                                {
                                    if (dopebg[lpf.To.Order[i] - 1] || dopcg[lpf.To.Order[i] - 1])
                                        tt += string.Format("- Background task {0}", lpf.To.Order[i]) + "\r\n";
                                }
                                if (dopg || dolg)
                                    tt += string.Format("- NumPg") + "\r\n";
                                MessageBox.Show(tt, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ret = -6;
                        MessageBox.Show(ex.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    PauseInspection = false;
                    // Here the cursor is restored before the result messages appear.
                    Cursor.Current = Cursors.Default;
                    if (ret < 0)
                    {
                        //Fehler beim senden
                        if (ret > -6)
                            MessageBox.Show(string.Format(rm.GetString("error_send_data"), ret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Only the sent node is marked synchronized, not the whole tree.
                        SetNodeSync(tn);
                    }
                }
                lpf.Dispose();
            }
            else if (nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir || nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)
            {
                // Directory or group node: a program picker lists every entry of AsDatei.PrgList
                // that is not itself a program group. Program-type entries found under the clicked
                // node are preselected.
                SelectProgramsForm spf = new SelectProgramsForm();
                List<IdentData> sl = new List<IdentData>();
                List<TreeNode> tnl = new List<TreeNode>();
                foreach (KeyValuePair<int, IdentData> a in AsDatei.PrgList)
                {
                    if (!a.Value.IsProgGrp)
                    {
                        spf.AllProgs.Add(a.Value);
                    }
                }
                spf.Nd = nd;
                // selnd keeps the clicked node's data because nd is reused as the loop variable
                // below, and IsTask and IsNumPG are later derived from selnd.
                NodeData selnd = nd;
                // Children are scanned one level deep, and group children one level further. For a
                // directory holding group G with programs A and B plus program C directly, A, B
                // and C are preselected; deeper nesting is not searched.
                foreach (TreeNode tn1 in tn.Nodes)
                {
                    nd = (NodeData)tn1.Tag;
                    if (nd != null && (nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup))
                    {
                        foreach (TreeNode tnn in tn1.Nodes)
                        {
                            if (tnn.Tag != null)
                            {
                                nd = (NodeData)(tnn.Tag);
                                IdentData pg = nd.Ident;
                                // Only Idents of type Program are preselected. Nodes without Tag
                                // or without an Ident are passed over.
                                if (pg != null && pg.Typ == ASTypes.Program)
                                {
                                    spf.SelProgs.Add(pg);
                                    tnl.Add(tnn);
                                }
                            }
                        }
                        // A group child is fully handled by the inner loop, so the direct check
                        // below is skipped for it.
                        continue;
                    }
                    if (tn1.Tag != null)
                    {
                        nd = (NodeData)(tn1.Tag);
                        IdentData pg = nd.Ident;
                        if (pg != null && pg.Typ == ASTypes.Program)
                        {
                            spf.SelProgs.Add(pg);
                            tnl.Add(tn1);
                        }
                    }
                }
                // The dialog is owned by this form, and only its final SelProgs list is exported,
                // which may differ from the preselection.
                if (spf.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (IdentData ii in spf.SelProgs)
                    {
                        sl.Add(ii);
                    }
                    // The export is built from the chosen IdentData list rather than from a tree
                    // node. A null or empty result ends this branch without showing LoadProgForm.
                    string senddata = ExportData(sl, ExportType.Robot, false);
                    if (!string.IsNullOrEmpty(senddata))
                    {
                        LoadProgForm lpf = new LoadProgForm();
                        // Task and numeric-program modes follow the clicked directory or group
                        // type; ProgDir and ProgGroup leave both false.
                        lpf.IsTask = selnd.Typ == NodeDataTyp.TaskDir || selnd.Typ == NodeDataTyp.TaskGroup;
                        lpf.IsNumPG = selnd.Typ == NodeDataTyp.NumPgDir || selnd.Typ == NodeDataTyp.NumPgGroup;
                        lpf.ShowDialog();
                        if (lpf.DialogResult == DialogResult.OK)
                        {
                            // Command building, PauseInspection handling, the ChkTasks check and
                            // the -6 convention follow the single-node branch step for step.
                            Cursor.Current = Cursors.WaitCursor;
                            Application.DoEvents();
                            bool[] dofg = new bool[2] { false, false };
                            bool[] dobg = new bool[2] { false, false };
                            bool[] dopcg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                            bool[] dopebg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                            bool dopg = false;
                            bool dolg = false;
                            List<string> Commands = new List<string>();
                            List<string> CommandsText = new List<string>();
                            if (lpf.DoKill1)
                            {
                                Commands.Add("ABORT");
                                Commands.Add("KILL");
                                CommandsText.Add(rm.GetString("log_abort"));
                                CommandsText.Add(rm.GetString("log_kill"));
                                dofg[0] = true;
                                dobg[0] = true;
                            }
                            if (lpf.DoKill2)
                            {
                                Commands.Add("ABORT 2:");
                                Commands.Add("KILL 2:");
                                CommandsText.Add(rm.GetString("log_abort_2"));
                                CommandsText.Add(rm.GetString("log_kill_2"));
                                dofg[1] = true;
                                dobg[1] = true;
                            }
                            if (lpf.DoNumKill)
                            {
                                Commands.Add("NUMABORT");
                                Commands.Add("NUMKILL");
                                CommandsText.Add(rm.GetString("log_numabort"));
                                CommandsText.Add(rm.GetString("log_numkill"));
                                dolg = true;
                                dopg = true;
                            }
                            for (int i = 0; i < lpf.To.Order.Count; i++)
                            {
                                if (lpf.DoPcKill[i])
                                {
                                    Commands.Add(string.Format("PCABORT {0:D}:", lpf.To.Order[i]));
                                    CommandsText.Add(string.Format(rm.GetString("log_pcabort"), lpf.To.Order[i]));
                                    dopebg[lpf.To.Order[i] - 1] = true;
                                }
                            }
                            for (int i = 0; i < lpf.To.Order.Count; i++)
                            {
                                if (lpf.DoPcKill[i])
                                {
                                    Commands.Add(string.Format("PCKILL {0:D}:", lpf.To.Order[i]));
                                    CommandsText.Add(string.Format(rm.GetString("log_pckill"), lpf.To.Order[i]));
                                    dopcg[lpf.To.Order[i] - 1] = true;
                                }
                            }
                            PauseInspection = true;
                            int ret = 0;
                            try
                            {
                                ret = SendCommandsToRobot(Commands, CommandsText, null);
                                Commands.Clear();
                                CommandsText.Clear();
                                if (ret >= 0)
                                {
                                    int i;
                                    if (ChkTasks(ref dofg, ref dobg, ref dopcg, ref dopebg, ref dopg, ref dolg))
                                    {
                                        ret = SendToRobot(senddata, null);
                                    }
                                    else
                                    {
                                        ret = -6;
                                        String tt = rm.GetString("error_abortkill") + "\r\n";
                                        for (i = 0; i < 2; i++)
                                        {
                                            if (dofg[i] || dobg[i])
                                                tt += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                                        }
                                        for (i = 0; i < lpf.To.Order.Count; i++)
                                        {
                                            if (dopebg[lpf.To.Order[i] - 1] || dopcg[lpf.To.Order[i] - 1])
                                                tt += string.Format("- Background task {0}", lpf.To.Order[i]) + "\r\n";
                                        }
                                        if (dopg || dolg)
                                            tt += string.Format("- NumPg") + "\r\n";
                                        MessageBox.Show(tt, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ret = -6;
                                MessageBox.Show(ex.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            PauseInspection = false;
                            Cursor.Current = Cursors.Default;
                            if (ret < 0)
                            {
                                //Fehler beim senden
                                if (ret > -6)
                                    MessageBox.Show(string.Format(rm.GetString("error_send_data"), ret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Each sent program is looked up by its UNameArray in the Progs
                                // tree, then in Tasks, then in NumPgs. Only the first tree where
                                // it is found gets its node marked synchronized, and a program
                                // found in none is skipped.
                                foreach (IdentData pg in sl)
                                {
                                    TreeNode ptn = FindNode(NodeDataTyp.Progs, pg.UNameArray);
                                    if (ptn != null)
                                    {
                                        SetNodeSync(ptn);
                                    }
                                    else
                                    {
                                        ptn = FindNode(NodeDataTyp.Tasks, pg.UNameArray);
                                        if (ptn != null)
                                        {
                                            SetNodeSync(ptn);
                                        }
                                        else
                                        {
                                            ptn = FindNode(NodeDataTyp.NumPgs, pg.UNameArray);
                                            if (ptn != null)
                                            {
                                                SetNodeSync(ptn);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // LoadProgForm is disposed here, while the picker is disposed and both
                        // lists are cleared after the outer block.
                        lpf.Dispose();
                    }
                }
                spf.Dispose();
                sl.Clear();
                tnl.Clear();
            }
            else if (nd.Typ == NodeDataTyp.NumPgDir || nd.Typ == NodeDataTyp.NumPgGroup || nd.Typ == NodeDataTyp.NumPgs)
            {
                if (MessageBox.Show(rm.GetString("numpg_kill_load"), rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SelectProgramsForm spf = new SelectProgramsForm();
                    List<IdentData> sl = new List<IdentData>();
                    List<TreeNode> tnl = new List<TreeNode>();
                    foreach (KeyValuePair<int, IdentData> a in AsDatei.PrgList)
                    {
                        if (!a.Value.IsProgGrp)
                        {
                            spf.AllProgs.Add(a.Value);
                        }
                    }
                    spf.Nd = nd;
                    foreach (TreeNode tn1 in tn.Nodes)
                    {
                        nd = (NodeData)tn1.Tag;
                        if (nd != null && nd.Typ == NodeDataTyp.NumPgGroup)
                        {
                            foreach (TreeNode tnn in tn1.Nodes)
                            {
                                if (tnn.Tag != null)
                                {
                                    nd = (NodeData)(tnn.Tag);
                                    IdentData pg = nd.Ident;
                                    if (pg != null && pg.Typ == ASTypes.Program)
                                    {
                                        spf.SelProgs.Add(pg);
                                        tnl.Add(tnn);
                                    }
                                }
                            }
                            continue;
                        }
                        if (tn1.Tag != null)
                        {
                            nd = (NodeData)(tn1.Tag);
                            IdentData pg = nd.Ident;
                            if (pg != null && pg.Typ == ASTypes.Program)
                            {
                                spf.SelProgs.Add(pg);
                                tnl.Add(tn1);
                            }
                        }
                    }
                    if (spf.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (IdentData ii in spf.SelProgs)
                        {
                            sl.Add(ii);
                        }
                        string senddata = ExportData(sl, ExportType.Robot, false);
                        if (!string.IsNullOrEmpty(senddata))
                        {
                            LoadProgForm lpf = new LoadProgForm();
                            lpf.IsTask = nd.Typ == NodeDataTyp.Tasks;
                            lpf.IsNumPG = nd.Typ == NodeDataTyp.NumPgs;
                            lpf.ShowDialog();
                            if (lpf.DialogResult == DialogResult.OK)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                Application.DoEvents();
                                senddata = ExportData(tn, ExportType.Robot, false, false);
                                bool[] dofg = new bool[2] { false, false };
                                bool[] dobg = new bool[2] { false, false };
                                bool[] dopcg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                                bool[] dopebg = new bool[20] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
                                List<string> Commands = new List<string>();
                                List<string> CommandsText = new List<string>();
                                Commands.Add("NUMABORT");
                                Commands.Add("NUMKILL");
                                CommandsText.Add(rm.GetString("log_numabort"));
                                CommandsText.Add(rm.GetString("log_numkill"));
                                bool dolg = true;
                                bool dopg = true;
                                PauseInspection = true;
                                int ret = 0;
                                try
                                {
                                    ret = SendCommandsToRobot(Commands, CommandsText, null);
                                    Commands.Clear();
                                    CommandsText.Clear();
                                    if (ret >= 0)
                                    {
                                        if (ChkTasks(ref dofg, ref dobg, ref dopcg, ref dopebg, ref dopg, ref dolg))
                                        {
                                            ret = SendToRobot(senddata, null);
                                        }
                                        else
                                        {
                                            String tt = rm.GetString("error_abortkill") + "\r\n";
                                            if (dopg || dolg)
                                                tt += string.Format("- NumPg") + "\r\n";
                                            MessageBox.Show(tt, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                PauseInspection = false;
                                Cursor.Current = Cursors.Default;
                                if (ret < 0)
                                {
                                    //Fehler beim senden
                                    if (ret > -6)
                                        MessageBox.Show(string.Format(rm.GetString("error_send_data"), ret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    foreach (TreeNode ctn in tnl)
                                    {
                                        foreach (IdentData pg in sl)
                                        {
                                            if (((NodeData)(ctn.Tag)).Ident.UNameArray == pg.UNameArray)
                                            {
                                                SetNodeSync(ctn);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            lpf.Dispose();
                        }
                    }
                    spf.Dispose();
                    sl.Clear();
                    tnl.Clear();
                }
            }
            else
            {
                // Any other node type is sent without abort or kill commands, without LoadProgForm
                // and without setting PauseInspection. Points and variables directories or groups
                // first ask to confirm uploading all values, and answering No ends the handler.
                if (nd.Typ == NodeDataTyp.ProgPointsDir || nd.Typ == NodeDataTyp.ProgPointsGroup || nd.Typ == NodeDataTyp.ProgVarsDir ||
                nd.Typ == NodeDataTyp.ProgVarsGroup || nd.Typ == NodeDataTyp.TaskPointsDir || nd.Typ == NodeDataTyp.TaskPointsGroup || nd.Typ == NodeDataTyp.TaskVarsDir ||
                nd.Typ == NodeDataTyp.TaskVarsGroup)
                {
                    DialogResult res = MessageBox.Show(rm.GetString("upload_all_value_text", cul), rm.GetString("upload_value_title", cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                else if (nd.Typ == NodeDataTyp.ProgPoints || nd.Typ == NodeDataTyp.ProgVars || nd.Typ == NodeDataTyp.TaskPoints || nd.Typ == NodeDataTyp.TaskVars || nd.Typ == NodeDataTyp.Vars || nd.Typ == NodeDataTyp.Points)
                {
                    // Single points or variables nodes, including the top-level Vars and Points,
                    // use the upload_all_position_text prompt instead.
                    DialogResult res = MessageBox.Show(rm.GetString("upload_all_position_text", cul), rm.GetString("upload_position_title", cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.No)
                    {
                        return;
                    }
                }
                // Node types not named above reach this export without any prompt. A null or empty
                // export sends nothing and shows no message.
                string senddata = ExportData(tn, ExportType.Robot, false, false);
                if (!string.IsNullOrEmpty(senddata))
                {
                    // On this path every negative return code is reported, since no -6 convention
                    // is used here.
                    int sendret = SendToRobot(senddata, null);
                    if (sendret < 0)
                    {
                        //Fehler beim senden
                        MessageBox.Show(string.Format(rm.GetString("error_send_data"), sendret), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Only the clicked node is marked synchronized.
                        SetNodeSync(tn);
                    }
                }
            }
        }

    }
}

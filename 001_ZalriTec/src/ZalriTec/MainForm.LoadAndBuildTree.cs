/*
 * Closes and loads AS files for the main form, and runs its robot command menus, keeping the
 * program tree, the recent-file menu and the inspection list in step with the parsed file held in
 * AsDatei. Loading runs LoadInGUI, then AsDatei.LoadASData, then an optional group assignment for
 * dual-arm controllers, then SyncAutoComplete, BuildASTree and SetInspect. BuildASTree turns
 * AsDatei's program list and identifier counts into tree nodes whose tags are NodeData objects.
 * CloseASFile undoes this: it records the path in the recent-file list, stops running inspections
 * on a connected controller, resets shared fields, disposes the NodeData tags under the program
 * folders and empties the inspection list. The menu handlers either build index-aligned lists of
 * controller commands and log texts and hand both to SendCommandsToRobot, or open modal kill
 * dialogs.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using FastColoredTextBoxNS;

using AsConfig;
using As_Datei;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The order matters here: the recent-file update reads asPath before it is cleared further
        /// down, and inspections are stopped before CloseAll and the reset of the project fields.
        /// </summary>
        private void CloseASFile()
        {
            List<string> recentFileList;

            // Only a path that exists on disk enters the recent list; once asPath has been
            // cleared, File.Exists fails, so a second close adds nothing.
            if ((File.Exists(asPath)))
            {
                recentFileList = ConfigManager.Instance.RecentFileList;

                if (!recentFileList.Contains(asPath))
                {
                    // A new path goes to the front. For example, with the list [B, C], closing A
                    // gives [A, B, C]; the list is then written back to ConfigManager.
                    recentFileList.Insert(0, asPath);

                    ConfigManager.Instance.RecentFileList = recentFileList;
                }
                else // rearrange
                {
                    // A known path is moved to the front instead of being added again, so the list
                    // holds no duplicates. For example, [B, A, C] closing A removes index 1 to
                    // give [B, C], then inserts to give [A, B, C].
                    recentFileList.RemoveAt(recentFileList.IndexOf(asPath));
                    recentFileList.Insert(0, asPath);

                    ConfigManager.Instance.RecentFileList = recentFileList;
                }

                // The menu is rebuilt whenever the list changed, so its order matches the stored
                // list.
                RebuildRecentFileList();
            }

            if (CommThr.IsConnected == true)
            {
                // Inspections count as running when the enable button is disabled or the signal
                // window reports inspection enabled; only then are they stopped.
                if(BtnEnableInspect.Enabled == false || SigInspectWin.InspectEnabled == true)
                {
                    DisableAllInspections();
                    // Pending messages are processed once, then the UI thread blocks for 2000 ms
                    // before the form state below is reset.
                    Application.DoEvents();
                    Thread.Sleep(2000);
                }
            }

            ResetMainFormTitle();
            CloseAll();
            // The project fields are reset to empty strings; later checks such as
            // File.Exists(asPath) then see no file.
            asPath = "";
            ProjectDir = "";
            projektName = "";
            ProjectTitel = "";
            RobotName = "";
            FileNode.Text = "";
            // The root node goes back to the regular font and the fixed label, marking that no
            // file is loaded.
            FileNode.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Regular);
            FileNode.Text = "AS-Datei";
            FileNode.ToolTipText = "";
            LbInspListName.Text = "*Standard*";
            // AsDatei is emptied before the tree clean-up; the NodeData tags disposed below are
            // still reached through the tree nodes.
            AsDatei.RemoveAll();
            MnuClosePrj.Enabled = false;

            // Repainting is suspended during the nested clearing and resumes at EndUpdate, after
            // the dirty and sync state have been reset.
            treeViewASDatei.BeginUpdate();
            // Only the children of the three program folders are removed; the fixed category nodes
            // keep their NodeData tags, which BuildASTree later casts directly.
            foreach (TreeNode node in FileNode.Nodes)
            {
                if (node.Tag is As_Datei.NodeData)
                {
                    As_Datei.NodeData nodeData = node.Tag as As_Datei.NodeData;

                    if(nodeData.Typ == NodeDataTyp.ProgDir || nodeData.Typ == NodeDataTyp.TaskDir || nodeData.Typ == NodeDataTyp.NumPgDir)
                    {
                        foreach(TreeNode grpNode in node.Nodes)
                        {
                            if(grpNode.Tag is As_Datei.NodeData)
                            {
                                As_Datei.NodeData childNodeData = grpNode.Tag as As_Datei.NodeData;

                                // For a group of a listed type, each program node's NodeData is
                                // disposed and its tag nulled, and then the group's children are
                                // cleared.
                                if (childNodeData.Typ == NodeDataTyp.NumPgGroup || childNodeData.Typ == NodeDataTyp.TaskGroup || childNodeData.Typ == NodeDataTyp.NumPgGroup)
                                {
                                    foreach(TreeNode progNode in grpNode.Nodes)
                                    {
                                        if(progNode.Tag is As_Datei.NodeData)
                                        {
                                            (progNode.Tag as As_Datei.NodeData).Dispose();
                                        }

                                        progNode.Tag = null;
                                    }

                                    grpNode.Nodes.Clear();
                                }

                                // Each child that carries NodeData is disposed here, whether it is
                                // a group folder or a program placed directly under the folder;
                                // its tag is nulled next, and node.Nodes.Clear removes it from the
                                // tree.
                                childNodeData.Dispose();
                            }

                            grpNode.Tag = null;
                        }

                        node.Nodes.Clear();
                    }
                }
            }

            // The robot move window is optional and is cleared only if it exists.
            if (RobotMoveWin != null)
                RobotMoveWin.Clear();

            // Autocomplete, the dirty flag and the tree sync state are refreshed against the now
            // empty AsDatei while tree updates are still suspended.
            SyncAutoComplete();
            SetDirty(false, NodeDataTyp.None, "", true);
            SetASTreeSync();

            treeViewASDatei.EndUpdate();

            // Each inspection item is disposed while it is still reachable through the binding
            // source; the source and InspectList are cleared afterwards.
            foreach(InspectionItem item in inspectionItemBindingSource)
            {
                item.Dispose();
            }

            inspectionItemBindingSource.Clear();
            InspectList.Clear();
        }

        /// <summary>
        /// The menu is rebuilt from scratch in the stored order, so the most recently closed file
        /// comes first. Every item shares the menu's image and MnuRecentLoaded_Click, and carries
        /// the file path as its text.
        /// </summary>
        private void RebuildRecentFileList()
        {
            List<string> recentFileList = ConfigManager.Instance.RecentFileList;
            MnuRecentLoaded.DropDownItems.Clear();

            foreach (string file in recentFileList)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(file, MnuRecentLoaded.Image, MnuRecentLoaded_Click);
                MnuRecentLoaded.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Requires a started communication thread. Commands and log texts are kept in two lists
        /// whose entries pair up by index.
        /// </summary>
        private void MnuErrReset_Click(object sender, EventArgs e)
        {
            if (CommThr.Started == true)
            {
                Cursor.Current = Cursors.WaitCursor;

                List<string> lstCommands = new List<string>();
                List<string> lstTxt = new List<string>();
                lstCommands.Add("ERESET");
                lstTxt.Add(rm.GetString("log_ereset"));
                // A dual-arm controller gets a second ERESET addressed with "2:" and logged with
                // the same text; other controllers get one command.
                if(CommThr.IsDuAro == true)
                {
                    lstCommands.Add("ERESET 2:");
                    lstTxt.Add(rm.GetString("log_ereset"));
                }

                // The return value is not checked here, unlike in MnuKillNumPG_Click.
                SendCommandsToRobot(lstCommands, lstTxt);

                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Switches motor power on with a single command; without a started communication thread
        /// only an error box is shown.
        /// </summary>
        private void MnuMotorOn_Click(object sender, EventArgs e)
        {
            if (CommThr.Started == true)
            {
                Cursor.Current = Cursors.WaitCursor;

                List<string> lstCommands = new List<string>();
                List<string> lstTxt = new List<string>();
                lstCommands.Add("ZPOW ON");
                lstTxt.Add(rm.GetString("log_poweron"));

                SendCommandsToRobot(lstCommands, lstTxt);

                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Switches motor power off in three steps: HOLD first, then a 3000 ms wait entry, then
        /// ZPOW OFF.
        /// </summary>
        private void MnuMotorOff_Click(object sender, EventArgs e)
        {
            if (CommThr.Started == true)
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                List<string> lstCommands = new List<string>();
                List<string> lstTxt = new List<string>();
                lstCommands.Add("HOLD");
                // The wait entry travels in the command list like a command. Its log text is the
                // wait_time_ms text formatted with 3000, which keeps the third log text paired
                // with ZPOW OFF.
                lstCommands.Add("*WAIT*3000");
                lstCommands.Add("ZPOW OFF");
                lstTxt.Add(rm.GetString("log_hold"));
                lstTxt.Add(String.Format(rm.GetString("wait_time_ms"), 3000));
                lstTxt.Add(rm.GetString("log_poweroff"));

                SendCommandsToRobot(lstCommands, lstTxt);

                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection"), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the foreground kill dialog in AbortKill mode, modal and owned by this form.
        /// </summary>
        private void MnuKillForeground_Click(object sender, EventArgs e)
        {
            KillForegroundForm killForeground;

            KillForegroundForm abkillFGF = new KillForegroundForm() { KillMode = KillMode.AbortKill };
            killForeground = abkillFGF;
            killForeground.ShowDialog(this);

        }
        private void MnuKillBackground_Click(object sender, EventArgs e)
        {
            KillTasksForm killTasksForm;

            // The background tasks dialog runs modally in AbortKill mode and is disposed once it
            // closes.
            KillTasksForm killTask = new KillTasksForm() { KillMode = KillMode.AbortKill };
            killTasksForm = killTask;
            killTasksForm.ShowDialog(this);
            killTasksForm.Dispose();
        }
        /// <summary>
        /// Abort and kill all running NUM programs
        /// </summary>

        private void MnuKillNumPG_Click(object sender, EventArgs e)
        {
            // The user is asked for confirmation first; everything below runs only on Yes.
            DialogResult dialogResult = MessageBox.Show(rm.GetString("numabortkill"), rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            int count = 0;

            // The state arrays hold 2 and 20 entries and are passed by reference to ChkTasks; the
            // loops below set every element to false before use.
            bool[] numInhibitVal = new bool[2];
            bool[] numAbortVal = new bool[2];
            bool[] numKillVal = new bool[20], numKillVal1 = new bool[20];
            bool abortError = false, killError = false;

            if (dialogResult == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                List<string> lstCommands = new List<string>();
                List<string> lstTxt = new List<string>();
                count = 0;

                for (count = 0; count < 2; count++)
                {
                    numInhibitVal[count] = numAbortVal[count] = false;
                }
                for (count = 0; count < 20; count++)
                {
                    numKillVal[count] = numKillVal1[count] = false;
                }

                lstCommands.Add("NUMABORT");
                lstCommands.Add("NUMKILL");

                lstTxt.Add(rm.GetString("log_numabort"));
                lstTxt.Add(rm.GetString("log_numkill"));

                // Both error flags start as true. ChkTasks receives them by reference, and the
                // values it leaves decide whether the "- NumPg" line is added.
                abortError = killError = true;

                // count is reused to hold the result of SendCommandsToRobot; a negative value
                // counts as a send failure.
                count = SendCommandsToRobot(lstCommands, lstTxt);
                
                Cursor.Current = Cursors.Default;

                if (count >= 0)
                {
                    count = 0;
                    // When ChkTasks returns false, the message starts with error_abortkill and
                    // adds "- NumPg" if either flag is still set.
                    if (!ChkTasks(ref numInhibitVal, ref numAbortVal, ref numKillVal, ref numKillVal1, ref abortError, ref killError))
                    {
                        string errorTxt = rm.GetString("error_abortkill") + "\r\n";
                        if (abortError || killError)
                        {
                            errorTxt += "- NumPg\r\n";
                        }

                        MessageBox.Show(errorTxt, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // The negative send result is shown in the error text; for example, a result
                    // of -1 is formatted into error_send_data.
                    MessageBox.Show(String.Format(rm.GetString("error_send_data"), count), rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Lädt die AS-Datei in den GUI-Baum
        /// </summary>
        public void LoadInGUI(string asdatei_inhalt, bool from_robot = false)
        {
            // The wait cursor stays until the end of the block below. Load errors do not stop the
            // load: they are reported and the tree is built from whatever AsDatei holds.
            Cursor.Current = Cursors.WaitCursor;
            AsDatei.LoadASData(asdatei_inhalt, true, true, true, ASTypes.All);
            if(AsDatei.LoadErrorList.Count > 0)
            {
                // All load errors are joined into one warning, each on its own line after the
                // load_error heading.
                string error_message = rm.GetString("load_error") + "\r\n\r\n";
                foreach(string error_strings in AsDatei.LoadErrorList)
                {
                    error_message += error_strings + "\r\n";
                }

                MessageBox.Show(error_message, rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            {
                // Wenn die GUI geladen wird und eine Dual-Arm-Steuerung verbunden ist und noch keine Zuordnung der Gruppen besteht, dann...
                if (from_robot == true && AsDatei.IsDuAro == true)
                {
                    // This runs only for text read from a dual-arm robot whose file has no IDE
                    // comment data, either null or with an empty Data collection; the user is then
                    // asked for a group name.
                    if(AsDatei.IDECommentData == null || AsDatei.IDECommentData.Data.Count == 0)
                    {
                        GroupNameForm gnf = new GroupNameForm { MyTitle = rm.GetString("gen_prog_group") };
                        DialogResult result = gnf.ShowDialog(this);

                        if(result == DialogResult.OK)
                        {
                            // On OK, each plain program, meaning neither PC nor NumPg, that has
                            // GroupNr -1 gets group 1 and the entered name; programs that already
                            // belong to a group keep it. On Cancel they stay at -1, and
                            // BuildASTree places them directly under the program folder because it
                            // needs GroupNr > 0.
                            foreach(var programs in AsDatei.PrgList)
                            {
                                if(programs.Value.Typ == ASTypes.Program)
                                {
                                    if(programs.Value.IsPC == false && programs.Value.IsNumPg == false)
                                    {
                                        if(programs.Value.GroupNr == -1)
                                        {
                                            programs.Value.GroupNr = 1;
                                            programs.Value.GroupName = gnf.GroupName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Autocomplete, the tree and the inspection setup all read AsDatei after the group
                // assignment, so BuildASTree already sees the new group 1 entries.
                SyncAutoComplete();

                // This clears only the local parameter; the caller's string is unchanged.
                asdatei_inhalt = "";
                BuildASTree();
                SetInspect();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Build the GUI TreeView with the content of an AS-File
        /// </summary>
        private void BuildASTree()
        {
            // Two shared fonts mark the fixed category nodes as bold when they have content and
            // regular when empty; group and program nodes each get their own bold Font.
            TreeNode parentProgDir, treeNode;
            TreeNode node = null;

            Font boldFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
            Font normFont = new Font(treeViewASDatei.Font, FontStyle.Regular);

            // The second tab page is selected while the tree is rebuilt; tabPageFunktionen is
            // selected at the end.
            tabControlTree.SelectedTab = tabControlTree.TabPages[1];

            treeViewASDatei.BeginUpdate();
            // Runs the same clean-up as CloseASFile, so repeated loads leave no old program nodes
            // and their NodeData tags are disposed.
            foreach (TreeNode nodes in FileNode.Nodes)
            {
                if(nodes.Tag is As_Datei.NodeData)
                {
                    As_Datei.NodeData nodeData = nodes.Tag as As_Datei.NodeData;

                    if (nodeData.Typ == NodeDataTyp.ProgDir || nodeData.Typ == NodeDataTyp.TaskDir || nodeData.Typ == NodeDataTyp.NumPgDir)
                    {
                        foreach (TreeNode grpNodes in nodes.Nodes)
                        {
                            if(grpNodes.Tag is As_Datei.NodeData)
                            {
                                As_Datei.NodeData childNodeData = grpNodes.Tag as As_Datei.NodeData;

                                if (childNodeData.Typ == NodeDataTyp.NumPgGroup || childNodeData.Typ == NodeDataTyp.TaskGroup || childNodeData.Typ == NodeDataTyp.NumPgGroup)
                                {
                                    foreach (TreeNode progNode in grpNodes.Nodes)
                                    {
                                        if(progNode.Tag is As_Datei.NodeData)
                                        {
                                            (progNode.Tag as As_Datei.NodeData).Dispose();
                                        }

                                        progNode.Tag = null;
                                    }

                                    grpNodes.Nodes.Clear();
                                }

                                childNodeData.Dispose();
                            }

                            grpNodes.Tag = null;
                        }

                        nodes.Nodes.Clear();
                    }
                }
            }

            ///
            /// Befehle für den Programme Abschnitt im GUI-Tree (PrgDirNode) erzeugen
            /// Die Programme sollen entsprechend der Programmgruppe (falls vorhanden) eingruppiert werden.
            /// Die Reihenfolge in der AS-Datei wird hierbei ignoriert.
            /// 
            foreach (KeyValuePair<int, IdentData> kvp in AsDatei.PrgList)
            {
                // PrgList is walked in its enumeration order, and group entries and programs may
                // come in any order. A group folder is created either by its group entry or on
                // demand by its first program.
                IdentData id = kvp.Value;

                // A group entry is placed under the task folder if IsPC, else under the NumPg
                // folder if IsNumPg, else under the program folder; its NodeData is typed
                // ProgGroup in all three cases.
                if (id.IsProgGrp)
                {
                    As_Datei.NodeData subNodeData = new As_Datei.NodeData(id.Name, NodeDataTyp.ProgGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                    //Programmgruppe
                    if (id.IsPC)
                    {
                        parentProgDir = TaskDirNode.Nodes.Add(id.Name);
                    } else if (id.IsNumPg)
                    {
                        parentProgDir = NumPgDirNode.Nodes.Add(id.Name);
                    } else
                    {
                        parentProgDir = ProgDirNode.Nodes.Add(id.Name);
                    }

                    parentProgDir.Tag = subNodeData;
                    parentProgDir.ImageIndex = parentProgDir.SelectedImageIndex = (int)ASFileImage.FolderGray;

                    parentProgDir.ToolTipText = rmNames.GetString("group", cul) + " " + parentProgDir.Text;
                    parentProgDir.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                }
                else
                {
                    // The NodeData starts as Progs and is re-typed per branch as Progs, Tasks or
                    // NumPgs; it keeps the IdentData for the image and tooltip below.
                    NodeData nodeData = new NodeData(id.Name, NodeDataTyp.Progs, ASTypes.Program, ASSubTypes.None, (int)ASFileImage.Source, id);
                    
                    // Exactly one of the three branches runs: neither flag gives a program, IsPC
                    // gives a task even if IsNumPg is also set, otherwise a NumPg. So node is
                    // always assigned in this loop pass.
                    if (!id.IsPC && !id.IsNumPg)
                    {
                        nodeData.Typ = NodeDataTyp.Progs;
                        //Normales Programm
                        if (id.GroupNr > 0 && id.GroupName != "")
                        {
                            // FindNode looks for an existing group folder by type and name; if
                            // none exists, the folder is created here with the same look as
                            // folders built from group entries.
                            parentProgDir = FindNode(NodeDataTyp.ProgGroup, id.GroupName);

                            if (parentProgDir == null)
                            {
                                As_Datei.NodeData subNodeData = new As_Datei.NodeData(id.GroupName, NodeDataTyp.ProgGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                                parentProgDir = ProgDirNode.Nodes.Add(id.GroupName);
                                parentProgDir.Tag = subNodeData;
                                parentProgDir.ImageIndex = parentProgDir.SelectedImageIndex = (int)ASFileImage.FolderGray;
                                parentProgDir.ToolTipText = rmNames.GetString("group", cul) + " " + parentProgDir.Text;
                                parentProgDir.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                            }

                            node = parentProgDir.Nodes.Add(id.Name);
                            // The group tooltip is overwritten after every added program, so it
                            // ends with the final count. For example, after the third program of
                            // group A it reads "programs_group: 3", replacing the "group A" text
                            // set when the folder was created.
                            parentProgDir.ToolTipText = rmNames.GetString("programs_group", cul) + ": " + parentProgDir.Nodes.Count;
                        }
                        else
                        {
                            node = ProgDirNode.Nodes.Add(id.Name);
                        }

                    } else if(id.IsPC)
                    {
                        nodeData.Typ = NodeDataTyp.Tasks;
                        //konkurrierendes Programm
                        if (id.GroupNr > 0 && id.GroupName != "")
                        {
                            // Tasks follow the same grouping rule as plain programs, but look up
                            // and create their folders as TaskGroup under the task folder.
                            parentProgDir = FindNode(NodeDataTyp.TaskGroup, id.GroupName);

                            if (parentProgDir == null)
                            {
                                As_Datei.NodeData subNodeData = new As_Datei.NodeData(id.GroupName, NodeDataTyp.TaskGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                                parentProgDir = TaskDirNode.Nodes.Add(id.GroupName);
                                parentProgDir.Tag = subNodeData;
                                parentProgDir.ImageIndex = parentProgDir.SelectedImageIndex = (int)ASFileImage.FolderGray;
                                parentProgDir.ToolTipText = rmNames.GetString("group", cul) + " " + parentProgDir.Text;
                                parentProgDir.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                            }

                            node = parentProgDir.Nodes.Add(id.Name);
                            parentProgDir.ToolTipText = rmNames.GetString("programs_group", cul) + ": " + parentProgDir.Nodes.Count;
                        }
                        else
                        {
                            node = TaskDirNode.Nodes.Add(id.Name);
                        }

                    } else if (id.IsNumPg)
                    {
                        nodeData.Typ = NodeDataTyp.NumPgs;
                        //konkurrierendes Programm
                        if (id.GroupNr > 0 && id.GroupName != "")
                        {
                            // NumPg programs use the same rule, with NumPgGroup folders under the
                            // NumPg folder.
                            parentProgDir = FindNode(NodeDataTyp.NumPgGroup, id.GroupName);

                            if (parentProgDir == null)
                            {
                                As_Datei.NodeData subNodeData = new As_Datei.NodeData(id.GroupName, NodeDataTyp.NumPgGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                                parentProgDir = NumPgDirNode.Nodes.Add(id.GroupName);
                                parentProgDir.Tag = subNodeData;
                                parentProgDir.ImageIndex = parentProgDir.SelectedImageIndex = (int)ASFileImage.FolderGray;
                                parentProgDir.ToolTipText = rmNames.GetString("group", cul) + " " + parentProgDir.Text;
                                parentProgDir.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                            }

                            node = parentProgDir.Nodes.Add(id.Name);
                            parentProgDir.ToolTipText = rmNames.GetString("programs_group", cul) + ": " + parentProgDir.Nodes.Count;
                        }
                        else
                        {
                            node = NumPgDirNode.Nodes.Add(id.Name);
                        }
                    }

                    // Main programs get image MainProg, all others image Source. NodeData keeps
                    // the same index as the node.
                    if (nodeData.Ident.IsMain)
                    {
                        nodeData.ImageIndex = node.ImageIndex = node.SelectedImageIndex = (int)ASFileImage.MainProg;
                    }
                    else
                    {
                        nodeData.ImageIndex = node.ImageIndex = node.SelectedImageIndex = (int)ASFileImage.Source;
                    }

                    node.Tag = nodeData;
                    node.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                    // The tooltip has three parts: the label and name, then the Ident.Comment
                    // line, then each PrgComment entry on its own line.
                    node.ToolTipText = rmNames.GetString("program", cul) + " " + node.Text + "\r\n" + nodeData.Ident.Comment + "\r\n" + string.Join("\r\n", nodeData.Ident.PrgComment);


                    // The message loop runs once per program during long builds; the tree itself
                    // stays suspended by BeginUpdate.
                    Application.DoEvents();
                }
            }


            ///
            /// Basis-Datei
            /// 
            if (AsDatei.Quelle.Count > 0)
            {
                SourceNode.NodeFont = boldFont;
            }
            else
            {
                SourceNode.NodeFont = normFont;
            }

            SourceNode.ToolTipText = rmNames.GetString("as_source", cul) + ", " + AsDatei.Quelle.Count + " " + rmNames.GetString("lines", cul);

            // IsDirty-Flag zurücksetzen
            NodeData tnd = (NodeData)SourceNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Kommentar
            /// 
            if (AsDatei.PrjCmnt.Count > 0 || AsDatei.History.Count > 0)
            {
                CmntNode.NodeFont = boldFont;
            }
            else
            {
                CmntNode.NodeFont = normFont;
            }

            CmntNode.ToolTipText = rmNames.GetString("projektkommentar", cul);

            tnd = (NodeData)CmntNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Panels (Interface)
            /// 
            if (AsDatei.IFPanel.PanelData.Count > 0)
            {
                IFPNode.NodeFont = boldFont;
            }
            else
            {
                IFPNode.NodeFont = normFont;
            }

            IFPNode.ToolTipText = rmNames.GetString("interfacepanel", cul) + ": " + AsDatei.IFPanel.PanelData.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)IFPNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Roboter Referenzfahrt und Jnt/Praes Limits
            /// 
            if (AsDatei.RobotInfo.Count > 0)
            {
                SettingsNode.NodeFont = boldFont;
            }
            else
            {
                SettingsNode.NodeFont = normFont;
            }

            SettingsNode.ToolTipText = robot_settings + ": " + AsDatei.RobotInfo.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)SettingsNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Fehlerlog
            /// 
            if (AsDatei.ErrorLog.Count > 0)
            {
                ErrorlogNode.NodeFont = boldFont;
            }
            else
            {
                ErrorlogNode.NodeFont = normFont;
            }

            ErrorlogNode.ToolTipText = error_log + ": " + AsDatei.ErrorLog.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)ErrorlogNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Operationslog
            /// 
            if (AsDatei.OpLog.Count > 0)
            {
                OpLogNode.NodeFont = boldFont;
            }
            else
            {
                OpLogNode.NodeFont = normFont;
            }

            OpLogNode.ToolTipText = operation_log + ": " + AsDatei.OpLog.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)OpLogNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;
            ///
            /// ProgEx-Log
            ///            
            if (AsDatei.ProgExLog.Count > 0)
            {
                ProgExNode.NodeFont = boldFont;
            }
            else
            {
                ProgExNode.NodeFont = normFont;
            }

            ProgExNode.ToolTipText = progex_log + ": " + AsDatei.ProgExLog.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)ProgExNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Programme
            /// 
            if (ProgDirNode.Nodes.Count > 0)
            {
                ProgDirNode.NodeFont = boldFont;
            }
            else
            {
                ProgDirNode.NodeFont = normFont;
            }
            ProgDirNode.ToolTipText = rmNames.GetString("programs_dir", cul) + ": " + ProgDirNode.Nodes.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)ProgDirNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Tasks
            /// 
            if (TaskDirNode.Nodes.Count > 0)
            {
                TaskDirNode.NodeFont = boldFont;
            }
            else
            {
                TaskDirNode.NodeFont = normFont;
            }
            // The task and NumPg folders use the same programs_dir tooltip text as the program
            // folder, each with its own count.
            TaskDirNode.ToolTipText = rmNames.GetString("programs_dir", cul) + ": " + TaskDirNode.Nodes.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)TaskDirNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// NumPg
            /// 
            if (NumPgDirNode.Nodes.Count > 0)
            {
                NumPgDirNode.NodeFont = boldFont;
            }
            else
            {
                NumPgDirNode.NodeFont = normFont;
            }
            NumPgDirNode.ToolTipText = rmNames.GetString("programs_dir", cul) + ": " + NumPgDirNode.Nodes.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)NumPgDirNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Trans
            /// 
            Dictionary<int, IdentData> iD = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.None, ASSigTypes.All);
            if (iD.Count > 0)
            {
                TransNode.NodeFont = boldFont;
            }
            else
            {
                TransNode.NodeFont = normFont;
            }

            TransNode.ToolTipText = trans + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)TransNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// Jnt
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);
            if (iD.Count > 0)
            {
                JointNode.NodeFont = boldFont;
            }
            else
            {
                JointNode.NodeFont = normFont;
            }

            JointNode.ToolTipText = praez + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)JointNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;


            ///
            /// REALs
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.None, ASSigTypes.All);
            if (iD.Count > 0)
            {
                RealsNode.NodeFont = boldFont;
            }
            else
            {
                RealsNode.NodeFont = normFont;
            }

            RealsNode.ToolTipText = reals  + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)RealsNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// INTEGERs
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);
            if (iD.Count > 0)
            {
                IntegerNode.NodeFont = boldFont;
            }
            else
            {
                IntegerNode.NodeFont = normFont;
            }

            IntegerNode.ToolTipText = ints + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)IntegerNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// STRINGs
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Strings, ASSubTypes.All, ASSigTypes.All);
            if (iD.Count > 0)
            {
                StringNode.NodeFont = boldFont;
            }
            else
            {
                StringNode.NodeFont = normFont;
            }

            StringNode.ToolTipText = strings + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)StringNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// SIGNALE
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.Output);
            // The four signal nodes all use Reals with the Signal subtype and differ only in
            // signal type: Output, Input, Intern and System.
            if (iD.Count > 0)
            {
                SignalOutNode.NodeFont = boldFont;
            }
            else
            {
                SignalOutNode.NodeFont = normFont;
            }

            SignalOutNode.ToolTipText = signaloutdef + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)SignalOutNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;


            iD = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.Input);
            if (iD.Count > 0)
            {
                SignalInNode.NodeFont = boldFont;
            }
            else
            {
                SignalInNode.NodeFont = normFont;
            }

            SignalInNode.ToolTipText = signalindef + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)SignalInNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;


            iD = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.Intern);
            if (iD.Count > 0)
            {
                SignalIntNode.NodeFont = boldFont;
            }
            else
            {
                SignalIntNode.NodeFont = normFont;
            }

            SignalIntNode.ToolTipText = signalintdef + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)SignalIntNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;


            iD = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.System);
            if (iD.Count > 0)
            {
                SignalSysNode.NodeFont = boldFont;
            }
            else
            {
                SignalSysNode.NodeFont = normFont;
            }

            SignalSysNode.ToolTipText = signalsysdef + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)SignalSysNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// BOOLs
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Bool, ASSigTypes.All);
            if (iD.Count > 0)
            {
                BoolNode.NodeFont = boldFont;
            }
            else
            {
                BoolNode.NodeFont = normFont;
            }

            BoolNode.ToolTipText = booldef + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)BoolNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// TOOLs
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Tool, ASSigTypes.All);
            if (iD.Count > 0)
            {
                ToolNode.NodeFont = boldFont;
            }
            else
            {
                ToolNode.NodeFont = normFont;
            }

            ToolNode.ToolTipText = tools + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)ToolNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// BASE-Systeme
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Base, ASSigTypes.All);
            if (iD.Count > 0)
            {
                BaseNode.NodeFont = boldFont;
            }
            else
            {
                BaseNode.NodeFont = normFont;
            }

            BaseNode.ToolTipText = base_name + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)BaseNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            ///
            /// FRAMEs
            /// 
            iD = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Frame, ASSigTypes.All);
            if (iD.Count > 0)
            {
                FrameNode.NodeFont = boldFont;
            }
            else
            {
                FrameNode.NodeFont = normFont;
            }

            FrameNode.ToolTipText = frames + ": " + iD.Count;

            // IsDirty-Flag zurücksetzen
            tnd = (NodeData)FrameNode.Tag;
            tnd.IsDirty = false;
            tnd.IsSync = true;

            // The dictionary from the last FindAll call is cleared after its count has been used.
            iD.Clear();


            // The tree ends on the functions tab with the root and the three program folders
            // expanded, and the root scrolled into view. A single repaint follows at EndUpdate.
            tabControlTree.SelectedTab = tabPageFunktionen;
            FileNode.Expand();
            ProgDirNode.Expand();
            TaskDirNode.Expand();
            NumPgDirNode.Expand();
            FileNode.EnsureVisible();

            treeViewASDatei.EndUpdate();
        }
    }
}

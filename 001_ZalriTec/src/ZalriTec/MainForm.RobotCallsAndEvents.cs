/*
 * Handles MainForm events and the helpers that talk to the robot: keeping the project tree in step
 * with the active editor tab, owner-drawing tree nodes, editing and recording inspection values,
 * and building popup menus for inspection lists and the connection label. Every robot exchange
 * runs through a modal dialog (send, receive, connect, command) whose integer ReturnCode is handed
 * back to the caller. CleanSigNameList chains a receive and a send: it fetches the signal-name
 * block, finds indices missing from the project's signal list and sends back empty-named entries
 * for them. CommThr's Started and IsConnected flags gate most robot actions, and closing the form
 * cancels its loop and aborts the communication thread.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Media;

using IPAddressControlLib;

using FastColoredTextBoxNS;
using As_Datei;
using AsSyntax;
using ZalriTec.TabEditors;
using ZalriTec.TabEditors.IFPBuilder;

using System.Security.Permissions;

using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

#endregion

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens a value editor for the inspection row the context menu was opened on. Reals and
        /// Strings use ChangeVarValueForm, Joints and Trans use ChangePointValueForm, and any other
        /// type does nothing. Nothing happens unless the communication thread has been started.
        /// </summary>
        void MnuInspEditValue_Click(object sender, EventArgs e)
        {
            // The menu's Tag must hold a boxed Int32 row index, set when the menu opened; any
            // other value makes this unboxing cast throw.
            Int32 idx = (Int32)CMenuInspection.Tag;

            if (idx < 0 || idx > DgvInspect.Rows.Count) return;
            if (!CommThr.Started) return;

            // The grid row index is used directly as the binding-source index, so rows and bound
            // items must stay in the same order.
            InspectionItem tmr = (InspectionItem)inspectionItemBindingSource[idx];
            if (tmr == null || tmr.Id == null) return;

            if (tmr.Id.Typ == ASTypes.Reals || tmr.Id.Typ == ASTypes.Strings)
            {
                ChangeVarValueForm editform = new ChangeVarValueForm(this) { Id = tmr.Id };
                // Each editor is modal and disposed explicitly, because a form shown with
                // ShowDialog is not disposed when it closes.
                editform.ShowDialog();
                editform.Dispose();
            }
            if (tmr.Id.Typ == ASTypes.Joints || tmr.Id.Typ == ASTypes.Trans)
            {
                ChangePointValueForm editform = new ChangePointValueForm(this) { Id = tmr.Id };
                editform.ShowDialog();
                editform.Dispose();
            }
        }

        public void SelectTreeNode(TreeNode node)
        {
            treeViewASDatei.SelectedNode = node;
        }

        /// <summary>
        /// Keeps the tree selection in step with the chosen tab and moves focus into its editor.
        /// Text editors select their own Node; each list editor selects a fixed category node and
        /// activates its list; log, robot info, comments and IFP tabs only select their node.
        /// </summary>
        private void TcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tp = MainTabCntrl.SelectedTab;
            if (tp == null) return;
            if (tp.Controls.Count < 1) return;

            // Only the first child control of the page is examined, so each page is expected to
            // host its editor as that control.
            Control textform = tp.Controls[0];

            if (textform is TextBoxForm)
            {
                treeViewASDatei.SelectedNode = (textform as TextBoxForm).Node;
                (textform as TextBoxForm).SetTextboxActive();
            }
            if (textform is TabEditors.JointsForm) { treeViewASDatei.SelectedNode = JointNode; (textform as JointsForm).SetListActive(); }
            if (textform is TabEditors.TransForm) { treeViewASDatei.SelectedNode = TransNode; (textform as TransForm).SetListActive(); }
            if (textform is TabEditors.RealsForm) { treeViewASDatei.SelectedNode = RealsNode; (textform as RealsForm).SetListActive(); }
            if (textform is TabEditors.IntegerForm) { treeViewASDatei.SelectedNode = IntegerNode; (textform as IntegerForm).SetListActive(); }
            if (textform is TabEditors.StringsForm) { treeViewASDatei.SelectedNode = StringNode; (textform as StringsForm).SetListActive(); }
            if (textform is TabEditors.SigOutDefinitionForm) { treeViewASDatei.SelectedNode = SignalOutNode; (textform as SigOutDefinitionForm).SetListActive(); }
            if (textform is TabEditors.SigInDefinitionForm) { treeViewASDatei.SelectedNode = SignalInNode; (textform as SigInDefinitionForm).SetListActive(); }
            if (textform is TabEditors.SigIntDefinitionForm) { treeViewASDatei.SelectedNode = SignalIntNode; (textform as SigIntDefinitionForm).SetListActive(); }
            if (textform is TabEditors.SigSysDefinitionForm) { treeViewASDatei.SelectedNode = SignalSysNode; (textform as SigSysDefinitionForm).SetListActive(); }
            if (textform is TabEditors.BoolForm) { treeViewASDatei.SelectedNode = BoolNode; (textform as BoolForm).SetListActive(); }
            if (textform is TabEditors.ToolsForm) { treeViewASDatei.SelectedNode = ToolNode; (textform as ToolsForm).SetListActive(); }
            if (textform is TabEditors.BaseForm) { treeViewASDatei.SelectedNode = BaseNode; (textform as BaseForm).SetListActive(); }
            if (textform is TabEditors.FramesForm) { treeViewASDatei.SelectedNode = FrameNode; (textform as FramesForm).SetListActive(); }
            if (textform is TabEditors.ErrorLogForm) { treeViewASDatei.SelectedNode = ErrorlogNode; }
            if (textform is TabEditors.OperationLogForm) { treeViewASDatei.SelectedNode = OpLogNode; }
            if (textform is TabEditors.ProgExecutionForm) { treeViewASDatei.SelectedNode = ProgExNode; (textform as ProgExecutionForm).SetListActive(); }
            if (textform is TabEditors.RobotInfoForm) { treeViewASDatei.SelectedNode = SettingsNode; }
            if (textform is TabEditors.ProjectCommentsForm) { treeViewASDatei.SelectedNode = CmntNode; }
            if (textform is TabEditors.IFPBuilder.IFPForm) { treeViewASDatei.SelectedNode = IFPNode; }
        }

        /// <summary>
        /// Repeats the tab-to-node mapping when the window is activated, but only selects the tree
        /// node without moving focus into the editor, and does nothing while the form is hidden.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (Visible == false) return;

            TabPage tp = MainTabCntrl.SelectedTab;
            if (tp == null) return;
            if (tp.Controls.Count < 1) return;

            Control textform = tp.Controls[0];

            if (textform is TextBoxForm)
            {
                treeViewASDatei.SelectedNode = (textform as TextBoxForm).Node;
            }

            if (textform is TabEditors.JointsForm) { treeViewASDatei.SelectedNode = JointNode; }
            if (textform is TabEditors.TransForm) { treeViewASDatei.SelectedNode = TransNode; }
            if (textform is TabEditors.RealsForm) { treeViewASDatei.SelectedNode = RealsNode; }
            if (textform is TabEditors.IntegerForm) { treeViewASDatei.SelectedNode = IntegerNode; }
            if (textform is TabEditors.StringsForm) { treeViewASDatei.SelectedNode = StringNode; }
            if (textform is TabEditors.SigOutDefinitionForm) { treeViewASDatei.SelectedNode = SignalOutNode; }
            if (textform is TabEditors.SigInDefinitionForm) { treeViewASDatei.SelectedNode = SignalInNode; }
            if (textform is TabEditors.SigIntDefinitionForm) { treeViewASDatei.SelectedNode = SignalIntNode; }
            if (textform is TabEditors.SigSysDefinitionForm) { treeViewASDatei.SelectedNode = SignalSysNode; }
            if (textform is TabEditors.BoolForm) { treeViewASDatei.SelectedNode = BoolNode; }
            if (textform is TabEditors.ToolsForm) { treeViewASDatei.SelectedNode = ToolNode; }
            if (textform is TabEditors.FramesForm) { treeViewASDatei.SelectedNode = FrameNode; }
            if (textform is TabEditors.ErrorLogForm) { treeViewASDatei.SelectedNode = ErrorlogNode; }
            if (textform is TabEditors.OperationLogForm) { treeViewASDatei.SelectedNode = OpLogNode; }
            if (textform is TabEditors.ProgExecutionForm) { treeViewASDatei.SelectedNode = ProgExNode; }
            if (textform is TabEditors.RobotInfoForm) { treeViewASDatei.SelectedNode = SettingsNode; }
            if (textform is TabEditors.ProjectCommentsForm) { treeViewASDatei.SelectedNode = CmntNode; }
            if (textform is TabEditors.IFPBuilder.IFPForm) { treeViewASDatei.SelectedNode = IFPNode; }
        }

        /// <summary>
        /// Asks every entry in the shared ConfigManager autocomplete list to resynchronise itself.
        /// </summary>
        public void SyncAutoComplete()
        {
            foreach (var item in AsConfig.ConfigManager.Instance.autocompleteList)
            {
                item.ForceToSync();
            }
        }

        /// <summary>
        /// Owner-draws a tree node so the selection highlight covers only the text, not the whole
        /// row. The highlight is the measured text width plus 9 pixels and the text starts 3 pixels
        /// in; for text 60 pixels wide the blue box is 69 pixels and the text begins at bounds.Left
        /// + 3. The row background runs from the node's left edge to the client width.
        /// </summary>
        private void treeViewASDatei_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Graphics g = e.Graphics;
            Font nodeFont = e.Node.NodeFont;

            // A node without its own font falls back to the tree's font so measuring and drawing
            // never get a null font.
            if (nodeFont == null)
                nodeFont = e.Node.TreeView.Font;

            Rectangle rectangle = e.Bounds;
            Rectangle backgroundBounds = e.Bounds;
            Rectangle textBounds = e.Bounds;

            Color foreColor = e.Node.ForeColor;

            TreeView tree = (TreeView)sender;

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            SizeF size = TextRenderer.MeasureText(e.Node.Text, nodeFont);

            if (foreColor.IsEmpty)
                foreColor = SystemColors.WindowText;

            rectangle.Width = Convert.ToInt32(size.Width) + 9;
            // Height is at least the given bounds height, so a font taller than the row still fits
            // its text.
            rectangle.Height = backgroundBounds.Height = Math.Max(Convert.ToInt32(size.Height), e.Bounds.Height);

            // Background reaches the right edge of the client area so leftover pixels from an
            // earlier, wider highlight are painted over.
            backgroundBounds.Width = tree.ClientSize.Width - backgroundBounds.Left;

            textBounds = rectangle;
            textBounds.Offset(3, 0);

            // In right-to-left layout the highlight and background rectangles are mirrored about
            // the client width.
            if (tree.RightToLeftLayout)
            {
                rectangle.X = tree.ClientSize.Width - rectangle.X - rectangle.Width;
                backgroundBounds.X = tree.ClientSize.Width - backgroundBounds.X - backgroundBounds.Width;
            }

            // Both branches first clear the row with the window colour, so switching selection
            // erases the previous highlight.
            if (e.Node.IsSelected)
            {
                g.FillRectangle(SystemBrushes.Window, backgroundBounds);
                g.FillRectangle(SystemBrushes.Highlight, rectangle);

                TextRenderer.DrawText(
                    g,
                    e.Node.Text,
                    nodeFont,
                    textBounds,
                    SystemColors.HighlightText);
            }
            else
            {
                g.FillRectangle(SystemBrushes.Window, backgroundBounds);

                TextRenderer.DrawText(
                    g,
                    e.Node.Text,
                    nodeFont,
                    textBounds,
                    foreColor);
            }

            return;
        }

        private void MnuScrollLock_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the timeout timer fires, inspection is switched off.
        /// </summary>
        private void InspectionTimeoutTimer_Tick(object sender, EventArgs e)
        {
            EnableInspection(false);
        }

        /// <summary>
        /// Shows a hand cursor on the owning tool strip while over a button; MouseLeave puts the
        /// default cursor back.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends data through a modal ModalSendForm shown over sendform, or over this form if none
        /// is given, and returns the dialog's ReturnCode; callers here treat a negative code as
        /// failure.
        /// </summary>
        public int SendToRobot(String data, Form sendform = null)
        {
            int rc = 0;
            ModalSendForm modalsendform;
            if (sendform == null)
            {
                sendform = this;
            }
            modalsendform = new ModalSendForm(data);
            modalsendform.ShowDialog(sendform);
            rc = modalsendform.ReturnCode;
            return rc;
        }

        /// <summary>
        /// Receives data through ModalRecieveForm, passing param1, param2 and is_prog to it. data
        /// is set to empty first and then to the dialog's Data. Unlike SendToRobot, sendform is
        /// passed to ShowDialog as given and is not replaced by this form.
        /// </summary>
        public int RecieveFromRobot(out String data, String param1 = "", String param2 = "", Form sendform = null, bool is_prog = false)
        {
            int rc = 0;
            data = "";
            ModalRecieveForm modalsendform = new ModalRecieveForm(param1, param2, is_prog);
            modalsendform.ShowDialog(sendform);
            rc = modalsendform.ReturnCode;
            data = modalsendform.Data;
            return rc;
        }

        /// <summary>
        /// Returns 1 at once if the thread is already started or connected, and 1 if the connect
        /// dialog is not confirmed. After OK it returns 0 only when CommThr reports a connection,
        /// in which case robot icons are enabled and the name, address and port/baud are stored on
        /// AsDatei; otherwise it returns the dialog's ReturnCode.
        /// </summary>
        public int ConnectToRobot(String name, String ip_com, String port_rate)
        {
            int rc = 1;

            if (CommThr.Started || CommThr.IsConnected) return 1;

            // Lets pending window messages run before the modal connect dialog opens.
            Application.DoEvents();

            ModalConnectForm dlg = new ModalConnectForm(name, ip_com, port_rate);
            DialogResult dr = dlg.ShowDialog (this);
            
            if (dr == DialogResult.OK)
            {
                rc = dlg.ReturnCode;
                if (CommThr.IsConnected)
                {
                    setEnDisRobIcons(true);
                    rc = 0;

                    AsDatei.ConnectionName = name;
                    AsDatei.ConnectionComIP = ip_com;
                    AsDatei.ConnectionBaudPort = port_rate;
                    
                    Application.DoEvents();

                    // With DasiConnect switched off in the configuration a notice is written to
                    // the log after connecting.
                    if (!AsConfig.ConfigManager.Instance.DasiConnect) 
                    { 
                       SetLogText(rm.GetString("connection_no_dasi"));
                       Application.DoEvents();
                    }
                    SetLogText("\r\n\r\n");
                    
                }
            }
            return rc;
        }

        /// <summary>
        /// Re-enables the robot icons if the link is still up; the return value is always 1.
        /// </summary>
        public int ReenableConnection()
        {
            int rc = 1;

            if (CommThr.IsConnected)
            {
                setEnDisRobIcons(true);
            }

            return rc;
        }

        /// <summary>
        /// Sends a batch of commands through ModalCommandForm, shown over sendform or this form. An
        /// empty command list returns 0 without opening any dialog; log_lst is handed to the dialog
        /// alongside the commands.
        /// </summary>
        public int SendCommandsToRobot(List<string> comm_lst, List<string> log_lst, Form sendform = null)
        {
            int rc = 0;

            if (comm_lst.Count == 0) return 0;

            Application.DoEvents();

            if (sendform == null)
            {
                sendform = this;
            }

            var modalsendform = new ModalCommandForm(comm_lst, log_lst);

            modalsendform.ShowDialog(sendform);
            rc = modalsendform.ReturnCode;

            return rc;
        }

        void MnuOpenDaSi_Click(object sender, EventArgs e)
        {
            // Opens Explorer on the DaSi folder under AppPath; the path is plain concatenation, so
            // AppPath has to end with a separator.
            Process.Start("Explorer", AsConfig.ConfigManager.Instance.AppPath + "DaSi");
        }

        private void MnuCleanSigNameList_Click(object sender, EventArgs e)
        {
            CleanSigNameList();
        }

        void TslTermBusy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds empty name entries to the robot for signal numbers it lists but the project has no
        /// signal for. When data is empty the block is fetched with "/A"; the text between .AUXDATA
        /// and .END is split into lines, and N_OX, N_WX and N_INT entries are checked. Example:
        /// "N_WX12 xyz" gives entry "12", key 12 + 1000 = 1012; if 1012 is not in the signal list,
        /// the line N_WX12 followed by four spaces and "" is queued and later sent. With
        /// interactive false only the result boxes are suppressed, not error boxes.
        /// </summary>
        public void CleanSigNameList(bool interactive = true, string data = "")
        {
            int rc = 0;

            string line = "";

            if (!CommThr.Started) return;

            if (String.IsNullOrEmpty(data))
                rc = RecieveFromRobot(out data, "", "/A");

            if (rc < 0)
            {
                MessageBox.Show(String.Format(rm.GetString("error_load_data"), rc),
                    rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Drops everything up to the line break after .AUXDATA; Remove(0, si1 + 1) removes the
            // '\r' but keeps the '\n', which the later split turns into an empty string that the
            // Where filter discards.
            int si1 = data.IndexOf(".AUXDATA");
            if (si1 > -1)
            {
                si1 = data.IndexOf("\r\n", si1);
                if (si1 > -1) data = data.Remove(0, (si1 + 1));
            }

            // Without the .AUXDATA marker or a line break after it the method stops without any
            // message.
            if (si1 < 0) return;

            // Cuts the text at .END and trims it; without .END nothing is changed on the robot.
            si1 = data.IndexOf(".END");
            if (si1 > -1)
            {
                data = data.Remove(si1).Trim();
            }
            else
            {
                return;
            }

            List<string> lines = data.Replace("\r", "").Split('\n').
                Where(s => s != String.Empty).ToList();

            // Signal keys are looked up with an offset by prefix: 0 for N_OX, 1000 for N_WX and
            // 2000 for N_INT.
            SortedDictionary<int, IdentData> listtoreview = AsDatei.IdentList.GetSignals();

            string entry;

            List<string> newlist = new List<string>();

            foreach (string l in lines)
            {
                entry = "";
                line = "";
                int numbasevalue = 0;
                if (l.StartsWith("N_OX"))
                {
                    entry = l.Remove(0, 4);
                    line = "N_OX";
                }
                else if (l.StartsWith("N_WX"))
                {
                    entry = l.Remove(0, 4);
                    numbasevalue = 1000;
                    line = "N_WX";
                }
                if (l.StartsWith("N_INT"))
                {
                    entry = l.Remove(0, 5);
                    numbasevalue = 2000;
                    line = "N_INT";
                }

                if (!String.IsNullOrEmpty(entry))
                {
                    // The number ends at the first space; a line with no space after its number is
                    // skipped.
                    si1 = entry.IndexOf(' ');
                    if (si1 > -1)
                    {
                        entry = entry.Remove(si1);

                        int index = 0;

                        // Only numbers that parse and lie from 1 to 960 are considered.
                        if (Int32.TryParse(entry, out index) && index > 0 && index <= 960)
                        {
                            if (!listtoreview.ContainsKey(index + numbasevalue))
                            {
                                newlist.Add(String.Format("{0}{1}    \"\"", line, index));
                            }
                        }
                    }
                }
            }

            if (newlist.Count > 0)
            {
                // The missing entries are sent back in the same .AUXDATA ... .END framing the
                // block was received in.
                data = ".AUXDATA\r\n" + String.Join("\r\n", newlist) + "\r\n.END\r\n";

                rc = SendToRobot(data);

                if (rc < 0)
                {
                    MessageBox.Show(String.Format(rm.GetString("error_send_data"), rc),
                        rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (interactive)
                    MessageBox.Show(String.Format(rm.GetString("clean_slist_number"), newlist.Count),
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (interactive)
                    MessageBox.Show(rm.GetString("clean_slist_none"),
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A left click selects the node under the pointer straight away; clicking empty space sets
        /// the selection to null.
        /// </summary>
        private void treeViewASDatei_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeView tv = (TreeView)sender;
                TreeNode nd = tv.GetNodeAt(e.X, e.Y);
                tv.SelectedNode = nd;
            }
        }

        /// <summary>
        /// On close the communication loop is asked to stop and its thread is then aborted.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommThr.CancelLoop();
            CommunicationThread.Abort();
        }

        /// <summary>
        /// Builds a popup at the cursor with a manage entry, a separator and one entry per
        /// inspection list; a list entry's text is its key in AsDatei.InspLists, which
        /// MnuInspectItems_Click uses to load it.
        /// </summary>
        private void LbInspListName_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripItem tsi;
            Image img;

            img = Properties.Resources.document_edit;
            tsi = cms.Items.Add(rm.GetString("manage_insp_list"), img);
            tsi.Click += new EventHandler(MnuManageInspectLists_Click);

            tsi = cms.Items.Add("-");

            img = Properties.Resources.flash;
            foreach (var item in AsDatei.InspLists)
            {
                tsi = cms.Items.Add(item.Key, img);
                tsi.Click += new EventHandler(MnuInspectItems_Click);
            }
            cms.Show(Cursor.Position);
        }

        /// <summary>
        /// Builds a popup at the cursor that copies the text and image of existing menu items and
        /// wires the same handlers, so both menus behave alike.
        /// </summary>
        private void LbConnectionName_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripItem tsi;
            Image img;

            img = Properties.Resources.info;
            tsi = cms.Items.Add(rm.GetString("connection_info"), img);
            tsi.Click += new EventHandler(MnuConnectionInfo_Click);

            cms.Items.Add("-");

            tsi = cms.Items.Add(MnuDisconnect.Text, MnuDisconnect.Image);
            tsi.Click += new EventHandler(MnuDisconnect_Click);

            tsi = cms.Items.Add(MnuAbortConnection.Text, MnuAbortConnection.Image);
            tsi.Click += new EventHandler(MnuAbortConnection_Click);

            tsi = cms.Items.Add(MnuSetBase.Text, MnuSetBase.Image);
            tsi.Click += new EventHandler(MnuSetBase_Click);

            tsi = cms.Items.Add(MnuSetTool.Text, MnuSetTool.Image);
            tsi.Click += new EventHandler(MnuSetTool_Click);

            tsi = cms.Items.Add(MnuIdentOnline.Text, MnuIdentOnline.Image);
            tsi.Click += new EventHandler(MnuIdentOnline_Click);

            tsi = cms.Items.Add(MnuVarOnOff.Text, MnuVarOnOff.Image);
            tsi.Click += new EventHandler(MnuVarOnOff_Click);

            tsi = cms.Items.Add(MnuCleanSigNameList.Text, MnuCleanSigNameList.Image);
            tsi.Click += new EventHandler(MnuCleanSigNameList_Click);

            cms.Show(Cursor.Position);
        }

        /// <summary>
        /// Loads the inspection list named by the clicked item: the label is set first, then, if
        /// the name exists, the binding source and InspectList are cleared and each IdentData is
        /// wrapped in a new InspectionItem.
        /// </summary>
        private void MnuInspectItems_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;

            string name = tsi.Text;
            LbInspListName.Text = name;

            List<IdentData> list;
            if (AsDatei.InspLists.TryGetValue(name, out list))
            {
                inspectionItemBindingSource.Clear();
                InspectList.Clear();
                InspectionItem it;
                foreach (var item in list)
                {
                    it = new InspectionItem(item);
                    inspectionItemBindingSource.Add(it);
                }
            }
        }

        /// <summary>
        /// Opens the list manager preset with the current name and acts only on OK with a
        /// non-empty, different name. Existing items are disposed before clearing; an existing list
        /// is loaded, otherwise an empty list is created under the name and the project is marked
        /// dirty.
        /// </summary>
        private void MnuManageInspectLists_Click(object sender, EventArgs e)
        {
            InspectionListForm dlg = new InspectionListForm();
            InspectionItem it;

            string oldname = LbInspListName.Text;
            dlg.ListName = oldname;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                if (!String.IsNullOrEmpty(dlg.ListName) && !oldname.Equals(dlg.ListName))
                {
                    string name = dlg.ListName;
                    LbInspListName.Text = name;

                    foreach (InspectionItem item in inspectionItemBindingSource)
                    {
                        item.Dispose();
                    }
                    inspectionItemBindingSource.Clear();
                    InspectList.Clear();
                    List<IdentData> list;
                    
                    if (AsDatei.InspLists.TryGetValue(name, out list))
                    {
                        foreach (var item in list)
                        {
                            it = new InspectionItem(item);
                            inspectionItemBindingSource.Add(it);
                        }
                    }
                    else
                    {
                        list = new List<IdentData>();
                        AsDatei.InspLists.Add(name, list);
                        SetDirty(true, As_Datei.NodeDataTyp.None, "", true);
                    }
                }
            }
        }

        /// <summary>
        /// Writes robot, controller, firmware, language and connection time to the log, labels
        /// padded to 30 columns; the language text comes from the resource key "lang_" plus the
        /// enum's number, or "lang_none".
        /// </summary>
        private void MnuConnectionInfo_Click(object sender, EventArgs e)
        {
            if (CommThr.IsConnected)
            {
                SetLogText("\r\n");
                SetLogText(String.Format("{0,-30} {1}\r\n", rm.GetString("connection_robottyp"), CommThr.RobotType));
                SetLogText(String.Format("{0,-30} {1}\r\n", rm.GetString("connection_cntrltyp"), CommThr.ControllerType));
                SetLogText(String.Format("{0,-30} {1}\r\n", rm.GetString("connection_firmware"), CommThr.Firmware));
                SetLogText(String.Format("{0,-30} {1}\r\n", rm.GetString("connection_robotlang"), (CommThr.Language == RobotLanguage.None ? rmNames.GetString("lang_none") : rmNames.GetString("lang_" + ((int)CommThr.Language)))));
                SetLogText(String.Format("{0,-30} {1} ms\r\n", rm.GetString("connection_speed"), CommThr.ConnectionTimeMs));
                SetLogText("\r\n");
            }
        }

        /// <summary>
        /// Shows a hand cursor while the mouse, with no button pressed, is over any tab header.
        /// </summary>
        private void tabControlTree_MouseMove(object sender, MouseEventArgs e)
        {
            TabControl tabCntrl = (TabControl)sender;
            Point p = e.Location;
            if (e.Button == MouseButtons.None)
            {
                bool over_tabheader = false;
                for (int i = 0; i < tabCntrl.TabCount; i++)
                {
                    Rectangle r = tabCntrl.GetTabRect(i);
                    if (r.Contains(p))
                        over_tabheader = true;
                }

                if (over_tabheader)
                    tabCntrl.Cursor = Cursors.Hand;
                else
                    tabCntrl.Cursor = Cursors.Default;
            }
        }

        private void tabControlTree_MouseLeave(object sender, EventArgs e)
        {
            TabControl tabCntrl = (TabControl)sender;
            tabCntrl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the program manager rooted at the selected node's NodeData after rebuilding the
        /// program list; on OK the change flag is set, that node is marked dirty and the program
        /// tree is rebuilt.
        /// </summary>
        private void MnuProgMan_Click(object sender, EventArgs e)
        {
            ProgManagerForm dlg;

            dlg = new ProgManagerForm();
            TreeNode selectednode = treeViewASDatei.SelectedNode;
            dlg.ProgRootDir = selectednode.Tag as As_Datei.NodeData;
            RebuildProgList();

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Changer = true;
                SetDirty(true, selectednode, true);
                RebuildProgTree();
            }
        }

        /// <summary>
        /// Toggles inspection recording; starting asks for a file name and sampling interval first.
        /// </summary>
        private void BtnRecord_Click(object sender, EventArgs e)
        {
            if (!IsInspectRecord)
            {
                RecordingsForm dlg = new RecordingsForm();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    InspRecFileName = dlg.Filename;
                    InspectionTimerVal = dlg.Interval;
                    EnableInspectRecord();
                }
            }
            else
            {
                EnableInspectRecord(false);
            }
        }

        /// <summary>
        /// Recording starts only when en is true and the button is enabled: the flag is set, the
        /// record image shown, the stopwatch restarted and the timer set to the chosen interval.
        /// Any other call stops recording, clears the file name and restores the default interval,
        /// so calling with en true while the button is disabled also stops it.
        /// </summary>
        private void EnableInspectRecord(bool en = true)
        {
            Image imgfg = Properties.Resources.amarok_playcount;
            Image imgrec = Properties.Resources.amarok_playcount_2;
            if (en && BtnRecord.Enabled)
            {
                IsInspectRecord = true;
                BtnRecord.Image = imgrec;
                InspRecSw.Restart();
                InspectionTimer.Interval = InspectionTimerVal;
            }
            else
            {
                IsInspectRecord = false;
                BtnRecord.Image = imgfg;
                InspRecFileName = "";
                InspectionTimer.Interval = InspectionTimerValDefault;
            }
        }

        private void MnuForum_Click(object sender, EventArgs e)
        {
            ForumForm dlg = new ForumForm();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Disposes the designer's components container only during explicit disposal, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

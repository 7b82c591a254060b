/*
 * Keeps the main window's editors in step with data changes, moves editors between tab pages and
 * free-floating windows, and runs the log pane and the command terminal. The *Changed methods
 * refresh each open editor of one data kind, docked or floating, and then mark the matching tree
 * node dirty, passing set_sync on. PageToForm and FormToPage move the single hosted control
 * between a TabPage and a Form. They also move its menu entry between MnuOpenTabs and MnuOpenWin
 * and retag it, so each entry's Tag names the control's current host. Terminal input is queued by
 * TerminalCommand and drained one command per TerminalInputTimer tick, which echoes to the log,
 * hands the command to CommThr and records it in CmdHistory. OpenLocation turns a found location's
 * type into a node kind and opens or focuses the editor at that spot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Resources;
using As_Datei;
using ZalriTec.TabEditors.IFPBuilder;
using ZalriTec.TabEditors;


namespace ZalriTec
{
    public partial class MainForm : Form
    {
        #region Methods

        #region NodeChangers
        /// <summary>
        /// Refreshes the tools editor wherever it is open, as a tab and as a floating window, each
        /// looked up with an empty name. It then marks ToolNode dirty. Controls[0] must be a
        /// ToolsForm: the cast throws on any other type, and the ?. only guards a null result.
        /// </summary>
        public void ToolsChanged(bool set_sync = true)
        {
            TabPage page;
            Form FormPage;

            page = FindTab(NodeDataTyp.Tools, "");
            FormPage = FindForm(NodeDataTyp.Tools, "");
            if (page != null)
            {
                ((ToolsForm)page.Controls[0])?.DataChanged();
            }
            if (FormPage != null)
            {
                ((ToolsForm)FormPage.Controls[0])?.DataChanged();
            }
            SetDirty(true, ToolNode, set_sync);
        }

        /// <summary>
        /// Same pattern as ToolsChanged, for the base editor and BaseNode.
        /// </summary>
        public void BaseChanged(bool set_sync = true)
        {
            TabPage page;
            Form FormPage;

            page = FindTab(NodeDataTyp.Base, "");
            FormPage = FindForm(NodeDataTyp.Base, "");
            if (page != null)
            {
                ((TabEditors.BaseForm)page.Controls[0])?.DataChanged();
            }
            if (FormPage != null)
            {
                ((TabEditors.BaseForm)FormPage.Controls[0])?.DataChanged();
            }
            SetDirty(true, BaseNode, set_sync);
        }

        /// <summary>
        /// Same pattern as ToolsChanged, for the frames editor and FrameNode.
        /// </summary>
        public void FramesChanged(bool set_sync = true)
        {
            TabPage page;
            Form FormPage;

            page = FindTab(NodeDataTyp.Frame, "");
            FormPage = FindForm(NodeDataTyp.Frame, "");
            if (page != null)
            {
                ((FramesForm)page.Controls[0])?.DataChanged();
            }
            if (FormPage != null)
            {
                ((FramesForm)FormPage.Controls[0])?.DataChanged();
            }
            SetDirty(true, FrameNode, set_sync);
        }

        /// <summary>
        /// Same pattern as ToolsChanged, for the interface panel editor and IFPNode.
        /// </summary>
        public void IFPanelChanged(bool set_sync = true)
        {
            TabPage page;
            Form FormPage;

            page = FindTab(NodeDataTyp.IFPanel, "");
            FormPage = FindForm(NodeDataTyp.IFPanel, "");
            if (page != null)
            {
                ((IFPForm)page.Controls[0])?.DataChanged();
            }
            if (FormPage != null)
            {
                ((IFPForm)FormPage.Controls[0])?.DataChanged();
            }
            SetDirty(true, IFPNode, set_sync);
        }

        /// <summary>
        /// For each entry in lst, pushes Value.PrgCode into every open editor of that name, as a
        /// tab or a window, under Progs, Tasks or NumPgs. It then marks each matching node dirty.
        /// Lookup uses only Value.Name; the int key is ignored. An empty dictionary changes
        /// nothing.
        /// </summary>
        public void ProgsChanged(Dictionary<int, IdentData> lst, bool set_sync = true)
        {
            TabPage tpage;
            Form fpage;
            TreeNode node;

            foreach (KeyValuePair<int, IdentData> id in lst)
            {
                string name = id.Value.Name;
                tpage = FindTab(NodeDataTyp.Progs, name);
                if (tpage != null)
                {
                    TextBoxForm textbox = (TextBoxForm)tpage.Controls[0];
                    textbox.SetText(id.Value.PrgCode);
                }
                tpage = FindTab(NodeDataTyp.Tasks, name);
                if (tpage != null)
                {
                    TextBoxForm textbox = (TextBoxForm)tpage.Controls[0];
                    textbox.SetText(id.Value.PrgCode);
                }
                tpage = FindTab(NodeDataTyp.NumPgs, name);
                if (tpage != null)
                {
                    TextBoxForm textbox = (TextBoxForm)tpage.Controls[0];
                    textbox.SetText(id.Value.PrgCode);
                }
                fpage = FindForm(NodeDataTyp.Progs, name);
                if (fpage != null)
                {
                    TextBoxForm textbox = (TextBoxForm)fpage.Controls[0];
                    textbox.SetText(id.Value.PrgCode);
                }
                fpage = FindForm(NodeDataTyp.Tasks, name);
                if (fpage != null)
                {
                    TextBoxForm textbox = (TextBoxForm)fpage.Controls[0];
                    textbox.SetText(id.Value.PrgCode);
                }
                fpage = FindForm(NodeDataTyp.NumPgs, name);
                if (fpage != null)
                {
                    TextBoxForm textbox = (TextBoxForm)fpage.Controls[0];
                    textbox.SetText(id.Value.PrgCode);
                }
                node = FindNode(NodeDataTyp.Progs, name);
                if (node != null)
                {
                    SetNodeDirty(node, true, false, set_sync);
                }
                node = FindNode(NodeDataTyp.Tasks, name);
                if (node != null)
                {
                    SetNodeDirty(node, true, false, set_sync);
                }
                node = FindNode(NodeDataTyp.NumPgs, name);
                if (node != null)
                {
                    SetNodeDirty(node, true, false, set_sync);
                }
            }
        }

        /// <summary>
        /// Like ProgsChanged, but each editor reloads from its own Nd.Ident.PrgCode. The caller
        /// must therefore update that ident before calling, or the editors just redisplay their old
        /// code.
        /// </summary>
        public void ProgChanged(string name, bool set_sync = true)
        {
            TabPage tpage;
            Form fpage;
            TreeNode node;

            tpage = FindTab(NodeDataTyp.Progs, name);
            if (tpage != null)
            {
                TextBoxForm textbox = (TextBoxForm)tpage.Controls[0];
                textbox.SetText(textbox.Nd.Ident.PrgCode);
            }
            tpage = FindTab(NodeDataTyp.Tasks, name);
            if (tpage != null)
            {
                TextBoxForm textbox = (TextBoxForm)tpage.Controls[0];
                textbox.SetText(textbox.Nd.Ident.PrgCode);
            }
            tpage = FindTab(NodeDataTyp.NumPgs, name);
            if (tpage != null)
            {
                TextBoxForm textbox = (TextBoxForm)tpage.Controls[0];
                textbox.SetText(textbox.Nd.Ident.PrgCode);
            }
            fpage = FindForm(NodeDataTyp.Progs, name);
            if (fpage != null)
            {
                TextBoxForm textbox = (TextBoxForm)fpage.Controls[0];
                textbox.SetText(textbox.Nd.Ident.PrgCode);
            }
            fpage = FindForm(NodeDataTyp.Tasks, name);
            if (fpage != null)
            {
                TextBoxForm textbox = (TextBoxForm)fpage.Controls[0];
                textbox.SetText(textbox.Nd.Ident.PrgCode);
            }
            fpage = FindForm(NodeDataTyp.NumPgs, name);
            if (fpage != null)
            {
                TextBoxForm textbox = (TextBoxForm)fpage.Controls[0];
                textbox.SetText(textbox.Nd.Ident.PrgCode);
            }
            node = FindNode(NodeDataTyp.Progs, name);
            if (node != null)
            {
                SetNodeDirty(node, true, false, set_sync);
            }
            node = FindNode(NodeDataTyp.Tasks, name);
            if (node != null)
            {
                SetNodeDirty(node, true, false, set_sync);
            }
            node = FindNode(NodeDataTyp.NumPgs, name);
            if (node != null)
            {
                SetNodeDirty(node, true, false, set_sync);
            }
        }

        #endregion

        /// <summary>
        /// Moves the page's only control into a new top-level window. Pages without exactly one
        /// control are ignored. With pos_size false, the window takes the main form's bounds; with
        /// max true, it opens maximized. The page's Tag, a NodeData, is copied so FormToPage can
        /// read it back.
        /// </summary>
        public void PageToForm(TabPage page, 
            bool pos_size=false, int x=0, int y=0, int w=0, int h=0, bool max=false)
        {
            if (page == null || page.Controls.Count != 1)
                return;

            Control ct;    // existing ctrl
            Form win;      // new win
            ToolStripMenuItem mi;

            // The tab's image-list entry becomes the window icon through an HICON handle.
            var bmp = new Bitmap(IlASFile.Images[page.ImageIndex]);
            System.IntPtr intPtr = bmp.GetHicon();
            Icon icn = System.Drawing.Icon.FromHandle(intPtr);

            ct = page.Controls[0];

            // define a new form
            win = new Form();
            // Manual placement is needed, or Windows ignores the Left and Top set below.
            win.StartPosition = FormStartPosition.Manual;

            win.Left = pos_size ? x : this.Left;
            win.Top = pos_size ? y : this.Top;
            win.Width = pos_size ? w : this.Width;
            win.Height = pos_size ? h : this.Height;
            win.WindowState = max ? FormWindowState.Maximized : FormWindowState.Normal;
            win.Text = page.Text;
            win.Tag = page.Tag;
            win.Icon = icn;
            // FormClosing cleans up the menu and Wins and save-checks a text editor; Activated
            // syncs the tree selection.
            win.FormClosing += new FormClosingEventHandler(Win_FormClosing);
            win.Activated += new EventHandler(Win_Activated);

            // Wins holds the floating windows; Win_FormClosing and FormToPage remove entries from
            // it.
            Wins.Add(win);

            // The page's menu entry moves to the window list and is retagged. Its click handler is
            // swapped, so a click focuses the window instead of selecting a tab that is gone.
            for (int idx = 0; idx < MnuOpenTabs.DropDownItems.Count; idx++)
            {
                mi = (ToolStripMenuItem)(MnuOpenTabs.DropDownItems[idx]);
                if (mi != null && mi.Tag != null && (TabPage)mi.Tag == page)
                {
                    MnuOpenTabs.DropDownItems.Remove(mi);
                    MnuOpenWin.DropDownItems.Add(mi);
                    mi.Tag = win;
                    mi.Click -= MnuOpenTabs_Click;
                    mi.Click += MnuOpenWin_Click;
                    break;
                }
            }

            // The control leaves the page before the page leaves the tab control. If
            // TcMain_ControlRemoved handles that removal, it finds an empty page with nothing to
            // save-check, and no menu entry left in MnuOpenTabs.
            page.Controls.Remove(ct);
            MainTabCntrl.TabPages.Remove(page);

            win.Controls.Add(ct);
            win.Show();
            ct.Show();
        }

        /// <summary>
        /// Reverse of PageToForm: puts the window's only control back into a new, selected tab.
        /// win.Tag must be a NodeData, because the tab's image index is read from it.
        /// </summary>
        public void FormToPage(Form win)
        {
            if (win == null || win.Controls.Count != 1)
                return;

            TabPage page;
            Control ct = win.Controls[0];

            ToolStripMenuItem mi;

            page = new TabPage();
            page.Text = win.Text;
            page.Tag = win.Tag;

            // The control is taken out before win.Close. Closing a modeless form disposes it
            // together with its child controls, which would destroy the editor.
            win.Controls.Remove(ct);
            page.ImageIndex = ((NodeData)win.Tag).ImageIndex;
            page.Controls.Add(ct);
            MainTabCntrl.TabPages.Add(page);
            MainTabCntrl.SelectedTab = page;

            // Moves the menu entry back to the tab list, retagged with the new page, and swaps the
            // click handler.
            for (int idx = 0; idx < MnuOpenWin.DropDownItems.Count; idx++)
            {
                mi = (ToolStripMenuItem)(MnuOpenWin.DropDownItems[idx]);
                if (mi != null && mi.Tag != null && (Form)mi.Tag == win)
                {
                    MnuOpenWin.DropDownItems.Remove(mi);
                    MnuOpenTabs.DropDownItems.Add(mi);
                    mi.Tag = page;
                    mi.Click -= MnuOpenWin_Click;
                    mi.Click += MnuOpenTabs_Click;
                    break;
                }
            }

            // Win_FormClosing runs here but finds no MnuOpenWin entry for this window and no
            // control to save-check. It also removes win from Wins already, so the Remove that
            // follows finds nothing.
            win.Close();
            Wins.Remove(win);

            ct.Show();
        }

        /// <summary>
        /// Runs when a floating window closes by user or code. It drops the window from Wins and
        /// from the window menu, then lets a text editor ask to save through ChkSaveText. The close
        /// itself is never cancelled.
        /// </summary>
        private void Win_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form win;
            ToolStripMenuItem mi;

            win = (Form)sender;
            Wins.Remove(win);

            for (int idx = 0; idx < MnuOpenWin.DropDownItems.Count; idx++)
            {
                mi = (ToolStripMenuItem)(MnuOpenWin.DropDownItems[idx]);
                if (mi != null && mi.Tag != null && (Form)mi.Tag == win)
                {
                    MnuOpenWin.DropDownItems.Remove(mi);
                    break;
                }
            }

            if (win.Controls.Count > 0 && win.Controls[0] is TextBoxForm)
            {
                ((TextBoxForm)win.Controls[0]).ChkSaveText();
            }
        }

        /// <summary>
        /// Selects the tree node that belongs to the activated window's editor, so the tree follows
        /// the focused window. Editor types not listed leave the selection unchanged.
        /// </summary>
        private void Win_Activated(object sender, EventArgs e)
        {
            Form win = (Form)sender;
            if (win == null || win.Controls.Count < 1)
                return;

            Control ctrl = win.Controls[0];

            if (ctrl is TextBoxForm)
                treeViewASDatei.SelectedNode = ((TextBoxForm)ctrl).Node;
            if (ctrl is JointsForm)
                treeViewASDatei.SelectedNode = JointNode;
            if (ctrl is TransForm)
                treeViewASDatei.SelectedNode = TransNode;
            if (ctrl is RealsForm)
                treeViewASDatei.SelectedNode = RealsNode;
            if (ctrl is IntegerForm)
                treeViewASDatei.SelectedNode = IntegerNode;
            if (ctrl is StringsForm)
                treeViewASDatei.SelectedNode = StringNode;
            if (ctrl is SigOutDefinitionForm)
                treeViewASDatei.SelectedNode = SignalOutNode;
            if (ctrl is SigInDefinitionForm)
                treeViewASDatei.SelectedNode = SignalInNode;
            if (ctrl is SigIntDefinitionForm)
                treeViewASDatei.SelectedNode = SignalIntNode;
            if (ctrl is SigSysDefinitionForm)
                treeViewASDatei.SelectedNode = SignalSysNode;
            if (ctrl is BoolForm)
                treeViewASDatei.SelectedNode = BoolNode;
            if (ctrl is ToolsForm)
                treeViewASDatei.SelectedNode = ToolNode;
            if (ctrl is FramesForm)
                treeViewASDatei.SelectedNode = FrameNode;
            if (ctrl is ErrorLogForm)
                treeViewASDatei.SelectedNode = ErrorlogNode;
            if (ctrl is OperationLogForm)
                treeViewASDatei.SelectedNode = OpLogNode;
            if (ctrl is ProgExecutionForm)
                treeViewASDatei.SelectedNode = ProgExNode;
            if (ctrl is RobotInfoForm)
                treeViewASDatei.SelectedNode = SettingsNode;
            if (ctrl is ProjectCommentsForm)
                treeViewASDatei.SelectedNode = CmntNode;
            if (ctrl is IFPForm)
                treeViewASDatei.SelectedNode = IFPNode;
        }

        /// <summary>
        /// Clicking an entry in the open-tabs menu selects the tab stored in its Tag.
        /// </summary>
        private void MnuOpenTabs_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            TabPage tp = (TabPage)mi.Tag;

            if (tp != null)
            {
                MainTabCntrl.SelectedTab = tp;
            }
        }

        /// <summary>
        /// Cleans up after a tab page leaves the tab control: removes its menu entry, then lets a
        /// text editor save-check.
        /// </summary>
        private void TcMain_ControlRemoved(object sender, ControlEventArgs e)
        {
            TabPage tp;
            ToolStripMenuItem mi;

            tp = (TabPage)e.Control;
            if (tp == null)
                return;
            // Mono hands the focus of a removed page to the tab control before it mends its selected
            // index, and throws on the stale index; so the tree takes the focus first. Mono also
            // paints a removed page that is still shown, when the data its editor shows may be gone.
            if (tp.Contains(splitContainer1.ActiveControl))
                treeViewASDatei.Select();
            tp.Hide();

            // The loop breaks right after Remove, because going on with foreach over a changed
            // collection would throw.
            foreach (var item in MnuOpenTabs.DropDownItems)
            {
                mi = (ToolStripMenuItem)item;
                if (tp == (TabPage)mi.Tag)
                {
                    MnuOpenTabs.DropDownItems.Remove(mi);
                    break;
                }
            }

            // The save check runs only when the page still holds its editor. PageToForm empties
            // the page first, so a page that is only moving is not checked.
            if (tp.Controls.Count > 0 && tp.Controls[0] is TextBoxForm)
            {
                ((TextBoxForm)tp.Controls[0]).ChkSaveText();
            }
        }

        /// <summary>
        /// Clicking an entry in the open-windows menu focuses the floating window stored in its
        /// Tag.
        /// </summary>
        private void MnuOpenWin_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            Form win = (Form)mi.Tag;

            if (win != null)
            {
                win.Focus();
            }
        }

        /// <summary>
        /// Closes every docked tab after save-checking text editors. It always takes item 0, since
        /// removing a tab is expected to drop that tab's menu entry. The count cap ends the loop
        /// even if the menu does not shrink; with 3 entries there are at most 3 passes. Clear
        /// removes any entries left over.
        /// </summary>
        private void MnuCloseAllTabs_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi;
            TabPage tp;
            int count = MnuOpenTabs.DropDownItems.Count;
            int idx = 0;

            while ((idx++ < count) && (MnuOpenTabs.DropDownItems.Count > 0))
            {
                mi = (ToolStripMenuItem)(MnuOpenTabs.DropDownItems[0]);
                tp = (TabPage)mi.Tag;

                if (tp.Controls.Count > 0 && tp.Controls[0] is TextBoxForm)
                {
                    ((TextBoxForm)tp.Controls[0]).ChkSaveText();
                }

                MainTabCntrl.TabPages.Remove(tp);
            }
            MnuOpenTabs.DropDownItems.Clear();
        }

        /// <summary>
        /// The local Wins hides the field of the same name. Windows are gathered first and closed
        /// afterwards, because each Close fires Win_FormClosing, which removes entries from
        /// MnuOpenWin while it would still be enumerated.
        /// </summary>
        private void MnuCloseAllWins_Click(object sender, EventArgs e)
        {
            Form win;
            List<Form> Wins = new List<Form>();

            foreach (ToolStripMenuItem item in MnuOpenWin.DropDownItems)
            {
                if (item.Tag is Form)
                {
                    win = item.Tag as Form;

                    if (win.Controls.Count > 0 && win.Controls[0] is TextBoxForm)
                    {
                        ((TextBoxForm)win.Controls[0]).ChkSaveText();
                    }

                    Wins.Add(win);
                }
            }
            foreach (Form w in Wins)
            {
                w.Close();
            }
            MnuOpenWin.DropDownItems.Clear();
        }

        #region Log
        /// <summary>
        /// Appends txt to the pending LogText buffer and flushes it straight away.
        /// </summary>
        public void SetLogText(string txt)
        {
            LogText += txt;
            SetLogText();
        }

        /// <summary>
        /// Flushes LogText into LogWindow. naprop is true when the caret sits more than 200
        /// characters before the end, which means the user has scrolled back. Example: with 1000
        /// characters and the caret at 700, 700 &lt; 800, so the caret stays; at 900, the view
        /// follows the end.
        /// </summary>
        private void SetLogText()
        {
            int oldlen = LogWindow.Text.Length;
            int pos = LogWindow.SelectionStart;
            bool naprop = (pos < oldlen - 200);

            // len0 keeps the original length and len tracks removals. After each removal, i steps
            // back so the next ++i looks again at the character that moved into that index.
            int i = -1, len0, len = len0 = LogText.Length;
            while (++i < len)
            {
                // Drops control characters other than CR, LF and tab.
                if (LogText[i] < 32 &&
                    LogText[i] != '\r' && LogText[i] != '\n' && LogText[i] != 9)
                {
                    LogText = LogText.Remove(i, 1);
                    i--;
                    len--;
                }
                else if (i + 2 < len)
                {
                    // special feature for 'E0' feedback while typing in a terminal command
                    if (LogText[i] == '>' && LogText[i + 1] == '\r' && LogText[i + 2] == '\n')
                    {
                        // A ">" followed by CRLF is removed only at the start of a line. Example:
                        // ">\r\nabc" loses three characters, i becomes -1, len becomes 3, and the
                        // next pass reads 'a'.
                        if (i == 0 || LogText[i - 1] == '\n')
                        {
                            LogText = LogText.Remove(i, 3);
                            i -= 1;
                            len -= 3;
                        }
                    }
                }
            }
            // Only when something was filtered out, the text is trimmed at both ends and given a
            // fresh CRLF. A chunk that trims to nothing appends nothing.
            if (len < len0)
            {
                LogText = LogText.Trim();
                if (string.IsNullOrEmpty(LogText)) return;
                LogText += "\r\n";
            }

            LogWindow.SuspendLayout();

            LogWindow.AppendText(LogText);

            // Keeps the last 2000 lines; for 2005 lines, the first 5 are skipped. Assigning Lines
            // rewrites the whole text, which is why the caret is placed afterwards.
            int n = LogWindow.Lines.Count();

            if (n > 2000)
                LogWindow.Lines = LogWindow.Lines.Skip(n - 2000).ToArray();

            // choose part of text for display
            if (naprop)
                LogWindow.SelectionStart = (pos > 0 ? pos : 0);
            else
                LogWindow.SelectionStart = LogWindow.Text.Length;

            LogWindow.ScrollToCaret();
            LogWindow.ResumeLayout();

            // Clears the buffer so the next flush appends only new text.
            LogText = "";
        }

        /// <summary>
        /// Logs a bracketed result after a command: the localized "ok" text for 0, otherwise the
        /// localized "error" text followed by the code.
        /// </summary>
        public void SetLogResult(int result)
        {
            if (result == 0)
                SetLogText(string.Format(" [{0}]\r\n", rm.GetString("ok")));
            else
                SetLogText(string.Format(" [{0}: {1}]\r\n", rm.GetString("error"), result));
        }

        /// <summary>
        /// Clears only what is shown; the pending LogText buffer is not touched.
        /// </summary>
        private void logeinträgeLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LogWindow.Text = "";
        }
        /// <summary>
        /// Saves the log pane height, that is the total height minus splitter width and splitter
        /// distance, but only once CommThr has started. Example: 600 - 4 - 450 gives 146.
        /// </summary>
        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (CommThr != null && CommThr.Started)
            {
                InitManager.Instance.LogWindowHeight = 
                    splitContainer2.Size.Height - splitContainer2.SplitterWidth - splitContainer2.SplitterDistance;
            }
        }

        #endregion //Log

        #region Terminal

        /// <summary>
        /// CmdHistoryPos ranges from 0 to CmdHistory.Count, and Count means past the end with an
        /// empty line. Example: history [A, B] with position 2: Up shows B, Up shows A, a further
        /// Up stays on A, Down shows B, then Down clears the input.
        /// </summary>
        private void ComInput_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: // Enter-Taste scheint Zeilenumbruch zu bewirken, egal welcher Modus!
                    e.SuppressKeyPress = true;
                    e.Handled = true;

                    TerminalCommand(ComInput.Text);
                    ComInput.Text = "";
                    break;
                case Keys.Up:
                    e.Handled = true;
                    if (CmdHistory.Count > 0 && CmdHistoryPos > 0)
                    {
                        CmdHistoryPos--;
                        ComInput.Text = CmdHistory[CmdHistoryPos];
                        ComInput.Select(ComInput.Text.Length, 0);
                    }
                    break;
                case Keys.Down:
                    e.Handled = true;
                    if (CmdHistory.Count > 0 && CmdHistoryPos < CmdHistory.Count)
                    {
                        CmdHistoryPos++;
                        if (CmdHistoryPos == CmdHistory.Count)
                        {
                            ComInput.Text = "";
                        }
                        else
                        {
                            ComInput.Text = CmdHistory[CmdHistoryPos];
                            ComInput.Select(ComInput.Text.Length, 0);
                        }
                    }
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    ComInput.Text = "";
                    CmdHistoryPos = CmdHistory.Count;
                    break;
            }
        }
        /// <summary>
        /// KeyDown suppresses the key press for Enter but not for Escape. Here both characters are
        /// marked handled so neither reaches the text box.
        /// </summary>
        private void ComInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == 27)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Commands that start with one of the editor, LOAD or SAVE prefixes are rejected with a
        /// warning; all others are queued for the timer. The test is case-insensitive: "ed foo"
        /// matches "ED ". DisableAllInspections runs before the check, so it runs for rejected
        /// commands too.
        /// </summary>
        void TerminalCommand(string cmd)
        {
            string up = cmd.ToUpper();
            DisableAllInspections();

            if (up.StartsWith("EDIT ") || up.StartsWith("ED ") || up.StartsWith("EDI ") ||
                up.StartsWith("LOAD") || up.StartsWith("SAVE"))
            {
                MessageBox.Show(rm.GetString("illegal_term_cmd"), rm.GetString("warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            TerminalCommandList.Add(cmd);
        }

        /// <summary>
        /// The timer is stopped while a tick works, because the Application.DoEvents call in
        /// ExecuteTerminalCommand could otherwise run another tick inside this one. Exceptions are
        /// swallowed so the timer is always re-enabled.
        /// </summary>
        private void TerminalInputTimer_Tick(object sender, EventArgs e)
        {
            TerminalInputTimer.Enabled = false;
            try
            {
                TerminalTimerTick();
            }
            catch (Exception)
            {
            }
            TerminalInputTimer.Enabled = true;
        }

        /// <summary>
        /// Runs at most one queued command per tick, oldest first.
        /// </summary>
        private void TerminalTimerTick()
        {
            if (TerminalCommandList.Count > 0)
            {
                string cmd = TerminalCommandList[0];
                TerminalCommandList.RemoveAt(0);
                ExecuteTerminalCommand(cmd);
            }
        }

        /// <summary>
        /// Echoes the prompt, adding a line break when the command is blank, then lets the log
        /// repaint before handing the command to CommThr. Blank commands are sent but not stored.
        /// Other commands replace any earlier duplicate, with case and surrounding spaces ignored,
        /// and go to the end of the history, which is capped at 250. Example: ["ls", "ID"] plus "id
        /// " gives ["ls", "id "].
        /// </summary>
        private void ExecuteTerminalCommand(string cmd)
        {
            if (!String.IsNullOrEmpty(cmd.Trim()))
            {
                SetLogText(">>");
            }
            else
            {
                SetLogText(">>\r\n");
            }

            Application.DoEvents();

            CommThr.TerminalCommand(cmd);

            if (cmd.Trim() == "")
            {
                return;
            }

            // CmdInput must be set before RemoveAll, because the static CmdEquals predicate
            // compares against it.
            CmdInput = cmd;
            CmdHistory.RemoveAll(CmdEquals);
            CmdHistory.Add(cmd);
            while (CmdHistory.Count > 250)
            {
                CmdHistory.RemoveAt(0);
            }
            // The cursor goes past the end, so the next Up recalls this command.
            CmdHistoryPos = CmdHistory.Count;
        }

        /// <summary>
        /// Predicate for RemoveAll: matches history entries equal to CmdInput once both are trimmed
        /// and upper-cased.
        /// </summary>
        static bool CmdEquals(string txt)
        {
            return txt.Trim().ToUpper() == CmdInput.Trim().ToUpper();
        }

        /// <summary>
        /// Empties the history and puts the cursor at 0, which equals the new Count.
        /// </summary>
        private void MnuDelHistory_Click(object sender, EventArgs e)
        {
            CmdHistory.Clear();
            CmdHistoryPos = 0;
        }
        #endregion //Terminal
        #endregion //Methods

        /// <summary>
        /// Maps a location type to its node kind and calls the matching opener. Unlisted types do
        /// nothing.
        /// </summary>
        public void OpenLocation(FLocData fld)
        {
            NodeDataTyp ndt = NodeDataTyp.None;

            switch (fld.Typ)
            {
                case FLocDataTyp.Program:
                    ndt = NodeDataTyp.Progs;
                    OpenProgLocation(fld, ndt);
                    break;
                case FLocDataTyp.IFPanel:
                    ndt = NodeDataTyp.IFPanel;
                    OpenPanelLocation(fld, ndt);
                    break;
                case FLocDataTyp.JointList:
                    ndt = NodeDataTyp.Joints;
                    OpenJointLocation(fld, ndt);
                    break;
                case FLocDataTyp.TransList:
                    ndt = NodeDataTyp.Trans;
                    OpenTransLocation(fld, ndt);
                    break;
                case FLocDataTyp.RealsList:
                    ndt = NodeDataTyp.Reals;
                    OpenRealsLocation(fld, ndt);
                    break;
                case FLocDataTyp.IntList:
                    ndt = NodeDataTyp.Integer;
                    OpenIntegerLocation(fld, ndt);
                    break;
                case FLocDataTyp.StringList:
                    ndt = NodeDataTyp.Strings;
                    OpenStringsLocation(fld, ndt);
                    break;
                case FLocDataTyp.BaseList:
                    ndt = NodeDataTyp.Base;
                    OpenBaseLocation(fld, ndt);
                    break;
                case FLocDataTyp.FrameList:
                    ndt = NodeDataTyp.Frame;
                    OpenFrameLocation(fld, ndt);
                    break;
                case FLocDataTyp.ToolList:
                    ndt = NodeDataTyp.Tools;
                    OpenToolLocation(fld, ndt);
                    break;
                case FLocDataTyp.SigOutList:
                    ndt = NodeDataTyp.SigOut;
                    OpenSigOutLocation(fld, ndt);
                    break;
                case FLocDataTyp.SigInList:
                    ndt = NodeDataTyp.SigIn;
                    OpenSigInLocation(fld, ndt);
                    break;
                case FLocDataTyp.SigIntList:
                    ndt = NodeDataTyp.SigInt;
                    OpenSigIntLocation(fld, ndt);
                    break;
                case FLocDataTyp.SigSysList:
                    ndt = NodeDataTyp.SigSys;
                    OpenSigSysLocation(fld, ndt);
                    break;
                case FLocDataTyp.BoolList:
                    ndt = NodeDataTyp.Bool;
                    OpenBoolsLocation(fld, ndt);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Finds the program node by name, trying Progs, then Tasks, then NumPgs, and takes the
        /// first one with a Tag. It returns if none is found. Tab and window lookups use the node's
        /// own type. An open tab is selected, or else an open window is focused, and the cursor is
        /// placed there. Otherwise a new tab is built.
        /// </summary>
        void OpenProgLocation(FLocData fld, NodeDataTyp ndt)
        {
            TabPage tpage = null;
            Form fpage = null;
            TextBoxForm container = null;

            TreeNode node = FindNode(NodeDataTyp.Progs, fld.Name);
            if (node == null || node.Tag == null) node = FindNode(NodeDataTyp.Tasks, fld.Name);
            if (node == null || node.Tag == null) node = FindNode(NodeDataTyp.NumPgs, fld.Name);
            if (node == null || node.Tag == null) return;

            NodeData nd = (NodeData)node.Tag;

            tpage = FindTab(nd.Typ, nd.Name);
            if (tpage != null)
            {
                MainTabCntrl.SelectedTab = tpage;
                container = (TextBoxForm)tpage.Controls[0];
                container.SetCursor(fld.LineNr, fld.CharNr, fld.Length);
                return;
            }

            fpage = FindForm(nd.Typ, nd.Name);
            if (fpage != null)
            {
                fpage.Focus();
                container = (TextBoxForm)fpage.Controls[0];
                container.SetCursor(fld.LineNr, fld.CharNr, fld.Length);
                return;
            }

            // TopLevel must be false so the form can be hosted inside a TabPage; it is borderless
            // and fills the page.
            container = new TextBoxForm(nd, this);
            container.TopLevel = false;
            container.Visible = true;
            container.FormBorderStyle = FormBorderStyle.None;
            container.Dock = DockStyle.Fill;

            // Node is set so Win_Activated can select it again later.
            container.Node = node;
            container.SetText(nd.Ident.PrgCode);

            TabPage newtp = new TabPage(nd.Name);
            newtp.AllowDrop = true;
            tpage = newtp;
            tpage.Controls.Add(container);

            // The page Tag holds the NodeData, which PageToForm copies and FormToPage reads.
            tpage.Tag = nd;
            tpage.ImageIndex = node.ImageIndex;
            tpage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(tpage);
            MainTabCntrl.SelectedTab = tpage;

            // The menu entry is tagged with its TabPage, which PageToForm, MnuOpenTabs_Click and
            // TcMain_ControlRemoved expect.
            ToolStripMenuItem newmi = new ToolStripMenuItem(tpage.Text);
            newmi.Tag = tpage;
            newmi.Image = IlASFile.Images[node.ImageIndex];
            ToolStripMenuItem mi = newmi;
            mi.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(mi);
            // The cursor is set only after the tab has been added and selected.
            container.SetCursor(fld.LineNr, fld.CharNr, fld.Length);
        }
    }
}

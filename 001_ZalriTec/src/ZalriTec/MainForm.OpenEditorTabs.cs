/*
 * Opens views for project tree nodes. Each XxxDblClick method takes a double-clicked TreeNode
 * whose Tag holds an As_Datei.NodeData, hosts a new borderless form inside a new page of
 * MainTabCntrl, selects that page and registers a matching entry in the MnuOpenTabs menu. The
 * methods differ only in the hosted form type, the caption source, whether the page accepts drops,
 * and a few steps after the page is shown. The node data travels on as the page's Tag, and the
 * page becomes the menu item's Tag, so node data, tab and menu entry stay linked. AddWin instead
 * builds a separate top-level window for a node, records it in Wins and the MnuOpenWin menu, and
 * returns it unshown.
 */
using ZalriTec.TabEditors;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every sibling below follows these steps: cast node.Tag, build the hosted form, wrap it
        /// in a new page, select it, then add a menu entry. A null Tag is ignored. A Tag of another
        /// type makes the cast throw InvalidCastException, and a null node throws
        /// NullReferenceException, both before any UI changes. Calling it twice for the same node
        /// adds a second tab and a second menu entry, because no existing tab is looked up.
        /// </summary>
        public void BaseDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            // Returning here leaves the tab control and both menus untouched.
            if (ND == null) { return; }

            // TopLevel must be false before the form goes into the page's Controls, because
            // WinForms throws an ArgumentException when a top-level form is added to another
            // control. Visible is set because a hosted form stays hidden until shown. The missing
            // border and Dock Fill make it fill the page and follow its size.
            BaseForm SomeForm = new BaseForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            // base_name supplies the caption, which is reused below as the menu item's text.
            TabPage SomePage = new TabPage(base_name);
            SomePage.Controls.Add(SomeForm);
            // Storing the node data on the page keeps the link from the tab back to the project
            // item that opened it.
            SomePage.Tag = ND;
            // The tree node's image index is reused for the tab icon, which is looked up in
            // MainTabCntrl's ImageList. The menu item below indexes IlASFile with the same number,
            // so both lists must line up for the icons to match.
            SomePage.ImageIndex =
                node.ImageIndex;
            // A fresh 8.25 point regular font in the tab control's family is built for each page.
            // Controls on the page that set no font of their own inherit it. For example, if
            // MainTabCntrl uses a 10 point bold font of some family, this page still gets 8.25
            // point regular of that family.
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            // Adding comes first so the page is part of TabPages when it is made the selected tab.
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            // The entry copies the tab caption and keeps the page in its Tag. Its image comes from
            // IlASFile at the node's ImageIndex. An index of -1, or one past the list's end,
            // throws ArgumentOutOfRangeException here, after the tab has already been added and
            // selected.
            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            // One shared handler serves every tab entry and receives the clicked item as sender.
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Same steps as BaseDblClick, hosting FramesForm under the caption in frames.
        /// </summary>
        public void FramesDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            FramesForm SomeForm = new FramesForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            // The caption string is read at call time, so changing frames later does not rename
            // tabs that are already open.
            TabPage SomePage = new TabPage(frames);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex =
                node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens ToolsForm in a tab captioned by tools, with the same null check and menu
        /// registration as above.
        /// </summary>
        public void ToolsDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            ToolsForm SomeForm = new ToolsForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(tools);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex =
                node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens StringsForm under the strings caption. Like every hosted form here except the
        /// three log views further down, it receives this MainForm through its constructor.
        /// </summary>
        public void StringsDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            StringsForm SomeForm = new StringsForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(strings);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex =
                node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens IntegerForm under the ints caption. The new tab is selected at once, so whichever
        /// tab was in front before loses the selection.
        /// </summary>
        public void IntegerDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            IntegerForm SomeForm = new IntegerForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(ints);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens BoolForm under the booldef caption, with the same layout and font as every other
        /// tab.
        /// </summary>
        public void BoolDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            BoolForm SomeForm = new BoolForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(booldef);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// The four signal methods, starting here, differ only in the form type and the caption
        /// field (signalsysdef, signalintdef, signalindef, signaloutdef).
        /// </summary>
        public void SigSysDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            SigSysDefinitionForm SomeForm = new SigSysDefinitionForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(signalsysdef);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Hosts SigIntDefinitionForm, captioned by signalintdef.
        /// </summary>
        public void SigIntDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            SigIntDefinitionForm SomeForm = new SigIntDefinitionForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(signalintdef);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Hosts SigInDefinitionForm, captioned by signalindef.
        /// </summary>
        public void SigInDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            SigInDefinitionForm SomeForm = new SigInDefinitionForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(signalindef);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Hosts SigOutDefinitionForm, captioned by signaloutdef.
        /// </summary>
        public void SigOutDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            SigOutDefinitionForm SomeForm = new SigOutDefinitionForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(signaloutdef);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens RealsForm under the reals caption.
        /// </summary>
        public void RealsDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            RealsForm SomeForm = new RealsForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(reals);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens JointsForm. Its tab caption is taken from praez.
        /// </summary>
        public void JointDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            JointsForm SomeForm = new JointsForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(praez);
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens TransForm under the trans caption. From here on, every page is created with
        /// AllowDrop set.
        /// </summary>
        public void TransDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            TransForm SomeForm = new TransForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            // AllowDrop makes the page able to act as a drag-and-drop target. No drag handlers are
            // attached in this method.
            TabPage SomePage = new TabPage(trans)
            {
                AllowDrop = true
            };
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens IFPForm on a drop-enabled page. After selecting the tab, it also moves keyboard
        /// focus into the hosted form.
        /// </summary>
        public void IFPanelDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            TabEditors.IFPBuilder.IFPForm SomeForm = new TabEditors.IFPBuilder.IFPForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(ifpanel)
            {
                AllowDrop = true
            };
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;
            // ActiveControl is set only after the page has been added and selected. Before that,
            // the form is not inside MainForm's control tree, and ContainerControl rejects a
            // control that is not its descendant with an ArgumentException.
            ActiveControl = SomeForm;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens ProjectCommentsForm on a drop-enabled page captioned by projektkommentar.
        /// </summary>
        public void PrjCmntDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            ProjectCommentsForm SomeForm = new ProjectCommentsForm(this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(projektkommentar)
            {
                AllowDrop = true
            };
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex = node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// ProgExecutionForm is built without a MainForm reference. Unlike the tabs above, its
        /// caption is the node data's own Name rather than a fixed field.
        /// </summary>
        public void ProgExLogDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            ProgExecutionForm SomeForm = new ProgExecutionForm()
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            // The caption is taken from ND.Name, so the tab and its menu entry show whatever name
            // the node data carries.
            TabPage SomePage = new TabPage(ND.Name)
            {
                AllowDrop = true
            };
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex =
                node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);

            // SetListActive is called only after the form is hosted, visible and in the selected
            // tab, and after its menu entry exists.
            SomeForm.SetListActive();
        }

        /// <summary>
        /// Opens OperationLogForm, which also takes no MainForm reference. Like ProgExLogDblClick,
        /// it uses ND.Name as the caption.
        /// </summary>
        public void OpLogDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            OperationLogForm SomeForm = new OperationLogForm()
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(ND.Name)
            {
                AllowDrop = true
            };
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex =
                node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Opens ErrorLogForm without a MainForm reference, on a drop-enabled page captioned by the
        /// error_log field.
        /// </summary>
        public void ErrorLogDblClick(TreeNode node)
        {
            As_Datei.NodeData ND = (As_Datei.NodeData)node.Tag;
            if (ND == null) { return; }

            ErrorLogForm SomeForm = new ErrorLogForm()
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };

            TabPage SomePage = new TabPage(error_log)
            {
                AllowDrop = true
            };
            SomePage.Controls.Add(SomeForm);
            SomePage.Tag = ND;
            SomePage.ImageIndex =
                node.ImageIndex;
            SomePage.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(SomePage);
            MainTabCntrl.SelectedTab = SomePage;

            ToolStripMenuItem item = new ToolStripMenuItem(SomePage.Text)
            {
                Tag = SomePage,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(item);
        }

        /// <summary>
        /// Builds a separate top-level window for a node instead of a tab. When pos_size is false,
        /// x, y, w and h are ignored: the window takes MainTabCntrl's client size, and the
        /// unqualified Location inside the initializer reads MainForm's own position. For example,
        /// MainForm at (100, 50) with an 800 by 600 tab area gives a window at (100, 50) sized 800
        /// by 600. With pos_size true and (10, 20, 300, 200), it opens at (10, 20) sized 300 by
        /// 200. With pos_size true and the default zeros, the requested size is 0 by 0.
        /// </summary>
        private Form AddWin(TreeNode node, As_Datei.NodeData nd, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
        {
            // StartPosition must be Manual for the Location set here to be honoured. Other start
            // positions let Windows or the owner place the form.
            Form form = new Form
            {
                Text = node.Text,
                Tag = nd,
                StartPosition = FormStartPosition.Manual,
                Size = pos_size ? new Size(w, h) : MainTabCntrl.ClientSize,
                Location = pos_size ? new Point(x, y) : Location
            };
            // Both handlers are attached before the form can be shown, so its first activation and
            // any close both reach Win_Activated and Win_FormClosing.
            form.FormClosing += Win_FormClosing;
            form.Activated += Win_Activated;
            // Wins collects this window alongside those opened earlier, before the icon and menu
            // steps below run.
            Wins.Add(form);

            // The list image is copied into a Bitmap and turned into an icon handle, giving the
            // window its tree node's picture. An invalid ImageIndex throws here, after the form
            // has already been added to Wins but before its menu entry exists.
            Bitmap bmp = new Bitmap(IlASFile.Images[node.ImageIndex]);
            form.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());

            // Mirroring the tab entries, the item keeps the window in its Tag and uses the node
            // text as its label, so menu and window stay linked.
            ToolStripMenuItem item = new ToolStripMenuItem(node.Text)
            {
                Tag = form,
                Image = IlASFile.Images[node.ImageIndex]
            };
            item.Click += MnuOpenWin_Click;
            MnuOpenWin.DropDownItems.Add(item);

            // Maximizing comes last, after Size and Location are set, and changes only the window
            // state when max is true. The form is returned without being shown, so the caller
            // decides when to display it.
            if (max)
            {
                form.WindowState = FormWindowState.Maximized;
            }
            return form;
        }
    }
}

/*
 * Lists every place where an identifier named OldName occurs, as found by
 * MainForm.AsDatei.SearchIdent, and renames the places the user ticks to NewName. The caller must
 * set OldName, NewName and Type before the form is shown. The Shown handler then builds a
 * two-level tree: each top node groups the hits of one location type (one group per program for
 * program hits), and each child is a single hit. Tick state lives in each node's StateImageIndex
 * (0 unchecked, 1 checked, 2 partly checked), and that is the selection state the buttons, the
 * context menu and mouse clicks share. On OK, ticked list identifiers get NewName and are
 * collected in RenameIDs, ticked program lines are rewritten through ReplaceLocation, and the main
 * form is told which categories changed.
 */
namespace ZalriTec
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SearchAndReplaceIdentifierForm : Form
    {
        /// <summary>
        /// Search and replacement names. Both must be non-null before the Shown handler calls
        /// ToUpper on them, and the text boxes that display them are read-only.
        /// </summary>
        public string OldName;
        public string NewName;
        /// <summary>
        /// Upper-case copies of OldName and NewName, taken in the Shown handler.
        /// </summary>
        private string UOName;
        private string UNName;
        /// <summary>
        /// Identifier category to rename. ShowData keeps only hits of this category plus all
        /// program hits, and the category decides which groups start ticked.
        /// </summary>
        public As_Datei.ASTypes Type;
        private IContainer components;
        private Label label2;
        private ImageList IlTreeView;
        private ImageList IlCheck;
        private TreeView TvIdent;
        private Button BtnCancel;
        private Button BtnOk;
        private Button BtnNone;
        private Button BtnAll;
        private TextBox TbNameOld;
        private Label label1;
        private Label label3;
        private TextBox TbNameNew;
        private ContextMenuStrip CmPNode;
        private ToolStripMenuItem MnuAll;
        private ToolStripMenuItem MnuNone;
        private Label label4;
        private Label label5;
        private ComboBox CBoxType;
        /// <summary>
        /// Filled by BtnOk_Click with each ticked data-list identifier after its Name was set to
        /// NewName. Program hits are not added here, and the list is only ever appended to.
        /// </summary>
        public List<IdentData> RenameIDs = new List<IdentData>();

        public SearchAndReplaceIdentifierForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Restores the default ticks that ShowData applies at its end. Program list groups, and in
        /// Program mode every non-program group, are unticked and collapsed. Every other group and
        /// its children are ticked. Children of the unticked groups keep whatever state they had.
        /// </summary>
        private void BtnAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.TvIdent.Nodes)
            {
                As_Datei.FLocData tag = (As_Datei.FLocData)node.Tag;
                if ((tag.Typ == As_Datei.FLocDataTyp.ProgList) || ((this.Type == As_Datei.ASTypes.Program) && (tag.Typ != As_Datei.FLocDataTyp.Program)))
                {
                    node.StateImageIndex = 0;
                    node.Collapse();
                }
                else
                {
                    node.StateImageIndex = 1;
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        node2.StateImageIndex = 1;
                    }
                }
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Unticks every group and every child, so BtnOk_Click will rename nothing.
        /// </summary>
        private void BtnNone_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.TvIdent.Nodes)
            {
                node.StateImageIndex = 0;
                foreach (TreeNode node2 in node.Nodes)
                {
                    node2.StateImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// Renames only ticked children; a group's own tick is ignored because only second-level
        /// nodes are visited. Per-category flags record which data lists were touched, so each
        /// change notification is sent once, after all renames. Example: three ticked program
        /// lines, two in program A and one in B, call ReplaceLocation three times but pass
        /// ProgsChanged the two entries {0: A, 1: B}.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Program identifiers to report, keyed 0, 1, 2… by axis in the order they are first
            // met. The name list makes sure a program with several ticked lines is added only
            // once.
            Dictionary<int, IdentData> programs = new Dictionary<int, IdentData>();
            List<string> list = new List<string>();
            int axis = 0;
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            bool flag4 = false;
            bool flag5 = false;
            bool flag6 = false;
            bool flag7 = false;
            bool flag8 = false;
            bool flag9 = false;
            bool flag10 = false;
            bool flag11 = false;
            bool flag12 = false;
            bool flag13 = false;
            foreach (TreeNode node in this.TvIdent.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    // Any state other than 1, including one that was never set, skips the child.
                    if (((node2.Tag is As_Datei.FLocData) && (node2.StateImageIndex == 1)) && (node2.Tag is As_Datei.FLocData))
                    {
                        As_Datei.FLocData tag = (As_Datei.FLocData)node2.Tag;
                        switch (tag.Typ)
                        {
                            // Each data-list case sets the identifier's Name to NewName, records
                            // it in RenameIDs and raises its category flag.
                            case As_Datei.FLocDataTyp.BaseList:
                                flag11 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.BoolList:
                                flag10 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.FrameList:
                                flag13 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.IntList:
                                flag5 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.JointList:
                                flag = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            // Program hits keep their Id name. The text of the line is changed
                            // instead, and the program is recorded once for ProgsChanged.
                            case As_Datei.FLocDataTyp.Program:
                                if (!list.Contains(tag.Id.Name))
                                {
                                    list.Add(tag.Id.Name);
                                    programs.Add(axis++, tag.Id);
                                }
                                MainForm.AsDatei.ReplaceLocation(tag, this.OldName, this.NewName);
                                break;

                            case As_Datei.FLocDataTyp.RealsList:
                                flag3 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.SigInList:
                                flag12 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.SigIntList:
                                flag7 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.SigOutList:
                                flag6 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.SigSysList:
                                flag8 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.StringList:
                                flag4 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.ToolList:
                                flag9 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;

                            case As_Datei.FLocDataTyp.TransList:
                                flag2 = true;
                                tag.Id.Name = this.NewName;
                                this.RenameIDs.Add(tag.Id);
                                break;
                        }
                        // Runs for every ticked child, including program hits and hit types the
                        // switch does not handle, such as interface panel or generic signal
                        // entries; those are re-added without a rename.
                        MainForm.AsDatei.IdentList.Remove(tag.Id);
                        MainForm.AsDatei.IdentList.Add(tag.Id);
                    }
                }
            }
            // Autocomplete is synced once all names are updated, before any change notification.
            MainForm.Instance.SyncAutoComplete();
            if (flag)
            {
                MainForm.Instance.JointsChanged(true);
            }
            if (flag2)
            {
                MainForm.Instance.TransChanged(true);
            }
            if (flag3)
            {
                MainForm.Instance.RealsChanged(true);
            }
            if (flag5)
            {
                MainForm.Instance.IntChanged(true);
            }
            if (flag4)
            {
                MainForm.Instance.StrChanged(true);
            }
            if (flag6)
            {
                MainForm.Instance.SigOutChanged(true);
            }
            if (flag12)
            {
                MainForm.Instance.SigInChanged(true);
            }
            if (flag7)
            {
                MainForm.Instance.SigIntChanged(true);
            }
            if (flag8)
            {
                MainForm.Instance.SigSysChanged(true);
            }
            if (flag10)
            {
                MainForm.Instance.BoolChanged(true);
            }
            if (flag11)
            {
                MainForm.Instance.BaseChanged(true);
            }
            if (flag9)
            {
                MainForm.Instance.ToolsChanged(true);
            }
            if (flag13)
            {
                MainForm.Instance.FramesChanged(true);
            }
            // ProgsChanged is called only when at least one program line was ticked; the
            // dictionary is then emptied and released.
            if (programs.Count > 0)
            {
                MainForm.Instance.ProgsChanged(programs, true);
                programs.Clear();
            }
            programs = null;
            // Setting DialogResult closes the modal dialog with OK, even when nothing was ticked.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the controls from the form's resources. IlCheck is the tree's StateImageList, so
        /// StateImageIndex 0, 1 and 2 pick its unchecked, checked and partly checked images. BtnOk
        /// is the AcceptButton and BtnCancel the CancelButton, so Enter and Escape trigger them.
        /// The six CBoxType items follow the indexes that ShowData selects for each Type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SearchAndReplaceIdentifierForm));
            this.label2 = new Label();
            this.IlTreeView = new ImageList(this.components);
            this.IlCheck = new ImageList(this.components);
            this.TvIdent = new TreeView();
            this.BtnCancel = new Button();
            this.BtnOk = new Button();
            this.BtnNone = new Button();
            this.BtnAll = new Button();
            this.TbNameOld = new TextBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.TbNameNew = new TextBox();
            this.CmPNode = new ContextMenuStrip(this.components);
            this.MnuAll = new ToolStripMenuItem();
            this.MnuNone = new ToolStripMenuItem();
            this.label4 = new Label();
            this.label5 = new Label();
            this.CBoxType = new ComboBox();
            this.CmPNode.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.IlTreeView.ImageStream = (ImageListStreamer)manager.GetObject("IlTreeView.ImageStream");
            this.IlTreeView.TransparentColor = Color.Transparent;
            this.IlTreeView.Images.SetKeyName(0, "file16.png");
            this.IlTreeView.Images.SetKeyName(1, "check.png");
            this.IlTreeView.Images.SetKeyName(2, "variable16.png");
            this.IlTreeView.Images.SetKeyName(3, "Image-hair-cross16.png");
            this.IlTreeView.Images.SetKeyName(4, "gfolder16.png");
            this.IlTreeView.Images.SetKeyName(5, "text16.png");
            this.IlCheck.ImageStream = (ImageListStreamer)manager.GetObject("IlCheck.ImageStream");
            this.IlCheck.TransparentColor = Color.Transparent;
            this.IlCheck.Images.SetKeyName(0, "unchecked16.png");
            this.IlCheck.Images.SetKeyName(1, "checked16.png");
            this.IlCheck.Images.SetKeyName(2, "NotAllChecked16.png");
            manager.ApplyResources(this.TvIdent, "TvIdent");
            this.TvIdent.ImageList = this.IlTreeView;
            this.TvIdent.Name = "TvIdent";
            this.TvIdent.ShowNodeToolTips = true;
            this.TvIdent.StateImageList = this.IlCheck;
            this.TvIdent.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TvIdent_NodeMouseClick);
            manager.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = Cursors.Hand;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            manager.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Cursor = Cursors.Hand;
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            manager.ApplyResources(this.BtnNone, "BtnNone");
            this.BtnNone.Cursor = Cursors.Hand;
            this.BtnNone.Name = "BtnNone";
            this.BtnNone.UseVisualStyleBackColor = true;
            this.BtnNone.Click += new EventHandler(this.BtnNone_Click);
            manager.ApplyResources(this.BtnAll, "BtnAll");
            this.BtnAll.Cursor = Cursors.Hand;
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new EventHandler(this.BtnAll_Click);
            manager.ApplyResources(this.TbNameOld, "TbNameOld");
            this.TbNameOld.Name = "TbNameOld";
            this.TbNameOld.ReadOnly = true;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            manager.ApplyResources(this.TbNameNew, "TbNameNew");
            this.TbNameNew.Name = "TbNameNew";
            this.TbNameNew.ReadOnly = true;
            this.CmPNode.Items.AddRange(new ToolStripItem[] { this.MnuAll, this.MnuNone });
            this.CmPNode.Name = "CmPNode";
            manager.ApplyResources(this.CmPNode, "CmPNode");
            this.MnuAll.Image = Properties.Resources.check;
            this.MnuAll.Name = "MnuAll";
            manager.ApplyResources(this.MnuAll, "MnuAll");
            this.MnuAll.Click += new EventHandler(this.MnuAll_Click);
            this.MnuNone.Image = Properties.Resources.cross;
            this.MnuNone.Name = "MnuNone";
            manager.ApplyResources(this.MnuNone, "MnuNone");
            this.MnuNone.Click += new EventHandler(this.MnuNone_Click);
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.CBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            manager.ApplyResources(this.CBoxType, "CBoxType");
            this.CBoxType.FormattingEnabled = true;
            this.CBoxType.Items.AddRange(new object[] { manager.GetString("CBoxType.Items"), manager.GetString("CBoxType.Items1"), manager.GetString("CBoxType.Items2"), manager.GetString("CBoxType.Items3"), manager.GetString("CBoxType.Items4"), manager.GetString("CBoxType.Items5") });
            this.CBoxType.Name = "CBoxType";
            this.AcceptButton = this.BtnOk;
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            base.Controls.Add(this.CBoxType);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.TbNameNew);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.TbNameOld);
            base.Controls.Add(this.BtnNone);
            base.Controls.Add(this.BtnAll);
            base.Controls.Add(this.BtnCancel);
            base.Controls.Add(this.BtnOk);
            base.Controls.Add(this.TvIdent);
            base.Controls.Add(this.label2);
            base.Name = "SearchAndReplaceIdentifierForm";
            base.FormClosing += new FormClosingEventHandler(this.SearchAndReplaceIdentifierForm_FormClosing);
            base.FormClosed += new FormClosedEventHandler(this.SearchAndReplaceIdentifierForm_FormClosed);
            base.Load += new EventHandler(this.SearchAndReplaceIdentifierForm_Load);
            base.Shown += new EventHandler(this.SearchAndReplaceIdentifierForm_Shown);
            this.CmPNode.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Context-menu action for the program node stored in CmPNode.Tag by a right click. It
        /// ticks that node and all its children, then clears the Tag so a later menu click without
        /// a fresh right click does nothing. When the node is a single program line it has no
        /// children, so only it is ticked and its group's state is left as it was.
        /// </summary>
        private void MnuAll_Click(object sender, EventArgs e)
        {
            if (this.CmPNode.Tag != null)
            {
                TreeNode tag = (TreeNode)this.CmPNode.Tag;
                foreach (TreeNode node2 in tag.Nodes)
                {
                    node2.StateImageIndex = 1;
                }
                tag.StateImageIndex = 1;
                this.CmPNode.Tag = null;
            }
        }

        /// <summary>
        /// Same as MnuAll_Click but unticks. The group's tri-state is likewise not recomputed when
        /// a single line was chosen.
        /// </summary>
        private void MnuNone_Click(object sender, EventArgs e)
        {
            if (this.CmPNode.Tag != null)
            {
                TreeNode tag = (TreeNode)this.CmPNode.Tag;
                foreach (TreeNode node2 in tag.Nodes)
                {
                    node2.StateImageIndex = 0;
                }
                tag.StateImageIndex = 0;
                this.CmPNode.Tag = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SearchAndReplaceIdentifierForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void SearchAndReplaceIdentifierForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Reuses the main window's icon.
        /// </summary>
        private void SearchAndReplaceIdentifierForm_Load(object sender, EventArgs e)
        {
            base.Icon = MainForm.Instance.Icon;
        }

        /// <summary>
        /// Runs after the form is first displayed, so the tree is built from the OldName, NewName
        /// and Type the caller set.
        /// </summary>
        private void SearchAndReplaceIdentifierForm_Shown(object sender, EventArgs e)
        {
            this.UOName = this.OldName.ToUpper();
            this.UNName = this.NewName.ToUpper();
            this.ShowData();
        }

        /// <summary>
        /// Rebuilds the whole tree from a fresh search, so any earlier ticks are lost.
        /// </summary>
        private void ShowData()
        {
            // The keys of the returned dictionary are not used; entries are handled in its
            // enumeration order.
            Dictionary<int, As_Datei.FLocData> dictionary = MainForm.AsDatei.SearchIdent(this.OldName);
            this.TvIdent.Nodes.Clear();
            this.TvIdent.BeginUpdate();
            this.TbNameNew.Text = this.NewName;
            this.TbNameOld.Text = this.OldName;
            // Any other Type value leaves the combo box's selection as it was.
            switch (this.Type)
            {
                case As_Datei.ASTypes.Joints:
                    this.CBoxType.SelectedIndex = 0;
                    break;

                case As_Datei.ASTypes.Trans:
                    this.CBoxType.SelectedIndex = 1;
                    break;

                case As_Datei.ASTypes.Reals:
                    this.CBoxType.SelectedIndex = 2;
                    break;

                case As_Datei.ASTypes.Integer:
                    this.CBoxType.SelectedIndex = 3;
                    break;

                case As_Datei.ASTypes.Strings:
                    this.CBoxType.SelectedIndex = 4;
                    break;

                case As_Datei.ASTypes.Program:
                    this.CBoxType.SelectedIndex = 5;
                    break;
            }
            foreach (KeyValuePair<int, As_Datei.FLocData> pair in dictionary)
            {
                As_Datei.FLocData locData = pair.Value;
                // Program hits are always listed, whatever Type is; other hits appear only when
                // their identifier's category equals Type.
                if ((pair.Value.Typ == As_Datei.FLocDataTyp.Program) || (pair.Value.Id.Typ == this.Type))
                {
                    TreeNode node = null;
                    // Looks for an existing group. For data lists any node of the same location
                    // type matches; for program hits the name must match too, so each program gets
                    // its own group. The scan does not stop early, so if several nodes match, the
                    // last one wins.
                    foreach (TreeNode node2 in this.TvIdent.Nodes)
                    {
                        As_Datei.FLocData tag = (As_Datei.FLocData)node2.Tag;
                        if ((tag != null) && (tag.Typ == locData.Typ))
                        {
                            if ((locData.Typ != As_Datei.FLocDataTyp.Program) || (locData.Name == tag.Name))
                            {
                                node = node2;
                            }
                            continue;
                        }
                    }
                    // A new group keeps the first hit as its Tag; later hits for the same group
                    // only add children.
                    if (node == null)
                    {
                        node = this.TvIdent.Nodes.Add(locData.Name);
                        node.NodeFont = new Font(this.TvIdent.Font, FontStyle.Bold);
                        node.Tag = locData;
                        switch (locData.Typ)
                        {
                            case As_Datei.FLocDataTyp.JointList:
                            case As_Datei.FLocDataTyp.TransList:
                            case As_Datei.FLocDataTyp.ToolList:
                            case As_Datei.FLocDataTyp.BaseList:
                            case As_Datei.FLocDataTyp.FrameList:
                                node.ImageIndex = 3;
                                node.SelectedImageIndex = 3;
                                break;

                            // Interface panel groups take their caption from the rmNames resources
                            // instead of from the hit's name.
                            case As_Datei.FLocDataTyp.IFPanel:
                                node.Name = MainForm.rmNames.GetString("interfacepanel");
                                node.Text = node.Name;
                                node.ImageIndex = 8;
                                node.SelectedImageIndex = 8;
                                break;

                            case As_Datei.FLocDataTyp.RealsList:
                            case As_Datei.FLocDataTyp.StringList:
                            case As_Datei.FLocDataTyp.IntList:
                                node.ImageIndex = 2;
                                node.SelectedImageIndex = 2;
                                break;

                            case As_Datei.FLocDataTyp.SigList:
                            case As_Datei.FLocDataTyp.SigOutList:
                            case As_Datei.FLocDataTyp.SigInList:
                            case As_Datei.FLocDataTyp.SigIntList:
                            case As_Datei.FLocDataTyp.SigSysList:
                                node.ImageIndex = 6;
                                node.SelectedImageIndex = 6;
                                break;

                            case As_Datei.FLocDataTyp.BoolList:
                                node.ImageIndex = 7;
                                node.SelectedImageIndex = 7;
                                break;

                            case As_Datei.FLocDataTyp.ProgList:
                                node.ImageIndex = 4;
                                node.SelectedImageIndex = 4;
                                break;

                            // Program groups read as the localized word for program, followed by
                            // the program's name.
                            case As_Datei.FLocDataTyp.Program:
                                node.Text = $"{MainForm.rmNames.GetString("program")}: {locData.Name}";
                                node.ImageIndex = 0;
                                node.SelectedImageIndex = 0;
                                break;
                        }
                    }
                    TreeNode node3 = null;
                    if (locData.Typ == As_Datei.FLocDataTyp.Program)
                    {
                        // Example: LineNr 42 and CharNr 7 give "0042/7: " followed by the line
                        // text. D4 pads to four digits but lets longer numbers through.
                        node3 = node.Nodes.Add($"{locData.LineNr:D4}/{locData.CharNr}: {locData.Line}");
                        node3.Tag = locData;
                        node3.ImageIndex = 5;
                        node3.SelectedImageIndex = 5;
                    }
                    else if (locData.Typ == As_Datei.FLocDataTyp.IFPanel)
                    {
                        node3 = node.Nodes.Add($"{locData.FieldNr} - {locData.Name}");
                        node3.Tag = locData;
                        node3.ImageIndex = node.ImageIndex;
                        node3.SelectedImageIndex = node.SelectedImageIndex;
                    }
                    else
                    {
                        // Children reuse the group's icon. For program list groups this copies
                        // icon 4, which TvIdent_NodeMouseClick checks, so clicks on those children
                        // are ignored too.
                        node3 = node.Nodes.Add(locData.Id.NameArray);
                        node3.Tag = locData;
                        node3.ImageIndex = node.ImageIndex;
                        node3.SelectedImageIndex = node.SelectedImageIndex;
                    }
                    node.Expand();
                }
            }
            // Applies the default ticks, the same rule as BtnAll_Click. Children under unticked
            // groups are left unset, so BtnOk_Click skips them.
            foreach (TreeNode node4 in this.TvIdent.Nodes)
            {
                As_Datei.FLocData data3 = (As_Datei.FLocData)node4.Tag;
                if ((data3.Typ == As_Datei.FLocDataTyp.ProgList) || ((this.Type == As_Datei.ASTypes.Program) && (data3.Typ != As_Datei.FLocDataTyp.Program)))
                {
                    node4.StateImageIndex = 0;
                    node4.Collapse();
                }
                else
                {
                    node4.StateImageIndex = 1;
                    foreach (TreeNode node5 in node4.Nodes)
                    {
                        node5.StateImageIndex = 1;
                    }
                }
            }
            this.TvIdent.EndUpdate();
        }

        /// <summary>
        /// Handles ticking by mouse. Nodes with icon 4, the program list groups and their children,
        /// ignore clicks. A right click on a program group or a program line opens CmPNode for it.
        /// A left click flips the node between ticked and unticked. On a child it then recomputes
        /// the parent's tri-state; on a group it copies the new state to every child.
        /// </summary>
        private void TvIdent_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.ImageIndex != 4)
            {
                // A program group and its lines both carry FLocData of type Program, so either can
                // open the menu. A right click changes no ticks, because the left-click branch
                // below does not run.
                if ((e.Button == MouseButtons.Right) && ((e.Node.Tag is As_Datei.FLocData) && (((As_Datei.FLocData)e.Node.Tag).Typ == As_Datei.FLocDataTyp.Program)))
                {
                    this.CmPNode.Tag = e.Node;
                    this.CmPNode.Show(this.TvIdent, new Point(e.X, e.Y));
                }
                if (e.Button == MouseButtons.Left)
                {
                    TreeNode parent = e.Node.Parent;
                    bool flag = false;
                    bool flag2 = false;
                    // Any state other than 1 becomes 1, so a partly checked group (2) or an unset
                    // node turns fully ticked.
                    if (e.Node.StateImageIndex != 1)
                    {
                        e.Node.StateImageIndex = 1;
                    }
                    else
                    {
                        e.Node.StateImageIndex = 0;
                    }
                    // Only state 0 counts as unticked here; any other state, including an unset
                    // child, counts as ticked. Example: children 1, 0, 1 make the parent 2;
                    // children 1, 1, 1 make it 1; children 0, 0, 0 make it 0.
                    if (parent != null)
                    {
                        foreach (TreeNode node2 in parent.Nodes)
                        {
                            if (node2.StateImageIndex == 0)
                            {
                                flag2 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        if (flag && flag2)
                        {
                            parent.StateImageIndex = 2;
                        }
                        if (flag && !flag2)
                        {
                            parent.StateImageIndex = 1;
                        }
                        if (flag2 && !flag)
                        {
                            parent.StateImageIndex = 0;
                        }
                    }
                    else
                    {
                        foreach (TreeNode node3 in e.Node.Nodes)
                        {
                            node3.StateImageIndex = e.Node.StateImageIndex;
                        }
                    }
                }
            }
        }
    }
}

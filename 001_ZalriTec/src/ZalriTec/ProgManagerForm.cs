/*
 * Lets the user sort one category of the entries in MainForm.AsDatei.PrgList into a single level
 * of named groups and set their order. Load builds a tree with a root node and one child node per
 * group. Each node's Tag is a PmfProgGroup holding an ordered list of PmfProgItem wrappers, and
 * the root's list mixes ungrouped programs with group rows. LvProgs shows the list of the node
 * held in SelNode: SaveNode copies the list view's current order back into that node's list, and
 * only then does LoadNode refill the view for another node. Dragging inside the list reorders
 * items, and dropping onto a tree node moves them into that group. OK rebuilds PrgList, keeping
 * the other categories as whole blocks and renumbering groups in their on-screen order.
 */
using As_Datei;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class ProgManagerForm : Form
    {
        /// <summary>
        /// Set by the caller before the form loads; only its Typ is read, and it picks which of the
        /// three categories this form manages.
        /// </summary>
        public NodeData ProgRootDir;
        Dictionary<int, IdentData> PrgList = new Dictionary<int, IdentData>();
        /// <summary>
        /// Tree root. Its Tag is the PmfProgGroup with GroupNr 0 that holds the ungrouped programs
        /// and one group row per child node, in display order.
        /// </summary>
        private TreeNode RootDir;
        /// <summary>
        /// GroupNr of the list currently shown in LvProgs. LoadNode skips reloading when asked for
        /// the same number, so callers set it to -1 to force a refresh.
        /// </summary>
        private int LastGrpNr = 0;
        /// <summary>
        /// Node whose items LvProgs is showing; SaveNode must be given this node so edits in the
        /// list go back to the right group.
        /// </summary>
        private TreeNode SelNode;
        /// <summary>
        /// Exactly one of these three flags is set by Load and chooses both the load filter and the
        /// write-back order in BtnOk_Click.
        /// </summary>
        private bool IsFore = false;
        private bool IsBack = false;
        private bool IsNum = false;
        
        public ProgManagerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns the flat PrgList into the tree. Group membership comes from an entry's IsProgGrp
        /// flag or its GroupName, and groups are renumbered 1, 2, 3… in the order they are first
        /// met, whatever GroupNr they had stored.
        /// </summary>
        private void ProgManagerForm_Load(object sender, EventArgs e)
        {
            IdentData PrgData;
            TreeNode DirNode = null;
            PmfProgGroup PrgGrpData;
            PmfProgItem PrgItem;
            string GrpName;
            bool GrpFound;
            int GrpNr = 0;

            // Reuses the main window's icon.
            this.Icon = MainForm.Instance.Icon;

            TvDirs.Nodes.Clear();
            LvProgs.Items.Clear();

            // Both the directory and the group node types of a category lead to the same mode, so
            // the form can be opened from either kind of node.
            switch (ProgRootDir.Typ)
            {
                case NodeDataTyp.ProgDir:
                case NodeDataTyp.ProgGroup:
                    IsFore = true;
                    RootDir = new TreeNode(MainForm.rmNames.GetString("programme"), 1, 1);
                    break;

                case NodeDataTyp.TaskDir:
                case NodeDataTyp.TaskGroup:
                    IsBack = true;
                    RootDir = new TreeNode(MainForm.rmNames.GetString("tasks"), 1, 1);
                    break;

                case NodeDataTyp.NumPgDir:
                case NodeDataTyp.NumPgGroup:
                    IsNum = true;
                    RootDir = new TreeNode(MainForm.rmNames.GetString("numpgs"), 1, 1);
                    break;

                default:
                    this.Close();
                    break;
            }
            TvDirs.Nodes.Add(RootDir);

            // The root list always has GroupNr 0, which is the number that program items outside
            // any group carry.
            PrgGrpData = new PmfProgGroup();
            PrgGrpData.GroupNr = 0;
            RootDir.Tag = PrgGrpData;

            // Walks PrgList in its enumeration order, so the order in the root list and inside
            // each group follows the stored order.
            foreach (KeyValuePair<int, IdentData> kvp in MainForm.AsDatei.PrgList)
            {
                PrgData = kvp.Value;
                // The foreground category excludes both IsPC and IsNumPg entries. The tasks
                // category keeps only IsPC entries, and the NumPg category keeps only IsNumPg
                // entries.
                if ((IsFore == true) && ((PrgData.IsPC == true) || (PrgData.IsNumPg == true)))
                    continue;
                if ((IsBack == true) && (PrgData.IsPC == false))
                    continue;
                if ((IsNum == true) && (PrgData.IsNumPg == false))
                    continue;

                // An IsProgGrp entry marks a group even when it has no members, such as the
                // placeholder that BtnOk_Click writes for an empty group. It gets a node and a
                // group row but no program item of its own.
                if (PrgData.IsProgGrp == true)
                {
                    // new Directory found
                    GrpName = PrgData.Name;
                    // Groups are numbered by order of appearance: if the first group found is
                    // stored as 5, it still becomes 1 here.
                    GrpNr ++;
                    DirNode = new TreeNode(GrpName, 1, 1);

                    PrgGrpData = new PmfProgGroup();
                    PrgGrpData.GroupNr = GrpNr;
                    // Group row for the root list: no IdentData, IsGrp true, the group's name and
                    // number, and a link to its tree node.
                    PrgItem = new PmfProgItem(0, null, true, GrpName,  GrpNr, DirNode);

                    ((PmfProgGroup)RootDir.Tag).ProgItems.Add(PrgItem);
                    DirNode.Tag = PrgGrpData;
                    RootDir.Nodes.Add(DirNode);
                }
                else if ((PrgData.GroupNr > 0) && !string.IsNullOrEmpty(PrgData.GroupName))
                {
                    // The lookup is by name, so members whose group marker appears earlier, or
                    // whose name matches a group created by an earlier member, join that node.
                    GrpName = PrgData.GroupName;
                    GrpFound = false;

                    // Group Name found
                    foreach (TreeNode Node in RootDir.Nodes)
                    {
                        // Exact, case-sensitive comparison against the node text; "Tools" and
                        // "tools" make two groups.
                        if (Node.Text.Equals(GrpName) == true)
                        {
                            GrpFound = true;
                            DirNode = Node;
                            break;
                        }
                    }
                    // First member of a group without an earlier marker: create the node and its
                    // root row now, then add the member to the new group.
                    if (GrpFound == false)
                    {
                        GrpNr++;
                        DirNode = new TreeNode(GrpName, 1, 1);

                        PrgGrpData = new PmfProgGroup();
                        PrgGrpData.GroupNr = GrpNr;
                        PrgItem = new PmfProgItem(0, null, true, PrgData.GroupName, GrpNr, DirNode);

                        ((PmfProgGroup)RootDir.Tag).ProgItems.Add(PrgItem);
                        // The member wrapper carries the new group number and the entry itself.
                        PrgItem = new PmfProgItem(GrpNr, PrgData, false, "", 0, null);
                        PrgGrpData.ProgItems.Add(PrgItem);

                        DirNode.Tag = PrgGrpData;
                        RootDir.Nodes.Add(DirNode);
                    }
                    else if ((DirNode != null) && (DirNode.Tag != null))
                    {
                        // Existing group: append the member to the end of that group's list.
                        PrgGrpData = (PmfProgGroup)DirNode.Tag;
                        PrgItem = new PmfProgItem(PrgGrpData.GroupNr, PrgData, false, "", 0, null);
                        PrgGrpData.ProgItems.Add(PrgItem);
                    }
                }
                else
                {
                    // Rootdir
                    PrgGrpData = (PmfProgGroup)RootDir.Tag;
                    // Entries without a group, or with a GroupNr but an empty GroupName, go to the
                    // root list with group number 0.
                    PrgItem = new PmfProgItem(0, PrgData, false, "", 0, null);
                    PrgGrpData.ProgItems.Add(PrgItem);
                }
                
            }
            // LastGrpNr is -1 here so that LoadNode does not treat the root's GroupNr 0 as already
            // shown.
            TvDirs.ExpandAll();
            LastGrpNr = -1;
            SelNode = RootDir;
            TvDirs.SelectedNode = SelNode;
            LoadNode(SelNode);
        }

        private void ProgManagerForm_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the edited tree back into MainForm.AsDatei.PrgList, rebuilding the dictionary
        /// with keys 0, 1, 2… and closing the dialog with OK.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            PmfProgGroup PrgGrpData;
            PmfProgGroup RootDir;
            IdentData IdData;
            int PrgListCnt = 0;
            int GrpNr = 0;
            Dictionary<int, IdentData> TmpPrgList;

            if ((this.RootDir.Tag is PmfProgGroup) == false)
                return;

            // The list view may hold a reordering that is not yet in the selected node's list;
            // without this step the last edits would be lost.
            SaveNode(SelNode);                              // save last selected listview data

            // Copies PrgList in ascending key order into keys starting at 0. Keys 0, 2 and 5, for
            // example, are probed as 0 to 5 and stored as 0, 1 and 2. The loop ends once every
            // entry has been found.
            TmpPrgList = new Dictionary<int, IdentData>();
            int i = 0;
            while (TmpPrgList.Count != MainForm.AsDatei.PrgList.Count)
            {
                if (MainForm.AsDatei.PrgList.TryGetValue(i, out IdData) == true)
                    TmpPrgList.Add(PrgListCnt++, IdData);
                i++;
            }
            // PrgList is emptied and refilled from scratch, and PrgListCnt gives the new
            // consecutive keys.
            PrgListCnt = 0;
            MainForm.AsDatei.PrgList.Clear();

            RootDir = (PmfProgGroup)this.RootDir.Tag;
            // Foreground order: the managed entries first, in root-list order, then the untouched
            // IsPC block, then the untouched IsNumPg block.
            if (IsFore == true)
            {
                foreach (PmfProgItem ProgItem in RootDir.ProgItems)
                {
                    if (ProgItem.IsGrp == false)
                    {
                        // Root-level programs lose any earlier group link.
                        ProgItem.Id.GroupName = "";
                        ProgItem.Id.GroupNr = 0;
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, ProgItem.Id);
                    }
                    else
                    {
                        // A group row expands in place into its members, so each group's programs
                        // follow one another where the group sits in the root list.
                        if ((ProgItem.GrpNode != null) && (ProgItem.GrpNode.Tag is PmfProgGroup) == true)
                        {
                            PrgGrpData = (PmfProgGroup)ProgItem.GrpNode.Tag;
                            // Groups are renumbered 1, 2, 3… in their current root-list order, and
                            // each member gets the node's current text as its GroupName, which
                            // also applies any rename.
                            GrpNr++;
                            foreach (PmfProgItem GrpItem in PrgGrpData.ProgItems)
                            {
                                if (GrpItem.IsGrp == false)
                                {
                                    GrpItem.Id.GroupName = ProgItem.GrpNode.Text;
                                    GrpItem.Id.GroupNr = GrpNr;
                                    MainForm.AsDatei.PrgList.Add(PrgListCnt++, GrpItem.Id);
                                }
                            }
                            // An empty group would otherwise vanish. A marker entry with IsProgGrp
                            // and the group name keeps it, and Load turns it back into a node.
                            if (PrgGrpData.ProgItems.Count == 0)
                            {
                                IdData = new IdentData();
                                IdData.Typ = ASTypes.None;
                                IdData.IsProgGrp = true;
                                IdData.Name = ProgItem.GrpNode.Text;
                                IdData.GroupNr = GrpNr;
                                MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                            }
                        }
                    }
                }

                foreach (KeyValuePair<int, IdentData> kvp in TmpPrgList)
                {
                    IdData = kvp.Value;
                    if (IdData.IsPC == true)
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                }
                foreach (KeyValuePair<int, IdentData> kvp in TmpPrgList)
                {
                    IdData = kvp.Value;
                    if (IdData.IsNumPg == true)
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                }
            }
            else if (IsBack == true)
            {
                // Tasks order: entries with neither flag first, then the managed entries, then the
                // IsNumPg block.
                foreach (KeyValuePair<int, IdentData> kvp in TmpPrgList)
                {
                    IdData = kvp.Value;
                    if ((IdData.IsPC == false) && (IdData.IsNumPg == false))
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                }
                foreach (PmfProgItem ProgItem in RootDir.ProgItems)
                {
                    if (ProgItem.IsGrp == false)
                    {
                        ProgItem.Id.GroupName = "";
                        ProgItem.Id.GroupNr = 0;
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, ProgItem.Id);
                    }
                    else
                    {
                        if ((ProgItem.GrpNode != null) && (ProgItem.GrpNode.Tag is PmfProgGroup) == true)
                        {
                            PrgGrpData = (PmfProgGroup)ProgItem.GrpNode.Tag;
                            GrpNr++;
                            foreach (PmfProgItem GrpItem in PrgGrpData.ProgItems)
                            {
                                if (GrpItem.IsGrp == false)
                                {
                                    GrpItem.Id.GroupName = ProgItem.GrpNode.Text;
                                    GrpItem.Id.GroupNr = GrpNr;
                                    MainForm.AsDatei.PrgList.Add(PrgListCnt++, GrpItem.Id);
                                }
                            }
                            if (PrgGrpData.ProgItems.Count == 0)
                            {
                                IdData = new IdentData();
                                IdData.Typ = ASTypes.None;
                                IdData.IsProgGrp = true;
                                IdData.Name = ProgItem.GrpNode.Text;
                                // Marks the empty-group placeholder as IsPC so that the tasks
                                // filter in Load includes it next time.
                                IdData.IsPC = true;
                                IdData.GroupNr = GrpNr;
                                MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                            }
                        }
                    }
                }
                foreach (KeyValuePair<int, IdentData> kvp in TmpPrgList)
                {
                    IdData = kvp.Value;
                    if (IdData.IsNumPg == true)
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                }
            }
            else if (IsNum == true)
            {
                // NumPg order: entries with neither flag, then the IsPC block, then the managed
                // entries last.
                foreach (KeyValuePair<int, IdentData> kvp in TmpPrgList)
                {
                    IdData = kvp.Value;
                    if ((IdData.IsPC == false) && (IdData.IsNumPg == false))
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                }
                foreach (KeyValuePair<int, IdentData> kvp in TmpPrgList)
                {
                    IdData = kvp.Value;
                    if (IdData.IsPC == true)
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                }

                foreach (PmfProgItem ProgItem in RootDir.ProgItems)
                {
                    if (ProgItem.IsGrp == false)
                    {
                        ProgItem.Id.GroupName = "";
                        ProgItem.Id.GroupNr = 0;
                        MainForm.AsDatei.PrgList.Add(PrgListCnt++, ProgItem.Id);
                    }
                    else
                    {
                        if ((ProgItem.GrpNode != null) && (ProgItem.GrpNode.Tag is PmfProgGroup) == true)
                        {
                            PrgGrpData = (PmfProgGroup)ProgItem.GrpNode.Tag;
                            GrpNr++;
                            foreach (PmfProgItem GrpItem in PrgGrpData.ProgItems)
                            {
                                if (GrpItem.IsGrp == false)
                                {
                                    GrpItem.Id.GroupName = ProgItem.GrpNode.Text;
                                    GrpItem.Id.GroupNr = GrpNr;
                                    MainForm.AsDatei.PrgList.Add(PrgListCnt++, GrpItem.Id);
                                }
                            }
                            if (PrgGrpData.ProgItems.Count == 0)
                            {
                                IdData = new IdentData();
                                IdData.Typ = ASTypes.None;
                                IdData.IsProgGrp = true;
                                IdData.Name = ProgItem.GrpNode.Text;
                                // Marks the placeholder as IsNumPg so that the NumPg filter in
                                // Load includes it.
                                IdData.IsNumPg = true;
                                IdData.GroupNr = GrpNr;
                                MainForm.AsDatei.PrgList.Add(PrgListCnt++, IdData);
                            }
                        }
                    }
                }
            }
            // Setting DialogResult closes the modal form and hands OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Left click only: stores the list of the node being left before showing the clicked node,
        /// then records it as the current node.
        /// </summary>
        private void TvDirs_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SaveNode(SelNode);
                LoadNode(e.Node);
                SelNode = e.Node;
            }
        }

        /// <summary>
        /// Replaces the node's item list with the Tag of every row now in LvProgs, in row order.
        /// This is how drag reordering and removals made by a tree drop reach the model. Nodes
        /// whose Tag is not a PmfProgGroup are left alone.
        /// </summary>
        private void SaveNode(TreeNode node)
        {
            PmfProgGroup PrgGroup;

            if ((node == null) || (node.Tag == null) || (node.Tag is PmfProgGroup) == false)
                return;

            PrgGroup = (PmfProgGroup)node.Tag;
            PrgGroup.ProgItems.Clear();
            foreach (ListViewItem item in LvProgs.Items)
            {
                PrgGroup.ProgItems.Add((PmfProgItem)item.Tag);
            }
        }

        /// <summary>
        /// Fills LvProgs from the node's item list, but only when its GroupNr differs from
        /// LastGrpNr. Each row's Tag keeps its PmfProgItem so that SaveNode and the drag handlers
        /// can read it back.
        /// </summary>
        private void LoadNode(TreeNode node)
        {
            PmfProgGroup PrgGroup;
            ListViewItem item;
            int GrpNr;

            if ((node.Tag == null) || (node.Tag is PmfProgGroup) == false)
                return;

            PrgGroup = (PmfProgGroup)node.Tag;
            GrpNr = PrgGroup.GroupNr;
            // Re-clicking the node already shown does nothing, so the list's current order is not
            // overwritten.
            if (GrpNr == LastGrpNr)
                return;

            LastGrpNr = GrpNr;
            LvProgs.Items.Clear();
            foreach (PmfProgItem PrgGrpItem in PrgGroup.ProgItems)
            {
                if (PrgGrpItem.IsGrp == false)
                {
                    // Image 0 is the text icon for programs, and image 1 the folder icon for group
                    // rows.
                    item = new ListViewItem(PrgGrpItem.Id.Name, 0);
                    LvProgs.Items.Add(item);
                    item.Tag = PrgGrpItem;
                    // Each element of PrgComment becomes one line of the tooltip.
                    item.ToolTipText = string.Join("\r\n", PrgGrpItem.Id.PrgComment);
                }
                else
                {
                    // Group rows show the group's name and open that group on double-click.
                    item = new ListViewItem(PrgGrpItem.SubGroupName, 1);
                    LvProgs.Items.Add(item);
                    item.Tag = PrgGrpItem;
                }
            }
        }

        private void LvProgs_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Starts a move drag that carries the ListViewItem. The list view and the tree both check
        /// for this data type before accepting a drop.
        /// </summary>
        private void LvProgs_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem item;

            item = e.Item as ListViewItem;
            if (item == null)
                return;

            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Accepts only ListViewItem data, so outside drops such as files are refused.
        /// </summary>
        private void LvProgs_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ListViewItem).ToString(), false) == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Reorders the selected rows by moving them next to the row under the pointer. The change
        /// reaches the model only when SaveNode runs.
        /// </summary>
        private void LvProgs_DragDrop(object sender, DragEventArgs e)
        {
            ListViewItem TargetItem;
            Point ClientPoint;
            List<ListViewItem> SelListVwItems;
            int ItemIdx = -1;
            int TargetIdx = 0;
            int Cnt = 0;

            e.Effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(typeof(ListViewItem).ToString(), false) == false)
                return;

            // Drop coordinates arrive in screen space and must be converted before hit-testing.
            ClientPoint = LvProgs.PointToClient(new Point(e.X, e.Y));
            TargetItem = LvProgs.GetItemAt(ClientPoint.X, ClientPoint.Y);
            if (TargetItem != null)
                TargetIdx = LvProgs.Items.IndexOf(TargetItem);
            // Dropping onto one of the dragged rows is ignored.
            if ((TargetItem != null) && (TargetItem.Selected == true))
                return;

            // The first selected row's old index decides whether the block moves up or down.
            if (LvProgs.SelectedItems.Count > 0)
                ItemIdx = LvProgs.Items.IndexOf(LvProgs.SelectedItems[0]);

            SelListVwItems = new List<ListViewItem>();
            foreach (ListViewItem item in LvProgs.SelectedItems)
            {
                SelListVwItems.Add(item);
            }
            // Rows are removed before insertion; the target's index is looked up again afterwards
            // because the removal may have shifted it.
            foreach (ListViewItem item in SelListVwItems)
            {
                LvProgs.Items.Remove(item);
            }
            if (TargetItem != null)
            {
                foreach (ListViewItem item in SelListVwItems)
                {
                    // Moving up: each row goes just before the target, keeping the block's order.
                    // Moving down: rows go after the target with a growing offset. For A B C D
                    // with B dropped on D, removal gives A C D, then B is inserted at 2+1, giving
                    // A C D B.
                    if (TargetIdx < ItemIdx)
                        LvProgs.Items.Insert(LvProgs.Items.IndexOf(TargetItem), item);
                    else
                        LvProgs.Items.Insert(LvProgs.Items.IndexOf(TargetItem) + 1 + Cnt++, item);
                }
                SelListVwItems.Clear();
            }
            else
            {
                // A drop on empty space below the rows appends the selected rows at the end.
                foreach (ListViewItem item in SelListVwItems)
                {
                    LvProgs.Items.Add(item);
                }
                SelListVwItems.Clear();
            }
        }

        /// <summary>
        /// Allows a move onto a tree node only if at least one selected row is a program, not a
        /// group row, whose group number differs from that node's.
        /// </summary>
        private void TvDirs_DragOver(object sender, DragEventArgs e)
        {
            Point ClientPoint;
            TreeNode TargetNode;
            PmfProgGroup PrgGroup;
            PmfProgItem PrgItem;
            bool IsMove = false;

            if (e.Data.GetDataPresent(typeof(ListViewItem).ToString(), false) == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            ClientPoint = TvDirs.PointToClient(new Point(e.X, e.Y));
            TargetNode = TvDirs.GetNodeAt(ClientPoint);
            if ((TargetNode == null) || (TargetNode.Tag == null))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            foreach (ListViewItem item in LvProgs.SelectedItems)
            {
                if (item.Tag is PmfProgItem)
                {
                    PrgGroup = (PmfProgGroup)TargetNode.Tag;
                    PrgItem = (PmfProgItem)item.Tag;
                    // Group rows never count, because groups cannot be nested.
                    if ((PrgGroup.GroupNr != PrgItem.GroupNr) && (PrgItem.IsGrp == false))
                    {
                        IsMove = true;
                        break;
                    }
                }
            }
            if (IsMove == true)
            {
                e.Effect = DragDropEffects.Move;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Moves the selected program rows into the group of the node they are dropped on. The rows
        /// are removed from the list, so the next SaveNode drops them from the source group.
        /// </summary>
        private void TvDirs_DragDrop(object sender, DragEventArgs e)
        {
            Point ClientPoint;
            TreeNode TargetNode;
            PmfProgGroup PrgGroup;
            PmfProgItem PrgItem;
            List<ListViewItem> selItems;

            e.Effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(typeof(ListViewItem).ToString(), false) == false)
                return;

            ClientPoint = TvDirs.PointToClient(new Point(e.X, e.Y));
            TargetNode = TvDirs.GetNodeAt(ClientPoint);

            if ((TargetNode == null) || (TargetNode.Tag == null) || ((TargetNode.Tag is PmfProgGroup) == false))
                return;

            PrgGroup = (PmfProgGroup)TargetNode.Tag;
            // The check uses only the first selected row's group, and the drop is cancelled when
            // that row already belongs to the target.
            if ((LvProgs.SelectedItems.Count <= 0) || ((LvProgs.SelectedItems[0].Tag is PmfProgItem) == false))
                return;

            PrgItem = (PmfProgItem)LvProgs.SelectedItems[0].Tag;
            if (PrgItem.GroupNr == PrgGroup.GroupNr)
            {
                return;
            }
            selItems = new List<ListViewItem>();
            foreach (ListViewItem item in LvProgs.SelectedItems)
            {
                selItems.Add(item);
            }
            // The selection is copied first because removing rows changes SelectedItems while it
            // is being iterated.
            foreach (ListViewItem item in selItems)
            {
                if (item.Tag is PmfProgItem) {
                    PrgItem = (PmfProgItem)item.Tag;
                    if (PrgItem.IsGrp == false)
                    {
                        PrgItem.GroupNr = PrgGroup.GroupNr;
                        PrgGroup.ProgItems.Add(PrgItem);
                        // Group rows stay in the list, so they remain in the root list.
                        LvProgs.Items.Remove(item);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Creates a new group node under the root and appends its row at the end of the root list.
        /// </summary>
        private void BtnAddDir_Click(object sender, EventArgs e)
        {
            GroupNameForm frm = new GroupNameForm();
            int Cnt = 0;

            frm.MyTitle = MainForm.rm.GetString("add_prog_grp");
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The name is checked against the GroupName of the entries in
                // MainForm.AsDatei.PrgList.
                if (ChkGroupExists(frm.GroupName) == false)
                {
                    // New number is one above the highest existing group number; with groups 1 and
                    // 3 the new group gets 4.
                    foreach (TreeNode node in RootDir.Nodes)
                    {
                        if (((PmfProgGroup)node.Tag).GroupNr > Cnt)
                            Cnt = ((PmfProgGroup)node.Tag).GroupNr;
                    }

                    TreeNode DirNode = new TreeNode(frm.GroupName, 1, 1);
                    PmfProgGroup PrgGroup = new PmfProgGroup();
                    PrgGroup.GroupNr = Cnt + 1;
                    DirNode.Tag = PrgGroup;
                    RootDir.Nodes.Add(DirNode);

                    // The current list is saved before the root list is changed and reloaded, so
                    // pending edits are kept.
                    SaveNode(SelNode);
                    PmfProgGroup RootProgGrp = (PmfProgGroup)RootDir.Tag;
                    PmfProgItem PrgItem = new PmfProgItem(0, null, true, frm.GroupName, Cnt + 1, DirNode);
                    RootProgGrp.ProgItems.Add(PrgItem);

                    // Forces LoadNode to refresh even if the root is already shown, so the new
                    // group row appears.
                    LastGrpNr = -1;
                    LoadNode(RootDir);
                    SelNode = RootDir;
                    RootDir.ExpandAll();
                }
                else
                {
                    MessageBox.Show(MainForm.rm.GetString("group_name_exists"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Removes the selected group. Its programs are appended to the end of the root list with
        /// group number 0, and the group's row is taken out of the root list.
        /// </summary>
        private void BtnDeleteDir_Click(object sender, EventArgs e)
        {
            TreeNode node;
            PmfProgGroup PrgGroup;
            PmfProgGroup RootProgGrp;
            int indx;

            node = TvDirs.SelectedNode;
            // The root cannot be deleted; the AfterSelect handler also disables the button for it.
            if (node == RootDir)
                return;

            if ((node == null) || ((node.Tag is PmfProgGroup) == false))
                return;

            // Saving first captures the deleted group's list if it is the one shown, so its
            // current members and order are the ones moved to the root.
            SaveNode(SelNode);
            PrgGroup = (PmfProgGroup)node.Tag;
            RootProgGrp = (PmfProgGroup)RootDir.Tag;
            foreach (PmfProgItem item in PrgGroup.ProgItems)
            {
                item.GroupNr = 0;
                RootProgGrp.ProgItems.Add(item);
            }
            PrgGroup.ProgItems.Clear();

            // Removes the first group row whose name matches the node text, then stops.
            for (indx=0; indx< RootProgGrp.ProgItems.Count; indx++)
            {
                if ((RootProgGrp.ProgItems[indx].IsGrp == true) && (RootProgGrp.ProgItems[indx].SubGroupName.Equals(node.Text) == true))
                {
                    RootProgGrp.ProgItems.Remove(RootProgGrp.ProgItems[indx]);
                    break;
                }
            }

            RootDir.Nodes.Remove(node);

            // Selecting the root also fires AfterSelect, which updates the button states.
            TvDirs.SelectedNode = RootDir;
            LastGrpNr = -1;
            LoadNode(RootDir);
            SelNode = RootDir;
        }

        /// <summary>
        /// Renames the selected group: updates each member's Id.GroupName, the node text and the
        /// matching root row, found by SubGroupNr.
        /// </summary>
        private void BtnEditDir_Click(object sender, EventArgs e)
        {
            GroupNameForm frm = new GroupNameForm();
            TreeNode node;
            PmfProgGroup PrgGroup;

            node = TvDirs.SelectedNode;
            if (node == RootDir)
                return;

            frm.MyTitle = MainForm.rm.GetString("edit_prog_grp");
            // Pre-fills the dialog with the current name.
            frm.GroupName = TvDirs.SelectedNode.Text;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                if (ChkGroupExists(frm.GroupName) == false)
                {
                    if (node.Tag is PmfProgGroup)
                    {
                        PrgGroup = (PmfProgGroup)node.Tag;
                        int nr = PrgGroup.GroupNr;
                        // Only program items are renamed; the stored GroupName is written again
                        // from the node text in BtnOk_Click.
                        foreach (PmfProgItem item in PrgGroup.ProgItems)
                        {
                            if (item.IsGrp == false)
                                item.Id.GroupName = frm.GroupName;
                        }
                        node.Text = frm.GroupName;
                        if (RootDir.Tag is PmfProgGroup)
                        {
                            PrgGroup = (PmfProgGroup)RootDir.Tag;
                            // The row is matched by number rather than name, so it is found even
                            // though the name is changing.
                            foreach (PmfProgItem item in PrgGroup.ProgItems)
                            {
                                if ((item.IsGrp == true) && (item.SubGroupNr == nr))
                                    item.SubGroupName = frm.GroupName;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(MainForm.rm.GetString("group_name_exists"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Selects every row and gives focus back to the list so that a following drag or key input
        /// acts on it.
        /// </summary>
        private void BtnAll_Click(object sender, EventArgs e)
        {
            LvProgs.SelectedItems.Clear();
            foreach (ListViewItem item in LvProgs.Items)
                item.Selected = true;
            ActiveControl = LvProgs;
        }

        private void BtnNone_Click(object sender, EventArgs e)
        {
            LvProgs.SelectedItems.Clear();
            ActiveControl = LvProgs;
        }

        /// <summary>
        /// Selects the rows whose text matches a user-entered regular expression, such as "^Cal"
        /// for names starting with Cal.
        /// </summary>
        private void BtnFilter_Click(object sender, EventArgs e)
        {
            InputFilterForm frm = new InputFilterForm();

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                LvProgs.SelectedItems.Clear();
                try
                {
                    foreach (ListViewItem item in LvProgs.Items)
                    {
                        // The match is case-sensitive and not anchored unless the pattern says so.
                        // An invalid pattern throws on the first row, is caught below, and leaves
                        // nothing selected.
                        if (Regex.IsMatch(item.Text, frm.FilterText))
                            item.Selected = true;
                    }
                }
                catch (ArgumentException)
                {
                }
                ActiveControl = LvProgs;
            }
        }

        /// <summary>
        /// Groups can be added only while the root is selected, because groups are one level deep;
        /// rename and delete apply only to group nodes.
        /// </summary>
        private void TvDirs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BtnAddDir.Enabled = (TvDirs.SelectedNode == RootDir);
            BtnEditDir.Enabled = (TvDirs.SelectedNode != RootDir);
            BtnDeleteDir.Enabled = (TvDirs.SelectedNode != RootDir);
        }

        /// <summary>
        /// Double-clicking a group row opens that group, just as clicking its tree node would.
        /// </summary>
        private void LvProgs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem item;
                PmfProgGroup ProgGroup;
                item = LvProgs.GetItemAt(e.X, e.Y);
                if ((item != null) && (item.Tag is PmfProgItem))
                {
                    PmfProgItem PrgItem = (PmfProgItem)item.Tag;
                    if (PrgItem.IsGrp == true)
                    {
                        // Finds the node by matching its GroupNr to the row's SubGroupNr, not by
                        // name.
                        foreach (TreeNode Node in RootDir.Nodes)
                        {
                            if (Node.Tag is PmfProgGroup)
                            {
                                ProgGroup = (PmfProgGroup)Node.Tag;
                                if (ProgGroup.GroupNr == PrgItem.SubGroupNr)
                                {
                                    // Forces the reload, saves the list being left, then shows the
                                    // group.
                                    LastGrpNr = -1;
                                    SaveNode(SelNode);
                                    LoadNode(Node);
                                    SelNode = Node;
                                    // Setting SelectedNode from code raises AfterSelect, which
                                    // updates the buttons, but not NodeMouseClick, so the list is
                                    // not saved twice.
                                    TvDirs.SelectedNode = SelNode;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether any PrgList entry already has exactly this GroupName, using a
        /// case-sensitive comparison.
        /// </summary>
        private bool ChkGroupExists(string grp_name)
        {
            bool GrpExists = false;
            foreach (KeyValuePair <int, IdentData> PrgItem in MainForm.AsDatei.PrgList)
            {
                if (PrgItem.Value.GroupName.Equals(grp_name) == true)
                {
                    GrpExists = true;
                    break;
                }
            }
            return GrpExists;
        }
    }
}

/*
 * Manages the two tree views of the main form: the project/customer tree (treeViewProjekte) and
 * the AS file tree (treeViewASDatei). In the project tree, file entries under project nodes can be
 * added, edited and deleted. Each entry keeps its description and path in ToolTipText, split by
 * CRLF, and is shown red when the resolved path does not exist. Every change writes the whole tree
 * through InitManager.Instance.WriteProjects. Drag and drop goes in three steps: ItemDrag selects
 * the dragged node, DragOver sets the allowed effect by node type pairs, and DragDrop picks
 * between reordering and reparenting and calls MoveNode. In the AS tree, a double-click or key
 * shortcut either reuses an open tab or form, or embeds a borderless editor form in a new tab with
 * a matching entry under MnuOpenTabs.
 */
using AsConfig;
using As_Datei;
using FastColoredTextBoxNS;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using ZalriTec.TabEditors;


namespace ZalriTec
{
	public partial class MainForm : Form
	{
        #region Menu-Funktionen

        #region ASDatei

        /// <summary>
        /// Adds a file entry under the selected project node. It acts only when the selected node
        /// has a parent and its Tag is PrjKndTyp.Prj, and the dialog starts with empty name,
        /// description and path.
        /// </summary>
        private void MnuKndNewFile_Click(object sender, EventArgs e)
        {
            TreeNode cnod = treeViewProjekte.SelectedNode;

            // Root-level nodes leave here, before their Tag is cast.
            if (cnod == null || cnod.Parent == null)
                return;

            PrjKndTyp typ = (PrjKndTyp)cnod.Tag;

            if (typ != PrjKndTyp.Prj)
                return;

            TreeNodeCollection nodes = cnod.Nodes;
            NewProjectFileForm newProjFormDlg = new NewProjectFileForm();
            newProjFormDlg.setDateiName("");
            newProjFormDlg.setDateiBeschreibung("");
            newProjFormDlg.setDateiPfad("");
            newProjFormDlg.ShowDialog(this);

            // The tree is changed and saved only when the dialog reports OK; cancelling leaves
            // everything as it was.
            if (newProjFormDlg.OkClicked == true)
            {
                TreeNode node = new TreeNode(newProjFormDlg.Dateiname);
                // Description and path are joined with CRLF. MnuKndEditFile_Click takes everything
                // after the last CRLF as the path and everything before it as the description, so
                // the description may itself span lines.
                node.ToolTipText = newProjFormDlg.Beschreibung + "\r\n" + newProjFormDlg.Pfad;
                node.Tag = PrjKndTyp.File;
                // The same image index is used for both states, so the icon does not change when
                // the node is selected.
                node.ImageIndex = node.SelectedImageIndex = (int)ASFileImage.FileNode;
                nodes.Add(node);
                cnod.Expand();
                // Selecting the new node puts it under the cursor, ready for the edit and delete
                // handlers.
                treeViewProjekte.SelectedNode = node;

                // A path without a drive separator (or, under Mono, a leading '/') is taken as
                // relative to the configured project path. For example, "cell1\\a.as" becomes
                // "<projectPath>\\cell1\\a.as". This is used only for the existence check below.
                if (!newProjFormDlg.Pfad.Contains(":\\") && !newProjFormDlg.Pfad.StartsWith("/"))
                    newProjFormDlg.Pfad = ConfigManager.Instance.GetProjectPath() + "\\" + newProjFormDlg.Pfad;

                // Black marks an entry whose file exists at the resolved path; red marks one that
                // is not found. The colour is set only here and in the edit handler, so it
                // reflects the disk at the time of the last add or edit.
                if (File.Exists(newProjFormDlg.Pfad))
                    node.ForeColor = Color.Black;
                else
                    node.ForeColor = Color.Red;

                // The whole tree is written after each change, so the stored project list always
                // matches what the view shows.
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }

        }

        /// <summary>
        /// Works the same way as MnuKndNewFile_Click, but the dialog is prefilled with the form's
        /// projektName and asPath fields instead of empty strings.
        /// </summary>
        private void MnuAktASPrjDatei_Click(object sender, EventArgs e)
        {
            TreeNode cnod = treeViewProjekte.SelectedNode;

            if (cnod == null || cnod.Parent == null)
                return;

            var typ = (PrjKndTyp)cnod.Tag;

            if (typ != PrjKndTyp.Prj)
                return;

            TreeNodeCollection nodes = cnod.Nodes;
            NewProjectFileForm newProjFormDlg = new NewProjectFileForm();
            newProjFormDlg.setDateiName(projektName);
            newProjFormDlg.setDateiBeschreibung("");
            newProjFormDlg.setDateiPfad(asPath);
            newProjFormDlg.ShowDialog(this);

            if (newProjFormDlg.OkClicked == true)
            {
                TreeNode node = new TreeNode(newProjFormDlg.Dateiname);
                node.ToolTipText = newProjFormDlg.Beschreibung + "\r\n" + newProjFormDlg.Pfad;
                node.Tag = PrjKndTyp.File;
                node.ImageIndex = node.SelectedImageIndex = (int)ASFileImage.FileNode;
                nodes.Add(node);
                cnod.Expand();
                treeViewProjekte.SelectedNode = node;

                // Same relative-path rule as in MnuKndNewFile_Click. The tooltip has already been
                // set with the path as typed, so only the existence check below sees the resolved
                // form.
                if (!newProjFormDlg.Pfad.Contains(":\\") && !newProjFormDlg.Pfad.StartsWith("/"))
                    newProjFormDlg.Pfad = ConfigManager.Instance.GetProjectPath() + "\\" + newProjFormDlg.Pfad;

                if (File.Exists(newProjFormDlg.Pfad))
                    node.ForeColor = Color.Black;
                else
                    node.ForeColor = Color.Red;

                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Edits the selected file entry by splitting its tooltip back into description and path.
        /// For example, "Cell file\r\nC:\\p\\a.as" gives pos = 9, pfad = Substring(11, length - 11)
        /// = "C:\\p\\a.as" and description = Remove(9) = "Cell file".
        /// </summary>
        private void MnuKndEditFile_Click(object sender, EventArgs e)
        {
            TreeNode cnod = treeViewProjekte.SelectedNode;

            if (cnod == null || cnod.Parent == null)
                return;

            var typ = (PrjKndTyp)cnod.Tag;

            if (typ != PrjKndTyp.File)
                return;

            TreeNodeCollection nodes = cnod.Parent.Nodes;
            NewProjectFileForm newProjFormDlg = new NewProjectFileForm();
            newProjFormDlg.setDateiName(cnod.Text);
            string tool = cnod.ToolTipText;
            int pos = tool.LastIndexOf("\r\n");
            // A tooltip with no CRLF is not in the format the add handlers write, so the dialog is
            // not shown at all.
            if (pos == -1)
                return;

            string pfad = tool.Substring(pos + 2, tool.Length - pos - 2);
            tool = tool.Remove(pos);

            newProjFormDlg.setDateiBeschreibung(tool);
            newProjFormDlg.setDateiPfad(pfad);
            newProjFormDlg.ShowDialog(this);

            if (newProjFormDlg.OkClicked == true)
            {
                // Name and tooltip are rebuilt in the same "description CRLF path" form, so the
                // entry can be edited again later.
                cnod.Text = newProjFormDlg.Dateiname;
                cnod.ToolTipText = newProjFormDlg.Beschreibung + "\r\n" + newProjFormDlg.Pfad;

                // Resolves relative paths as the add handlers do; the resolved path is used only
                // for the colour.
                if (!newProjFormDlg.Pfad.Contains(":\\") && !newProjFormDlg.Pfad.StartsWith("/"))
                    newProjFormDlg.Pfad = ConfigManager.Instance.GetProjectPath() + "\\" + newProjFormDlg.Pfad;

                if (File.Exists(newProjFormDlg.Pfad))
                    cnod.ForeColor = Color.Black;
                else
                    cnod.ForeColor = Color.Red;

                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        private void MnuKndDelFile_Click(object sender, EventArgs e)
        {
            // The node is read from CmCustomer.Tag, not from the tree's selection. Anything that
            // is not a TreeNode, or a root node, ends the handler.
            var cnod = CmCustomer.Tag as TreeNode;
            if (cnod == null || cnod.Parent == null)
                return;

            var typ = (PrjKndTyp)cnod.Tag;
            if (typ != PrjKndTyp.File)
                return;

            TreeNodeCollection nodes = cnod.Parent.Nodes;
            // Title and message come from the resource manager rm for culture cul; only Yes
            // removes the node.
            DialogResult res = MessageBox.Show(rm.GetString("mainform_projectfile_del", cul), rm.GetString("mainform_projectfile_del_title", cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // Removing the node from its parent's collection also removes its subtree; the
                // save that follows makes the removal lasting.
                nodes.Remove(cnod);
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        #endregion

        #region Tree View Projekte Drag and Drop

        /// <summary>
        /// Selects the dragged node first, because DragOver and DragDrop read the source from
        /// SelectedNode and not from the drag data.
        /// </summary>
        private void treeViewProjekte_ItemDrag(object sender, ItemDragEventArgs e)
        {
            var node = (TreeNode)e.Item;

            treeViewProjekte.SelectedNode = node;

            if (node == null || node.Tag == null)
                return;

            // Only Move is offered, and nodes without a Tag never start a drag.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeViewProjekte_DragOver(object sender, DragEventArgs e)
        {
            TreeNode selnode = treeViewProjekte.SelectedNode;

            // Checks for data under the TreeView and TreeNode format names; drags carrying neither
            // are rejected.
            bool target_TreeView = e.Data.GetDataPresent("System.Windows.Forms.TreeView", false);
            bool target_TreeNode = e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false);

            // Starts at None, so every early return below refuses the drop.
            e.Effect = DragDropEffects.None;

            if (!target_TreeView && !target_TreeNode || (selnode == null || selnode.Tag == null))
            {
                return;
            }

            var snodTyp = (PrjKndTyp)selnode.Tag;

            Point pt = treeViewProjekte.PointToClient(new Point(e.X, e.Y));
            TreeNode dnode = treeViewProjekte.GetNodeAt(pt);

            // Over empty space, with no node under the pointer, only Knd and KndGroup nodes may be
            // dropped; DragDrop then moves them to the top level.
            if (target_TreeView || dnode == null)
            {
                if (snodTyp == PrjKndTyp.Knd || snodTyp == PrjKndTyp.KndGroup)
                    e.Effect = DragDropEffects.Move;
                return;
            }

            // Dropping a node on itself, or on a node without a Tag, is refused.
            if (dnode == null || dnode.Tag == null || dnode == selnode)
                return;

            // Allowed pairs (source over target): File over Prj or File; Prj over PrjGroup, Knd or
            // Prj; PrjGroup over Knd or PrjGroup; Knd over KndGroup or Knd; KndGroup over KndGroup
            // or Knd. Each pair of the same type is handled in DragDrop as a reorder among
            // siblings.
            var dnodTyp = (PrjKndTyp)dnode.Tag;

            if (snodTyp == PrjKndTyp.File)
            {
                if (dnodTyp == PrjKndTyp.Prj || dnodTyp == PrjKndTyp.File)
                    e.Effect = DragDropEffects.Move;
            }

            if (snodTyp == PrjKndTyp.Prj)
            {
                if (dnodTyp == PrjKndTyp.PrjGroup || dnodTyp == PrjKndTyp.Knd || dnodTyp == PrjKndTyp.Prj)
                    e.Effect = DragDropEffects.Move;
            }

            if (snodTyp == PrjKndTyp.PrjGroup)
            {
                if (dnodTyp == PrjKndTyp.Knd || dnodTyp == PrjKndTyp.PrjGroup)
                    e.Effect = DragDropEffects.Move;
            }

            if (snodTyp == PrjKndTyp.Knd)
            {
                if (dnodTyp == PrjKndTyp.KndGroup || dnodTyp == PrjKndTyp.Knd)
                    e.Effect = DragDropEffects.Move;
            }

            if (snodTyp == PrjKndTyp.KndGroup)
            {
                if (dnodTyp == PrjKndTyp.KndGroup || dnodTyp == PrjKndTyp.Knd)
                    e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Performs the drop, choosing between reordering beside the target (left_right) and adding
        /// as a child of the target (add_node), then hands both parents to MoveNode.
        /// </summary>
        private void treeViewProjekte_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode selnode = treeViewProjekte.SelectedNode;

            bool target_TreeView = e.Data.GetDataPresent("System.Windows.Forms.TreeView", false);
            bool target_TreeNode = e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false);

            e.Effect = DragDropEffects.None;

            if (!target_TreeView && !target_TreeNode)
                return;

            if (selnode == null || selnode.Tag == null)
                return;

            // The source parent is kept now, because MoveNode needs the collection the node is
            // removed from.
            TreeNode fanod = selnode.Parent;

            var snodTyp = (PrjKndTyp)selnode.Tag;

            Point pt = treeViewProjekte.PointToClient(new Point(e.X, e.Y));
            TreeNode dnode = treeViewProjekte.GetNodeAt(pt);

            // No node under the pointer: a Knd or KndGroup is appended to the tree's root
            // collection, since MoveNode maps a null destination to treeViewProjekte.Nodes.
            if (dnode == null)
            {
                if (snodTyp == PrjKndTyp.Knd ||
                    snodTyp == PrjKndTyp.KndGroup)
                    MoveNode(selnode, dnode, fanod, null, false, true);
                return;
            }

            if (dnode.Tag == null || dnode == selnode)
                return;

            var dnodTyp = (PrjKndTyp)dnode.Tag;

            TreeNode dfanod = dnode.Parent;

            // The type of the target's parent is needed only for the KndGroup case. It is None
            // when the target sits at the root or its parent has no Tag.
            PrjKndTyp dfanodTyp;
            if (dfanod != null && dfanod.Tag != null)
            {
                dfanodTyp = (PrjKndTyp)dfanod.Tag;
            }
            else
                dfanodTyp = PrjKndTyp.None;

            bool do_move = false;
            bool left_right = false;
            bool add_node = false;

            // Any same-type drop, for example File on File or Knd on Knd, is a reorder: the source
            // is placed among the target's siblings.
            if (snodTyp == dnodTyp)
            {
                do_move = true;
                left_right = true;
            }

            if (do_move == false)
            {
                // For different types, the switch decides whether the source becomes a child of
                // the target; pairs not listed leave do_move false and nothing moves.
                switch (snodTyp)
                {
                    default:
                        break;
                    case PrjKndTyp.File:
                        if (dnodTyp == PrjKndTyp.Prj)
                        {
                            do_move = true;
                            add_node = true;
                        }
                        break;
                    case PrjKndTyp.Prj:
                        if (dnodTyp == PrjKndTyp.PrjGroup ||
                            dnodTyp == PrjKndTyp.Knd)
                        {
                            do_move = true;
                            add_node = true;
                        }
                        break;
                    case PrjKndTyp.PrjGroup:
                        if (dnodTyp == PrjKndTyp.Knd)
                        {
                            do_move = true;
                            add_node = true;
                        }
                        break;
                    case PrjKndTyp.Knd:
                        if (dnodTyp == PrjKndTyp.KndGroup)
                        {
                            do_move = true;
                            add_node = true;
                        }
                        break;
                    case PrjKndTyp.KndGroup:
                        // A KndGroup dropped on a Knd is placed beside that Knd, not inside it.
                        // This happens only when the Knd's parent is not a KndGroup, which
                        // includes a Knd at the root.
                        if (dnodTyp == PrjKndTyp.Knd && dfanodTyp != PrjKndTyp.KndGroup)
                        {
                            do_move = true;
                            left_right = true;
                        }
                        break;
                }
            }

            if (do_move)
            {
                MoveNode(selnode, dnode, fanod, dfanod, left_right, add_node);
            }
        }

        /// <param name="snode">Source Node</param>
        /// <param name="dnode">Destination Node - wohin der Sourcenode verschoben werden soll</param>
        /// <param name="psnode">Parent node of Source node</param>
        /// <param name="pdnode">Parent node of Destination node</param>
        /// <param name="p_p">left right change</param>
        /// <param name="p_c">add to Node</param>
        private void MoveNode(TreeNode snode, TreeNode dnode, TreeNode psnode, TreeNode pdnode, bool p_p, bool p_c)
        {
            // Null nodes stand for the tree itself: a null destination, source parent or
            // destination parent is mapped to treeViewProjekte.Nodes, so root-level moves use the
            // same code.
            TreeNodeCollection snodes = snode.Nodes;
            TreeNodeCollection dnodes;

            if (dnode == null)
                dnodes = treeViewProjekte.Nodes;
            else
                dnodes = dnode.Nodes;

            TreeNodeCollection psnodes;
            if (psnode == null)
                psnodes = treeViewProjekte.Nodes;
            else
                psnodes = psnode.Nodes;

            TreeNodeCollection pdnodes;
            if (pdnode == null)
                pdnodes = treeViewProjekte.Nodes;
            else
                pdnodes = pdnode.Nodes;


            // p_p reorders. The source is removed first and dnode.Index is read afterwards, so the
            // source always lands just before the target. Siblings A,B,C,D with A dropped on C:
            // removing A leaves B,C,D, C has index 1, and the result is B,A,C,D. With D dropped on
            // B: A,B,C, B has index 1, and the result is A,D,B,C.
            if (p_p)
            {
                if (psnode == pdnode)
                {
                    if (snode.Index < dnode.Index)
                    {
                        psnodes.Remove(snode);
                        psnodes.Insert(dnode.Index, snode);
                    }
                    else
                    {
                        psnodes.Remove(snode);
                        psnodes.Insert(dnode.Index, snode);
                    }
                }
                else
                {
                    psnodes.Remove(snode);
                    pdnodes.Insert(dnode.Index, snode);
                }
            }
            else if (p_c)
            {
                psnodes.Remove(snode);
                dnodes.Add(snode);
            }
            // The tree is saved on every call, even when neither flag caused a move.
            InitManager.Instance.WriteProjects(treeViewProjekte);
        }

        #endregion

        #region Tree View Projekte

        /// <summary>
        /// Only a right-click on empty space does something here: it is forwarded to
        /// tabControlTree_MouseClick. A right-click on a node is not handled in this method.
        /// </summary>
        private void treeViewProjekte_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            Point pt = new Point(e.X, e.Y);
            TreeNode node = treeViewProjekte.GetNodeAt(pt);

            if (node == null)
                tabControlTree_MouseClick(sender, e);
        }

        #endregion

        #region ASDatei

        /// <summary>
        /// Opens the editor for a node of the AS tree. An existing tab with the same Typ and Name
        /// is brought to front, or else an existing form is focused; only when neither is found is
        /// a new one created. The method is also called from the KeyDown handler for Enter, with
        /// the node as sender.
        /// </summary>
        public void treeViewASDatei_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null)
                return;

            var nData = (NodeData)node.Tag;
            if (nData == null)
                return;

            TabPage tab = FindTab(nData.Typ, nData.Name);
            if (tab != null)
            {
                MainTabCntrl.SelectedTab = tab;
                return;
            }

            Form form = FindForm(nData.Typ, nData.Name);
            if (form != null)
            {
                form.Focus();
                return;
            }

            // The wait cursor covers creating the editor and is reset after the switch. Types with
            // no case open nothing.
            Cursor.Current = Cursors.WaitCursor;

            switch (nData.Typ)
            {
                default:
                    break;
                case NodeDataTyp.Source:
                    SourceDblClick(node);
                    break;
                // Tasks and NumPgs nodes use the same text editor as Progs, showing
                // nData.Ident.PrgCode.
                case NodeDataTyp.Progs:
                    ProgsDblClick(node);
                    break;
                case NodeDataTyp.Tasks:
                    ProgsDblClick(node);
                    break;
                case NodeDataTyp.NumPgs:
                    ProgsDblClick(node);
                    break;
                case NodeDataTyp.RobotSettings:
                    RobotInfoDblClick(node);
                    break;
                case NodeDataTyp.Errorlog:
                    ErrorLogDblClick(node);
                    break;
                case NodeDataTyp.OpLog:
                    OpLogDblClick(node);
                    break;
                case NodeDataTyp.ProgExLog:
                    ProgExLogDblClick(node);
                    break;
                case NodeDataTyp.PrjCmnt:
                    PrjCmntDblClick(node);
                    break;
                case NodeDataTyp.IFPanel:
                    IFPanelDblClick(node);
                    break;
                case NodeDataTyp.Trans:
                    TransDblClick(node);
                    break;
                case NodeDataTyp.Joints:
                    JointDblClick(node);
                    break;
                case NodeDataTyp.Reals:
                    RealsDblClick(node);
                    break;
                case NodeDataTyp.SigOut:
                    SigOutDblClick(node);
                    break;
                case NodeDataTyp.SigIn:
                    SigInDblClick(node);
                    break;
                case NodeDataTyp.SigInt:
                    SigIntDblClick(node);
                    break;
                case NodeDataTyp.SigSys:
                    SigSysDblClick(node);
                    break;
                case NodeDataTyp.Bool:
                    BoolDblClick(node);
                    break;
                case NodeDataTyp.Integer:
                    IntegerDblClick(node);
                    break;
                case NodeDataTyp.Strings:
                    StringsDblClick(node);
                    break;
                case NodeDataTyp.Tools:
                    ToolsDblClick(node);
                    break;
                case NodeDataTyp.Base:
                    BaseDblClick(node);
                    break;
                case NodeDataTyp.Frame:
                    FramesDblClick(node);
                    break;
            }
            Cursor.Current = Cursors.Default;
        }

        private void treeViewASDatei_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void treeViewASDatei_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Maps keys on the AS tree to the same handlers as the menus, passing the node as sender.
        /// F5 with no modifiers refreshes the tree whatever is selected; the other shortcuts need a
        /// selected node whose Tag is NodeData.
        /// </summary>
        private void treeViewASDatei_KeyDown(object sender, KeyEventArgs e)
        {

            TreeNode node = treeViewASDatei.SelectedNode;

            if (e.Modifiers == Keys.None && e.KeyCode == Keys.F5)
            {
                RefreshTreeView();
                return;
            }

            if (node != null)
            {
                var nData = (NodeData)node.Tag;
                if (nData != null)
                {
                    NodeDataTyp nType = nData.Typ;

                    // CmASFile.Tag is set to the selected node on every key press with such a
                    // node, even when no shortcut below matches.
                    CmASFile.Tag = node;

                    switch (nType)
                    {
                        default:
                            break;
                        // Value and signal nodes: Ctrl+V pastes, Ctrl+C copies, and Enter opens
                        // the node as a double-click would.
                        case NodeDataTyp.SigOut: case NodeDataTyp.SigIn: case NodeDataTyp.SigInt: case NodeDataTyp.SigSys:
                        case NodeDataTyp.Trans: case NodeDataTyp.Joints: case NodeDataTyp.Reals: case NodeDataTyp.Integer:
                        case NodeDataTyp.Strings: case NodeDataTyp.Tools: case NodeDataTyp.Base: case NodeDataTyp.Frame: case NodeDataTyp.Bool:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }

                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Enter)
                            {
                                treeViewASDatei_NodeMouseDoubleClick(node, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                                return;
                            }
                            break;
                        // Directory nodes for programs, tasks and numbered programs support paste,
                        // copy and Delete, but have no open or rename key.
                        case NodeDataTyp.ProgDir:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                                return;
                            }
                            break;
                        case NodeDataTyp.TaskDir:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                                return;
                            }
                            break;
                        case NodeDataTyp.NumPgDir:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                                return;
                            }
                            break;
                        // Group nodes add F2 for rename to paste, copy and delete.
                        case NodeDataTyp.ProgGroup:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.F2)
                            {
                                MnuASRename_Click(node, new EventArgs());
                                return;
                            }
                            break;
                        case NodeDataTyp.TaskGroup:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.F2)
                            {
                                MnuASRename_Click(node, new EventArgs());
                                return;
                            }
                            break;
                        case NodeDataTyp.NumPgGroup:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                            }
                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.F2)
                            {
                                MnuASRename_Click(node, new EventArgs());
                                return;
                            }
                            break;
                        // Program, task and numbered-program nodes: besides paste, copy and
                        // delete, Enter opens the code editor and F2 opens the program header
                        // through MnuASProgHeader_Click.
                        case NodeDataTyp.Progs:
                        case NodeDataTyp.Tasks:
                        case NodeDataTyp.NumPgs:
                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                            {
                                MnuPaste_Click(node, new EventArgs());
                                return;
                            }

                            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
                            {
                                MnuCopy_Click(node, new EventArgs());
                                return;
                            }

                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                            {
                                MnuASDelete_Click(node, new EventArgs());
                            }

                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Enter)
                            {
                                treeViewASDatei_NodeMouseDoubleClick(node, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                            }

                            if (e.Modifiers == Keys.None && e.KeyCode == Keys.F2)
                            {
                                MnuASProgHeader_Click(node, new EventArgs());
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        #endregion

        #region OpenEditor

        /// <summary>
        /// Opens the source text of AsDatei in a new tab. A TextBoxForm is embedded as a borderless
        /// child filling the tab, and the tab's Tag holds the node data. A menu item under
        /// MnuOpenTabs points to the tab through its Tag, so MnuOpenTabs_Click can switch to it.
        /// </summary>
        public void SourceDblClick(TreeNode node)
        {
            var nData = (NodeData)node.Tag;
            if (nData == null)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // Makes the tab control the active control before the new tab and its editor are
            // created.
            ActiveControl = MainTabCntrl;

            // TopLevel must be false: WinForms refuses to add a top-level Form as a child control
            // of a TabPage.
            var frm = new TextBoxForm(nData, this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                Node = node
            };
            frm.SetText(AsDatei.Quelle);

            // The tab title is the quelltext field, not the node name.
            var tab = new TabPage(quelltext);
            tab.Controls.Add(frm);
            tab.Tag = nData;
            tab.ImageIndex = node.ImageIndex;
            // Tabs use the main tab control's font family at 8.25 pt regular.
            tab.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(tab);
            MainTabCntrl.SelectedTab = tab;

            var mnu = new ToolStripMenuItem(tab.Text)
            { Tag = tab, Image = IlASFile.Images[node.ImageIndex] };
            mnu.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(mnu);
            // Focus moves into the editor's text box only after the tab has been added and
            // selected.
            frm.SetTextboxActive();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same tab-and-menu pattern as SourceDblClick, but the text is nData.Ident.PrgCode, the
        /// tab is titled nData.Name and accepts drops. No cursor is set here; the double-click
        /// handler sets it around this call.
        /// </summary>
        public void ProgsDblClick(TreeNode node)
        {
            var nData = (NodeData)node.Tag;
            if (nData == null)
                return;

            var frm = new TextBoxForm(nData, this)
            {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                Node = node
            };
            frm.SetText(nData.Ident.PrgCode);

            var tab = new TabPage(nData.Name) { AllowDrop = true };
            tab.Controls.Add(frm);
            tab.Tag = nData;
            tab.ImageIndex = node.ImageIndex;
            tab.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(tab);
            MainTabCntrl.SelectedTab = tab;

            var mnu = new ToolStripMenuItem(tab.Text) { Tag = tab, Image = IlASFile.Images[node.ImageIndex] };
            mnu.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(mnu);
            frm.SetTextboxActive();
        }

        /// <summary>
        /// Shows a RobotInfoForm in a new tab titled robot_settings. The form gets no node data or
        /// node; only the tab's Tag keeps nData, and no text box is activated afterwards.
        /// </summary>
        public void RobotInfoDblClick(TreeNode node)
        {
            var nData = (NodeData)node.Tag;
            if (nData == null)
                return;

            var frm = new RobotInfoForm()
            {
                TopLevel = false
                                        ,
                Visible = true
                                        ,
                FormBorderStyle = FormBorderStyle.None
                                        ,
                Dock = DockStyle.Fill
            };

            var tab = new TabPage(robot_settings) { AllowDrop = true };
            tab.Controls.Add(frm);
            tab.Tag = nData;
            tab.ImageIndex = node.ImageIndex;
            tab.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25F, FontStyle.Regular);
            MainTabCntrl.TabPages.Add(tab);
            MainTabCntrl.SelectedTab = tab;

            var mnu = new ToolStripMenuItem(tab.Text) { Tag = tab, Image = IlASFile.Images[node.ImageIndex] };
            mnu.Click += MnuOpenTabs_Click;
            MnuOpenTabs.DropDownItems.Add(mnu);
        }

        #endregion
    }
}

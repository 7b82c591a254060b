/*
 * Handles the tree view of an AS file: dragging program, task and NumPg nodes and their groups
 * between directories and groups, plus two context-menu actions, one opening a node in its own
 * window and one importing data from a file into a node. A drag runs through four handlers.
 * ItemDrag starts it only for movable nodes. DragEnter makes the dragged node the selected node.
 * DragOver reads that selection to decide whether a target is allowed. DragDrop takes the node
 * from the drag data and moves it. Every move sets Changer and calls SetDirty on the affected
 * parents. Both menu handlers find their target node in CmASFile.Tag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Resources;
using As_Datei;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        #region TreeViewASDatei

        #region DragDrop

        /// <summary>
        /// Moves the dropped node and may change its kind. A same-parent reorder runs first. Then
        /// one block per source type runs in sequence, not as an else-chain, so a node that one
        /// block converts can also match a later block in the same drop.
        /// </summary>
        private void treeViewASDatei_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode tnSelected = treeViewASDatei.SelectedNode;

            // Starting from None means any early return below leaves the drop with no effect.
            e.Effect = DragDropEffects.None;

            // WinForms names the data format of an object passed to DoDragDrop after its type's
            // full name, so this string matches the TreeNode that ItemDrag passes in.
            if (!e.Data.GetDataPresent(("System.Windows.Forms.TreeNode"), false)) { return; }

            // The node being moved comes from the drag data, which replaces the selected node read
            // above.
            tnSelected = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

            if ((tnSelected == null) || (tnSelected.Tag == null)) { return; }

            NodeData dSrc = (NodeData)tnSelected.Tag;
            TreeNode tnParent;
            TreeNode Pare;
            TreeNode tnDest = null;
            NodeData dDst;
            // e.X and e.Y are screen coordinates, so they are converted to tree-view client
            // coordinates before the hit test.
            Point ptClient = this.treeViewASDatei.PointToClient(new Point(e.X, e.Y));

            tnDest = treeViewASDatei.GetNodeAt(ptClient);

            // Untagged nodes carry no NodeData to check. A node dropped on itself has nowhere to
            // go.
            if ((tnDest == null) || (tnDest.Tag == null) || (tnDest == tnSelected)) { return; }

            dDst = (NodeData)tnDest.Tag;

            // The only allowed targets are the nine program, task and NumPg directories, groups
            // and entries. Anything else leaves the tree unchanged.
            if ((dDst.Typ != NodeDataTyp.ProgDir) &&
                (dDst.Typ != NodeDataTyp.ProgGroup) &&
                (dDst.Typ != NodeDataTyp.Progs) &&
                (dDst.Typ != NodeDataTyp.TaskDir) &&
                (dDst.Typ != NodeDataTyp.TaskGroup) &&
                (dDst.Typ != NodeDataTyp.Tasks) &&
                (dDst.Typ != NodeDataTyp.NumPgDir) &&
                (dDst.Typ != NodeDataTyp.NumPgGroup) &&
                (dDst.Typ != NodeDataTyp.NumPgs))
            { return; }

            // These six movable source types are the same set that ItemDrag and DragEnter allow.
            if ((dSrc.Typ != NodeDataTyp.Progs) &&
                (dSrc.Typ != NodeDataTyp.ProgGroup) &&
                (dSrc.Typ != NodeDataTyp.Tasks) &&
                (dSrc.Typ != NodeDataTyp.TaskGroup) &&
                (dSrc.Typ != NodeDataTyp.NumPgs) &&
                (dSrc.Typ != NodeDataTyp.NumPgGroup)
                ) { return; }

            // tnParent is the source's current parent and Pare is the target's parent. Pare is the
            // collection into which the insert-before branches below place the node.
            tnParent = tnSelected.Parent;
            Pare = tnDest.Parent;

            #region SameParents

            // When both nodes share a parent, the drop is first handled here as a reorder, or as a
            // move into a sibling group.
            if (tnParent == Pare)
            {
                // A non-group dropped on a sibling group goes inside that group. A group dropped
                // on a sibling group only changes its position among the siblings.
                if ((dDst.Typ == NodeDataTyp.ProgGroup) || (dDst.Typ == NodeDataTyp.TaskGroup) || (dDst.Typ == NodeDataTyp.NumPgGroup))
                {
                    if ((dSrc.Typ != NodeDataTyp.ProgGroup) &&
                        (dSrc.Typ != NodeDataTyp.TaskGroup) &&
                        (dSrc.Typ != NodeDataTyp.NumPgGroup))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        // Add appends the node at the end of the group. tnParent is then re-read
                        // below, so for a program, task or NumPg the type block removes the node
                        // from this group again and reinserts it at the group's front.
                        tnDest.Nodes.Add(tnSelected);
                        SetDirty(true, tnDest, true);
                    }
                    else
                    {
                        // If the target comes earlier, its index does not shift when the source is
                        // removed. For example, with A, B, C and C dropped on A, C is inserted at
                        // 0, giving C, A, B.
                        if (tnDest.Index < tnSelected.Index)
                        {
                            tnParent.Nodes.Remove(tnSelected);
                            tnParent.Nodes.Insert(tnDest.Index, tnSelected);
                        }
                        else
                        {
                            tnParent.Nodes.Remove(tnSelected);
                            // tnDest.Index is read after the Remove, so +1 places the source just
                            // after the target. For example, with A, B, C and A dropped on C, C's
                            // index becomes 1 and A is inserted at 2, giving B, C, A.
                            tnParent.Nodes.Insert((tnDest.Index + 1), tnSelected);
                        }
                    }
                }
                else
                {
                    // Dropping on a sibling that is not a group uses the same ordering: the source
                    // ends up before a target that came earlier, and after a target that came
                    // later.
                    if (tnDest.Index < tnSelected.Index)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnParent.Nodes.Insert(tnDest.Index, tnSelected);
                    }
                    else
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnParent.Nodes.Insert((tnDest.Index + 1), tnSelected);
                    }
                }
                treeViewASDatei.SelectedNode = tnSelected;
                // Changer is set on every successful move in this handler, together with SetDirty
                // on the parents that were touched.
                Changer = true;
                SetDirty(true, tnParent, true);
            }

            #endregion SameParents

            // The blocks below take the node from its parent by that parent's Nodes.Remove, which under Mono leaves a
            // node that the block above has moved elsewhere (.NET takes it from wherever it is).
            tnParent = tnSelected.Parent;

            #region Progs

            // Programs can go into a program directory or group, before another program in a
            // different parent, or into the task or NumPg directory. The last case converts them.
            if (dSrc.Typ == NodeDataTyp.Progs)
            {
                if ((dDst.Typ == NodeDataTyp.ProgDir) ||
                    (dDst.Typ == NodeDataTyp.ProgGroup) ||
                    (dDst.Typ == NodeDataTyp.Progs) ||
                    (dDst.Typ == NodeDataTyp.TaskDir) ||
                    (dDst.Typ == NodeDataTyp.NumPgDir))
                {
                    // Dropping into a directory or group puts the program at the top of its child
                    // list (index 0), not at the end.
                    if (dDst.Typ == NodeDataTyp.ProgDir)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    if (dDst.Typ == NodeDataTyp.ProgGroup)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    // Dropping on a program inserts the source in front of it, in the target's
                    // parent. If both nodes share a parent, the SameParents reorder has already
                    // placed it, so this is skipped.
                    if ((dDst.Typ == NodeDataTyp.Progs) && (tnParent != Pare))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        // Pare.Nodes.Insert at tnDest.Index places the source just before the
                        // target in the target's own parent. That parent may be a directory or a
                        // group.
                        Pare.Nodes.Insert(tnDest.Index, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, Pare, true);
                    }

                    // Moving a program into the task or NumPg directory turns it into that kind of
                    // entry. It lands at the front of the directory, never inside a group there.
                    if ((dDst.Typ == NodeDataTyp.TaskDir) || (dDst.Typ == NodeDataTyp.NumPgDir))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);

                        // The two Ident flags follow the target directory. IsPC is true only for
                        // the task directory and IsNumPg only for the NumPg directory, so at most
                        // one is set.
                        dSrc.Ident.IsPC = dDst.Typ == NodeDataTyp.TaskDir;
                        dSrc.Ident.IsNumPg = dDst.Typ == NodeDataTyp.NumPgDir;

                        // Because Typ changes here, the Tasks or NumPgs block further down also
                        // matches this same drop. That block again removes the node and inserts it
                        // at the front of tnDest.
                        if (dDst.Typ == NodeDataTyp.TaskDir)
                        {
                            dSrc.Typ = NodeDataTyp.Tasks;
                        }

                        if (dDst.Typ == NodeDataTyp.NumPgDir)
                        {
                            dSrc.Typ = NodeDataTyp.NumPgs;
                        }

                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }
                }
            }

            #endregion Progs

            #region Tasks

            // Mirrors the program block for tasks: into a task directory or group at the front,
            // before a task in another parent, or converted when dropped on the program or NumPg
            // directory.
            if (dSrc.Typ == NodeDataTyp.Tasks)
            {
                if ((dDst.Typ == NodeDataTyp.TaskDir) ||
                    (dDst.Typ == NodeDataTyp.TaskGroup) ||
                    (dDst.Typ == NodeDataTyp.Tasks) ||
                    (dDst.Typ == NodeDataTyp.ProgDir) ||
                    (dDst.Typ == NodeDataTyp.NumPgDir))
                {
                    if (dDst.Typ == NodeDataTyp.TaskDir)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    if (dDst.Typ == NodeDataTyp.TaskGroup)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    // Tasks that share a parent were already reordered in the same-parent step, so
                    // this insert-before runs only across parents.
                    if ((dDst.Typ == NodeDataTyp.Tasks) && (tnParent != Pare))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        Pare.Nodes.Insert(tnDest.Index, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, Pare, true);
                    }

                    // A task leaving the task directory always loses IsPC. It gains IsNumPg only
                    // when it goes to the NumPg directory.
                    if ((dDst.Typ == NodeDataTyp.ProgDir) || (dDst.Typ == NodeDataTyp.NumPgDir))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);

                        dSrc.Ident.IsPC = false;
                        dSrc.Ident.IsNumPg = dDst.Typ == NodeDataTyp.NumPgDir;

                        if (dDst.Typ == NodeDataTyp.ProgDir)
                            dSrc.Typ = NodeDataTyp.Progs;

                        // Converting to NumPgs makes the NumPgs block below match as well, and it
                        // re-inserts the node at the front of the same directory. A conversion to
                        // Progs is not repeated, because the Progs block has already run.
                        if (dDst.Typ == NodeDataTyp.NumPgDir)
                            dSrc.Typ = NodeDataTyp.NumPgs;

                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }
                }
            }

            #endregion Tasks

            #region NumPgs

            // Mirrors the program block for NumPg entries: they stay within the NumPg directory
            // and groups, or are converted when dropped on the program or task directory.
            if (dSrc.Typ == NodeDataTyp.NumPgs)
            {
                if ((dDst.Typ == NodeDataTyp.NumPgDir) ||
                    (dDst.Typ == NodeDataTyp.NumPgGroup) ||
                    (dDst.Typ == NodeDataTyp.NumPgs) ||
                    (dDst.Typ == NodeDataTyp.ProgDir) ||
                    (dDst.Typ == NodeDataTyp.TaskDir))
                {
                    if (dDst.Typ == NodeDataTyp.NumPgDir)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    if (dDst.Typ == NodeDataTyp.NumPgGroup)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    if ((dDst.Typ == NodeDataTyp.NumPgs) && (tnParent != Pare))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        Pare.Nodes.Insert(tnDest.Index, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, Pare, true);
                    }

                    if ((dDst.Typ == NodeDataTyp.ProgDir) || (dDst.Typ == NodeDataTyp.TaskDir))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);

                        // IsPC is set only when moving to the task directory, and IsNumPg is
                        // always cleared, so the flags match the new Typ.
                        dSrc.Ident.IsPC = dDst.Typ == NodeDataTyp.TaskDir;
                        dSrc.Ident.IsNumPg = false;

                        if (dDst.Typ == NodeDataTyp.ProgDir)
                        {
                            dSrc.Typ = NodeDataTyp.Progs;
                        }

                        if (dDst.Typ == NodeDataTyp.TaskDir)
                        {
                            dSrc.Typ = NodeDataTyp.Tasks;
                        }

                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }
                }
            }

            #endregion NumPgs

            #region ParentNodes of Progs

            // A program group may move only to the top of the program directory, or before a
            // program that sits directly in that directory. Groups are never nested inside groups.
            if ((dSrc.Typ == NodeDataTyp.ProgGroup))
            {
                if ((dDst.Typ == NodeDataTyp.ProgDir) || (dDst.Typ == NodeDataTyp.Progs))
                {
                    if (dDst.Typ == NodeDataTyp.ProgDir)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    // There is no different-parent test here. When the group and the program share
                    // the directory, this runs after the same-parent reorder and puts the group
                    // back in front of the program. For example, G, P becomes P, G and then G, P
                    // again.
                    if ((dDst.Typ == NodeDataTyp.Progs) && (((NodeData)Pare.Tag).Typ == NodeDataTyp.ProgDir))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        Pare.Nodes.Insert(tnDest.Index, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, Pare, true);
                    }
                }
            }

            #endregion ParentNodes of Progs

            #region ParentNodes of Tasks

            // Task groups follow the same rules as program groups, within the task directory.
            if (dSrc.Typ == NodeDataTyp.TaskGroup)
            {
                if ((dDst.Typ == NodeDataTyp.TaskDir) || (dDst.Typ == NodeDataTyp.Tasks))
                {
                    if (dDst.Typ == NodeDataTyp.TaskDir)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    if ((dDst.Typ == NodeDataTyp.Tasks) && (((NodeData)Pare.Tag).Typ == NodeDataTyp.TaskDir))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        Pare.Nodes.Insert(tnDest.Index, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, Pare, true);
                    }
                }
            }

            #endregion ParentNodes of Tasks

            #region ParentNodes of NumPgss

            // NumPg groups follow the same rules as program groups, within the NumPg directory. A
            // group dropped on a group under a different parent matches no block and stays where
            // it is.
            if (dSrc.Typ == NodeDataTyp.NumPgGroup)
            {
                if ((dDst.Typ == NodeDataTyp.NumPgDir) || (dDst.Typ == NodeDataTyp.NumPgs))
                {
                    if (dDst.Typ == NodeDataTyp.NumPgDir)
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        tnDest.Nodes.Insert(0, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, tnDest, true);
                    }

                    if ((dDst.Typ == NodeDataTyp.NumPgs) && (((NodeData)Pare.Tag).Typ == NodeDataTyp.NumPgDir))
                    {
                        tnParent.Nodes.Remove(tnSelected);
                        Pare.Nodes.Insert(tnDest.Index, tnSelected);
                        treeViewASDatei.SelectedNode = tnSelected;
                        Changer = true;
                        SetDirty(true, tnParent, true);
                        SetDirty(true, Pare, true);
                    }
                }
            }

            #endregion ParentNodes of NumPgss

            #region Reset ExpandedNode to avoid redrawing problems

            // Setting the target's text to empty and back leaves the label unchanged. It makes the
            // tree view update that node after the moves above.
            string name = tnDest.Text;
            tnDest.Text = "";
            tnDest.Text = name;

            #endregion Reset ExpandedNode to avoid redrawing problems
        }

        /// <summary>
        /// Starts a drag for a tree node. It offers Move only for the six movable types, so other
        /// nodes can be dragged but never dropped anywhere.
        /// </summary>
        private void treeViewASDatei_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag payload is the TreeNode itself, which is why the other handlers look for
            // the TreeNode data format.
            TreeNode _Node = (TreeNode)e.Item;

            if ((_Node == null) || (_Node.Tag == null)) { return; }

            NodeData data = (NodeData)_Node.Tag;

            if ((data.Typ == NodeDataTyp.Progs) ||
                (data.Typ == NodeDataTyp.ProgGroup) ||
                (data.Typ == NodeDataTyp.Tasks) ||
                (data.Typ == NodeDataTyp.TaskGroup) ||
                (data.Typ == NodeDataTyp.NumPgs) ||
                (data.Typ == NodeDataTyp.NumPgGroup)
)
            { DoDragDrop(e.Item, DragDropEffects.Move); }
            else DoDragDrop(e.Item, DragDropEffects.None);
        }

        /// <summary>
        /// Sets the cursor effect while hovering. It mirrors the rules DragDrop applies, so a Move
        /// effect shown here should match a move that DragDrop actually performs.
        /// </summary>
        private void treeViewASDatei_DragOver(object sender, DragEventArgs e)
        {
            // The source comes from the selection rather than the drag data. This relies on
            // DragEnter having selected the dragged node.
            TreeNode tnSelected = treeViewASDatei.SelectedNode;

            e.Effect = DragDropEffects.None;

            if (!e.Data.GetDataPresent(("System.Windows.Forms.TreeNode"), false) || (tnSelected == null)) { return; }

            TreeNode tnDest;
            NodeData dSrc = (NodeData)tnSelected.Tag;

            // Nodes without NodeData cannot be checked, so they get no effect.
            if (dSrc == null) { return; }

            NodeData dDst;
            Point ptClient = treeViewASDatei.PointToClient(new Point(e.X, e.Y));

            tnDest = treeViewASDatei.GetNodeAt(ptClient);

            if ((tnDest == null) || (tnDest.Tag == null) || (tnDest == tnSelected)) { return; }

            dDst = (NodeData)tnDest.Tag;

            if ((dDst.Typ != NodeDataTyp.ProgDir) &&
                (dDst.Typ != NodeDataTyp.ProgGroup) &&
                (dDst.Typ != NodeDataTyp.Progs) &&
                (dDst.Typ != NodeDataTyp.TaskDir) &&
                (dDst.Typ != NodeDataTyp.TaskGroup) &&
                (dDst.Typ != NodeDataTyp.Tasks) &&
                (dDst.Typ != NodeDataTyp.NumPgDir) &&
                (dDst.Typ != NodeDataTyp.NumPgGroup) &&
                (dDst.Typ != NodeDataTyp.NumPgs))
            { return; }

            // A program may land on a program, a program group, or any of the three directories.
            // Dropping on a task directory or NumPg directory converts it.
            if (dSrc.Typ == NodeDataTyp.Progs)
            {
                if ((dDst.Typ == NodeDataTyp.Progs) ||
                    (dDst.Typ == NodeDataTyp.ProgGroup) ||
                    (dDst.Typ == NodeDataTyp.ProgDir) ||
                    (dDst.Typ == NodeDataTyp.TaskDir) ||
                    (dDst.Typ == NodeDataTyp.NumPgDir))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }

            // A program group may go on the program directory or another program group. It may
            // also go on a program, but only when that program sits directly in the program
            // directory. The parent null checks cover programs at the tree root.
            if (dSrc.Typ == NodeDataTyp.ProgGroup)
            {
                if ((dDst.Typ == NodeDataTyp.ProgDir) || (dDst.Typ == NodeDataTyp.ProgGroup))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                else
                if ((dDst.Typ == NodeDataTyp.Progs) &&
                    (tnDest.Parent != null) &&
                    (tnDest.Parent.Tag != null) &&
                    (((NodeData)tnDest.Parent.Tag).Typ == NodeDataTyp.ProgDir))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }

            // A task may land on a task, a task group, or any of the three directories.
            if (dSrc.Typ == NodeDataTyp.Tasks)
            {
                if ((dDst.Typ == NodeDataTyp.Tasks) ||
                    (dDst.Typ == NodeDataTyp.TaskGroup) ||
                    (dDst.Typ == NodeDataTyp.TaskDir) ||
                    (dDst.Typ == NodeDataTyp.ProgDir) ||
                    (dDst.Typ == NodeDataTyp.NumPgDir))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }

            // A task group may go on the task directory, on another task group, or on a task
            // directly under the task directory.
            if (dSrc.Typ == NodeDataTyp.TaskGroup)
            {
                if ((dDst.Typ == NodeDataTyp.TaskDir) || (dDst.Typ == NodeDataTyp.TaskGroup))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                else
                if ((dDst.Typ == NodeDataTyp.Tasks) &&
                    (tnDest.Parent != null) &&
                    (tnDest.Parent.Tag != null) &&
                    (((NodeData)tnDest.Parent.Tag).Typ == NodeDataTyp.TaskDir))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }

            // A NumPg entry may land on a NumPg entry, a NumPg group, or any of the three
            // directories.
            if (dSrc.Typ == NodeDataTyp.NumPgs)
            {
                if ((dDst.Typ == NodeDataTyp.NumPgs) ||
                    (dDst.Typ == NodeDataTyp.NumPgGroup) ||
                    (dDst.Typ == NodeDataTyp.NumPgDir) ||
                    (dDst.Typ == NodeDataTyp.ProgDir) ||
                    (dDst.Typ == NodeDataTyp.TaskDir))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }

            // A NumPg group may go on the NumPg directory, on another NumPg group, or on an entry
            // directly under the NumPg directory. This is the last check, so no return is needed
            // after it.
            if (dSrc.Typ == NodeDataTyp.NumPgGroup)
            {
                if ((dDst.Typ == NodeDataTyp.NumPgDir) || (dDst.Typ == NodeDataTyp.NumPgGroup))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                else
                if ((dDst.Typ == NodeDataTyp.NumPgs) &&
                    (tnDest.Parent != null) &&
                    (tnDest.Parent.Tag != null) &&
                    (((NodeData)tnDest.Parent.Tag).Typ == NodeDataTyp.NumPgDir))
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// When a drag enters the tree, shows Move for movable node types and selects the dragged
        /// node so that DragOver can read it as the source.
        /// </summary>
        private void treeViewASDatei_DragEnter(object sender, DragEventArgs e)
        {
            // The null check below covers drags that carry no tree node.
            TreeNode dragNode = (TreeNode)e.Data.GetData(("System.Windows.Forms.TreeNode"));

            if (dragNode == null) { return; }

            NodeData ndata = (NodeData)(dragNode.Tag);

            e.Effect = DragDropEffects.None;
            if (ndata != null)
            {
                if ((ndata.Typ == NodeDataTyp.Progs) ||
                    (ndata.Typ == NodeDataTyp.Tasks) ||
                    (ndata.Typ == NodeDataTyp.NumPgs) ||
                    (ndata.Typ == NodeDataTyp.ProgGroup) ||
                    (ndata.Typ == NodeDataTyp.TaskGroup) ||
                    (ndata.Typ == NodeDataTyp.NumPgGroup))
                {
                    e.Effect = DragDropEffects.Move;
                    // Selecting the dragged node here is what ties DragOver's SelectedNode lookup
                    // to the actual drag source.
                    treeViewASDatei.SelectedNode = dragNode;
                }
            }
        }


        #endregion DragDrop

        #endregion TreeViewASDatei

        #region Separates & Meldungen

        /// <summary>
        /// Open selected item in a separate window
        /// </summary>
        private void separatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu's Tag holds the node it was opened on, which is not necessarily the
            // tree's current selection.
            TreeNode tnSelected = (TreeNode)CmASFile.Tag;

            if ((tnSelected == null) || (tnSelected.Tag == null)) { return; }

            NodeData nData = ((NodeData)tnSelected.Tag);

            // If the node is already open in a tab, that tab is selected. If it is open in a
            // separate form, that form is focused. Only when neither exists is a new window
            // created.
            TabPage tp = FindTab(nData.Typ, nData.Name);

            if (tp != null)
            {
                MainTabCntrl.SelectedTab = tp;
                return;
            }

            Form fm = FindForm(nData.Typ, nData.Name);

            if (fm != null)
            {
                fm.Focus();
                return;
            }

            // Each node type has its own window builder, all called with the same fixed arguments.
            // Types not listed here, such as directories and groups, open nothing.
            switch (nData.Typ)
            {
                case NodeDataTyp.Source: SourceToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.PrjCmnt: PrjCmntToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.IFPanel: IFPanelToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.RobotSettings: RobotInfoToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Errorlog: ErrorLogToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.OpLog: OpLogToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.ProgExLog: ProgExLogToWin(tnSelected, false, 0, 0, 0, 0, false); break;

                // Programs, tasks and NumPg entries all share one program window.
                case NodeDataTyp.Progs:
                case NodeDataTyp.Tasks:
                case NodeDataTyp.NumPgs: ProgToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Trans: TransToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Joints: JointToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Reals: RealsToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Strings: StringsToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Integer: IntegerToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.SigOut: SigOutToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.SigIn: SigInToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.SigInt: SigIntToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.SigSys: SigSysToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Bool: BoolToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Tools: ToolsToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Base: BaseToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                case NodeDataTyp.Frame: FrameToWin(tnSelected, false, 0, 0, 0, 0, false); break;
                default: break;
            }
        }

        /// <summary>
        /// Import selected list from file
        /// </summary>
        private void ImportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu target is read with as, so a Tag that is not a TreeNode becomes null and
            // the import stops below.
            TreeNode selNode = CmASFile.Tag as TreeNode;

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = false;
            ofd.CheckFileExists = true;
            // The file dialog starts in the project directory for every node type.
            ofd.InitialDirectory = ProjectDir;

            if ((selNode == null) || (selNode.Tag == null)) { return; }

            NodeData ndata = (NodeData)selNode.Tag;

            // The wait cursor stays on while the dialog is open and the file is imported, and is
            // reset at the end.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Picks the dialog title from the resource manager and a file filter for the node
            // type. Each filter lists the type's own extension first, then AS files, then all
            // files.
            switch (ndata.Typ)
            {
                case NodeDataTyp.Trans:
                    ofd.Title = rm.GetString("mainform_import_trans");
                    ofd.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Tools:
                    ofd.Title = rm.GetString("mainform_import_tools");
                    ofd.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Base:
                    ofd.Title = rm.GetString("mainform_import_bases");
                    ofd.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Frame:
                    ofd.Title = rm.GetString("mainform_import_frames");
                    ofd.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Joints:
                    ofd.Title = rm.GetString("mainform_import_joints");
                    ofd.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Reals:
                    ofd.Title = rm.GetString("mainform_import_reals");
                    ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.SigOut:
                    ofd.Title = rm.GetString("mainform_import_signals");
                    ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.SigIn:
                    ofd.Title = rm.GetString("mainform_import_signals");
                    ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.SigInt:
                    ofd.Title = rm.GetString("mainform_import_signals");
                    ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.SigSys:
                    ofd.Title = rm.GetString("mainform_import_signals");
                    ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Bool:
                    ofd.Title = rm.GetString("mainform_import_bool");
                    ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Integer:
                    ofd.Title = rm.GetString("mainform_import_integer");
                    ofd.Filter = "Integer file (*.in)| *.in|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Strings:
                    ofd.Title = rm.GetString("mainform_import_strings");
                    ofd.Filter = "String file (*.st)| *.st|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // Directory and group nodes are expanded before importing, so the imported
                // children become visible.
                case NodeDataTyp.ProgDir:
                case NodeDataTyp.ProgGroup:
                    ofd.Title = rm.GetString("mainform_import_programs");
                    ofd.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    selNode.Expand();
                    break;

                case NodeDataTyp.Progs:
                    ofd.Title = rm.GetString("mainform_import_program");
                    ofd.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.TaskDir:
                case NodeDataTyp.TaskGroup:
                    ofd.Title = rm.GetString("mainform_import_tasks");
                    ofd.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    selNode.Expand();
                    break;

                case NodeDataTyp.Tasks:
                    ofd.Title = rm.GetString("mainform_import_task");
                    ofd.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // NumPg directories and groups reuse the tasks title and the program-file filter.
                case NodeDataTyp.NumPgDir:
                case NodeDataTyp.NumPgGroup:
                    ofd.Title = rm.GetString("mainform_import_tasks");
                    ofd.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    selNode.Expand();
                    break;

                case NodeDataTyp.NumPgs:
                    ofd.Title = rm.GetString("mainform_import_task");
                    ofd.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Errorlog:
                    ofd.Title = rm.GetString("mainform_import_elog");
                    ofd.Filter = "ErrorLog file (*.el)| *.el|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.OpLog:
                    ofd.Title = rm.GetString("mainform_import_oplog");
                    ofd.Filter = "OLog file (*.ol)| *.ol|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.ProgExLog:
                    ofd.Title = rm.GetString("mainform_import_progexlog");
                    ofd.Filter = "XLog file (*.xl)| *.xl|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.IFPanel:
                    ofd.Title = rm.GetString("mainform_import_ifpanel");
                    ofd.Filter = "AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // Robot settings, and any type not listed, leave the title and filter unset, but
                // the dialog is still shown and an import is still attempted.
                case NodeDataTyp.RobotSettings:
                    break;

                default: break;
            }

            // A cancelled dialog skips the import and only resets the cursor.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    string data;

                    try
                    {
                        // The file is read whole with AsEncoding. A read failure is reported on
                        // its own, with the system message appended to the localized error text,
                        // and the handler returns.
                        data = File.ReadAllText(ofd.FileName, AsEncoding);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(rm.GetString("file_open_error") + ex.Message, rm.GetString("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        data = "";
                        return;
                    }

                    // ImportData merges the text into the selected node. Passing ExportType.File
                    // and true marks the data as coming from a file.
                    ImportData(selNode, data, ExportType.File, true);
                    data = "";
                }
                catch (Exception ex)
                {
                    // Any other failure during import is shown with the full exception text,
                    // including its stack trace.
                    System.Windows.Forms.MessageBox.Show((ex.ToString()), rm.GetString("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // Restores the normal cursor after a completed or cancelled import.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }




        #endregion Separates & Meldungen
    }
}

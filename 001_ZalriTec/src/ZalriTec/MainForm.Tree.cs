/*
 * Manages the customer/project tree in the main form. It is a hierarchy of customer groups,
 * customers, project groups, projects and files, and each node's Tag holds its PrjKndTyp kind.
 * Right-clicks and key presses decide which CmCustomer menu actions apply, and they store the
 * target node in CmCustomer.Tag, where the add, edit and delete handlers read it back. Each change
 * goes through a NewCustomerForm dialog or a Yes/No confirmation and a sibling-name duplicate
 * check, then alters the tree and saves the whole tree with InitManager.Instance.WriteProjects.
 * Opening a file node, by double-click or Enter, offers to save unsaved changes and warns while
 * CommThr is running. It then takes the path from the node's tooltip, closes the current file and
 * opens the new one under a title built from the node's ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AsConfig;
using As_Datei;
using System.IO;

namespace ZalriTec
{
    public partial class MainForm
    {
        /// <summary>
        /// Closes each window in Wins and removes each tab in MainTabCntrl whose Tag NodeData has a
        /// Typ other than Source, so only Source views stay open. Every window and tab Tag must be
        /// a NodeData: any other object makes the cast throw, and a null Tag fails when Typ is
        /// read.
        /// </summary>
        public void CloseSourceGenerate()
        {
            NodeData ndt;

            foreach (Form f in Wins)
            {
                ndt = (NodeData)f.Tag;
                if (ndt.Typ != NodeDataTyp.Source)
                    f.Close();
            }
            // ToList copies the tab pages first, so pages can be removed inside the loop without
            // changing the collection being enumerated.
            foreach (TabPage tp in MainTabCntrl.TabPages.Cast<TabPage>().ToList())
            {
                ndt = (NodeData)tp.Tag;
                if (ndt.Typ != NodeDataTyp.Source)
                    MainTabCntrl.TabPages.Remove(tp);
            }
        }

        /// <summary>
        /// Removes every tab whose reference is not the one held in CmTabs.Tag. If that Tag is null
        /// or holds something that is not one of these pages, every tab is removed.
        /// </summary>
        private void closeAllOtherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TabPage tp in MainTabCntrl.TabPages.Cast<TabPage>().ToList())
            {
                if (tp != CmTabs.Tag)
                    MainTabCntrl.TabPages.Remove(tp);
            }
        }

        /// <summary>
        /// Only right-clicks are handled. The clicked node becomes the selected node, the menu
        /// shows only the items that fit its kind, and the node is stored as the target of the menu
        /// actions.
        /// </summary>
        private void treeViewProjekte_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode tn = treeViewProjekte.SelectedNode = e.Node;
                // The node's Tag must be a boxed PrjKndTyp; the unboxing cast throws for any other
                // Tag.
                PrjKndTyp typ = (PrjKndTyp)tn.Tag;
                // Every item is hidden first so that items shown for a previously clicked node of
                // another kind do not stay visible; the switch below then turns on only the ones
                // for this kind.
                MnuKndNewPrj.Visible = false;
                MnuKndNewPrjGrp.Visible = false;
                MnuPrjSep.Visible = false;
                MnuKndEditPrjGrp.Visible = false;
                MnuKndDelPrjGrp.Visible = false;
                MnuKndNewFile.Visible = false;
                MnuKndEditKnd.Visible = false;
                MnuKndDelKnd.Visible = false;
                MnuKndNewKnd.Visible = false;
                MnuKndEditPrj.Visible = false;
                MnuKndDelPrj.Visible = false;
                MnuKndEditFile.Visible = false;
                MnuKndDelFile.Visible = false;
                MnuKndNewKndGrp.Visible = false;
                MnuKndEditKndGrp.Visible = false;
                MnuKndDelKndGrp.Visible = false;
                MnuAktASPrjDatei.Visible = false;
                // For example, a customer (Knd) node offers new project, new project group, edit
                // and delete. A customer group offers new customer, and a project group offers new
                // project but no new group. A File node gets no separator.
                switch (typ)
                {
                    case PrjKndTyp.Knd:
                        MnuKndNewPrj.Visible = true;
                        MnuKndNewPrjGrp.Visible = true;
                        MnuPrjSep.Visible = true;
                        MnuKndEditKnd.Visible = true;
                        MnuKndDelKnd.Visible = true;
                        break;
                    case PrjKndTyp.Prj:
                        MnuKndNewFile.Visible = true;
                        // The MnuAktASPrjDatei entry appears only when asPath is non-empty and
                        // names an existing file.
                        if (asPath != "" && File.Exists(asPath))
                            MnuAktASPrjDatei.Visible = true;
                        MnuPrjSep.Visible = true;
                        MnuKndEditPrj.Visible = true;
                        MnuKndDelPrj.Visible = true;
                        break;
                    case PrjKndTyp.File:
                        MnuKndEditFile.Visible = true;
                        MnuKndDelFile.Visible = true;
                        break;
                    case PrjKndTyp.KndGroup:
                        MnuKndNewKnd.Visible = true;
                        MnuPrjSep.Visible = true;
                        MnuKndEditKndGrp.Visible = true;
                        MnuKndDelKndGrp.Visible = true;
                        break;
                    case PrjKndTyp.PrjGroup:
                        MnuKndNewPrj.Visible = true;
                        MnuPrjSep.Visible = true;
                        MnuKndEditPrjGrp.Visible = true;
                        MnuKndDelPrjGrp.Visible = true;
                        break;
                }

                CmCustomer.Show(treeViewProjekte, e.Location);
                // The menu handlers read their target from CmCustomer.Tag rather than from the
                // selection. ContextMenuStrip.Show returns at once, so the Tag is already set when
                // the user picks an item.
                CmCustomer.Tag = e.Node;
            }
        }

        /// <summary>
        /// Only File nodes react to a double-click; other node kinds fall through and nothing is
        /// opened.
        /// </summary>
        private void treeViewProjekte_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = e.Node;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ == PrjKndTyp.File)
            {
                DialogResult dr;
                // Unsaved changes: Yes saves through MnuASSave_Click, Cancel aborts the open, and
                // No goes on and drops the changes.
                if (IsASDirty)
                {
                    dr = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                        MnuASSave_Click(sender, e);
                    else if (dr == DialogResult.Cancel)
                        return;
                    // If the file is still dirty after choosing Yes, the save did not complete,
                    // and opening another file now would lose the changes.
                    if (dr == DialogResult.Yes && IsASDirty)
                        return;
                }
                // While CommThr is running, the user must confirm before the file is replaced; No
                // aborts.
                if (CommThr.Started)
                {
                    dr = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No)
                        return;
                }
                
                try
                {
                    // The tooltip text is split at its last CRLF and the part after it is the file
                    // path. For example, "Desc\r\nC:\a.x" gives sep = 4 and fn = "C:\a.x".
                    string pth = tn.ToolTipText;
                    int sep = pth.LastIndexOf("\r\n");
                    string fn = pth.Substring(sep + 2, pth.Length - sep - 2);
                    // A path without a drive marker such as "C:\" (or a leading '/' under Mono) is
                    // treated as relative and resolved against the configured project folder. UNC
                    // paths fall into this branch too.
                    if (!fn.Contains(":\\") && !fn.StartsWith("/"))
                    {
                        // A relative name is appended to the configured project folder with a
                        // backslash separator.
                        fn = ConfigManager.Instance.GetProjectPath() + "\\" + fn;
                    }
                    if (!File.Exists(fn))
                    {
                        // The node's Tag is the PrjKndTyp value, so the parenthesised text is the
                        // kind name, e.g. "File", not the path.
                        string fnf = rm.GetString("mainform_file_not_found", cul) + "\r\n(" + e.Node.Tag.ToString() + ")";
                        MessageBox.Show(fnf, rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The current file is closed before the title and robot name are reset and the
                    // new file is opened.
                    CloseASFile();
                    ProjectTitel = tn.Text;
                    RobotName = "";
                    // Walking up the parents prefixes each ancestor's text. For example, file
                    // "a.x" under project "P" under customer "K" gives the title "K\P\a.x".
                    while (tn.Parent != null)
                    {
                        tn = tn.Parent;
                        ProjectTitel = tn.Text + "\\" + ProjectTitel;
                    }
                    OpenASFile(fn, ProjectTitel, false);
                    // AddHistory runs only after OpenASFile returned without throwing.
                    AddHistory();
                }
                catch (Exception ex)
                {
                    // Any exception from resolving or opening is shown in full with ex.ToString,
                    // including its stack trace, and the handler then ends.
                    MessageBox.Show(ex.ToString(), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A right-click on the tree tab control, handled only while tab index 0 is selected,
        /// offers just "new customer" and "new customer group". The selection is cleared so that
        /// MnuKndNewKnd_Click adds the customer at root level. CmCustomer.Tag is left unchanged
        /// here.
        /// </summary>
        private void tabControlTree_MouseClick(object sender, MouseEventArgs e)
        {
            if (tabControlTree.SelectedIndex != 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                MnuKndNewPrj.Visible = false;
                MnuPrjSep.Visible = false;
                MnuKndNewPrjGrp.Visible = false;
                MnuKndEditPrjGrp.Visible = false;
                MnuKndDelPrjGrp.Visible = false;
                MnuKndNewFile.Visible = false;
                MnuKndEditKnd.Visible = false;
                MnuKndDelKnd.Visible = false;
                MnuKndNewKnd.Visible = false;
                MnuKndEditPrj.Visible = false;
                MnuKndDelPrj.Visible = false;
                MnuKndEditFile.Visible = false;
                MnuKndDelFile.Visible = false;
                MnuKndNewKndGrp.Visible = false;
                MnuKndEditKndGrp.Visible = false;
                MnuKndDelKndGrp.Visible = false;
                MnuAktASPrjDatei.Visible = false;
                MnuKndNewKnd.Visible = true;
                MnuKndNewKndGrp.Visible = true;
                treeViewProjekte.SelectedNode = null;
                CmCustomer.Show(treeViewProjekte, e.Location);
            }
        }

        /// <summary>
        /// Keyboard shortcuts that mirror the context menu. The selected node is first stored in
        /// CmCustomer.Tag because the handlers called below take their target from there.
        /// </summary>
        private void treeViewProjekte_KeyDown(object sender, KeyEventArgs e)
        {
            TreeNode tn = treeViewProjekte.SelectedNode;
            if (tn != null)
            {
                CmCustomer.Tag = tn;
                PrjKndTyp typ = (PrjKndTyp)tn.Tag;
                switch (typ)
                {
                    case PrjKndTyp.Knd:
                        // Delete or Backspace deletes the node and F2 edits it. For a customer,
                        // Ctrl+M adds a project and Ctrl+P adds a project group.
                        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                            MnuKndDelKnd_Click(sender, e);
                        if (e.KeyCode == Keys.F2)
                            MnuKndEditKnd_Click(sender, e);
                        // Modifiers must be exactly Control, so combinations such as Ctrl+Shift+M
                        // do not trigger the action.
                        if (e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
                            MnuKndNewPrj_Click(sender, e);
                        if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P)
                            MnuKndNewPrjGrp_Click(sender, e);
                        break;
                    case PrjKndTyp.KndGroup:
                        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                            MnuKndDelKndGrp_Click(sender, e);
                        if (e.KeyCode == Keys.F2)
                            MnuKndEditKndGrp_Click(sender, e);
                        // On a customer group, Ctrl+K adds a customer inside it.
                        // MnuKndNewKnd_Click uses the selected node as the parent, and here that
                        // is the group.
                        if (e.Modifiers == Keys.Control && e.KeyCode == Keys.K)
                            MnuKndNewKnd_Click(sender, e);
                        break;
                    case PrjKndTyp.Prj:
                        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                            MnuKndDelPrj_Click(sender, e);
                        if (e.KeyCode == Keys.F2)
                            MnuKndEditPrj_Click(sender, e);
                        // On a project, Ctrl+M adds a file. On a customer or project group, the
                        // same key adds a project.
                        if (e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
                            MnuKndNewFile_Click(sender, e);
                        break;
                    case PrjKndTyp.PrjGroup:
                        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                            MnuKndDelPrjGrp_Click(sender, e);
                        if (e.KeyCode == Keys.F2)
                            MnuKndEditPrjGrp_Click(sender, e);
                        if (e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
                            MnuKndNewPrj_Click(sender, e);
                        break;
                    case PrjKndTyp.File:
                        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                            MnuKndDelFile_Click(sender, e);
                        if (e.KeyCode == Keys.F2)
                            MnuKndEditFile_Click(sender, e);
                        // Enter opens the file node. This is the same sequence as the
                        // double-click, except that CloseAll runs before CloseASFile.
                        if (e.KeyCode == Keys.Return)
                        {
                            DialogResult dr;
                            if (IsASDirty)
                            {
                                dr = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                    MnuASSave_Click(sender, e);
                                else if (dr == DialogResult.Cancel)
                                    return;
                                if (dr == DialogResult.Yes && IsASDirty)
                                    return;
                            }

                            try
                            {
                                // tn and SelectedNode are the same node here, taken at the start
                                // of the handler.
                                string pth = treeViewProjekte.SelectedNode.ToolTipText;
                                int sep = pth.LastIndexOf("\r\n");
                                string fn = pth.Substring(sep + 2, pth.Length - sep - 2);
                                if (!fn.Contains(":\\") && !fn.StartsWith("/"))
                                {
                                    fn = ConfigManager.Instance.GetProjectPath() + "\\" + fn;
                                }
                                if (!File.Exists(fn))
                                {
                                    string fnf = rm.GetString("mainform_file_not_found", cul) + "\r\n(" + treeViewProjekte.SelectedNode.Tag.ToString() + ")"; ;
                                    MessageBox.Show(fnf, rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // The dirty check runs a second time, after the file-existence
                                // check; a save from the first prompt normally clears IsASDirty,
                                // so the second prompt then does not appear.
                                if (IsASDirty)
                                {
                                    dr = MessageBox.Show(rm.GetString("mainform_save_quest", cul), rm.GetString("mainform_save_quest_title", cul),
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                    if (dr == DialogResult.Yes)
                                        MnuASSave_Click(sender, e);
                                    else if (dr == DialogResult.Cancel)
                                        return;
                                    if (dr == DialogResult.Yes && IsASDirty)
                                        return;
                                }
                                if (CommThr.Started)
                                {
                                    dr = MessageBox.Show(rm.GetString("mainform_open_connected", cul), rm.GetString("warning", cul),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dr == DialogResult.No)
                                        return;
                                }
                                CloseAll();
                                CloseASFile();
                                RobotName = "";
                                // The title is built from the node and its ancestors, as in the
                                // double-click path, and it is joined with backslashes.
                                ProjectTitel = tn.Text;
                                while (tn.Parent != null)
                                {
                                    tn = tn.Parent;
                                    ProjectTitel = tn.Text + "\\" + ProjectTitel;
                                }
                                OpenASFile(fn, ProjectTitel, false);
                                AddHistory();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString(), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // With no node selected, only the root-level shortcuts apply: Ctrl+K adds a
                // customer and Ctrl+G adds a customer group.
                if (e.Modifiers == Keys.Control && e.KeyCode == Keys.K)
                    MnuKndNewKnd_Click(sender, e);
                if (e.Modifiers == Keys.Control && e.KeyCode == Keys.G)
                    MnuKndNewKndGrp_Click(sender, e);
            }
        }

        /// <summary>
        /// Adds a customer. Its parent is the selected node, not CmCustomer.Tag. With no selection
        /// the customer goes to the root; otherwise it becomes a child of the selected node,
        /// whatever that node's kind is.
        /// </summary>
        private void MnuKndNewKnd_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewProjekte.SelectedNode;
            TreeNodeCollection tnc = treeViewProjekte.Nodes;
            if (tn != null)
            {
                tnc = tn.Nodes;
            }
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("add_customer", cul), rm.GetString("customer_name", cul));
            ncf.ShowDialog(this);
            // OkClicked is false when the dialog was dismissed, and then nothing changes.
            if (ncf.OkClicked)
            {
                bool failed = false;
                // Names must be unique among the new node's siblings. The comparison is ordinal
                // and case-sensitive, so "Acme" and "acme" can both exist.
                foreach (TreeNode node in tnc)
                {
                    if (node != tn)
                    {
                        if (node.Text == ncf.Kundenname)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_customer_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                TreeNode i = new TreeNode(ncf.Kundenname);
                i.ToolTipText = ncf.Beschreibung;
                // Client is the customer icon in the tree's image list.
                i.ImageIndex = i.SelectedImageIndex = (int)ClientTreeImage.Client;
                i.Tag = PrjKndTyp.Knd;
                // The parent is expanded so the new node is visible, and the new node is then
                // selected. This makes it the target of the next shortcut.
                tnc.Add(i);
                if (tn != null)
                {
                    tn.Expand();
                }
                treeViewProjekte.SelectedNode = i;
                // After every change the whole tree is passed to WriteProjects, so the saved state
                // matches the tree as it is shown.
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }
        
        /// <summary>
        /// Renames a customer and changes its description. The target comes from CmCustomer.Tag,
        /// and the handler returns silently if it is missing or not a Knd.
        /// </summary>
        private void MnuKndEditKnd_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.Knd)
                return;
            // The duplicate check runs against the node's siblings: the parent's children, or the
            // root nodes when the customer sits at the top level.
            if (tn.Parent != null)
                 tnc = tn.Parent.Nodes;
            else
                tnc = treeViewProjekte.Nodes;
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("change_customer", cul), rm.GetString("customer_name", cul));
            // The dialog opens filled with the current name and description, which is kept in the
            // tooltip.
            ncf.setName(tn.Text);
            ncf.setBeschreibung(tn.ToolTipText);
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                foreach (TreeNode node in tnc)
                {
                    // The edited node is skipped, so confirming without changing the name is not
                    // reported as a duplicate.
                    if (node != tn)
                    {
                        if (node.Text == ncf.Kundenname)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_customer_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The node is changed only after the new name proved unique among its siblings.
                tn.Text = ncf.Kundenname;
                tn.ToolTipText = ncf.Beschreibung;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Deletes a customer after a Yes/No confirmation. Removing the node also removes every
        /// project group, project and file beneath it from the saved tree.
        /// </summary>
        private void MnuKndDelKnd_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.Knd)
                return;
            if (tn.Parent != null)
                 tnc = tn.Parent.Nodes;
            else
                tnc = treeViewProjekte.Nodes;
            string proff = rm.GetString("mainform_customer_del1", cul) + tn.Text + rm.GetString("mainform_customer_del2", cul);
            DialogResult dr = MessageBox.Show(proff, rm.GetString("mainform_customer_del_title", cul),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                tnc.Remove(tn);
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        private void KundeLoeschentoolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Always adds the customer group at root level, whatever is selected. It is checked
        /// against every root node's text, so a group cannot take the name of a top-level customer
        /// either.
        /// </summary>
        private void MnuKndNewKndGrp_Click(object sender, EventArgs e)
        {
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("add_customer_group", cul), rm.GetString("customer_group", cul));
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                foreach (TreeNode node in treeViewProjekte.Nodes)
                {
                    if (node.Text == ncf.Kundenname)
                    {
                        failed = true;
                        break;
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_customer_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                TreeNode i = new TreeNode(ncf.Kundenname);
                i.ToolTipText = ncf.Beschreibung;
                // ClientDir is the customer-group icon.
                i.ImageIndex = i.SelectedImageIndex = (int)ClientTreeImage.ClientDir;
                i.Tag = PrjKndTyp.KndGroup;
                treeViewProjekte.Nodes.Add(i);
                treeViewProjekte.SelectedNode = i;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Renames a customer group taken from CmCustomer.Tag, using the same sibling duplicate
        /// rule as for customers; any other node kind is ignored.
        /// </summary>
        private void MnuKndEditKndGrp_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.KndGroup)
                return;
            if (tn.Parent != null)
                 tnc = tn.Parent.Nodes;
            else
                tnc = treeViewProjekte.Nodes;
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("change_customer_group", cul), rm.GetString("customer_group", cul));
            ncf.setName(tn.Text);
            ncf.setBeschreibung(tn.ToolTipText);
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                foreach (TreeNode node in tnc)
                {
                    if (node != tn)
                    {
                        if (node.Text == ncf.Kundenname)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_customer_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                tn.Text = ncf.Kundenname;
                tn.ToolTipText = ncf.Beschreibung;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Deletes a customer group and all customers and projects below it after confirmation. The
        /// prompt uses the customer deletion texts.
        /// </summary>
        private void MnuKndDelKndGrp_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.KndGroup)
                return;
            if (tn.Parent != null)
                tnc = tn.Parent.Nodes;
            else
                tnc = treeViewProjekte.Nodes;
            string proff = rm.GetString("mainform_customer_del1", cul) + tn.Text + rm.GetString("mainform_customer_del2", cul);
            DialogResult dr = MessageBox.Show(proff, rm.GetString("mainform_customer_del_title", cul),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                tnc.Remove(tn);
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Adds a project group as a child of the customer taken from CmCustomer.Tag; other node
        /// kinds return without a dialog.
        /// </summary>
        private void MnuKndNewPrjGrp_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            TreeNodeCollection tnc = tn.Nodes;
            if (tn == null)
                return;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.Knd)
                return;
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("add_project_group", cul), rm.GetString("project_group", cul));
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                // Every existing child of the customer is compared, projects and project groups
                // alike, so a project group cannot share a name with a project beside it.
                foreach (TreeNode node in tnc)
                {
                    if (node != tn)
                    {
                        if (node.Text == ncf.Kundenname)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_customer_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The new group's Tag is PrjGroup, which later enables new project, edit and
                // delete for it in the menu and key handlers.
                TreeNode i = new TreeNode(ncf.Kundenname);
                i.ToolTipText = ncf.Beschreibung;
                // FactoryDir is the project-group icon.
                i.ImageIndex = i.SelectedImageIndex = (int)ClientTreeImage.FactoryDir;
                i.Tag = PrjKndTyp.PrjGroup;
                tnc.Add(i);
                if (tn != null)
                {
                    tn.Expand();
                }
                treeViewProjekte.SelectedNode = i;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Renames a project group. Nodes without a parent and nodes of another kind are ignored.
        /// </summary>
        private void MnuKndEditPrjGrp_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null || tn.Parent == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.PrjGroup)
                return;
            if (tn.Parent != null)
                tnc = tn.Parent.Nodes;
            else
                tnc = treeViewProjekte.Nodes;
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("change_project_group", cul), rm.GetString("project_group", cul));
            ncf.setName(tn.Text);
            ncf.setBeschreibung(tn.ToolTipText);
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                // Siblings under the same parent are compared, the edited node excluded, with
                // case-sensitive equality.
                foreach (TreeNode node in tnc)
                {
                    if (node != tn)
                    {
                        if (node.Text == ncf.Kundenname)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_customer_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                tn.Text = ncf.Kundenname;
                tn.ToolTipText = ncf.Beschreibung;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Deletes a project group and every project beneath it after confirmation; the prompt uses
        /// the customer deletion texts.
        /// </summary>
        private void MnuKndDelPrjGrp_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null || tn.Parent == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.PrjGroup)
                return;
            if (tn.Parent != null)
                tnc = tn.Parent.Nodes;
            else
                tnc = treeViewProjekte.Nodes;
            string proff = rm.GetString("mainform_customer_del1", cul) + tn.Text + rm.GetString("mainform_customer_del2", cul);
            DialogResult dr = MessageBox.Show(proff, rm.GetString("mainform_customer_del_title", cul),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                tnc.Remove(tn);
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Adds a project under a customer or a project group taken from CmCustomer.Tag; any other
        /// kind returns before the dialog is shown.
        /// </summary>
        private void MnuKndNewPrj_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if ((typ != PrjKndTyp.Knd) && (typ != PrjKndTyp.PrjGroup)) 
                return;
            tnc = tn.Nodes;
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("add_project", cul), rm.GetString("project_name", cul));
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                // All existing children of the target are compared, with no self-exclusion,
                // because the new node is not in the collection yet.
                foreach (TreeNode node in tnc)
                {
                    if (node.Text == ncf.Kundenname)
                    {
                        failed = true;
                        break;
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_project_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                TreeNode i = new TreeNode(ncf.Kundenname);
                // Factory is the project icon.
                i.ImageIndex = i.SelectedImageIndex = (int)ClientTreeImage.Factory;
                i.ToolTipText = ncf.Beschreibung;
                i.Tag = PrjKndTyp.Prj;
                tnc.Add(i);
                // The target is expanded so the new project is visible, and the new project is
                // selected.
                tn.Expand();
                treeViewProjekte.SelectedNode = i;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }
        
        /// <summary>
        /// Renames a project and changes its description. The duplicate check runs among the
        /// parent's children, the project itself excluded.
        /// </summary>
        private void MnuKndEditPrj_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null || tn.Parent == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.Prj)
                return;
            tnc = tn.Parent.Nodes;
            NewCustomerForm ncf = new NewCustomerForm(rm.GetString("change_project", cul), rm.GetString("project_name", cul));
            ncf.setName(tn.Text);
            ncf.setBeschreibung(tn.ToolTipText);
            ncf.ShowDialog(this);
            if (ncf.OkClicked)
            {
                bool failed = false;
                foreach (TreeNode node in tnc)
                {
                    if (node.Text == ncf.Kundenname)
                    {
                        if (node != tn)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    MessageBox.Show(rm.GetString("mainform_project_exists", cul), rm.GetString("information_info", cul),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The values are written through SelectedNode. The right-click and key handlers
                // set it to the same node they store in CmCustomer.Tag.
                treeViewProjekte.SelectedNode.Text = ncf.Kundenname;
                treeViewProjekte.SelectedNode.ToolTipText = ncf.Beschreibung;
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }

        /// <summary>
        /// Deletes a project from its parent's children after confirmation, and the file nodes
        /// under it go with it.
        /// </summary>
        private void MnuKndDelPrj_Click(object sender, EventArgs e)
        {
            TreeNode tn = CmCustomer.Tag as TreeNode;
            if (tn == null || tn.Parent == null)
                return;
            TreeNodeCollection tnc;
            PrjKndTyp typ = (PrjKndTyp)tn.Tag;
            if (typ != PrjKndTyp.Prj)
                return;
            tnc = tn.Parent.Nodes;
            string proff = rm.GetString("mainform_project_del1", cul) + tn.Text + rm.GetString("mainform_project_del2", cul);
            DialogResult dr = MessageBox.Show(proff, rm.GetString("mainform_project_del_title", cul), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                tnc.Remove(tn);
                InitManager.Instance.WriteProjects(treeViewProjekte);
            }
        }
    }
}

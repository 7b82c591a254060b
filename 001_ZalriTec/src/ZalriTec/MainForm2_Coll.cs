/*
 * Converts the file's program tree into a flat numbered list and back, and handles the tree's
 * context-menu actions. RebuildProgList first calls ChkSaveText on open editors. It then walks the
 * program, task and NumPg directory nodes in that order, filling AsDatei.PrgList with consecutive
 * keys and running group numbers. RebuildProgTree does the reverse: it disposes and clears the
 * nodes under those directories and recreates group folders and item nodes from PrgList. The menu
 * handlers act on the node stored in CmASFile.Tag, and FormatProg pushes reformatted code into any
 * open tab or window showing that program.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using FastColoredTextBoxNS;
using AsConfig;
using As_Datei;

namespace ZalriTec
{
    public partial class MainForm
    {
        /// <summary>
        /// neue ProgListe aus den gefunden progs erstellen
        /// </summary>
        public void RebuildProgList()
        {
            // grp_nr counts groups across all three directories, so task and NumPg groups continue
            // the numbering of program groups. prg_nr is the running PrgList key, so keys follow
            // tree order. Example: a program group holding two programs, followed by an ungrouped
            // program, gives keys 0, 1, 2 with GroupNr 1, 1, 0.
            int grp_nr = 0, prg_nr = 0;
            string grp_name = "";
            bool prg_exist = false;

            // The list is rebuilt from scratch, so earlier keys are dropped and the new keys
            // reflect only the current tree.
            AsDatei.PrgList.Clear();
            IdentData di;

            //Bug-1071				
            // offen Tabs des OpenTab-Menu saven
            foreach (ToolStripMenuItem item in MnuOpenTabs.DropDownItems)
            {
                // Each entry of the open-tabs menu carries its TabPage in Tag. ChkSaveText is
                // called on every hosted TextBoxForm before the tree is read. The type check skips
                // pages whose first control is not an editor.
                TabPage page = (TabPage)item.Tag;
                if (page != null && page.Controls.Count > 0 && page.Controls[0] is TextBoxForm)
                {
                    ((TextBoxForm)page.Controls[0]).ChkSaveText();
                }
            }
            // offen Win des OpenWin-Menu saven
            foreach (ToolStripMenuItem item in MnuOpenWin.DropDownItems)
            {
                // The same step for detached editor windows listed in the open-windows menu.
                Form form = (Form)item.Tag;
                if (form != null && form.Controls.Count > 0 && form.Controls[0] is TextBoxForm)
                {
                    ((TextBoxForm)form.Controls[0]).ChkSaveText();
                }
            }

            // Only top-level children are examined: group nodes and ungrouped program nodes; nodes
            // of any other type are skipped.
            foreach (TreeNode d in ProgDirNode.Nodes)
            {
                if (d.Tag is NodeData)
                {
                    if (((NodeData)d.Tag).Typ == NodeDataTyp.ProgGroup)
                    {
                        // The group number is incremented even when the group turns out empty, so
                        // numbering follows the order of groups in the tree.
                        grp_nr++;
                        grp_name = ((NodeData)d.Tag).Name;

                        prg_exist = false;
                        // Only direct children of the group are read; deeper nodes are not walked.
                        foreach (TreeNode p in d.Nodes)
                        {
                            if (p.Tag is NodeData && ((NodeData)p.Tag).Typ == NodeDataTyp.Progs)
                            {
                                prg_exist = true;

                                // The IdentData object referenced by the node is stored itself,
                                // not copied, so setting GroupNr and GroupName also changes what
                                // the tree node refers to.
                                di = ((NodeData)p.Tag).Ident;
                                di.GroupNr = grp_nr;
                                di.GroupName = grp_name;
                                AsDatei.PrgList.Add(prg_nr++, di);
                            }
                        }

                        // An empty group is kept as a placeholder entry with Typ None, IsProgGrp
                        // set and only the group name, so RebuildProgTree can recreate the folder
                        // without children.
                        if (!prg_exist)
                        {
                            di = new IdentData();
                            di.Typ = ASTypes.None;
                            di.IsProgGrp = true;
                            di.Name = grp_name;
                            AsDatei.PrgList.Add(prg_nr++, di);
                        }
                    }

                    else if (((NodeData)d.Tag).Typ == NodeDataTyp.Progs)
                    {
                        di = ((NodeData)d.Tag).Ident;
                        // GroupNr 0 and an empty GroupName are what RebuildProgTree reads as
                        // "place directly under the directory".
                        di.GroupNr = 0;
                        di.GroupName = "";
                        AsDatei.PrgList.Add(prg_nr++, di);
                    }
                }
            }


            // The task directory is walked the same way; keys and group numbers continue from the
            // program pass.
            foreach (TreeNode d in TaskDirNode.Nodes)
            {
                if (d.Tag is NodeData)
                {
                    if (((NodeData)d.Tag).Typ == NodeDataTyp.TaskGroup)
                    {
                        grp_nr++;
                        grp_name = ((NodeData)d.Tag).Name;

                        prg_exist = false;
                        foreach (TreeNode p in d.Nodes)
                        {
                            if (p.Tag is NodeData && ((NodeData)p.Tag).Typ == NodeDataTyp.Tasks)
                            {
                                prg_exist = true;

                                di = ((NodeData)p.Tag).Ident;
                                di.GroupNr = grp_nr;
                                di.GroupName = grp_name;
                                AsDatei.PrgList.Add(prg_nr++, di);
                            }
                        }

                        if (!prg_exist)
                        {
                            di = new IdentData();
                            di.Typ = ASTypes.None;
                            di.IsProgGrp = true;
                            di.Name = grp_name;
                            // IsPC routes this placeholder to TaskDirNode when the tree is
                            // rebuilt.
                            di.IsPC = true;
                            AsDatei.PrgList.Add(prg_nr++, di);
                        }
                    }

                    else if (((NodeData)d.Tag).Typ == NodeDataTyp.Tasks)
                    {
                        di = ((NodeData)d.Tag).Ident;
                        di.GroupNr = 0;
                        di.GroupName = "";
                        AsDatei.PrgList.Add(prg_nr++, di);
                    }
                }
            }

            // The NumPg directory is walked last, continuing the same key and group counters.
            foreach (TreeNode d in NumPgDirNode.Nodes)
            {
                if (d.Tag is NodeData)
                {
                    if (((NodeData)d.Tag).Typ == NodeDataTyp.NumPgGroup)
                    {
                        grp_nr++;
                        grp_name = ((NodeData)d.Tag).Name;

                        prg_exist = false;
                        foreach (TreeNode p in d.Nodes)
                        {
                            if (p.Tag is NodeData && ((NodeData)p.Tag).Typ == NodeDataTyp.NumPgs)
                            {
                                prg_exist = true;

                                di = ((NodeData)p.Tag).Ident;
                                di.GroupNr = grp_nr;
                                di.GroupName = grp_name;
                                AsDatei.PrgList.Add(prg_nr++, di);
                            }
                        }

                        if (!prg_exist)
                        {
                            di = new IdentData();
                            di.Typ = ASTypes.None;
                            di.IsProgGrp = true;
                            di.Name = grp_name;
                            // IsNumPg routes this placeholder to NumPgDirNode when the tree is
                            // rebuilt.
                            di.IsNumPg = true;
                            AsDatei.PrgList.Add(prg_nr++, di);
                        }
                    }

                    else if (((NodeData)d.Tag).Typ == NodeDataTyp.NumPgs)
                    {
                        di = ((NodeData)d.Tag).Ident;
                        di.GroupNr = 0;
                        di.GroupName = "";
                        AsDatei.PrgList.Add(prg_nr++, di);
                    }
                }
            }
        }

        /// <summary>
        /// programme aus der PrgListe in den Baum aktualisieren
        /// </summary>
        private void RebuildProgTree()
        {
            TreeNode t;
            TreeNode Node = null;
            NodeData nd;
 
            Font bold = new Font(treeViewASDatei.Font, FontStyle.Bold);
            Font normal = new Font(treeViewASDatei.Font, FontStyle.Regular);
            // Shows the second tab of the tree control. BeginUpdate suppresses repainting until
            // the matching EndUpdate at the end of the method.
            tabControlTree.SelectedTab = tabControlTree.TabPages[1];
            treeViewASDatei.BeginUpdate();

            // First phase: for each directory child of FileNode, the NodeData of its children (and
            // of grandchildren under groups matching the check below) are disposed, Tags are
            // cleared, and the node lists are emptied before rebuilding.
            foreach (TreeNode n in FileNode.Nodes)
            {
                if (n.Tag is NodeData)
                {
                    nd = n.Tag as NodeData;

                    if (nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir)
                    {
                        foreach (TreeNode dn in n.Nodes)
                        {
                            if (dn.Tag is NodeData)
                            {
                                nd = dn.Tag as NodeData;

                                if (nd.Typ == NodeDataTyp.NumPgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)
                                {
                                    foreach (TreeNode p in dn.Nodes)
                                    {
                                        if (p.Tag is NodeData)
                                        {
                                            ((NodeData)p.Tag).Dispose();
                                        }
                                        p.Tag = null;
                                    }
                                    dn.Nodes.Clear();
                                }
                                nd.Dispose();
                            }
                            dn.Tag = null;
                        }
                        n.Nodes.Clear();
                    }
                }
            }
            

            IdentData Ident;
            NodeData Data;
            NodeData DataGrp;

            // Second phase: each PrgList entry becomes either a group folder (placeholder entries)
            // or an item node, in the list's enumeration order.
            foreach (KeyValuePair<int, IdentData> p in AsDatei.PrgList)
            {
                Ident = p.Value;

                // Placeholder entries from empty groups create a folder under the task, NumPg or
                // program directory, chosen by IsPC and IsNumPg.
                if (Ident.IsProgGrp)
                {
                    DataGrp = new NodeData(Ident.Name, NodeDataTyp.ProgGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);

                    if (Ident.IsPC)
                    {
                        t = TaskDirNode.Nodes.Add(Ident.Name);
                    }
                    else if (Ident.IsNumPg)
                    {
                        t = NumPgDirNode.Nodes.Add(Ident.Name);
                    }
                    else
                    {
                        t = ProgDirNode.Nodes.Add(Ident.Name);
                    }

                    t.Tag = DataGrp;
                    t.ImageIndex = t.SelectedImageIndex = (int)ASFileImage.FolderGray;
                    t.ToolTipText = rmNames.GetString("group", cul) + " " + t.Text;
                    t.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                }

                else
                {
                    // Data starts as a Progs node wrapping Ident; its Typ is then overwritten to
                    // match the directory the item belongs to.
                    Data = new NodeData(Ident.Name, NodeDataTyp.Progs, ASTypes.Program, ASSubTypes.None, (int)ASFileImage.Source, Ident);

                    if (!Ident.IsPC && !Ident.IsNumPg && !Ident.IsProgGrp)
                    {
                        Data.Typ = NodeDataTyp.Progs;

                        // Grouped items look up their folder by type and name with FindNode and
                        // create it on first use. Only GroupNr > 0 is tested; its value does not
                        // affect order.
                        if (Ident.GroupNr > 0 && Ident.GroupName != "")
                        {
                            t = FindNode(NodeDataTyp.ProgGroup, Ident.GroupName);
                            if (t == null)
                            {
                                DataGrp = new NodeData(Ident.GroupName, NodeDataTyp.ProgGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                                t = ProgDirNode.Nodes.Add(Ident.GroupName);
                                t.Tag = DataGrp;
                                t.ImageIndex = t.SelectedImageIndex = (int)ASFileImage.FolderGray;
                                t.ToolTipText = rmNames.GetString("group", cul) + " " + t.Text;
                                t.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                            }
                            Node = t.Nodes.Add(Ident.Name);
                            // The group tooltip is overwritten with the running child count, so
                            // after the loop it shows the final number of items in that group.
                            t.ToolTipText = rmNames.GetString("programs_group", cul) + ": " + t.Nodes.Count;
                        }
                        else
                        {
                            Node = ProgDirNode.Nodes.Add(Ident.Name);
                        }
                    }
                    else if (Ident.IsPC && !Ident.IsProgGrp)
                    {
                        Data.Typ = NodeDataTyp.Tasks;

                        if (Ident.GroupNr > 0 && Ident.GroupName != "")
                        {
                            t = FindNode(NodeDataTyp.TaskGroup, Ident.GroupName);
                            if (t == null)
                            {
                                DataGrp = new NodeData(Ident.GroupName, NodeDataTyp.TaskGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                                t = TaskDirNode.Nodes.Add(Ident.GroupName);
                                t.Tag = DataGrp;
                                t.ImageIndex = t.SelectedImageIndex = (int)ASFileImage.FolderGray;
                                t.ToolTipText = rmNames.GetString("group", cul) + " " + t.Text;
                                t.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                            }
                            Node = t.Nodes.Add(Ident.Name);
                            t.ToolTipText = rmNames.GetString("programs_group", cul) + ": " + t.Nodes.Count;
                        }
                        else
                        {
                            Node = TaskDirNode.Nodes.Add(Ident.Name);
                        }
                    }
                    else if (Ident.IsNumPg && !Ident.IsProgGrp)
                    {
                        Data.Typ = NodeDataTyp.NumPgs;

                        if (Ident.GroupNr > 0 && Ident.GroupName != "")
                        {
                            t = FindNode(NodeDataTyp.NumPgGroup, Ident.GroupName);
                            if (t == null)
                            {
                                DataGrp = new NodeData(Ident.GroupName, NodeDataTyp.NumPgGroup, ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray);
                                t = NumPgDirNode.Nodes.Add(Ident.GroupName);
                                t.Tag = DataGrp;
                                t.ImageIndex = t.SelectedImageIndex = (int)ASFileImage.FolderGray;
                                t.ToolTipText = rmNames.GetString("group", cul) + " " + t.Text;
                                t.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                            }
                            Node = t.Nodes.Add(Ident.Name);
                            t.ToolTipText = rmNames.GetString("programs_group", cul) + ": " + t.Nodes.Count;
                        }
                        else
                        {
                            Node = NumPgDirNode.Nodes.Add(Ident.Name);
                        }
                    }

                    // Data and the tree node receive the same image index.
                    if (Data.Ident.IsMain)
                    {
                        // Image MainProg marks the main program, image Source any other program.
                        Data.ImageIndex = Node.ImageIndex = Node.SelectedImageIndex = (int)ASFileImage.MainProg;
                    }
                    else
                    {
                        Data.ImageIndex = Node.ImageIndex = Node.SelectedImageIndex = (int)ASFileImage.Source;
                    }
                    Node.Tag = Data;
                    Node.NodeFont = new Font(treeViewASDatei.Font, FontStyle.Bold);
                    // The tooltip shows the label and name, then Comment, then each PrgComment
                    // line joined with CRLF.
                    Node.ToolTipText = rmNames.GetString("program", cul) + " " + Node.Text + "\r\n" + Data.Ident.Comment + "\r\n" + string.Join("\r\n", Data.Ident.PrgComment);
                    // DoEvents lets the UI process pending messages for each item during a long
                    // rebuild, so other event handlers can run at this point.
                    Application.DoEvents();
                }
            }

            // The directories are expanded and FileNode scrolled into view before EndUpdate, so
            // the tree repaints once with its final layout.
            ProgDirNode.Expand();
            TaskDirNode.Expand();
            NumPgDirNode.Expand();

            FileNode.EnsureVisible();

            treeViewASDatei.EndUpdate();
        }

        /// <summary>
        /// Variablen der aktuellen Inspektionsliste in die DataGridView setzen
        /// </summary>
        private void SetInspect()
        {
            InspectionItem i;
            List<IdentData> L;
            string lname = LbInspListName.Text;

            // Existing grid items are disposed before Clear, so the binding source holds only
            // items for the list named in LbInspListName. If that name is not a key in InspLists,
            // the grid stays empty.
            foreach (InspectionItem x in inspectionItemBindingSource)
            {
                x.Dispose();
            }
            inspectionItemBindingSource.Clear();
            InspectList.Clear();

            if (AsDatei.InspLists.TryGetValue(lname, out L))
            {
                foreach (IdentData v in L)
                {
                    i = new InspectionItem(v);
                    inspectionItemBindingSource.Add(i);
                }
            }
        }

        #region EventHandler

        private void MnuHelpHelp_Click(object sender, EventArgs e)
        {
            // The help path is AppPath concatenated directly with "help_" plus the language code,
            // for example "de" gives AppPath + "help_de.chm". AppPath must therefore end with a
            // separator.
            string help_file = string.Format("{0}help_{1}.chm", ConfigManager.Instance.AppPath, ConfigManager.Instance.GetLanguage());
            if (!System.IO.File.Exists(help_file))
            {
                // Falls back to the English file; if neither file exists, the click does nothing.
                help_file = string.Format("{0}help_en.chm", ConfigManager.Instance.AppPath);
            }

            if (System.IO.File.Exists(help_file))
            {
                helpProvider.HelpNamespace = help_file;
                // The .chm path itself is passed to Process.Start.
                System.Diagnostics.Process.Start(helpProvider.HelpNamespace);
            }
        }
        /// <summary>
        /// Kopie eines Program erstellen
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Parameter</param>
        private void MnuDuplicate_Click(object sender, EventArgs e)
        {
            // CmASFile.Tag holds the node the context menu was opened on. Its parent receives the
            // copy, so the duplicate appears beside the source.
            TreeNode node = (TreeNode)CmASFile.Tag;
            TreeNode nodep = node?.Parent;
            NodeData nd;
            IdentData ident, i;
            NodeDataTyp ntyp;
            string code = "";
            int p;

            if (node != null && node.Tag != null)
            {
                nd = (NodeData)node.Tag;
                ident = nd.Ident;
                ntyp = nd.Typ;
            }
            else { return; }

            // Only Program identities are duplicated. The copy has IsMain cleared, so it is never
            // the main program.
            if (ident != null && ident.Typ == ASTypes.Program)
            {
                i = new IdentData(ident);
                i.IsMain = false;
                string name = i.Name;

                // For names of .PC or .NP units, "_new" is inserted before the first dot (e.g.
                // "abc.pc" becomes "abc_new.pc"). Other names get it appended ("abc" becomes
                // "abc_new").
                if (i.UName.EndsWith(".PC") || i.UName.EndsWith(".NP"))
                {
                    p = ident.Name.IndexOf('.');
                    if (p > -1)
                    {
                        i.Name = i.Name.Insert(p, "_new");
                    }
                }
                else
                {
                    i.Name = i.Name + "_new";
                }

                // The dialog is prefilled from the copy; name, comment and arguments are applied
                // only when it returns OK.
                var newIdentificationForm = new NewProgramForm(i);
                newIdentificationForm.ShowDialog();
                if (newIdentificationForm.DialogResult == DialogResult.OK)
                {
                    i.Name = newIdentificationForm.PrgName;
                    i.Comment = newIdentificationForm.Kommentar;
                    i.PrgArgs = String.Join(",", newIdentificationForm.Parameter);

                    // The first line of the code is replaced by a new header, e.g. name "abc_new",
                    // parameters a and b, comment "x" gives ".PROGRAM abc_new (a,b) ; x".
                    // Remove(0, p) keeps everything from the first '\r'; code without '\r' stays
                    // unchanged.
                    code = ".PROGRAM " + i.Name + " (" + i.PrgArgs + ") ; " + i.Comment;
                    p = i.PrgCode.IndexOf('\r');
                    if (p > -1)
                    {
                        i.PrgCode = i.PrgCode.Remove(0, p);
                        i.PrgCode = code + i.PrgCode;
                    }

                    // The new NodeData takes the source node's Typ, so the copy lands in the same
                    // category (program, task or NumPg).
                    nd = new NodeData() { ASTyp = ASTypes.Program, Typ = ntyp };
                    node = new TreeNode(newIdentificationForm.PrgName);
                    node.SelectedImageIndex = node.ImageIndex = nd.ImageIndex = (int)ASFileImage.Source;
                    node.Tag = nd;
                    nd.Ident = i;
                    nd.Name = i.Name;
                    node.ToolTipText = rmNames.GetString("program", cul) + " " + nd.Name + "\r\n" + nd.Ident.Comment + "\r\n" + string.Join("\r\n", i.PrgComment);

                    // The copy is registered in IdentList and autocomplete is refreshed so the new
                    // name can be completed in editors.
                    AsDatei.IdentList.Add(i);
                    SyncAutoComplete();

                    // The new key is the last key plus one, or 0 for an empty list; keys 0..4 give
                    // 5. This relies on the last enumerated key being the largest.
                    p = 0;
                    if (AsDatei.PrgList.Count > 0)
                    {
                        p = AsDatei.PrgList.Keys.Last() + 1;
                    }
                    AsDatei.PrgList.Add(p, i);

                    nodep.Nodes.Add(node);
                    nodep.Expand();

                    // The change flag and dirty state are set before the copy is selected and
                    // opened in an editor through ProgsDblClick.
                    Changer = true;
                    SetDirty(true, node, true);
                    treeViewASDatei.SelectedNode = node;

                    ProgsDblClick(node);
                }
                // The dialog is disposed whether it was confirmed or cancelled.
                newIdentificationForm.Dispose();
            }

        }

        /// <summary>
        /// Copy wie Clipboard
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Parameter</param>
        private void MnuCopy_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)CmASFile.Tag; // die vom Context auf gemachte Node
            string text = "";

            if (node == null || node.Tag == null) { return; }
            NodeData nd = (NodeData)node.Tag;

            // ExportData builds the text for the node; only non-empty text is placed on the
            // clipboard, as Unicode text.
            Cursor.Current = Cursors.WaitCursor;
            text = ExportData(node, ExportType.Clipboard, false, true);
            if (!string.IsNullOrEmpty(text))
            {
                Clipboard.SetText(text, TextDataFormat.UnicodeText);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Paste wie Clipboard
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Parameter</param>
        private void MnuPaste_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)CmASFile.Tag; // die vom Context auf gemachte Node

            // Returns unless the clipboard holds Unicode text and the clicked node carries data;
            // ImportData then receives that node as the target.
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) { return; }
            if (node == null || node.Tag == null) { return; }
            NodeData nd = (NodeData)node.Tag;

            Cursor.Current = Cursors.WaitCursor;
            ImportData(node, Clipboard.GetText(TextDataFormat.UnicodeText), ExportType.Clipboard, true);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// AS-Programme neu formatieren/bautifier für diese Knoten
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Parameter</param>
        private void MnuReformat_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)CmASFile.Tag; // die vom Context auf gemachte Node

            if (node == null || node.Tag == null) { return; }
            NodeData nd = (NodeData)node.Tag;

            // Only program, task and NumPg nodes (directories, groups or items) are accepted; any
            // other node type leaves the command without effect.
            if (nd.Typ != NodeDataTyp.ProgDir && nd.Typ != NodeDataTyp.ProgGroup && nd.Typ != NodeDataTyp.Progs &&
                nd.Typ != NodeDataTyp.TaskDir && nd.Typ != NodeDataTyp.TaskGroup && nd.Typ != NodeDataTyp.Tasks &&
                nd.Typ != NodeDataTyp.NumPgDir && nd.Typ != NodeDataTyp.NumPgGroup && nd.Typ != NodeDataTyp.NumPgs
                ) { return; }

            // A single program is reformatted directly. A directory or group is walked two levels
            // deep: its own programs and the programs inside its groups.
            if (nd.ASTyp == ASTypes.Program)
            {
                FormatProg(node);
            }
            else if (nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir ||
                     nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)
            {
                NodeData d, ndt;

                foreach (TreeNode node_n in node.Nodes)
                {
                    d = node_n.Tag as NodeData;
                    if (d != null && d.ASTyp == ASTypes.Program)
                    {
                        FormatProg(node_n);
                    }
                    else if (d.Typ == NodeDataTyp.ProgGroup || d.Typ == NodeDataTyp.TaskGroup || d.Typ == NodeDataTyp.NumPgGroup)
                    {
                        foreach (TreeNode node_sn in node_n.Nodes)
                        {
                            ndt = node_sn.Tag as NodeData;
                            if (ndt != null && ndt.ASTyp == ASTypes.Program)
                            {
                                FormatProg(node_sn);
                            }
                        }
                    }
                }
            }
        }

        private void FormatProg(TreeNode node, bool set_dirty = true)
        {
            NodeData data = node.Tag as NodeData;
            // The code is replaced with the output of AsDatei.FormatText. The file is marked dirty
            // unless set_dirty is false.
            data.Ident.PrgCode = AsDatei.FormatText(data.Ident.PrgCode);
            if (set_dirty)
            {
                SetDirty(true, node, true);
            }
            // The new text is pushed into an open tab and an open window found by type and name,
            // so editors do not keep showing the old code. The editor is expected as the first
            // control.
            TabPage page = FindTab(data.Typ, data.Name);
            if (page != null)
            {
                TextBoxForm tbf = (TextBoxForm)page.Controls[0];
                tbf.SetText(data.Ident.PrgCode);
            }
            Form form = FindForm(data.Typ, data.Name);
            if (form != null)
            {
                TextBoxForm tbf = (TextBoxForm)form.Controls[0];
                tbf.SetText(data.Ident.PrgCode);
            }
        }

        private void FormatProgs(bool set_dirty = true)
        {
            NodeData d, ndt;
            TreeNode node_n;

            // Walks every directory under FileNode with the same two-level scan as the menu
            // command; set_dirty is passed through so callers can reformat without marking the
            // file changed.
            foreach (TreeNode node in FileNode.Nodes)
            {
                d = node.Tag as NodeData;
                if (d.Typ == NodeDataTyp.ProgDir || d.Typ == NodeDataTyp.TaskDir || d.Typ == NodeDataTyp.NumPgDir ||
                    d.Typ == NodeDataTyp.ProgGroup || d.Typ == NodeDataTyp.TaskGroup || d.Typ == NodeDataTyp.NumPgGroup)
                {
                    foreach (TreeNode node_pgd in node.Nodes)
                    {
                        d = node_pgd.Tag as NodeData;
                        if (d != null && d.ASTyp == ASTypes.Program)
                        {
                            FormatProg(node_pgd, set_dirty);
                        }
                        else if (d.Typ == NodeDataTyp.ProgGroup || d.Typ == NodeDataTyp.TaskGroup || d.Typ == NodeDataTyp.NumPgGroup)
                        {
                            foreach (TreeNode node_pg in node_pgd.Nodes)
                            {
                                ndt = node_pg.Tag as NodeData;
                                if (ndt != null && ndt.ASTyp == ASTypes.Program)
                                {
                                    FormatProg(node_pg, set_dirty);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verwendungen des Programms suchen
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Parameter</param>
        private void MnuProgPou_Click(object sender, EventArgs e)
        {
            TreeNode node = (TreeNode)CmASFile.Tag; // die vom Context auf gemachte Node

            if (node == null || node.Tag == null) { return; }
            NodeData nd = (NodeData)node.Tag;
            // Only program, task and NumPg item nodes are searched; directories and groups return
            // here.
            if (nd.Typ != NodeDataTyp.Progs && nd.Typ != NodeDataTyp.Tasks && nd.Typ != NodeDataTyp.NumPgs)
            {
                return;
            }

            // The search form is shown non-modally, owned by this form, with Id set to the
            // program's identity.
            SearchIdentifierForm search_identifier_form = new SearchIdentifierForm(this);
            search_identifier_form.Id = nd.Ident;
            search_identifier_form.Show(this);
        }

        #endregion EventHandler
    }
}

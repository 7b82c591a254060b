/*
 * Opens a project at startup, tracks unsaved ("dirty") and unsynchronised state on the project
 * tree and repaints tree nodes to match. LoadMainFormAttributes picks a file from the command line
 * or the last project and fills the recent-files menu. The SetDirty overloads route a change to
 * the file node, the source node and one target node through SetNodeDirty, and each node repaints
 * itself. SetASTreeClean, SetASTreeSync and SetNodeSync walk at most three levels: top nodes, the
 * children of program, task and NumPg directories, and the children of their groups.
 * RefreshTreeView restyles only nodes whose IsDirty or IsSync differs from the
 * IsOldDirty/IsOldSync copy it keeps, plus directories and groups.
 */
namespace ZalriTec
{
    using As_Datei;
    using FastColoredTextBoxNS;
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Restores command history, opens a project file and builds the recent-files menu; a valid
        /// command-line file takes priority over the last project.
        /// </summary>
        private void LoadMainFormAttributes()
        {
            CmdHistory    = InitManager.Instance.CmdHistory;
            // Setting the position to Count puts it one past the last entry, so with 5 stored
            // commands the position is 5 and no command is selected yet.
            CmdHistoryPos = CmdHistory.Count;

            var File        = "";
            // GetCommandLineArgs includes the executable path as element 0, so a count above 1
            // means at least one user argument was passed.
            var argcount    = System.Environment.GetCommandLineArgs().Count();

            if (argcount > 1)
            {
                File = System.Environment.GetCommandLineArgs()[1];
                // A missing file resets File to "" below, so the last-project fallback still gets
                // its chance.
                if (System.IO.File.Exists(File))
                {
                    OpenASFile(File, "", false);
                    // Tabs and windows are restored only when the argument is the stored project
                    // path; this is exact string equality, so a path differing only in case or
                    // written relatively does not match.
                    if (File == InitManager.Instance.Projektpfad)
                    {
                        // Lets queued window messages run before the tabs are reopened.
                        Application.DoEvents();
                        // Tree redraw is suspended while tabs and windows are reopened and resumed
                        // by EndUpdate.
                        treeViewASDatei.BeginUpdate();
                        OpenTabs();
                        OpenWins();
                        treeViewASDatei.EndUpdate();
                    }
                }
                else
                {
                    File = "";
                }
            }

            // Runs only when no existing file came from the command line and a project path is
            // stored; an opened argument file keeps File non-empty and skips this.
            if (File == "" && InitManager.Instance.Projektpfad != "")
            {
                if (AsConfig.ConfigManager.Instance.LoadLastProject)
                {
                    if (System.IO.File.Exists(InitManager.Instance.Projektpfad))
                    {
                        // Unlike the command-line case, the stored project title is passed along
                        // with the path.
                        OpenASFile(InitManager.Instance.Projektpfad, InitManager.Instance.Projekttitel, false);
                        Application.DoEvents();
                        treeViewASDatei.BeginUpdate();
                        OpenTabs();
                        OpenWins();
                        treeViewASDatei.EndUpdate();
                    }
                }
            }

            // Each recent entry becomes a menu item showing the entry text, reusing the parent
            // item's image and the shared click handler; items are appended to whatever the
            // drop-down already holds.
            var list = AsConfig.ConfigManager.Instance.RecentFileList;

            foreach (var e in list)
            {
                var tsi = new ToolStripMenuItem(e, MnuRecentLoaded.Image, MnuRecentLoaded_Click);
                MnuRecentLoaded.DropDownItems.Add(tsi);
            }
        }

        /// <summary>
        /// Tests the form's top-left corner only, so a form hanging mostly off screen still counts
        /// as visible.
        /// </summary>
        public bool IsOnScreen(Form form)
        {
            return IsOnScreen(new Point(form.Left, form.Top));
        }

        /// <summary>
        /// The point is a struct passed by value, so Offset changes only this copy; moving it 5
        /// pixels inward means a corner right on a screen edge is tested just inside it.
        /// </summary>
        public bool IsOnScreen(Point top_left)
        {
            var screens = Screen.AllScreens;
            top_left.Offset(5, 5);

            foreach (var screen in screens)
            {
                // WorkingArea excludes the taskbar, and Contains includes the left and top edges
                // but not the right and bottom. With a 1920x1040 area at 0,0, a form at (1918,10)
                // tests (1923,15) and fails, while one at (-3,100) tests (2,105) and passes.
                if (screen.WorkingArea.Contains(top_left))
                {
                    return(true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Storing true calls SetChangeTitles(false) and storing false calls SetChangeTitles(true),
        /// the same inversion SetDirty uses with !dirty.
        /// </summary>
        public bool Changer
        {
            get
            {
                return changer;
            }
            set
            {
                changer = value;
                if (value)
                    SetChangeTitles(false);
                else SetChangeTitles(true);
            }
        }

        public bool IsSrcInspect
        {
            get
            {
                return SrcInspect;
            }
        }

        /// <summary>
        /// Maps an AS data type and subtype to its tree node and marks that node dirty through the
        /// NodeDataTyp overload; types not listed here, such as Program, do nothing.
        /// </summary>
        public void SetDirty(bool dirty, ASTypes typ, ASSubTypes styp = ASSubTypes.None)
        {
            switch (typ)
            {
                case ASTypes.Trans:
                    // Trans subtypes: None goes to Trans, Tool to Tools, Base to Base, and any
                    // other subtype to Frame.
                    if (styp == ASSubTypes.None)
                        SetDirty(true, NodeDataTyp.Trans);
                    else if (styp == ASSubTypes.Tool)
                        SetDirty(true, NodeDataTyp.Tools);
                    else if (styp == ASSubTypes.Base)
                        SetDirty(true, NodeDataTyp.Base);
                    else
                        SetDirty(true, NodeDataTyp.Frame);
                    break;
                case ASTypes.Reals:
                    // Reals subtypes: None goes to Reals and Bool to Bool; any other subtype marks
                    // all four signal nodes, because a signal change is not narrowed to one of
                    // them here.
                    if (styp == ASSubTypes.None)
                    {
                        SetDirty(true, NodeDataTyp.Reals);
                    }

                    else if (styp == ASSubTypes.Bool)
                    {
                        SetDirty(true, NodeDataTyp.Bool);
                    }

                    else
                    {
                        SetDirty(true, NodeDataTyp.SigOut);
                        SetDirty(true, NodeDataTyp.SigIn);
                        SetDirty(true, NodeDataTyp.SigInt);
                        SetDirty(true, NodeDataTyp.SigSys);
                    }
                    break;
                case ASTypes.Joints:
                    SetDirty(true, NodeDataTyp.Joints);
                    break;
                case ASTypes.Integer:
                    SetDirty(true, NodeDataTyp.Integer);
                    break;
                case ASTypes.Strings:
                    SetDirty(true, NodeDataTyp.Strings);
                    break;
            }
        }

        /// <summary>
        /// Marking clean resets the whole project; marking dirty flags the source node, the file
        /// node and, if given, the node found by type and name.
        /// </summary>
        public void SetDirty(bool dirty = true, NodeDataTyp typ = NodeDataTyp.None, string name = "", bool set_sync = true)
        {
            // Title state is set first, on both paths, from the inverse of dirty.
            SetChangeTitles(!dirty);
            if (!dirty)
            {
                IsASDirty = false;
                // SetASTreeClean walks only FileNode's children, so the file node itself is
                // cleaned here; typ and name are ignored on this path.
                SetNodeDirty(FileNode, false, true, true);
                SetASTreeClean();
                return;
            }
            IsASDirty = dirty;
            // Any dirty change also flags the source node, with its sync state cleared by default.
            SetSourceDirty(dirty);
            SetNodeDirty(FileNode, dirty, true, true);
            if (typ != NodeDataTyp.None)
            {
                // FindNode may return null, in which case SetNodeDirty returns at once; set_sync
                // reaches only this target node, the file node always gets true.
                SetNodeDirty(FindNode(typ, name), dirty, true, set_sync);
            }
        }

        /// <summary>
        /// Unlike the NodeDataTyp overload, passing false here cleans only the source node, the
        /// file node and the given node, not the whole tree, and the titles are updated last from
        /// IsASDirty.
        /// </summary>
        public void SetDirty(bool dirty, TreeNode node, bool set_sync = true)
        {
            IsASDirty = dirty;

            SetSourceDirty(dirty);
            SetNodeDirty(FileNode, dirty, true);
            SetNodeDirty(node, dirty, true, set_sync);
            SetChangeTitles(!IsASDirty);
        }

        public void SetSourceDirty(bool dirty = true)
        {
            SetNodeDirty(SourceNode, dirty);
        }

        /// <summary>
        /// Sets or clears a node's dirty flag and repaints just that node; a null node or a null
        /// Tag is ignored.
        /// </summary>
        public void SetNodeDirty(TreeNode node, bool dirty = true, bool multi = false, bool set_sync = true)
        {
            if (node == null)
                return;
            if (node.Tag == null)
                return;

            var nd = node.Tag as NodeData;

            if (!dirty)
            {
                // Clearing a Program node also resets its editor, both in a docked tab and in a
                // floating form; the first control of each is taken as the TextBoxForm.
                if (nd.ASTyp == ASTypes.Program)
                {
                    TextBoxForm tbfclean;
                    var tabpage = FindTab(nd.Typ, nd.Name);
                    if(tabpage != null)
                    {
                        tbfclean = tabpage.Controls[0] as TextBoxForm;
                        tbfclean.SetClean();
                    }
                    var form = FindForm(nd.Typ, nd.Name);
                    if(form != null)
                    {
                        tbfclean = form.Controls[0] as TextBoxForm;
                        tbfclean.SetClean();
                    }
                }
            }

            if (dirty)
            {
                nd.IsDirty = true;
                // A dirty node loses its sync state when set_sync is true and its ASTyp is neither
                // IDEPrj nor All; an IFPanel node loses it whatever its ASTyp. Clearing dirty
                // never touches IsSync.
                if ((nd.ASTyp != ASTypes.IDEPrj &&
                    nd.ASTyp != ASTypes.All) ||
                    nd.Typ == NodeDataTyp.IFPanel)
                {
                    if (set_sync)
                    {
                        nd.IsSync = false;
                    }
                }
            }

            if (!dirty)
            {
                nd.IsDirty = false;
            }

            // Repaints only this node, so the rest of the tree keeps its current look.
            RefreshSingleNode(node);
        }

        /// <summary>
        /// Clears dirty flags down three levels: top nodes, the children of ProgDir, TaskDir and
        /// NumPgDir nodes, and the children of group nodes under them; deeper nodes are not
        /// visited.
        /// </summary>
        public void SetASTreeClean()
        {
            treeViewASDatei.BeginUpdate();
            foreach (TreeNode n in FileNode.Nodes)
            {
                var nd = (n.Tag as NodeData);
                if (nd != null)
                {
                    SetNodeDirty(n, false, true, true);
                    // Only directory nodes have their children walked; children of any other top
                    // node stay as they are.
                    if (nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir)
                    {
                        foreach (TreeNode c in n.Nodes)
                        {
                            nd = (c.Tag as NodeData);
                            if (nd != null)
                            {
                                SetNodeDirty(c, false, true, true);

                                if (nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)
                                {
                                    foreach (TreeNode pr in c.Nodes)
                                    {
                                        nd = (pr.Tag as NodeData);
                                        if (nd != null)
                                        {
                                            SetNodeDirty(pr, false, true, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // RefreshTreeView runs inside the same BeginUpdate/EndUpdate pair, so the per-node
            // repaints and the full pass show as one redraw.
            RefreshTreeView();
            treeViewASDatei.EndUpdate();
        }

        /// <summary>
        /// Marks the same three levels as synchronised without repainting each node, then lets
        /// RefreshTreeView restyle the ones whose flags changed.
        /// </summary>
        public void SetASTreeSync()
        {
            treeViewASDatei.BeginUpdate();
            NodeData nd;

            foreach (TreeNode n in FileNode.Nodes)
            {
                nd = (n.Tag as NodeData);
                if (nd != null)
                {
                    nd.IsSync = true;

                    if (nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir)
                    {
                        foreach (TreeNode c in n.Nodes)
                        {
                            nd = (c.Tag as NodeData);
                            if (nd != null)
                            {
                                nd.IsSync = true;

                                if (nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)
                                {
                                    foreach (TreeNode pr in c.Nodes)
                                    {
                                        nd = (pr.Tag as NodeData);
                                        if (nd != null)
                                        {
                                            nd.IsSync = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            RefreshTreeView();
            // RefreshTreeView leaves the marks of the file node, the source node, the directories and their groups.
            SetNodeSync(FileNode);
            // Prepend puts each directory before its direct children, so a ProgDirNode with two
            // groups yields ProgDir, group 1, group 2; the four directories are taken in the order
            // listed.
            foreach (TreeNode n in new[] { SourceNode, ProgDirNode, TaskDirNode, NumPgDirNode }.SelectMany(d => d.Nodes.Cast<TreeNode>().Prepend(d)))
                RefreshSingleNode(n);
            treeViewASDatei.EndUpdate();
        }

        /// <summary>
        /// Marks a node synchronised; for a directory it also marks its children and the programs
        /// inside its groups, and for a group its children.
        /// </summary>
        private void SetNodeSync(TreeNode node) 
        {
            if (node == null || !(node.Tag is NodeData))
                return;

            var nd = node.Tag as NodeData;
            nd.IsSync = true;
            if (nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir)
            {
                foreach (TreeNode n in node.Nodes)
                {
                    if (n.Tag is NodeData)
                    {
                        var nod = (NodeData)n.Tag;
                        // Children are repainted only when their flag actually flips, but the node
                        // itself is always repainted at the end.
                        if (!nod.IsSync)
                        {
                            nod.IsSync = true;
                            RefreshSingleNode(n);
                        }

                        if (nod.Typ == NodeDataTyp.ProgGroup || nod.Typ == NodeDataTyp.TaskGroup || nod.Typ == NodeDataTyp.NumPgGroup)
                        {
                            foreach (TreeNode c in n.Nodes)
                            {
                                if (c.Tag is NodeData && !((NodeData)c.Tag).IsSync)
                                {
                                    ((NodeData)c.Tag).IsSync = true;
                                    RefreshSingleNode(c);
                                }
                            }
                        }
                    }
                }
            }
            else if (nd.Typ == NodeDataTyp.ProgGroup || nd.Typ == NodeDataTyp.TaskGroup || nd.Typ == NodeDataTyp.NumPgGroup)
            {
                foreach (TreeNode c in node.Nodes)
                {
                    if (c.Tag is NodeData && !((NodeData)c.Tag).IsSync)
                    {
                        ((NodeData)c.Tag).IsSync = true;
                        RefreshSingleNode(c);
                    }
                }
            }
            RefreshSingleNode(node);
        }

        /// <summary>
        /// Looks the node up by type with an empty name and does nothing when none is found.
        /// </summary>
        public void SetNodeSync(NodeDataTyp ndt)
        {
            var node = FindNode(ndt, "");
            if (node != null)
                SetNodeSync(node);
        }

        /// <summary>
        /// Restyles nodes from their flags: dirty gives blue italic, clean black regular; bold
        /// marks a node that has content, and state image 0 marks unsynchronised nodes, -1 hides
        /// it.
        /// </summary>
        public void RefreshTreeView()
        {
            NodeData nd;
            NodeData ndprg;
            // color and ftstyle are shared by every level of the walk and are reset before each
            // node that gets restyled.
            FontStyle ftstyle = FontStyle.Regular;
            Color color = Color.Black;
            Dictionary<int, IdentData> ident_list;

            foreach (TreeNode n in FileNode.Nodes)
            {
                nd = (n.Tag as NodeData);
                if (nd != null)
                {
                    // A top node is skipped when neither flag changed since the last pass;
                    // directories are always processed because their children may have changed.
                    if (nd.IsDirty != nd.IsOldDirty || nd.IsSync != nd.IsOldSync || nd.Typ == NodeDataTyp.ProgDir || nd.Typ == NodeDataTyp.TaskDir || nd.Typ == NodeDataTyp.NumPgDir)
                    {
                        // Copying the flags into the Old fields makes the next pass skip this node
                        // until a flag changes again; node types without a case below get only
                        // this update.
                        nd.IsOldDirty = nd.IsDirty;
                        nd.IsOldSync = nd.IsSync;
                        color = Color.Black;
                        ftstyle = FontStyle.Regular;
                        if (nd.IsDirty)
                        {
                            color = Color.Blue;
                            ftstyle = FontStyle.Italic;
                        }
                        switch (nd.Typ)
                        {
                            case NodeDataTyp.ASFile:
                                // The file node and the source node both turn bold when the AS
                                // source text is non-empty.
                                if (!string.IsNullOrEmpty(AsDatei.ASQuelle))
                                {
                                    ftstyle |= FontStyle.Bold;
                                }
                                n.ForeColor = color;
                                // A new Font is created only when the style differs, so unchanged
                                // nodes keep their existing font object.
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                break;
                            case NodeDataTyp.Source:
                                if (!string.IsNullOrEmpty(AsDatei.ASQuelle))
                                {
                                    ftstyle |= FontStyle.Bold;
                                }
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                // The tooltip shows the name, the source line count and the word
                                // "lines" from the resource manager in the current culture.
                                n.ToolTipText = nd.Name + ", " + AsDatei.Quelle.Count + " " + rmNames.GetString("lines", cul);
                                break;
                            case NodeDataTyp.ProgDir:
                            case NodeDataTyp.TaskDir:
                            case NodeDataTyp.NumPgDir:
                                {
                                    // A directory turns bold only when it has children, and its
                                    // tooltip ends in the child count, for three children ": 3".
                                    if (n.Nodes.Count > 0)
                                        ftstyle |= FontStyle.Bold;
                                    n.ForeColor = color;
                                    // A directory node without its own font gets one here.
                                    if(n.NodeFont == null || n.NodeFont.Style != ftstyle)
                                        n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                    n.ToolTipText = nd.Name + ": " + n.Nodes.Count;
                                    foreach (TreeNode pdir in n.Nodes)
                                    {
                                        ndprg = (pdir.Tag as NodeData);
                                        if (ndprg != null)
                                        {
                                            // Prüfen, ob sich was geändert hat !
                                            if
                                            (ndprg.IsDirty != ndprg.IsOldDirty
                                               || ndprg.IsSync != ndprg.IsOldSync
                                               || ndprg.Typ == NodeDataTyp.ProgGroup
                                               || ndprg.Typ == NodeDataTyp.TaskGroup
                                               || ndprg.Typ == NodeDataTyp.NumPgGroup
                                            )
                                            {
                                                ndprg.IsOldDirty = ndprg.IsDirty;
                                                ndprg.IsOldSync = ndprg.IsSync;
                                                color = Color.Black;
                                                ftstyle = FontStyle.Regular;
                                                if (ndprg.IsDirty)
                                                {
                                                    color = Color.Blue;
                                                    ftstyle = FontStyle.Italic;
                                                }
                                                // Groups get bold when they contain programs and
                                                // then have each program restyled; groups themselves
                                                // get no state image.
                                                if (ndprg.Typ == NodeDataTyp.ProgGroup || ndprg.Typ == NodeDataTyp.TaskGroup || ndprg.Typ == NodeDataTyp.NumPgGroup)
                                                {
                                                    if (pdir.Nodes.Count > 0)
                                                    {
                                                        ftstyle |= FontStyle.Bold;
                                                    }
                                                    pdir.ForeColor = color;
                                                    if (pdir.NodeFont.Style != ftstyle)
                                                        pdir.NodeFont = new Font(treeViewASDatei.Font, ftstyle);

                                                    foreach (TreeNode prg in pdir.Nodes)
                                                    {
                                                        // nd is reused for the programs; the directory case
                                                        // has already read nd.Name, and only the break
                                                        // follows this loop.
                                                        nd = (prg.Tag as NodeData);
                                                        if (nd != null)
                                                        {
                                                            // Prüfen, ob sich was geändert hat !
                                                            if
                                                            (nd.IsDirty != nd.IsOldDirty
                                                               || nd.IsSync != nd.IsOldSync
                                                            )
                                                            {
                                                                nd.IsOldDirty = nd.IsDirty;
                                                                nd.IsOldSync = nd.IsSync;
                                                                color = Color.Black;
                                                                // Programs inside groups are always bold; a dirty
                                                                // one is Bold | Italic in blue. Their tooltip and
                                                                // icon are not touched.
                                                                ftstyle = FontStyle.Bold;
                                                                if (nd.IsDirty)
                                                                {
                                                                    color = Color.Blue;
                                                                    ftstyle |= FontStyle.Italic;
                                                                }
                                                                prg.ForeColor = color;
                                                                if (prg.NodeFont.Style != ftstyle)
                                                                    prg.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                                                // State image 0 shows the program still needs
                                                                // synchronising; -1 removes the mark.
                                                                prg.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A program directly under a directory is always
                                                    // bold and also gets its icon: the main-program
                                                    // image when its Ident is marked main, otherwise the
                                                    // source image.
                                                    ftstyle |= FontStyle.Bold;
                                                    pdir.ForeColor = color;
                                                    if (pdir.NodeFont.Style != ftstyle)
                                                        pdir.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                                    pdir.StateImageIndex = (ndprg.IsSync) ? -1 : 0;
                                                    // ImageIndex and SelectedImageIndex are set together
                                                    // so selecting the node does not swap its icon.
                                                    pdir.ImageIndex = pdir.SelectedImageIndex = (ndprg.Ident.IsMain) ? (int)ASFileImage.MainProg : (int)ASFileImage.Source;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case NodeDataTyp.RobotSettings:
                                // Robot settings turn bold when RobotInfo has entries; the tooltip
                                // shows only the name.
                                if (AsDatei.RobotInfo.Count > 0)
                                {
                                    ftstyle |= FontStyle.Bold;
                                }
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.ToolTipText = nd.Name;
                                break;
                            case NodeDataTyp.Errorlog:
                                // The error log and the operation log each turn bold when
                                // non-empty and show their entry count in the tooltip.
                                if (AsDatei.ErrorLog.Count > 0)
                                {
                                    ftstyle |= FontStyle.Bold;
                                }
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.ToolTipText = nd.Name + ": " + AsDatei.ErrorLog.Count;
                                break;
                            case NodeDataTyp.OpLog:
                                if (AsDatei.OpLog.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.ToolTipText = nd.Name + ": " + AsDatei.OpLog.Count;
                                break;
                            case NodeDataTyp.ProgExLog:
                                // The tooltip counts tasks across all program execution log
                                // entries: two entries with 3 and 2 tasks give 5. Bold depends on
                                // the entry count, so an entry with no tasks gives bold with a
                                // count of 0.
                                var progloglengh = 0;
                                if (AsDatei.ProgExLog.Count > 0)
                                {
                                    ftstyle |= FontStyle.Bold;
                                    foreach (var pel in AsDatei.ProgExLog)
                                    {
                                        foreach (var ptl in pel.Value.Tasks)
                                        {
                                            progloglengh++;
                                        }
                                    }
                                }
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.ToolTipText = nd.Name + ": " + progloglengh;
                                break;
                            case NodeDataTyp.PrjCmnt:
                                // Bold when either project comments or history has entries; the
                                // tooltip shows their sum, 2 comments and 4 history entries giving
                                // 6.
                                if (AsDatei.PrjCmnt.Count > 0 || AsDatei.History.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + (AsDatei.PrjCmnt.Count + AsDatei.History.Count).ToString();
                                break;
                            case NodeDataTyp.IFPanel:
                                // The interface panel node turns bold when the panel holds data
                                // and its tooltip shows how many entries there are.
                                if (AsDatei.IFPanel.PanelData.Count> 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + AsDatei.IFPanel.PanelData.Count.ToString();
                                break;
                            case NodeDataTyp.Trans:
                            case NodeDataTyp.Joints:
                            case NodeDataTyp.Reals:
                            case NodeDataTyp.Integer:
                            case NodeDataTyp.Strings:
                            case NodeDataTyp.Tools:
                            case NodeDataTyp.Base:
                            case NodeDataTyp.Frame:
                            case NodeDataTyp.Bool:
                                // Variable nodes count identifiers of the node's AS type and
                                // subtype across all signal types; FindAll returns a dictionary,
                                // and its Count drives both bold and the tooltip.
                                ident_list = AsDatei.IdentList.FindAll(nd.ASTyp, nd.ASSubTyp, ASSigTypes.All);
                                if (ident_list.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + ident_list.Count.ToString();
                                break;
                            // Signal nodes use the same rule but filter by one signal type: Output
                            // here, then Input, Intern and System in the cases below.
                            case NodeDataTyp.SigOut:
                                ident_list = AsDatei.IdentList.FindAll(nd.ASTyp, nd.ASSubTyp, ASSigTypes.Output);
                                if (ident_list.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + ident_list.Count.ToString();
                                break;
                            case NodeDataTyp.SigIn:
                                ident_list = AsDatei.IdentList.FindAll(nd.ASTyp, nd.ASSubTyp, ASSigTypes.Input);
                                if (ident_list.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + ident_list.Count.ToString();
                                break;
                            case NodeDataTyp.SigInt:
                                ident_list = AsDatei.IdentList.FindAll(nd.ASTyp, nd.ASSubTyp, ASSigTypes.Intern);
                                if (ident_list.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + ident_list.Count.ToString();
                                break;
                            case NodeDataTyp.SigSys:
                                ident_list = AsDatei.IdentList.FindAll(nd.ASTyp, nd.ASSubTyp, ASSigTypes.System);
                                if (ident_list.Count > 0)
                                    ftstyle |= FontStyle.Bold;
                                n.ForeColor = color;
                                if (n.NodeFont.Style != ftstyle)
                                    n.NodeFont = new Font(treeViewASDatei.Font, ftstyle);
                                n.StateImageIndex = (nd.IsSync) ? -1 : 0;
                                n.ToolTipText = nd.Name + ": " + ident_list.Count.ToString();
                                break;
                        }
                    }
                }
            }
        }
    }
}

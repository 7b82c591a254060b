/*
 * Handles the main form's context-menu and toolbar commands that change the program tree of the
 * loaded AS file. These commands mark or unmark the main program, create programs and groups,
 * delete, rename and edit program headers, and send a selection to the robot. The tree handlers
 * read the node the context menu was opened on from CmASFile.Tag, whose Tag carries a NodeData
 * with the program's IdentData. Edits are kept in step across the tree node, AsDatei.IdentList,
 * AsDatei.PrgList, any open tab and any detached editor form. Changed nodes are marked dirty
 * through SetDirty, and SyncAutoComplete runs where identifiers change. The send command first
 * issues stop, abort and kill commands, checks the tasks with ChkTasks, and only then transfers
 * the generated file data.
 */
using AsConfig;
using FastColoredTextBoxNS;
using IPAddressControlLib;
using Microsoft.CSharp;
using As_Datei;
using RoboterConnection;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Makes the program under the context menu the main program. The previous main program,
        /// found through GetMainProgram, loses its flag and gets its Source icon back in the tree,
        /// tab and form. The chosen program then gets the flag and the MainProg icon. Choosing the
        /// program that is already main clears and then re-sets the same IdentData, so its tab ends
        /// on MainProg because the update for the new main program runs last.
        /// </summary>
        private void MnuSetMainProg_Click(object sender, EventArgs e)
        {
            // CmASFile.Tag holds the tree node the context menu was opened on; a missing node, or
            // one without NodeData, returns without any change.
            TreeNode treeNode = (TreeNode)CmASFile.Tag;

            if (treeNode == null || treeNode.Tag == null)
            {
                return;
            }
            NodeData data = (NodeData)treeNode.Tag;

            // Only nodes whose NodeData marks an AS program take part; folders and groups fall
            // through with no change.
            if (data.ASTyp == ASTypes.Program)
            {
                // Main Flagge im IdentData im alten Hauptprogramm entfernen
                IdentData prg = AsDatei.IdentList.GetMainProgram();

                // With no current main program, the clearing step is skipped and only the new flag
                // is set.
                if (prg != null)
                {
                    prg.IsMain = false;

                    // den TreeNode holen
                    TreeNode node = FindNode(prg.Name);

                    // FindNode looks the old main program up by name; a null result leaves its
                    // icons untouched although IsMain is already cleared.
                    if (node != null)
                    {
                        NodeData ndata = (NodeData)node.Tag;
                        if (ndata != null)
                        {
                            // Image Source marks a normal program and MainProg the main program. The
                            // tree node, the open tab and the detached form must all be switched
                            // together so they stay consistent.
                            node.ImageIndex = node.SelectedImageIndex = (int)ASFileImage.Source;

                            // The parent folder or group is marked dirty before both the node and
                            // the parent are redrawn.
                            SetDirty(true, node.Parent, true);

                            RefreshSingleNode(node);
                            RefreshSingleNode(node.Parent);

                            // Form-Icon ändern
                            Form frm = FindForm(ndata.Typ, prg.Name);
                            if (frm != null)
                            {
                                // The form icon is built from image Source here in both branches.
                                // Only the tree node and the tab use MainProg to show the main state.
                                Bitmap bitmap = new Bitmap(IlASFile.Images[(int)ASFileImage.Source]);
                                // GetHicon turns the bitmap copy of the image-list entry into a
                                // Win32 icon handle, which Icon.FromHandle wraps for the form's
                                // title bar.
                                IntPtr Hicon = bitmap.GetHicon();
                                frm.Icon = Icon.FromHandle(Hicon);
                            }

                            // Icon im Tab ändern
                            TabPage tab = FindTab(ndata.Typ, prg.Name);
                            if (tab != null)
                            {
                                tab.ImageIndex = (int)ASFileImage.Source;
                            }
                        }
                    }
                }

                // Neues Hauptprogramm setzen
                data.Ident.IsMain = true;

                // The node gets MainProg for both its normal and its selected image, so the mark
                // stays visible while the node is selected.
                treeNode.ImageIndex = treeNode.SelectedImageIndex = (int)ASFileImage.MainProg;

                // Marks the new main program's parent dirty; unlike the old node, this node is not
                // passed to RefreshSingleNode here.
                SetDirty(true, treeNode.Parent, true);

                // Form-Icon ändern
                Form frmNeu = FindForm(data.Typ, data.Ident.Name);
                if (frmNeu != null)
                {
                    Bitmap bitmap = new Bitmap(IlASFile.Images[(int)ASFileImage.Source]);
                    IntPtr Hicon = bitmap.GetHicon();
                    frmNeu.Icon = Icon.FromHandle(Hicon);
                }
                // FindTab searches by node type and program name and returns null when the program
                // has no open tab.
                TabPage tabNeu = FindTab(data.Typ, data.Ident.Name);
                if (tabNeu != null)
                {
                    tabNeu.ImageIndex = (int)ASFileImage.MainProg;
                }
            }
        }

        /// <summary>
        /// Removes the main flag from the program under the context menu and gives it the Source
        /// icon in the tree, the tab and the detached form. No other program is marked main in its
        /// place.
        /// </summary>
        private void MnuUnsetMainProg_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = (TreeNode)CmASFile.Tag;

            if (treeNode == null || treeNode.Tag == null)
            {
                return;
            }

            NodeData data = (NodeData)treeNode.Tag;

            // The flag is cleared and the file marked dirty even when the program was not main
            // before.
            if (data.ASTyp == ASTypes.Program)
            {
                data.Ident.IsMain = false;

                treeNode.ImageIndex = treeNode.SelectedImageIndex = (int)ASFileImage.Source;

                SetDirty(true, treeNode.Parent, true);

                RefreshSingleNode(treeNode);
                RefreshSingleNode(treeNode.Parent);

                // Form-Icon ändern
                Form frmNeu = FindForm(data.Typ, data.Ident.Name);
                if (frmNeu != null)
                {
                    Bitmap bitmap = new Bitmap(IlASFile.Images[(int)ASFileImage.Source]);
                    IntPtr Hicon = bitmap.GetHicon();
                    frmNeu.Icon = Icon.FromHandle(Hicon);
                }
                TabPage tabNeu = FindTab(data.Typ, data.Ident.Name);
                if (tabNeu != null)
                {
                    tabNeu.ImageIndex = (int)ASFileImage.Source;
                }
            }
        }

        /// <summary>
        /// Creates a new AS program below a program, task or NumPg folder or group. The dialog
        /// supplies the name, parameters, comment and description, and the program source is built
        /// from them. An IdentData and a tree node are then created, the program is registered in
        /// IdentList and PrgList, and an editor tab opens on it. The node and its NodeData are used
        /// without a null check, so both must be present.
        /// </summary>
        private void programmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = CmASFile.Tag as TreeNode;
            NodeData subData = (NodeData)node.Tag;
            string aNeu = "";
            int anzLines = 0;

            if (subData.Typ == NodeDataTyp.ProgDir || subData.Typ == NodeDataTyp.ProgGroup ||
                subData.Typ == NodeDataTyp.TaskDir || subData.Typ == NodeDataTyp.TaskGroup ||
                subData.Typ == NodeDataTyp.NumPgDir || subData.Typ == NodeDataTyp.NumPgGroup)
            {
                // IsFirstPg is true only when the target is the NumPg folder itself and it has no
                // child nodes yet; a NumPg group never sets it.
                NewProgramForm NPFDlg = new NewProgramForm
                {
                    Typ = subData.Typ,
                    IsFirstPg = subData.Typ == NodeDataTyp.NumPgDir && NumPgDirNode.Nodes.Count == 0
                };
                NewProgramForm NPFDlg2 = NPFDlg;
                // The dialog is modal with the tree view as owner; only DialogResult.OK creates
                // anything, and any other result just disposes the dialog.
                NPFDlg2.ShowDialog(this.treeViewASDatei);
                if (NPFDlg2.DialogResult == DialogResult.OK)
                {
                    // A fresh NodeData replaces subData, whose Typ was needed only to choose the
                    // dialog mode and is read again from NPFDlg2.Typ below.
                    subData = new NodeData();
                    IdentData iData = new IdentData
                    {
                        Typ = ASTypes.Program
                    };
                    subData.ASTyp = ASTypes.Program;
                    // The header starts as ".PROGRAM name(" and every parameter is followed by a
                    // comma, so parameters x and y give ".PROGRAM P1(x,y," before the last comma
                    // is cut.
                    string aCode = ".PROGRAM " + NPFDlg2.PrgName + "(";
                    if (NPFDlg2.Parameter.Count > 0)
                    {
                        foreach (string par in NPFDlg2.Parameter)
                        {
                            aCode = aCode + par + ",";
                            iData.PrgArgs = iData.PrgArgs + par + ",";

                            // Each parameter also becomes a local variable with an empty second
                            // argument, stored under its LName.
                            LocalVar lvar = new LocalVar(par, "");
                            iData.LocalVars.Add(lvar.LName, lvar);
                        }
                        // das letzte Komma am Ende entfernen
                        aCode = aCode.Substring(0, aCode.Length - 1);
                        // PrgArgs gets the same trim, so for x and y it ends as "x,y", without
                        // brackets.
                        iData.PrgArgs = iData.PrgArgs.Substring(0, iData.PrgArgs.Length - 1);
                    }
                    aCode += ")";
                    // The dialog's comment follows the closing bracket after " ; " only when it is
                    // not empty.
                    if (NPFDlg2.Kommentar != "")
                    {
                        aCode = aCode + " ; " + NPFDlg2.Kommentar;
                    }
                    aCode += "\r\n"; // neue Zeile
                    // Description lines are collected in aNeu for the $BESCHREIBUNG placeholder.
                    // The first non-blank line goes in unchanged, and each later non-blank line
                    // gets a tab, a semicolon and three tabs in front. Every line ends with CR LF.
                    if (NPFDlg2.Beschreibung.Trim() != "")
                    {
                        int zeilen = 0;
                        string[] zeilen2 = NPFDlg2.Beschreibung.Replace("\r", "").Split('\n');
                        foreach (string s2 in zeilen2)
                        {
                            if (s2.Trim() != "")
                            {
                                // die erste Zeile steht hinter dem Programmnamen, die restlichen, bekommen 3x TAB VOR den Kommentar-Zusatz 
                                if (zeilen++ > 0)
                                {
                                    aNeu = aNeu + "\t;\t\t\t" + s2 + "\r\n";
                                }
                                else
                                {
                                    aNeu = aNeu + s2 + "\r\n";
                                }
                            }
                            else
                            {
                                // erste Zeile immer hinter den Namen, danach ohne Kommentarzusatz (Leerzeilen beübergehen)
                                if (zeilen++ % 2 == 0)
                                {
                                    // A blank line adds "\t;" only while the running counter is
                                    // even, and blank lines advance the counter too. For the lines
                                    // "A", "" and "B", the blank line sees counter 1 and adds
                                    // nothing, giving "A\r\n\t;\t\t\tB". A leading blank line sees
                                    // 0 and adds "\t;\r\n" first.
                                    aNeu += "\t;\r\n";
                                }
                            }
                        }
                        // The outer Trim check guarantees at least one non-blank line, so aNeu
                        // ends with CR LF, and cutting two characters removes exactly that final
                        // break.
                        aNeu = aNeu.Remove(aNeu.Length - 2);  // /r und /n am Ende entfernen
                    }
                    string[] chars;
                    // The comment template is chosen by the two-letter language of cul: "de" takes
                    // the German template, and every other language takes the English one.
                    if (cul.TwoLetterISOLanguageName == "de")
                    {
                        string[] autoprgList = ConfigManager.Instance.ProgramCommentDe.Replace("\r", "").Split('\n');
                        chars = autoprgList;
                    }
                    else
                    {
                        string[] autoprgList2 = ConfigManager.Instance.ProgramCommentEn.Replace("\r", "").Split('\n');
                        chars = autoprgList2;
                    }
                    // autoprgList: feste Kommentareinträge in alle neuen Programmen
                    foreach (string s2 in chars)
                    {
                        // Template lines are trimmed and blank ones skipped; each kept line has
                        // its placeholders filled with the name, the description, the author from
                        // the config, and today's date in the current culture's short format.
                        string s2_ = s2.Trim();
                        if (s2_ != "")
                        {
                            s2_ = s2_.Replace("$NAME", NPFDlg2.PrgName);
                            s2_ = s2_.Replace("$BESCHREIBUNG", aNeu);
                            s2_ = s2_.Replace("$AUTOR", ConfigManager.Instance.GetAutor());
                            s2_ = s2_.Replace("$DATUM", DateTime.Now.ToShortDateString());
                            // Each filled template line is indented by one tab in the program
                            // source.
                            aCode = aCode + "\t" + s2_ + "\r\n";

                            // The comment list stores the line without its first character and
                            // trimmed, so a one-character template line adds an empty entry.
                            iData.PrgComment.Add(s2_.Remove(0, 1).Trim()); // neue programme mit Kommentartext gefüllt

                            // anzLines counts template lines, not text lines, so a multi-line
                            // description substituted into one template line still counts once.
                            anzLines++; // Anzahl der Kommentarzeilen
                        }
                    }
                    // The body ends with a tab-only line and the closing .END, with no line break
                    // after .END.
                    aCode += "\t";
                    aCode += "\r\n";
                    aCode += ".END";

                    // The type the dialog was opened for picks the node type. A program folder or
                    // group gives Progs. A task folder or group gives Tasks with IsPC set.
                    // Anything else, that is the NumPg folder or group, gives NumPgs with IsNumPg
                    // set.
                    if (NPFDlg2.Typ == NodeDataTyp.ProgDir || NPFDlg2.Typ == NodeDataTyp.ProgGroup)
                    {
                        subData.Typ = NodeDataTyp.Progs;
                    }
                    else if (NPFDlg2.Typ == NodeDataTyp.TaskDir || NPFDlg2.Typ == NodeDataTyp.TaskGroup)
                    {
                        subData.Typ = NodeDataTyp.Tasks;
                        iData.IsPC = true;
                    }
                    else
                    {
                        subData.Typ = NodeDataTyp.NumPgs;
                        iData.IsNumPg = true;
                    }

                    // Neuen Knoten anlegen
                    TreeNode nNode = new TreeNode(NPFDlg2.PrgName);
                    // The node, its NodeData and later its tab all take the Source image, so a new
                    // program never starts as the main program.
                    nNode.SelectedImageIndex = nNode.ImageIndex = subData.ImageIndex = (int)ASFileImage.Source;
                    nNode.Tag = subData;
                    subData.Ident = iData;
                    iData.PrgCode = aCode;
                    iData.Comment = NPFDlg2.Kommentar;
                    // The tooltip shows the localised word for program with the name, then the
                    // comment, then each template comment line on its own line.
                    nNode.ToolTipText = rmNames.GetString("program", cul) + " " + NPFDlg2.PrgName
                        + "\r\n" + subData.Ident.Comment
                        + "\r\n" + string.Join("\r\n", iData.PrgComment);

                    iData.Name = NPFDlg2.PrgName;
                    subData.Name = NPFDlg2.PrgName;

                    // The IdentData is added to IdentList before SyncAutoComplete, so the sync
                    // sees the new program.
                    AsDatei.IdentList.Add(iData);
                    SyncAutoComplete();

                    // programme-liste für schnelles finden der pro, progancle etc iterationen
                    int index = 0;
                    // The new PrgList key is one more than the last key enumerated, or 0 for an
                    // empty list; with keys 0, 1 and 4 the program gets key 5.
                    if (AsDatei.PrgList.Count > 0)
                    {
                        index = AsDatei.PrgList.Keys.Last() + 1;
                    }
                    AsDatei.PrgList.Add(index, iData);

                    // im Tree anhängen
                    node.Nodes.Add(nNode);
                    node.Expand();

                    // und öffnen
                    TextBoxForm txt = new TextBoxForm(subData, this)
                    {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill,
                        Node = nNode
                    };
                    TextBoxForm tb = txt;
                    // SetText loads the generated source before the form is placed in its tab.
                    tb.SetText(aCode);

                    // liste fuer tabcontrol
                    TabPage tab = new TabPage(NPFDlg2.PrgName);
                    // The tab holds only the editor, which lets the header handler read it back as
                    // tab.Controls[0].
                    tab.Controls.Add(tb);

                    // tag im tab setzen
                    tab.Tag = subData;
                    // das icon anzeigen
                    tab.ImageIndex = nNode.ImageIndex;
                    tab.Font = new Font(MainTabCntrl.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
                    MainTabCntrl.TabPages.Add(tab);
                    // Selecting the tab and making it the active control brings the new program to
                    // the front before the text box is activated.
                    MainTabCntrl.SelectedTab = tab;
                    this.ActiveControl = MainTabCntrl.SelectedTab;

                    tb.SetTextboxActive();
                    tb.SetCursorPos(new Place(2, anzLines + 1));

                    // Changer and SetDirty on both the new node and its folder or group mark the
                    // file as changed.
                    Changer = true;
                    SetDirty(true, nNode, true);
                    SetDirty(true, node, true);
                }
                // The dialog is disposed once it closes, whether or not a program was created.
                NPFDlg2.Dispose();
            }
        }

        /// <summary>
        /// Adds a program, task or NumPg group below the node the context menu was opened on, after
        /// checking the name against the groups in all three folders. An empty name is ignored
        /// without a message.
        /// </summary>
        private void gruppeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupNameForm GNFDlg = new GroupNameForm();
            bool exists = false;
            GNFDlg.MyTitle = rm.GetString("add_prog_grp");
            if (GNFDlg.ShowDialog(this.treeViewASDatei) == DialogResult.OK)
            {
                if (GNFDlg.GroupName != "")
                {
                    TreeNode node = CmASFile.Tag as TreeNode;

                    // Names are compared with String.Equals, which is ordinal and case-sensitive,
                    // against program groups, then task groups, then NumPg groups. The first match
                    // stops the search, and a clash in any folder blocks the name everywhere.
                    foreach (TreeNode item in ProgDirNode.Nodes)
                    {
                        if (item.Tag is NodeData && ((NodeData)item.Tag).Typ == NodeDataTyp.ProgGroup
                            && item.Text.Equals(GNFDlg.GroupName))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        foreach (TreeNode item in TaskDirNode.Nodes)
                        {
                            if (item.Tag is NodeData && ((NodeData)item.Tag).Typ == NodeDataTyp.TaskGroup
                                && item.Text.Equals(GNFDlg.GroupName))
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    if (!exists)
                    {
                        foreach (TreeNode item in NumPgDirNode.Nodes)
                        {
                            if (item.Tag is NodeData && ((NodeData)item.Tag).Typ == NodeDataTyp.NumPgGroup
                                && item.Text.Equals(GNFDlg.GroupName))
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    if (!exists)
                    {
                        TreeNode tn = new TreeNode(GNFDlg.GroupName, (int)ASFileImage.FolderGray, (int)ASFileImage.FolderGray);
                        // The NodeData starts as ProgGroup with the gray folder image and no
                        // IdentData; Typ is then set from the parent's type.
                        NodeData data = new NodeData(GNFDlg.GroupName, NodeDataTyp.ProgGroup,
                            ASTypes.None, ASSubTypes.None, (int)ASFileImage.FolderGray, null);

                        // Gruppe in der passenden Programmliste (Tasks/Programme) anlegen
                        if (((NodeData)node.Tag).Typ == NodeDataTyp.ProgDir)
                        {
                            data.Typ = NodeDataTyp.ProgGroup;
                        }
                        else if (((NodeData)node.Tag).Typ == NodeDataTyp.TaskDir)
                        {
                            data.Typ = NodeDataTyp.TaskGroup;
                        }
                        else
                        {
                            data.Typ = NodeDataTyp.NumPgGroup;
                        }
                        tn.Tag = data;
                        // Inserting at index 0 places the group above the programs already in the
                        // folder.
                        node.Nodes.Insert(0, tn);
                        node.Expand();
                        // The new group becomes the selected node in the tree.
                        treeViewASDatei.SelectedNode = tn;

                        Changer = true;
                        SetDirty(true, node, true);
                        SetDirty(true, tn, true);
                    }
                    else
                    {
                        MessageBox.Show(rm.GetString("group_name_exists"), rm.GetString("warning"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            GNFDlg.Dispose();
        }

        /// <summary>
        /// Deletes what the context menu points at, after a Yes in a confirmation box. The target
        /// is either a single program, a task or program group with its programs, or a whole
        /// program, task or NumPg folder with its groups and programs. A NumPg group, or a node of
        /// any other type, matches none of the branches and nothing happens.
        /// </summary>
        private void MnuASDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = CmASFile.Tag as TreeNode;
            if (node == null || node.Tag == null)
            {
                return;
            }

            NodeData nodeData = node.Tag as NodeData;
            if (nodeData.ASTyp == ASTypes.Program)
            {
                DialogResult res = MessageBox.Show(string.Format(rm.GetString("really_delete_program", cul),
                    nodeData.Name), rm.GetString("are_you_sure", cul), MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // The tab and the detached form are looked up before anything is removed,
                    // while the program name still matches them.
                    TabPage tab = FindTab(nodeData.Typ, nodeData.Name);
                    Form frm = FindForm(nodeData.Typ, nodeData.Name);
                    // ist der Tab geöffnet ... schliessen!
                    if (tab != null)
                    {
                        MainTabCntrl.TabPages.Remove(tab);
                    }
                    // das ist das selbe ... aber selten!
                    if (frm != null)
                    {
                        frm.Close();
                    }
                    // IdentList, the tree node and the PrgList entry are removed only when the
                    // NodeData has an IdentData; without one, only the open views are closed.
                    if (nodeData.Ident != null)
                    {
                        IdentData data = nodeData.Ident;
                        // ident entfernen
                        AsDatei.IdentList.Remove(data);
                        SyncAutoComplete();

                        // node entfernen
                        TreeNode parentNode = node.Parent;
                        parentNode.Nodes.Remove(node);

                        // in der ProgListe suchen ... wenn gefunden Eintrag löschen
                        int index = -1;
                        // PrgList is searched by reference for the program's IdentData, and an
                        // IdentData with IsProgGrp set never matches. The key is only noted here
                        // and removed after the loop, because changing a dictionary while
                        // enumerating it throws.
                        foreach (KeyValuePair<int, IdentData> entry in AsDatei.PrgList)
                        {
                            if (!data.IsProgGrp && data == entry.Value)
                            {
                                index = entry.Key;
                                break;
                            }
                        }
                        if (index > -1)
                        {
                            AsDatei.PrgList.Remove(index);
                        }

                        SetDirty(true, parentNode, true);
                    }
                }
                return;
            }

            if (nodeData.Typ == NodeDataTyp.TaskGroup || nodeData.Typ == NodeDataTyp.ProgGroup)
            {
                DialogResult res = MessageBox.Show(string.Format(rm.GetString("really_delete_group", cul),
                    nodeData.Name), rm.GetString("are_you_sure", cul), MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // die einträge aus dem tree entfernt
                    foreach (TreeNode tn in node.Nodes)
                    {
                        nodeData = (NodeData)tn.Tag;
                        if (nodeData != null)
                        {
                            // die einträge aus der identlist entfernt
                            IdentData data = nodeData.Ident;
                            if (data != null)
                            {
                                // ident entfernen
                                AsDatei.IdentList.Remove(data);

                                // in der ProgListe suchen ... wenn gefunden Eintrag löschen
                                int index = -1;
                                foreach (KeyValuePair<int, IdentData> entry in AsDatei.PrgList)
                                {
                                    if (!data.IsProgGrp && data == entry.Value)
                                    {
                                        index = entry.Key;
                                        break;
                                    }
                                }
                                if (index > -1)
                                {
                                    AsDatei.PrgList.Remove(index);
                                }
                            }
                        }
                    }
                    // gruppe aus dem tree entfernt
                    TreeNode groupParent = node.Parent;
                    // Parent is read before this call because a removed node no longer has one;
                    // SyncAutoComplete then runs once, after all idents are gone.
                    groupParent.Nodes.Remove(node);
                    SyncAutoComplete();
                    SetDirty(true, groupParent, true);
                }
                return;
            }

            // nun wird alles aus der gruppe entfernt
            if (nodeData.Typ == NodeDataTyp.ProgDir || nodeData.Typ == NodeDataTyp.TaskDir
                || nodeData.Typ == NodeDataTyp.NumPgDir)
            {
                // Clearing a folder removes programs sitting directly in it and programs inside
                // its direct subgroups from IdentList and PrgList, then drops every child node;
                // the folder node itself stays.
                DialogResult res = MessageBox.Show(string.Format(rm.GetString("really_delete_progs",
                    cul), nodeData.Name), rm.GetString("are_you_sure", cul), MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    foreach (TreeNode tn in node.Nodes)
                    {
                        nodeData = (NodeData)tn.Tag;
                        if (nodeData != null)
                        {
                            // Programs inside task, program and NumPg groups are cleaned up here.
                            if (nodeData.Typ == NodeDataTyp.ProgGroup || nodeData.Typ == NodeDataTyp.TaskGroup
                                || nodeData.Typ == NodeDataTyp.NumPgGroup)
                            {
                                // in die untergruppe wechseln!
                                foreach (TreeNode tn2 in tn.Nodes)
                                {
                                    // Only one level of subgroups is entered, and an IdentData on
                                    // the group node itself is not removed.
                                    nodeData = (NodeData)tn2.Tag;
                                    if (nodeData != null)
                                    {
                                        // die einträge aus der identlist entfernt
                                        IdentData data = nodeData.Ident;
                                        if (data != null)
                                        {
                                            // ident entfernen
                                            AsDatei.IdentList.Remove(data);

                                            // in der ProgListe suchen ... wenn gefunden Eintrag löschen
                                            int index = -1;
                                            foreach (KeyValuePair<int, IdentData> entry in AsDatei.PrgList)
                                            {
                                                if (!data.IsProgGrp && data == entry.Value)
                                                {
                                                    index = entry.Key;
                                                    break;
                                                }
                                            }
                                            if (index > -1)
                                            {
                                                AsDatei.PrgList.Remove(index);
                                            }
                                        }
                                    }
                                }
                                // continue skips the program handling below, which applies only to
                                // programs sitting directly in the folder.
                                continue;
                            }

                            // die einträge aus der identlist entfernt
                            IdentData data2 = nodeData.Ident;
                            if (data2 != null)
                            {
                                // ident entfernen
                                AsDatei.IdentList.Remove(data2);

                                // in der ProgListe suchen ... wenn gefunden Eintrag löschen
                                int index2 = -1;
                                foreach (KeyValuePair<int, IdentData> entry2 in AsDatei.PrgList)
                                {
                                    if (!data2.IsProgGrp && data2 == entry2.Value)
                                    {
                                        index2 = entry2.Key;
                                        break;
                                    }
                                }
                                if (index2 > -1)
                                {
                                    AsDatei.PrgList.Remove(index2);
                                }
                            }
                        }
                    }

                    // All children are cleared after the loops finish, since removing them inside
                    // the foreach over node.Nodes would disturb the enumeration.
                    node.Nodes.Clear();
                    SyncAutoComplete();
                    SetDirty(true, node, true);
                }
            }
        }

        /// <summary>
        /// Renames a program, task or NumPg group through the group name dialog, prefilled with the
        /// current name. The new name is checked against the groups in all three folders, in the
        /// same way as when a group is created.
        /// </summary>
        private void MnuASRename_Click(object sender, EventArgs e)
        {
            TreeNode node = CmASFile.Tag as TreeNode;
            if (node == null || node.Tag == null)
            {
                return;
            }

            NodeData nodeData = node.Tag as NodeData;
            if (nodeData.Typ == NodeDataTyp.ProgGroup || nodeData.Typ == NodeDataTyp.TaskGroup
                || nodeData.Typ == NodeDataTyp.NumPgGroup)
            {
                GroupNameForm GNFDlg = new GroupNameForm();
                bool exists = false;
                GNFDlg.GroupName = nodeData.Name;
                GNFDlg.MyTitle = rm.GetString("edit_prog_grp");
                if (GNFDlg.ShowDialog(this.treeViewASDatei) == DialogResult.OK)
                {
                    // Keeping the old name counts as a clash, because the group still exists under
                    // that name. Confirming without changing the name shows the warning.
                    foreach (TreeNode item in ProgDirNode.Nodes)
                    {
                        if (item.Tag is NodeData && ((NodeData)item.Tag).Typ == NodeDataTyp.ProgGroup
                            && item.Text.Equals(GNFDlg.GroupName))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        foreach (TreeNode item in TaskDirNode.Nodes)
                        {
                            if (item.Tag is NodeData && ((NodeData)item.Tag).Typ == NodeDataTyp.TaskGroup
                                && item.Text.Equals(GNFDlg.GroupName))
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    if (!exists)
                    {
                        foreach (TreeNode item in NumPgDirNode.Nodes)
                        {
                            if (item.Tag is NodeData && ((NodeData)item.Tag).Typ == NodeDataTyp.NumPgGroup
                                && item.Text.Equals(GNFDlg.GroupName))
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    if (exists)
                    {
                        MessageBox.Show(rm.GetString("group_name_exists"), rm.GetString("warning"),
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // RebuildProgList saves the group under nodeData.Name.
                        node.Text = nodeData.Name = GNFDlg.GroupName;
                        SetDirty(true, node, true);
                    }
                }
                GNFDlg.Dispose();
            }
        }

        /// <summary>
        /// Edits the header of a program, task or NumPg program. The dialog, prefilled from the
        /// IdentData, returns the name, comment and parameters, and the first source line is
        /// rebuilt from them. Open editors then reload the source, and a changed name opens a
        /// search-and-replace dialog for the old identifier.
        /// </summary>
        private void MnuASProgHeader_Click(object sender, EventArgs e)
        {
            TreeNode node = CmASFile.Tag as TreeNode;
            if (node == null || node.Tag == null)
            {
                return;
            }

            NodeData nodeData = node.Tag as NodeData;
            if (nodeData.Typ == NodeDataTyp.Progs || nodeData.Typ == NodeDataTyp.Tasks || nodeData.Typ == NodeDataTyp.NumPgs)
            {
                if (nodeData.Ident != null)
                {
                    IdentData identData = nodeData.Ident;
                    if (identData.Typ == ASTypes.Program)
                    {
                        NewProgramForm NPFDlg = new NewProgramForm(identData);
                        NPFDlg.ShowDialog();
                        if (NPFDlg.DialogResult == DialogResult.OK)
                        {
                            // alten Namen merken
                            string oldName = identData.Name;
                            // The name goes to the IdentData, the NodeData and the node text
                            // together, so FindTab and FindForm below search with the new name.
                            identData.Name = nodeData.Name = NPFDlg.PrgName;
                            node.Text = NPFDlg.PrgName;

                            identData.Comment = NPFDlg.Kommentar;
                            // PrgArgs is rebuilt from the dialog's parameters joined by commas,
                            // for example "x,y"; an empty parameter list gives an empty string.
                            identData.PrgArgs = string.Join(",", NPFDlg.Parameter);

                            // This header puts a space before the bracket and always appends " ; "
                            // with the comment, even an empty one, so P1 with x, y and no comment
                            // reads ".PROGRAM P1 (x,y) ; ".
                            string aCode = ".PROGRAM " + identData.Name + " (" + identData.PrgArgs + ") ; "
                                + identData.Comment;

                            // Kommentar ändern
                            int i = identData.PrgCode.IndexOf('\r');
                            if (i > -1)
                            {
                                identData.PrgCode = identData.PrgCode.Remove(0, i);
                                identData.PrgCode = aCode + identData.PrgCode;
                            }

                            // Variablendefinitionen hinzufügen
                            foreach (string item in NPFDlg.Parameter)
                            {
                                // Parameters are added as local variables under a lower-case key
                                // only when that key is missing; existing variables stay,
                                // including those of parameters no longer listed.
                                string key = item.ToLower();
                                if (!identData.LocalVars.ContainsKey(key))
                                {
                                    LocalVar lvar = new LocalVar(item, "");
                                    identData.LocalVars.Add(key, lvar);
                                }
                            }

                            // tree refreshen
                            SetDirty(true, nodeData.Typ, identData.Name, true);

                            // nun das öffnen ... und wenn geöffnet editierbar machen
                            TabPage tab = FindTab(nodeData.Typ, nodeData.Name);
                            if (tab != null)
                            {
                                // tab aktualisieren
                                tab.Text = identData.Name;
                                // The editor is read back as the tab's first control, as the tab
                                // was built when the program was created, and is reloaded with the
                                // new source.
                                TextBoxForm frm = (TextBoxForm)tab.Controls[0];
                                frm.SetText(identData.PrgCode);
                            }
                            Form frm_ = FindForm(nodeData.Typ, nodeData.Name);
                            if (frm_ != null)
                            {
                                frm_.Text = identData.Name;
                                // A detached form is handled the same way, with its first control
                                // taken as the editor.
                                TextBoxForm frm = (TextBoxForm)frm_.Controls[0];
                                frm.SetText(identData.PrgCode);
                            }

                            if (oldName != identData.Name)
                            {
                                // bei umbenennung in IdentList aktualisieren
                                SearchAndReplaceIdentifierForm sardialog = new SearchAndReplaceIdentifierForm();

                                sardialog.OldName = oldName;
                                sardialog.NewName = identData.Name;
                                sardialog.Type = ASTypes.Program;
                                SearchAndReplaceIdentifierForm sar = sardialog;
                                // den passenden Eintrag in der Identliste finden und entfernen
                                AsDatei.IdentList.Remove(identData);
                                // Eintrag mit neuem Namen einkippen
                                AsDatei.IdentList.Add(identData);
                                SyncAutoComplete();

                                // The replace dialog runs modal over the main form with the old
                                // and new program names and the Program type.
                                sar.ShowDialog(this);
                                // vom ersetzer wurde der alte name in die neuen geändert
                                nodeData.Name = identData.Name;
                            }
                        }
                        NPFDlg.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// The toolbar buttons reuse the menu handlers with the same sender and arguments, so both
        /// paths behave alike.
        /// </summary>
        private void hkNeuTS_Click(object sender, EventArgs e)
        {
            this.MnuASNew_Click(sender, e);
        }

        private void hkOeffnenTS_Click(object sender, EventArgs e)
        {
            this.MnuASOpen_Click(sender, e);
        }

        private void hkSaveTS_Click(object sender, EventArgs e)
        {
            this.MnuASSave_Click(sender, e);
        }

        private void hkSaveUnterTS_Click(object sender, EventArgs e)
        {
            this.MnuASSaveAs_Click(sender, e);
        }

        private void hkConTS_Click(object sender, EventArgs e)
        {
            this.MnuConnect_Click(sender, e);
        }

        /// <summary>
        /// Sends a selection of the loaded file to the connected robot; without a started
        /// connection it only shows an error. The dialog chooses what to send and which hold, abort
        /// and kill commands to issue first. These go out as one command batch, ChkTasks checks the
        /// tasks, and only then is the generated data transferred and the tree marked in sync.
        /// </summary>
        private void hkRobSendTS_Click(object sender, EventArgs e)
        {
            if (CommThr.Started)
            {
                ASSelect dlg = new ASSelect
                {
                    Mode = ASSelectMode.SendToRobot
                };
                ASSelect selDlg = dlg;
                selDlg.ShowDialog();
                if (selDlg.DialogResult == DialogResult.OK)
                {
                    // The wait cursor is set and pending messages are processed so the cursor
                    // change shows before the blocking generation and transfer.
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    // Generation uses the IDE comment type when the connection reports HasIDE_CMT,
                    // and the program comment type otherwise.
                    string daten = AsDatei.Generate(
                        selDlg.SelList,
                        CommThr.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ProgCmnt
                    );
                    int result = 0;
                    bool transferred = false;
                    // sndCmds and logCmds are kept in step, so each command sent has its log text
                    // at the same position.
                    List<string> sndCmds = new List<string>();
                    List<string> logCmds = new List<string>();
                    // Flags for 2 foreground tasks and 20 background tasks record which tasks got
                    // abort or kill commands; ChkTasks takes them by reference.
                    bool[] foreGroundKAbortTask = new bool[2];
                    bool[] foreGroundKillTask = new bool[2];
                    bool[] backGroundKAbortTask = new bool[20];
                    bool[] backGroundKillTask = new bool[20];
                    bool doMNumKill = false;
                    bool doNumKill = false;
                    // New bool arrays already start false; these loops set the same state
                    // explicitly.
                    for (int i = 0; i < 2; i++)
                    {
                        foreGroundKAbortTask[i] = (foreGroundKillTask[i] = false);
                    }
                    for (int i = 0; i < 20; i++)
                    {
                        backGroundKAbortTask[i] = (backGroundKillTask[i] = false);
                    }
                    // Motor off queues HOLD, a 3000 ms wait and power off, in that order and
                    // before any abort or kill.
                    if (selDlg.MotorOff)
                    {
                        sndCmds.Add("HOLD");
                        sndCmds.Add("*WAIT*3000");
                        sndCmds.Add("ZPOW OFF");
                        logCmds.Add(rm.GetString("log_hold"));
                        logCmds.Add(string.Format(rm.GetString("wait_time_ms"), 3000));
                        logCmds.Add(rm.GetString("log_poweroff"));
                    }
                    if (selDlg.DoKill1)
                    {
                        sndCmds.Add("ABORT");
                        sndCmds.Add("KILL");
                        logCmds.Add(rm.GetString("log_abort"));
                        logCmds.Add(rm.GetString("log_kill"));
                        // Each kill option queues ABORT before KILL and sets both flags of that
                        // task.
                        foreGroundKAbortTask[0] = (foreGroundKillTask[0] = true);
                    }
                    if (selDlg.DoKill2)
                    {
                        sndCmds.Add("ABORT 2:");
                        sndCmds.Add("KILL 2:");
                        logCmds.Add(rm.GetString("log_abort_2"));
                        logCmds.Add(rm.GetString("log_kill_2"));
                        foreGroundKAbortTask[1] = (foreGroundKillTask[1] = true);
                    }
                    if (selDlg.DoNumKill)
                    {
                        sndCmds.Add("NUMABORT");
                        sndCmds.Add("NUMKILL");
                        logCmds.Add(rm.GetString("log_numabort"));
                        logCmds.Add(rm.GetString("log_numkill"));
                        // The NumPg option sets both NumPg flags in a single assignment.
                        doNumKill = (doMNumKill = true);
                    }
                    // All PCABORT commands for the chosen background tasks are queued before any
                    // PCKILL. DoPcKill is indexed in step with To.Order, and a task number maps to
                    // array index number minus one, so task 3 uses index 2. A number outside 1 to
                    // 20 throws IndexOutOfRangeException before anything is sent.
                    for (int i = 0; i < selDlg.To.Order.Count; i++)
                    {
                        if (selDlg.DoPcKill[i])
                        {
                            sndCmds.Add(string.Format("PCABORT {0:D}:", selDlg.To.Order[i]));
                            logCmds.Add(string.Format(rm.GetString("log_pcabort"), selDlg.To.Order[i]));
                            backGroundKAbortTask[selDlg.To.Order[i] - 1] = true;
                        }
                    }
                    for (int i = 0; i < selDlg.To.Order.Count; i++)
                    {
                        if (selDlg.DoPcKill[i])
                        {
                            sndCmds.Add(string.Format("PCKILL {0:D}:", selDlg.To.Order[i]));
                            logCmds.Add(string.Format(rm.GetString("log_pckill"), selDlg.To.Order[i]));
                            backGroundKillTask[selDlg.To.Order[i] - 1] = true;
                        }
                    }
                    // PauseInspection is set for the transfer; because the catch takes every
                    // exception, the flag is reset on both paths.
                    PauseInspection = true;
                    try
                    {
                        result = SendCommandsToRobot(sndCmds, logCmds, null);
                        sndCmds.Clear();
                        logCmds.Clear();
                        // A negative result from the command batch skips both ChkTasks and the
                        // data transfer.
                        if (result >= 0)
                        {
                            // The data is sent only when ChkTasks returns true; otherwise the
                            // flags still set after the call name the tasks in the error message.
                            if (ChkTasks(ref foreGroundKAbortTask, ref foreGroundKillTask, ref backGroundKAbortTask, ref backGroundKillTask, ref doMNumKill, ref doNumKill))
                            {
                                result = SendToRobot(daten, null);
                                // transferred is set even when SendToRobot returns a negative
                                // result; the negative check below then takes precedence.
                                transferred = true;
                            }
                            else
                            {
                                string errTask = rm.GetString("error_abortkill") + "\r\n";
                                for (int i = 0; i < 2; i++)
                                {
                                    if (foreGroundKAbortTask[i] || foreGroundKillTask[i])
                                    {
                                        errTask += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                                    }
                                }
                                // Background tasks are reported by their own number from To.Order,
                                // and foreground tasks as 1 and 2.
                                for (int i = 0; i < selDlg.To.Order.Count; i++)
                                {
                                    if (backGroundKAbortTask[selDlg.To.Order[i] - 1] || backGroundKillTask[selDlg.To.Order[i] - 1])
                                    {
                                        errTask += string.Format("- Background task {0}", selDlg.To.Order[i]) + "\r\n";
                                    }
                                }
                                if (doMNumKill || doNumKill)
                                {
                                    errTask += "- NumPg" + "\r\n";
                                }
                                MessageBox.Show(errTask, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message, rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    PauseInspection = false;
                    // result stays at 0 when an exception was caught or when task checking failed;
                    // those paths do not reach SetASTreeSync because no data was transferred.
                    if (result < 0)
                    {
                        // The negative result is formatted into the localised error text as a
                        // code.
                        MessageBox.Show(string.Format(rm.GetString("error_send_data"), result), rm.GetString("error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (transferred)
                    {
                        // SetASTreeSync runs only after a transfer with a non-negative result;
                        // with DeleteUnused chosen, the comparison form then opens modally.
                        SetASTreeSync();
                        if (selDlg.DeleteUnused)
                        {
                            CompareOnOffIdentForm comp = new CompareOnOffIdentForm { };
                            comp.ShowDialog();
                        }
                    }
                    // The default cursor is restored once the send path completes, whether or not
                    // the transfer succeeded.
                    Cursor.Current = Cursors.Default;
                }
                // The selection dialog is disposed whether or not it was confirmed.
                selDlg.Dispose();
            }
            else
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}

/*
 * Turns parts of the loaded robot data set into text sections, and keeps open editors and tree
 * nodes in step when data changes. ExportData reads either a tree node or a list of identifiers
 * and picks a section header and footer by data kind. It then writes each item's content line and,
 * on request, a comment block shaped by the export target; for output, input and internal signals
 * it also puts a block of signal names in front. AddProgram inserts a program into the matching
 * tree folder and the identifier list and marks the form dirty. DataChanged routes a type and
 * subtype to a changer method, which refreshes the docked tab and floating window for that kind
 * and then marks its tree node dirty.
 */
using AsConfig;
using As_Datei;
using ZalriTec.Feedback;
using ZalriTec.TabEditors;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the export text for one tree node. etype chooses the comment block style,
        /// chk_sync leaves out programs whose node is already synchronised (only for folder and
        /// group nodes), and add_cmnt appends the comment block after the data. It returns an empty
        /// string when the node yields no items, including when the program selection dialog is
        /// cancelled. Log nodes and the interface panel return their own text early, without
        /// comment or AUXDATA blocks.
        /// </summary>
        private string ExportData(TreeNode node, ExportType etype = ExportType.None, bool chk_sync = false, bool add_cmnt = false)
        {
            // Stays null for node kinds the switch has no case for, so those return an empty
            // string.
            Dictionary<int, IdentData> ident_list = null;
            IDECmntType idetype = IDECmntType.None;
            string export_header = "";
            string export_cmnt = "";
            string cmnt_head = "";
            string data_head = "";
            string data_foot = "";
            string ende = "";
            StringBuilder _sb = new StringBuilder();
            StringBuilder sb_cmnt = new StringBuilder();
            StringBuilder aux_data = new StringBuilder();

            // The export target sets the comment block's opening line, the comment kind later
            // passed to ContentToComment, and the prefix put before the section title. With
            // ExportType.None none of these are set, so a comment block holds only the bare title
            // and the item comments.
            switch (etype)
            {
                // File and Clipboard set the same export header and the '.* ' title prefix.
                // Neither adds a closing .END after the comment block.
                case ExportType.File:
                    {
                        sb_cmnt.AppendLine(ASDatei.IDECmntExpHeader);
                        idetype = IDECmntType.ExportCmnt;
                        export_cmnt = ".* ";
                    }
                    break;

                case ExportType.Clipboard:
                    {
                        sb_cmnt.AppendLine(ASDatei.IDECmntExpHeader);
                        idetype = IDECmntType.ExportCmnt;
                        export_cmnt = ".* ";
                    }
                    break;

                case ExportType.Robot:
                    {
                        // With an IDE_CMT section in the loaded data, comments go into a
                        // '.IDE_CMT' block with a '  ; ' prefix. Otherwise the data set's own
                        // header and the program comment style are used, with no prefix.
                        if (!AsDatei.HasIDE_CMT)
                        {
                            sb_cmnt.AppendLine(AsDatei.IDECmntHeader);
                            idetype = IDECmntType.ProgCmnt;
                        }
                        else
                        {
                            sb_cmnt.AppendLine(".IDE_CMT");
                            idetype = IDECmntType.ASCmnt;
                            export_cmnt = "  ; ";
                        }

                        // Only robot export closes the comment block with .END, and it is written
                        // only when add_cmnt appends the block.
                        ende = ".END\r\n";
                    }
                    break;
            }

            // The node's Tag must hold a NodeData, because its Typ is read straight away.
            NodeData nd = (NodeData)node.Tag;
            NodeDataTyp ndt = nd.Typ;
            // System signals are not in this set, so they get the REALS section but no AUXDATA
            // name block.
            bool sig = ndt == NodeDataTyp.SigOut ||
                ndt == NodeDataTyp.SigIn ||
                ndt == NodeDataTyp.SigInt;

            switch (ndt)
            {
                case NodeDataTyp.Trans:
                    // FindAll filters the shared identifier list by type, subtype and signal kind.
                    // Trans and Reals query subtype None, while Joints, Integer and Strings query
                    // All. data_head and data_foot wrap the content lines, and cmnt_head becomes
                    // the title line of the comment block.
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.None, ASSigTypes.All);
                    data_head = ".TRANS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ TRANS @@@";
                    break;

                case NodeDataTyp.Joints:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);
                    data_head = ".JOINTS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ JOINTS @@@";
                    break;

                case NodeDataTyp.Reals:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.None, ASSigTypes.All);
                    data_head = ".REALS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ REALS @@@";
                    break;

                case NodeDataTyp.Integer:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);
                    data_head = ".INTEGER\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ INTEGER @@@";
                    break;

                case NodeDataTyp.Strings:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Strings, ASSubTypes.All, ASSigTypes.All);
                    data_head = ".STRINGS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ STRINGS @@@";
                    break;

                case NodeDataTyp.SigOut:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.Output);
                    data_head = ".REALS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                    // Each of the three signal kinds opens the AUXDATA block here. A name line is
                    // added per item below, and the whole block is moved in front of the data at
                    // the end.
                    aux_data.AppendLine("\r\n.AUXDATA");
                    break;

                case NodeDataTyp.SigIn:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.Input);
                    data_head = ".REALS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                    aux_data.AppendLine("\r\n.AUXDATA");
                    break;

                case NodeDataTyp.SigInt:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.Intern);
                    data_head = ".REALS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                    aux_data.AppendLine("\r\n.AUXDATA");
                    break;

                case NodeDataTyp.SigSys:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Signal, ASSigTypes.System);
                    data_head = ".REALS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                    break;

                case NodeDataTyp.Bool:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Bool, ASSigTypes.All);
                    // The BOOL header starts with an extra line break, which puts a blank line
                    // between it and any text placed before it.
                    data_head = "\r\n.REALS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ BOOL @@@";
                    break;

                case NodeDataTyp.Tools:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Tool, ASSigTypes.All);
                    data_head = ".TRANS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ TOOLS @@@";
                    break;

                case NodeDataTyp.Base:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Base, ASSigTypes.All);
                    data_head = ".TRANS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ BASE @@@";
                    break;

                case NodeDataTyp.Frame:
                    ident_list = AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Frame, ASSigTypes.All);
                    data_head = ".TRANS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ FRAME @@@";
                    break;

                case NodeDataTyp.Errorlog:
                    // Log nodes skip the identifier path. Every entry is written between a
                    // log-specific opening keyword and .END, and the text is returned at once,
                    // ignoring etype and add_cmnt. Error-log and program-execution entries hold
                    // several lines joined with CRLF; operation-log entries hold a single string.
                    _sb.AppendLine(".ERRLOG");
                    foreach (KeyValuePair<int, ErrorLogItem> kvp in AsDatei.ErrorLog)
                    {
                        _sb.AppendLine(string.Join("\r\n", kvp.Value.Data));
                    }
                    _sb.AppendLine(".END");
                    return _sb.ToString();

                case NodeDataTyp.OpLog:
                    _sb.AppendLine(".OPELOG");
                    foreach (KeyValuePair<int, OperationLogItem> kvp in AsDatei.OpLog)
                    {
                        _sb.AppendLine(kvp.Value.Data);
                    }
                    _sb.AppendLine(".END");
                    return _sb.ToString();

                case NodeDataTyp.ProgExLog:
                    _sb.AppendLine(".EXECPGLOG");
                    foreach (KeyValuePair<int, ProgExecLogItem> kvp in AsDatei.ProgExLog)
                    {
                        _sb.AppendLine(string.Join("\r\n", kvp.Value.Data));
                    }
                    _sb.AppendLine(".END");
                    return _sb.ToString();

                case NodeDataTyp.Progs:
                case NodeDataTyp.Tasks:
                case NodeDataTyp.NumPgs:
                    {
                        // A single program node exports only its own identifier, and only if its
                        // type is Program. The empty header and footer leave the program's content
                        // text unwrapped.
                        ident_list = new Dictionary<int, IdentData>();
                        IdentData id = nd.Ident;
                        if (id != null)
                        {
                            if (id.Typ == ASTypes.Program) ident_list.Add(1, id);
                        }

                        data_head = "";
                        data_foot = "";
                    }
                    break;

                case NodeDataTyp.ProgDir:
                case NodeDataTyp.ProgGroup:
                case NodeDataTyp.TaskDir:
                case NodeDataTyp.TaskGroup:
                case NodeDataTyp.NumPgDir:
                case NodeDataTyp.NumPgGroup:
                    {
                        // Folder and group nodes let the user choose which programs to export. The
                        // dialog lists every PrgList identifier that is not a program group, and
                        // starts with the programs found among this node's children preselected.
                        TreeNode pnode = node;
                        ident_list = new Dictionary<int, IdentData>();
                        int i = 1;
                        SelectProgramsForm spform = new SelectProgramsForm();
                        data_head = "";
                        data_foot = "";

                        foreach (KeyValuePair<int, IdentData> kvp in AsDatei.PrgList)
                        {
                            if (!kvp.Value.IsProgGrp) spform.AllProgs.Add(kvp.Value);
                        }

                        // spform.Nd takes the folder's own NodeData before nd is reused for each
                        // child below.
                        spform.Nd = nd;
                        foreach (TreeNode cnode in pnode.Nodes)
                        {
                            nd = (NodeData)cnode.Tag;

                            if (nd != null)
                            {
                                // A group child is opened one level deep: its program children are
                                // preselected and the loop continues, so the group node itself is
                                // never added. Nodes nested deeper than that are not scanned.
                                if (nd.Typ == NodeDataTyp.ProgGroup ||
                                    nd.Typ == NodeDataTyp.TaskGroup ||
                                    nd.Typ == NodeDataTyp.NumPgGroup)
                                {
                                    foreach (TreeNode gnode in cnode.Nodes)
                                    {
                                        if (gnode.Tag != null)
                                        {
                                            nd = (NodeData)gnode.Tag;
                                            IdentData idgnd = nd.Ident;
                                            if (idgnd != null)
                                            {
                                                if (idgnd.Typ == ASTypes.Program)
                                                {
                                                    // With chk_sync set, only programs whose node is not
                                                    // yet synchronised are preselected; without it,
                                                    // every program child is.
                                                    if (!chk_sync || !nd.IsSync)
                                                    {
                                                        spform.SelProgs.Add(idgnd);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    continue;
                                }
                            }

                            // Program children placed directly in the folder are preselected under
                            // the same sync rule.
                            if (cnode.Tag != null)
                            {
                                nd = (NodeData)cnode.Tag;
                                IdentData idchnd = nd.Ident;
                                if (idchnd != null)
                                {
                                    if (idchnd.Typ == ASTypes.Program)
                                    {
                                        if (!chk_sync || !nd.IsSync)
                                        {
                                            spform.SelProgs.Add(idchnd);
                                        }
                                    }
                                }
                            }
                        }

                        // Only an OK result fills ident_list, numbering the chosen programs from 1
                        // in the dialog's order. On any other result the list stays empty and the
                        // method returns an empty string.
                        if (spform.ShowDialog(this) == DialogResult.OK)
                        {
                            foreach (IdentData id in spform.SelProgs)
                            {
                                ident_list.Add(i++, id);
                            }
                        }
                    }
                    break;

                case NodeDataTyp.IFPanel:
                    {
                        // The interface panel is copied into a fresh ASDatei, which is generated
                        // without comments; its whole source is returned. None of this method's
                        // headers or comment blocks apply.
                        ASDatei panel_file = new ASDatei();
                        panel_file.IFPanel = new IFPanel(AsDatei.IFPanel);
                        panel_file.Generate(IDECmntType.None);
                        string text = panel_file.ASQuelle;
                        panel_file.Dispose();
                        return text;
                    }
            }

            // Output order is header, one content line per item, footer, then, with add_cmnt, the
            // comment block and (for robot export) its closing .END.
            if (ident_list != null && ident_list.Count > 0)
            {
                ASDatei asd = new ASDatei();
                _sb.Append(data_head);
                // The title gets its own line ending here, so the first item comment starts on a
                // new line.
                cmnt_head += "\r\n";
                sb_cmnt.Append(cmnt_head);

                foreach (KeyValuePair<int, IdentData> kvp in ident_list)
                {
                    _sb.AppendLine(kvp.Value.ContentToString());
                    // Each comment line is produced in the style chosen by idetype, and each
                    // signal name line feeds the AUXDATA block.
                    if (add_cmnt) sb_cmnt.AppendLine(kvp.Value.ContentToComment(idetype));
                    if (sig) aux_data.AppendLine(kvp.Value.ContentToSigName());

                    asd.AddIdent(new IdentData(kvp.Value), true, false);
                }

                _sb.Append(data_foot);
                if (add_cmnt)
                {
                    _sb.Append(sb_cmnt);
                    _sb.Append(ende);
                }
                // For output, input and internal signals the AUXDATA block goes in front of
                // everything. AppendLine on a footer that already ends in CRLF leaves a blank line
                // after its .END. For two output signals, the text reads: a blank line, .AUXDATA,
                // the two name lines, .END, a blank line, .REALS, the two content lines and .END.
                if (sig)
                {
                    aux_data.AppendLine(data_foot);
                    _sb.Insert(0, aux_data);
                }

                ident_list.Clear();
                ident_list = null;
                asd.Dispose();
            }

            cmnt_head = "";
            export_cmnt = "";
            ende = "";
            data_head = "";
            data_foot = "";

            sb_cmnt.Clear();
            aux_data.Clear();

            return _sb.ToString();
        }

        /// <summary>
        /// Exports a list of identifiers. The first item alone decides the section header, the
        /// comment title and whether an AUXDATA block is built, so every item is written under that
        /// first item's section. An empty list returns an empty string before anything else runs.
        /// </summary>
        private string ExportData(List<IdentData> id_lst, ExportType etype = ExportType.None, bool add_cmnt = false)
        {
            if (id_lst.Count < 1) return "";

            IdentData id = id_lst[0];
            ASTypes typ = id.Typ;
            ASDatei asd;
            IDECmntType idetype = IDECmntType.None;
            string cmnt_head = "";
            string export_cmnt = "";
            string data_head = "";
            string data_foot = "";
            string ende = "";
            // As in the tree-node version, system signals are left out here, so they get no
            // AUXDATA block.
            bool sig = id.IsSigOutput || id.IsSigInput || id.IsSigIntern;
            StringBuilder sb_data = new StringBuilder();
            StringBuilder sb_cmnt = new StringBuilder();
            StringBuilder aux_data = new StringBuilder();

            // Same target handling as the tree-node version: File and Clipboard use the export
            // header and the '.* ' prefix; Robot follows the IDE_CMT presence and closes with
            // .END.
            switch (etype)
            {
                case ExportType.File:
                    {
                        sb_cmnt.AppendLine(ASDatei.IDECmntExpHeader);
                        idetype = IDECmntType.ExportCmnt;
                        export_cmnt = ".* ";
                    }
                    break;

                case ExportType.Clipboard:
                    {
                        sb_cmnt.AppendLine(ASDatei.IDECmntExpHeader);
                        idetype = IDECmntType.ExportCmnt;
                        export_cmnt = ".* ";
                    }
                    break;

                case ExportType.Robot:
                    {
                        if (!AsDatei.HasIDE_CMT)
                        {
                            sb_cmnt.AppendLine(AsDatei.IDECmntHeader);
                            idetype = IDECmntType.ProgCmnt;
                        }
                        else
                        {
                            sb_cmnt.AppendLine(".IDE_CMT");
                            idetype = IDECmntType.ASCmnt;
                            export_cmnt = "  ; ";
                        }

                        ende = ".END\r\n";
                    }
                    break;
            }

            switch (typ)
            {
                case ASTypes.Trans:
                    // Trans items are split by the first item's tool, base and frame flags,
                    // checked in that order, so the first true flag wins.
                    if (id.IsTool)
                    {
                        data_head = ".TRANS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ TOOLS @@@";
                    }
                    else if (id.IsBase)
                    {
                        data_head = ".TRANS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ BASE @@@";
                    }
                    else if (id.IsFrame)
                    {
                        data_head = ".TRANS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ FRAME @@@";
                    }
                    else
                    {
                        data_head = ".TRANS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ TRANS @@@";
                    }
                    break;

                case ASTypes.Joints:
                    data_head = ".JOINTS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ JOINTS @@@";
                    break;

                case ASTypes.Reals:
                    // Reals items are checked for output, input, internal and system signal flags,
                    // then bool, in that order. Only the first three start an AUXDATA block.
                    if (id.IsSigOutput)
                    {
                        data_head = ".REALS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                        aux_data.AppendLine("\r\n.AUXDATA");
                    }
                    else if (id.IsSigInput)
                    {
                        data_head = ".REALS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                        aux_data.AppendLine("\r\n.AUXDATA");
                    }
                    else if (id.IsSigIntern)
                    {
                        data_head = ".REALS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                        aux_data.AppendLine("\r\n.AUXDATA");
                    }
                    else if (id.IsSigSystem)
                    {
                        data_head = ".REALS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ SIGNALS @@@";
                    }
                    else if (id.IsBool)
                    {
                        data_head = "\r\n.REALS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ BOOL @@@";
                    }
                    else
                    {
                        data_head = ".REALS\r\n";
                        data_foot = ".END\r\n";
                        cmnt_head = export_cmnt + "@@@ REALS @@@";
                    }
                    break;

                case ASTypes.Integer:
                    data_head = ".INTEGER\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ INTEGER @@@";
                    break;

                case ASTypes.Strings:
                    data_head = ".STRINGS\r\n";
                    data_foot = ".END\r\n";
                    cmnt_head = export_cmnt + "@@@ STRINGS @@@";
                    break;

                case ASTypes.Program:
                    // Programs get only a leading line break, no footer and an empty comment
                    // title, so their content text is written without a section.
                    data_head = "\r\n";
                    data_foot = "";
                    break;
            }

            asd = new ASDatei();
            sb_data.Append(data_head);
            // Unlike the tree-node version, the title line is always written into the comment
            // block here. For programs it is an empty line.
            sb_cmnt.AppendLine(cmnt_head);

            foreach (IdentData id0 in id_lst)
            {
                sb_data.AppendLine(id0.ContentToString());
                // The ContentToComment text is appended without an added line break, unlike the
                // tree-node version, which adds one per item.
                if (add_cmnt) sb_cmnt.Append(id0.ContentToComment(idetype));
                if (sig) aux_data.AppendLine(id0.ContentToSigName());

                asd.AddIdent(new IdentData(id0), true, false);
            }

            sb_data.Append(data_foot);
            if (add_cmnt)
            {
                sb_data.Append(sb_cmnt);
                sb_data.Append(ende);
            }

            // Output without signals gets a leading line break instead, so every result from this
            // method starts with one. Signal output starts with the AUXDATA block, which opens
            // with its own.
            if (sig)
            {
                aux_data.AppendLine(data_foot);
                sb_data.Insert(0, aux_data);
            }
            else
            {
                sb_data.Insert(0, "\r\n");
            }

            asd.Dispose();

            cmnt_head = "";
            export_cmnt = "";
            ende = "";
            data_head = "";
            data_foot = "";

            sb_cmnt.Clear();
            aux_data.Clear();

            return sb_data.ToString();
        }

        /// <summary>
        /// Inserts prog into the program tree under the folder that matches node, and records it in
        /// the data set. A program that does not fit the folder is dropped without notice. Program
        /// folders take programs with neither IsPC nor IsNumPg; task folders take IsPC programs
        /// without IsNumPg; NumPg folders take IsNumPg programs without IsPC.
        /// </summary>
        private void AddProgram(TreeNode node, NodeData nd, NodeDataTyp ndt, IdentData prog)
        {
            TreeNode pnode = node;
            bool rd_folder = ndt == NodeDataTyp.ProgDir || ndt == NodeDataTyp.ProgGroup || ndt == NodeDataTyp.Progs;
            bool task_folder = ndt == NodeDataTyp.TaskDir || ndt == NodeDataTyp.TaskGroup || ndt == NodeDataTyp.Tasks;
            bool numpg_folder = ndt == NodeDataTyp.NumPgDir || ndt == NodeDataTyp.NumPgGroup || ndt == NodeDataTyp.NumPgs;

            if (rd_folder)
            {
                if (prog.IsPC || prog.IsNumPg) return;
            }

            if (task_folder)
            {
                if (!prog.IsPC || prog.IsNumPg) return;
            }

            if (numpg_folder)
            {
                if (prog.IsPC || !prog.IsNumPg) return;
            }

            // When node is a program leaf, the new program goes beside it under its parent folder.
            // For any other node it goes under node itself, and node kinds outside the three
            // folder groups pass the filters above unchecked.
            switch (ndt)
            {
                case NodeDataTyp.Progs:
                case NodeDataTyp.Tasks:
                case NodeDataTyp.NumPgs:
                    pnode = node.Parent;
                    break;
            }

            // The node type follows the program's own flags, checking IsPC first, so it matches
            // the folder kind the filters allowed.
            NodeData nd1 = new NodeData()
            {
                ASTyp = ASTypes.Program,
                Typ = prog.IsPC ? NodeDataTyp.Tasks : (prog.IsNumPg ? NodeDataTyp.NumPgs : NodeDataTyp.Progs),
                Name = prog.Name
            };

            nd = nd1;
            // The code is reformatted and written back into prog before prog is linked to the node
            // and added to IdentList, so both hold the formatted text.
            string reformat = AsDatei.FormatText(prog.PrgCode);
            prog.PrgCode = reformat;
            TreeNode pgm = new TreeNode(prog.Name);
            // The chained assignment gives the node's image, its selected image and the NodeData
            // image index the same source icon.
            pgm.SelectedImageIndex = pgm.ImageIndex = nd.ImageIndex = (int)ASFileImage.Source;
            pgm.Tag = nd;
            nd.Ident = prog;
            nd.Name = prog.Name;
            // The tooltip shows the localized 'program' label with the name, then the identifier
            // comment, then each program comment line.
            pgm.ToolTipText = rmNames.GetString("program", cul) + " " +
                nd.Name + "\r\n" +
                nd.Ident.Comment + "\r\n" +
                string.Join("\r\n", prog.PrgComment);
            // The program is stored in IdentList, then shown in the tree, and then Changer and
            // SetDirty record the change, with the new node passed in.
            AsDatei.IdentList.Add(prog);
            pnode.Nodes.Add(pgm);
            pnode.Expand();
            Changer = true;
            SetDirty(true, pgm, true);
        }

        /// <summary>
        /// Runs when the form is first shown. It builds the tree, loads stored data and layout, and
        /// closes the splash screen. It then starts the update check and timers, asks for licence
        /// consent, warns about test versions, and calls AddHistory when the stored project file
        /// exists.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // v_test marks a test build. It stays true unless the version's last dot-separated
            // part is 0 and its first part is a positive integer. For example, '2.3.0' clears it,
            // while '2.3.1', '0.9.0' or a string without a dot keep it set.
            bool v_test = true;
            InitTreeView();
            LoadKundenStamm();
            LoadMainFormAttributes();
            // DoEvents lets pending window messages run, so the form is painted before the splash
            // screen closes.
            Application.DoEvents();
            Splash.Close();

            if (ConfigManager.Instance.ChkUpdate)
            {
                // The update check runs on a separate thread, so the UI thread is not held up
                // while it works; the checker gets this form passed in.
                UpdateChecker = new UpdateChecker(VersionString, "/current_version.txt", this);
                UpdateThread = new Thread(new ThreadStart(UpdateChecker.CheckUpdate));
                UpdateThread.Start();
            }

            // Both timers start only after the tree and stored data are loaded.
            TerminalInputTimer.Start();
            InspectionTimer.Start();

            if (!ConfigManager.Instance.LicenseAccept)
            {
                LicenseForm lform = new LicenseForm();

                // Cancelling the licence dialog closes the main form; consent is stored only on
                // acceptance, so the dialog returns on the next start until accepted. Mono disposes
                // the closed form's controls at once, so nothing after it runs.
                if (lform.ShowDialog(this) == DialogResult.Cancel)
                {
                    Close();
                    return;
                }
                else
                {
                    ConfigManager.Instance.LicenseAccept = true;
                }

                lform.Dispose();
            }

            int pos = VersionString.LastIndexOf('.');
            int xver;

            if (pos > -1)
            {
                if (int.TryParse(VersionString.Substring(pos + 1), out xver))
                {
                    if (xver == 0)
                    {
                        // The first part is only parsed when its dot is past position 0, so a
                        // version starting with a dot also stays a test build.
                        pos = VersionString.IndexOf('.');
                        if (pos > 0)
                        {
                            if (int.TryParse(VersionString.Substring(0, pos), out xver))
                            {
                                if (xver > 0) v_test = false;
                            }
                        }
                    }
                }
            }

            // The third inspection column takes up the remaining grid width.
            DgvInspect.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            if (v_test)
            {
                // The test-build warning appears once per version string. Storing the version in
                // BetaVersion suppresses the warning until the version changes.
                if (VersionString != ConfigManager.Instance.BetaVersion)
                {
                    MessageBox.Show(rm.GetString("mainform_beta_warning_text"),
                        rm.GetString("mainform_beta_warning_title"),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    ConfigManager.Instance.BetaVersion = VersionString;
                }
            }

            // The history entry is added only for a non-empty project path that still points to an
            // existing file.
            if (InitManager.Instance.Projektpfad != "" && File.Exists(InitManager.Instance.Projektpfad))
            {
                AddHistory();
            }
        }

        /// <summary>
        /// Rebuilds the whole source text from the current data. RebuildProgList runs first, so
        /// Generate works from the rebuilt program list. The comment style follows whether an
        /// IDE_CMT section exists.
        /// </summary>
        private void generierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RebuildProgList();
            AsDatei.Generate(AsDatei.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ProgCmnt);
            // The data is marked dirty while the source-dirty flag is cleared, because the source
            // now matches the data.
            SetDirty(true, NodeDataTyp.None, "", true);
            SetSourceDirty(false);

            // The regenerated text is pushed into the source editor in the docked tab and in a
            // floating window, if either one is open.
            TabPage tab_page = FindTab(NodeDataTyp.Source, "");
            TextBoxForm txform;
            if (tab_page != null)
            {
                txform = (TextBoxForm)tab_page.Controls[0];
                txform.SetText(AsDatei.ASQuelle);
            }

            Form form = FindForm(NodeDataTyp.Source, "");
            if (form != null)
            {
                txform = (TextBoxForm)form.Controls[0];
                txform.SetText(AsDatei.ASQuelle);
            }
        }

        /// <summary>
        /// Routes a change to the refresher for that data kind. Trans subtypes None, Tool and Base
        /// have their own targets, and every other Trans subtype goes to FramesChanged. Reals None
        /// and Bool have their own targets, and every other Reals subtype, Signal among them, goes
        /// to SigOutChanged. Types without a case, such as Program, do nothing.
        /// </summary>
        public void DataChanged(ASTypes typ, ASSubTypes styp)
        {
            switch (typ)
            {
                case ASTypes.Joints:
                    JointsChanged();
                    break;

                case ASTypes.Trans:

                    if (styp == ASSubTypes.None)
                    {
                        TransChanged();
                    }
                    else if (styp == ASSubTypes.Tool)
                    {
                        ToolsChanged();
                    }
                    else if (styp == ASSubTypes.Base)
                    {
                        BaseChanged();
                    }
                    else
                    {
                        FramesChanged();
                    }
                    break;

                case ASTypes.Reals:

                    if (styp == ASSubTypes.None)
                    {
                        RealsChanged();
                    }
                    else if (styp == ASSubTypes.Bool)
                    {
                        BoolChanged();
                    }
                    else
                    {
                        SigOutChanged();
                    }
                    break;

                case ASTypes.Integer:
                    IntChanged();
                    break;

                case ASTypes.Strings:
                    StrChanged();
                    break;
            }
        }

        #region NodeChangers

        /// <summary>
        /// Each changer in this region follows one pattern. It looks up the docked tab and the
        /// floating window for its node kind, tells the editor in the first control of each to
        /// reload via DataChanged, and then marks the kind's tree node dirty, passing set_sync
        /// through to SetDirty. That first control must be the named editor type, because the hard
        /// cast throws for any other control.
        /// </summary>
        public void JointsChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.Joints, "");
            Form form = FindForm(NodeDataTyp.Joints, "");
            JointsForm jnt;

            if (tab_page != null)
            {
                jnt = (JointsForm)tab_page.Controls[0];
                if (jnt != null) jnt.DataChanged();
            }

            if (form != null)
            {
                jnt = (JointsForm)form.Controls[0];
                if (jnt != null) jnt.DataChanged();
            }

            SetDirty(true, JointNode, set_sync);
        }

        /// <summary>
        /// Refreshes the plain TRANS editor; DataChanged sends only Trans subtype None here.
        /// </summary>
        public void TransChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.Trans, "");
            Form form = FindForm(NodeDataTyp.Trans, "");
            TransForm trn;

            if (tab_page != null)
            {
                trn = (TransForm)tab_page.Controls[0];
                if (trn != null) trn.DataChanged();
            }

            if (form != null)
            {
                trn = (TransForm)form.Controls[0];
                if (trn != null) trn.DataChanged();
            }

            SetDirty(true, TransNode, set_sync);
        }

        /// <summary>
        /// Refreshes the plain REALS editor; DataChanged sends only Reals subtype None here.
        /// </summary>
        public void RealsChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.Reals, "");
            Form form = FindForm(NodeDataTyp.Reals, "");
            RealsForm rel;

            if (tab_page != null)
            {
                rel = (RealsForm)tab_page.Controls[0];
                if (rel != null) rel.DataChanged();
            }

            if (form != null)
            {
                rel = (RealsForm)form.Controls[0];
                if (rel != null) rel.DataChanged();
            }

            SetDirty(true, RealsNode, set_sync);
        }

        /// <summary>
        /// Refreshes the INTEGER editor and marks IntegerNode.
        /// </summary>
        public void IntChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.Integer, "");
            Form form = FindForm(NodeDataTyp.Integer, "");
            IntegerForm integer;

            if (tab_page != null)
            {
                integer = (IntegerForm)tab_page.Controls[0];
                if (integer != null) integer.DataChanged();
            }

            if (form != null)
            {
                integer = (IntegerForm)form.Controls[0];
                if (integer != null) integer.DataChanged();
            }

            SetDirty(true, IntegerNode, set_sync);
        }

        /// <summary>
        /// Refreshes the STRINGS editor and marks StringNode.
        /// </summary>
        public void StrChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.Strings, "");
            Form form = FindForm(NodeDataTyp.Strings, "");
            StringsForm str;

            if (tab_page != null)
            {
                str = (StringsForm)tab_page.Controls[0];
                if (str != null) str.DataChanged();
            }

            if (form != null)
            {
                str = (StringsForm)form.Controls[0];
                if (str != null) str.DataChanged();
            }

            SetDirty(true, StringNode, set_sync);
        }

        /// <summary>
        /// Refreshes the output-signal editor. DataChanged sends every Reals subtype other than
        /// None and Bool here.
        /// </summary>
        public void SigOutChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.SigOut, "");
            Form form = FindForm(NodeDataTyp.SigOut, "");
            SigOutDefinitionForm soform;

            if (tab_page != null)
            {
                soform = (SigOutDefinitionForm)tab_page.Controls[0];
                if (soform != null) soform.DataChanged();
            }

            if (form != null)
            {
                soform = (SigOutDefinitionForm)form.Controls[0];
                if (soform != null) soform.DataChanged();
            }

            SetDirty(true, SignalOutNode, set_sync);
        }

        /// <summary>
        /// Refreshes the input-signal editor. DataChanged never calls it, so it runs only when
        /// called by name.
        /// </summary>
        public void SigInChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.SigIn, "");
            Form form = FindForm(NodeDataTyp.SigIn, "");
            SigInDefinitionForm sinform;

            if (tab_page != null)
            {
                sinform = (SigInDefinitionForm)tab_page.Controls[0];
                if (sinform != null) sinform.DataChanged();
            }

            if (form != null)
            {
                sinform = (SigInDefinitionForm)form.Controls[0];
                if (sinform != null) sinform.DataChanged();
            }

            SetDirty(true, SignalInNode, set_sync);
        }

        /// <summary>
        /// Refreshes the internal-signal editor. DataChanged never calls it either.
        /// </summary>
        public void SigIntChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.SigInt, "");
            Form form = FindForm(NodeDataTyp.SigInt, "");
            SigIntDefinitionForm sintform;

            if (tab_page != null)
            {
                sintform = (SigIntDefinitionForm)tab_page.Controls[0];
                if (sintform != null) sintform.DataChanged();
            }

            if (form != null)
            {
                sintform = (SigIntDefinitionForm)form.Controls[0];
                if (sintform != null) sintform.DataChanged();
            }

            SetDirty(true, SignalIntNode, set_sync);
        }

        /// <summary>
        /// Refreshes the system-signal editor and marks SignalSysNode; it is not reached through
        /// DataChanged.
        /// </summary>
        public void SigSysChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.SigSys, "");
            Form form = FindForm(NodeDataTyp.SigSys, "");
            SigSysDefinitionForm ssform;

            if (tab_page != null)
            {
                ssform = (SigSysDefinitionForm)tab_page.Controls[0];
                if (ssform != null) ssform.DataChanged();
            }

            if (form != null)
            {
                ssform = (SigSysDefinitionForm)form.Controls[0];
                if (ssform != null) ssform.DataChanged();
            }

            SetDirty(true, SignalSysNode, set_sync);
        }

        /// <summary>
        /// Refreshes the BOOL editor; DataChanged sends Reals subtype Bool here.
        /// </summary>
        public void BoolChanged(bool set_sync = true)
        {
            TabPage tab_page = FindTab(NodeDataTyp.Bool, "");
            Form form = FindForm(NodeDataTyp.Bool, "");
            BoolForm bform;

            if (tab_page != null)
            {
                bform = (BoolForm)tab_page.Controls[0];
                if (bform != null) bform.DataChanged();
            }

            if (form != null)
            {
                bform = (BoolForm)form.Controls[0];
                if (bform != null) bform.DataChanged();
            }

            SetDirty(true, BoolNode, set_sync);
        }
        #endregion
    }
}

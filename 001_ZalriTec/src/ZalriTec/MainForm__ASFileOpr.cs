/*
 * Moves robot AS data between the in-memory AsDatei, files on disk and the connected controller,
 * and keeps the tree view and any open editors in step. The import methods load log text into
 * AsDatei, rebuild the tree, tell any open editor for that node type to reload, and then mark the
 * node dirty. The export and receive menu handlers act on the tree node stored in CmASFile.Tag;
 * receiving needs CommThr.Started and treats a negative RecieveFromRobot result as an error code.
 * Whole-robot loading parses into a temporary ASDatei and copies its sections, comments and
 * network settings into AsDatei before regenerating it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using As_Datei;
using ZalriTec;
using ZalriTec.TabEditors;
using RoboterConnection;

namespace ZalriTec
{
    /// <summary>
    /// MainForm Partial Class: AS File Functions
    /// </summary>
    partial class MainForm
    {
        /// <summary>
        /// Import all ERRORLOG Informations
        /// </summary>
        /// <param name="node"></param>
        /// <param name="txt"></param>
        private void ImportErrorLog(TreeNode node, string txt)
        {
            // The log text is loaded into AsDatei first, because the tree refresh and the editors'
            // DataChanged calls both read from AsDatei; in the other order they would show the old
            // entries.
            TabPage p;
            Form frm;
            ErrorLogForm pForm;
            NodeData nData = (NodeData)node.Tag;

            //Load and Connect ErrorLog entries
            AsDatei.LoadErrorLog(txt);

            // Rebuilds the tree so the error log node reflects the entries just loaded before any
            // open editor is told about them.
            RefreshTreeView();

            //Refresh Open ErrorLog Editors in Tab
            p = FindTab(nData.Typ, "");
            // FindTab and FindForm are both called with an empty name, because the same log editor
            // can be docked in a tab, open in its own window, or both, and each open copy must
            // reload.
            if (p != null)
            {
                // Controls[0] is cast directly, so the editor control must be the first child of
                // the tab page; any other control there throws InvalidCastException.
                pForm = (ErrorLogForm)p.Controls[0];
                pForm.DataChanged();
            }
            //Refresh Open ErrorLog Editors in Form
            frm = FindForm(nData.Typ, "");
            if (frm != null)
            {
                pForm = (ErrorLogForm)frm.Controls[0];
                pForm.DataChanged();
            }

            // Marks the node changed only after the load and refreshes, so it reflects the data
            // that was actually imported.
            SetDirty(true, node, true);
        }
        /// <summary>
        /// Import all Operation Log Entries
        /// </summary>
        /// <param name="node"></param>
        /// <param name="txt"></param>
        private void ImportOpLog(TreeNode node, string txt)
        {
            // Follows the same load, tree refresh, editor notify, dirty order as ImportErrorLog,
            // but for the operation log and OperationLogForm editors.
            TabPage p;
            Form frm;
            OperationLogForm pForm;
            NodeData nData = (NodeData)node.Tag;
            //Load and Connect OperationLog entries
            AsDatei.LoadOpLog(txt);

            RefreshTreeView();

            //Refresh Open Operation Log Editors in Tab
            p = FindTab(nData.Typ, "");
            if (p != null)
            {
                pForm = (OperationLogForm)p.Controls[0];
                pForm.DataChanged();
            }
            //Refresh Open Operation Log Editors in Form
            frm = FindForm(nData.Typ, "");
            if (frm != null)
            {
                pForm = (OperationLogForm)frm.Controls[0];
                pForm.DataChanged();
            }

            SetDirty(true, node, true);
        }
        /// <summary>
        /// Import all Program Execution Log Entries
        /// </summary>
        /// <param name="node"></param>
        /// <param name="txt"></param>
        private void ImportProgExLog(TreeNode node, string txt)
        {
            // Follows the same load, tree refresh, editor notify, dirty order as ImportErrorLog,
            // but for the program execution log and ProgExecutionForm editors.
            TabPage p;
            Form frm;
            ProgExecutionForm pForm;
            NodeData nData = (NodeData)node.Tag;
            //Load and Connect Program Execution Log entries
            AsDatei.LoadProgExLog(txt);

            RefreshTreeView();

            //Refresh Open Program Execution Log Editors in Tab
            p = FindTab(nData.Typ, "");
            if (p != null)
            {
                pForm = (ProgExecutionForm)p.Controls[0];
                pForm.DataChanged();
            }
            //Refresh Open Program Execution Log Editors in Form
            frm = FindForm(nData.Typ, "");
            if (frm != null)
            {
                pForm = (ProgExecutionForm)frm.Controls[0];
                pForm.DataChanged();
            }

            SetDirty(true, node, true);
        }

        /// <summary>
        /// Export single Node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MnuASExport_Click(object sender, EventArgs e)
        {
            // The node comes from the context menu's Tag; the "as" cast gives null for any other
            // object, which the guard below turns into a silent return.
            TreeNode nd = CmASFile.Tag as TreeNode;
            NodeData nData;
            SaveFileDialog sFD = new SaveFileDialog();
            StreamWriter sw;
            DialogResult dRes;
            ASSelect sel;
            string txt = "";

            sFD.InitialDirectory = ProjectDir;

            if (nd == null || nd.Tag == null)
                return;

            nData = (NodeData)nd.Tag;

            // An ASFile node exports the whole file: the user picks the parts in ASSelect, and the
            // method returns early so the per-type switch below is skipped.
            if (nData.Typ == NodeDataTyp.ASFile)
            {
                sel = new ASSelect();
                sel.Mode = ASSelectMode.Export;

                // ASSelect runs modally; its result is read from sel.DialogResult rather than from
                // the ShowDialog return value.
                sel.ShowDialog();
                if (sel.DialogResult == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Generate file content
                    txt = AsDatei.Generate(sel.SelList, IDECmntType.ExportCmnt);

                    //SafeFileDialog
                    sFD.Title = rm.GetString("mainform_export_trans");
                    sFD.Filter = "AS file (*.as)|*.as|All files (*.*)|*.*";
                    // Here the dialog itself asks before overwriting, unlike the per-node branch
                    // further down, which asks with its own Yes/No/Cancel box.
                    sFD.OverwritePrompt = true;

                    //Write all Data to File
                    if (txt != "" && sFD.ShowDialog() == DialogResult.OK)
                    {
                        //Write File
                        try
                        {
                            // Passing false for append truncates an existing file; AsEncoding sets
                            // the text encoding. Any I/O exception is caught and its full text is
                            // shown in an error box.
                            sw = new StreamWriter(sFD.FileName, false, AsEncoding);
                            sw.Write(txt);
                            sw.Close();
                            sw.Dispose();
                            txt = "";
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), rm.GetString("error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    Cursor.Current = Cursors.Default;
                }
                // The selection dialog is disposed whether the user confirmed or cancelled.
                sel.Dispose();

                return;
            }

            //SafeFileDialog
            switch (nData.Typ)
            {
                // Translation, tool, base, frame and joint nodes all offer the location file
                // extension .lc first.
                case NodeDataTyp.Trans:
                    sFD.Title = rm.GetString("mainform_export_trans");
                    sFD.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Tools:
                    sFD.Title = rm.GetString("mainform_export_tools");
                    sFD.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Base:
                    sFD.Title = rm.GetString("mainform_export_bases");
                    sFD.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Frame:
                    sFD.Title = rm.GetString("mainform_export_frames");
                    sFD.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Joints:
                    sFD.Title = rm.GetString("mainform_export_joints");
                    sFD.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Reals:
                    sFD.Title = rm.GetString("mainform_export_reals");
                    sFD.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // All four signal kinds share one title, and like Reals and Bool they offer the
                // .rv extension first.
                case NodeDataTyp.SigInt:
                case NodeDataTyp.SigOut:
                case NodeDataTyp.SigIn:
                case NodeDataTyp.SigSys:
                    sFD.Title = rm.GetString("mainform_export_signals");
                    sFD.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Bool:
                    sFD.Title = rm.GetString("mainform_export_bool");
                    sFD.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Integer:
                    sFD.Title = rm.GetString("mainform_export_integer");
                    sFD.Filter = "Integer file (*.in)| *.in|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Strings:
                    sFD.Title = rm.GetString("mainform_export_strings");
                    sFD.Filter = "String file (*.st)| *.st|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // A program directory or group uses the plural title, while a single program node
                // at Progs uses the singular one; both default to .pg.
                case NodeDataTyp.ProgDir:
                case NodeDataTyp.ProgGroup:
                    sFD.Title = rm.GetString("mainform_export_programs");
                    sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Progs:
                    sFD.Title = rm.GetString("mainform_export_program");
                    sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.TaskDir:
                case NodeDataTyp.TaskGroup:
                    sFD.Title = rm.GetString("mainform_export_tasks");
                    sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.Tasks:
                    sFD.Title = rm.GetString("mainform_export_task");
                    sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // Numbered program directories, groups and single entries reuse the task title
                // strings and the .pg filter.
                case NodeDataTyp.NumPgDir:
                case NodeDataTyp.NumPgGroup:
                    sFD.Title = rm.GetString("mainform_export_tasks");
                    sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.NumPgs:
                    sFD.Title = rm.GetString("mainform_export_task");
                    sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // Each log type has its own extension: .el for the error log, .ol for the
                // operation log and .xl for program execution.
                case NodeDataTyp.Errorlog:
                    sFD.Title = rm.GetString("mainform_export_elog");
                    sFD.Filter = "ELOG file (*.el)| *.el|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.OpLog:
                    sFD.Title = rm.GetString("mainform_export_oplog");
                    sFD.Filter = "OLOG file (*.ol)| *.ol|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                case NodeDataTyp.ProgExLog:
                    sFD.Title = rm.GetString("mainform_export_progexlog");
                    sFD.Filter = "XLOG file (*.xl)| *.xl|AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;

                // The interface panel offers only the AS and all-files entries.
                case NodeDataTyp.IFPanel:
                    sFD.Title = rm.GetString("mainform_export_ifpanel");
                    sFD.Filter = "AS file (*.as)|*.as|All files (*.*)|*.*";
                    break;
            }

            // The wait cursor is set before the dialog opens and reset at the end of the method on
            // every path, including the early returns below.
            Cursor.Current = Cursors.WaitCursor;

            // The dialog's own overwrite prompt is switched off because the code asks itself;
            // answering No or Cancel ends the export without writing anything.
            sFD.OverwritePrompt = false;
            if (sFD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (File.Exists(sFD.FileName))
                    {
                        dRes = MessageBox.Show(rm.GetString("file_exists_overwrite"),
                            rm.GetString("Question"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        switch (dRes)
                        {
                            case DialogResult.Cancel:
                                Cursor.Current = Cursors.Default;
                                return;

                            case DialogResult.No:
                                Cursor.Current = Cursors.Default;
                                return;
                        }
                    }

                    //export single Node
                    txt = ExportData(
                        nd,
                        ExportType.File,
                        false,
                        (
                            nData.Typ != NodeDataTyp.Progs &&
                            nData.Typ != NodeDataTyp.Tasks &&
                            nData.Typ != NodeDataTyp.NumPgs
                        )
                        );

                    //Write File
                    if (!String.IsNullOrEmpty(txt))
                    {
                        // ExportData above is called with ExportType.File, false, and a last flag
                        // that is false only for single Progs, Tasks and NumPgs nodes and true for
                        // all other types. A null or empty result skips writing, so an existing
                        // file is left as it was.
                        sw = new StreamWriter(sFD.FileName, false, AsEncoding);
                        sw.Write(txt);
                        sw.Close();
                        sw.Dispose();
                    }
                    // The exported text is cleared after the write attempt.
                    txt = "";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), rm.GetString("error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Resets the cursor also when the user cancelled the save dialog.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Programm Documentation Export
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MnuPrjDocExport_Click(object sender, EventArgs e)
        {
            // Saves the program part of the project to a chosen file; nothing is generated or
            // written if the dialog is cancelled.
            SaveFileDialog sFD = new SaveFileDialog();

            sFD.OverwritePrompt = true;
            sFD.InitialDirectory = ProjectDir;
            sFD.Title = rm.GetString("mainform_export_program");
            sFD.Filter = "Program file (*.pg)| *.pg|AS file (*.as)|*.as|All files (*.*)|*.*";

            if (sFD.ShowDialog() == DialogResult.OK)
            {
                // The comment style depends on CommThr.HasIDE_CMT: ASCmnt when the flag is set,
                // ExportCmnt otherwise. This call runs first because SaveASProgTyp is then given
                // AsDatei.IDEComments.
                AsDatei.GenerateIDEComments(CommThr.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ExportCmnt);
                AsDatei.SaveASProgTyp(sFD.FileName, AsDatei.IDEComments);
            }
            // The dialog is disposed after both the OK and the cancel path.
            sFD.Dispose();
        }
        /// <summary>
        /// Recieve single Node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MnuASRecieve_Click(object sender, EventArgs e)
        {
            // This is a direct cast, unlike the "as" cast in the export handler, so Tag must be a
            // TreeNode or null.
            TreeNode nd = (TreeNode)CmASFile.Tag;
            NodeData nData;
            string txt = "";
            // Res starts at -1, the error range; in the log branch each of the three log types
            // assigns it before it is tested.
            int Res = -1;

            if (nd == null || nd.Tag == null)
                return;

            nData = (NodeData)nd.Tag;

            // Receiving needs an active connection; otherwise only the no_connection message is
            // shown.
            if (CommThr.Started == true)
            {
                // Ordinary data nodes are received and passed to ImportData; the three log node
                // types take the separate branch below, which uses log-specific options.
                if (nData.Typ != NodeDataTyp.Errorlog && nData.Typ != NodeDataTyp.OpLog &&
                    nData.Typ != NodeDataTyp.ProgExLog)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Load Node Data from Robot
                    Res = RecieveFromRobot(out txt, "", "", null, false);
                    // A negative Res is an error code, formatted into the error_load_data message;
                    // the data is imported only when Res is zero or more.
                    if (Res < 0)
                    {
                        MessageBox.Show(String.Format(rm.GetString("error_load_data"), Res),
                            rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //import data from single AS File
                        ImportData(nd, txt, ExportType.Robot, false);
                    }
                    txt = "";

                    Cursor.Current = Cursors.Default;
                }
                else //Import Log File
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // DoEvents processes pending window messages so the wait cursor shows before
                    // the blocking robot call.
                    Application.DoEvents();

                    // Each log type passes its own option string as the third argument: /ELOG,
                    // /OPLOG or /FULL for the program execution log.
                    if (nData.Typ == NodeDataTyp.Errorlog)
                    {
                        Res = RecieveFromRobot(out txt, "", "/ELOG", null, false);
                    }
                    else if (nData.Typ == NodeDataTyp.OpLog)
                    {
                        Res = RecieveFromRobot(out txt, "", "/OPLOG", null, false);
                    }
                    else if (nData.Typ == NodeDataTyp.ProgExLog)
                    {
                        Res = RecieveFromRobot(out txt, "", "/FULL", null, false);
                    }

                    if (Res < 0)
                    {
                        MessageBox.Show(String.Format(rm.GetString("error_load_data"), Res),
                            rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (nData.Typ == NodeDataTyp.Errorlog)
                        {
                            AsDatei.LoadErrorLog(txt);
                            // The log is marked dirty only when the loaded list has at least one
                            // entry; for an empty log the project stays clean. This uses the
                            // type-and-name overload rather than the node overload.
                            if (AsDatei.ErrorLog.Count > 0)
                                SetDirty(true, nData.Typ, "", false);
                        }
                        else if (nData.Typ == NodeDataTyp.OpLog)
                        {
                            AsDatei.LoadOpLog(txt);
                            if (AsDatei.OpLog.Count > 0)
                                SetDirty(true, nData.Typ, "", false);
                        }
                        else if (nData.Typ == NodeDataTyp.ProgExLog)
                        {
                            AsDatei.LoadProgExLog(txt);
                            if (AsDatei.ProgExLog.Count > 0)
                                SetDirty(true, nData.Typ, "", false);
                        }
                    }
                    Cursor.Current = Cursors.Default;
                    txt = "";
                }
            }
            else
            {
                // The message texts are looked up with the culture in cul.
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        ///Research function for existing ID data 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        private IdentData CheckListExists(IdentData id, Dictionary<int, IdentData> lst)
        {
            // Linear search that returns the first entry in dictionary order with the same
            // upper-cased name and the same IsArray flag, or null if none matches. Array entries
            // must also match all three indexes: "pos" with [1,2,0] matches an entry with UName
            // "POS" and [1,2,0], but not one with [1,2,1]. For non-array entries the name alone
            // decides.
            IdentData res = null;
            string s = id.Name.ToUpper();

            foreach (KeyValuePair<int, IdentData> pair in lst)
            {
                if (s == pair.Value.UName && id.IsArray == pair.Value.IsArray)
                {
                    if (id.IsArray)
                    {
                        if (id.ArrayIndex[0] == pair.Value.ArrayIndex[0] &&
                            id.ArrayIndex[1] == pair.Value.ArrayIndex[1] &&
                            id.ArrayIndex[2] == pair.Value.ArrayIndex[2])
                        {
                            res = pair.Value;
                            break;
                        }
                    }
                    else
                    {
                        res = pair.Value;
                        break;
                    }
                }
            }

            return res;
        }

        private IdentData CheckProgExists(IdentData id, Dictionary<int, IdentData> lst)
        {
            // Works like CheckListExists, but upper-cases both names on every step instead of
            // comparing with UName, so the match does not depend on the stored UName being set.
            IdentData res = null;

            foreach (KeyValuePair<int, IdentData> pair in lst)
            {
                if (id.Name.ToUpper() == pair.Value.Name.ToUpper() && id.IsArray == pair.Value.IsArray)
                {
                    if (id.IsArray)
                    {
                        if (id.ArrayIndex[0] == pair.Value.ArrayIndex[0] &&
                            id.ArrayIndex[1] == pair.Value.ArrayIndex[1] &&
                            id.ArrayIndex[2] == pair.Value.ArrayIndex[2])
                        {
                            res = pair.Value;
                            break;
                        }
                    }
                    else
                    {
                        res = pair.Value;
                        break;
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Reads the robot data from the controller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MnuLoadRobotData_Click(object sender, EventArgs e)
        {
            // Replaces the sections, comment and network settings of the current project with the
            // data read from the robot.
            ASDatei AsTmp;
            int Res;
            string txt;

            // Without an active connection the method shows a message and returns before changing
            // anything.
            if (CommThr.Started == false)
            {
                MessageBox.Show(rm.GetString("no_connection", cul), rm.GetString("error", cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            //Load Robot Identification Data
            Res = RecieveFromRobot(out txt, "", "", null, false);
            // If the receive fails, AsDatei is left unchanged.
            if (Res < 0)
            {
                MessageBox.Show(String.Format(rm.GetString("error_load_data"), Res),
                    rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Generate Temp. AS-File Data
                AsTmp = new ASDatei();
                // The received text is parsed into a separate ASDatei, so AsDatei is only changed
                // after the parse has run.
                AsTmp.LoadASData(txt, true, true, true, ASTypes.All);   //AS-Daten

                //copy str data
                AsDatei.Sections.Clear();
                // Sections are cleared first so only the robot's sections remain; each list is
                // rebuilt with new List, so AsDatei does not share list objects with AsTmp, which
                // is disposed afterwards.
                foreach (var item in AsTmp.Sections)
                {
                    AsDatei.Sections.Add(item.Key, new List<string>(item.Value));
                }

                // Comment is copied into a new list, while NetConf and NetConf2 are assigned
                // directly.
                AsDatei.Comment = new List<string>(AsTmp.Comment);
                AsDatei.NetConf = AsTmp.NetConf;
                AsDatei.NetConf2 = AsTmp.NetConf2;
                // Regenerates the file with the comment style chosen by AsDatei.HasIDE_CMT; the
                // return value is not used here.
                AsDatei.Generate(AsDatei.HasIDE_CMT ? IDECmntType.ASCmnt : IDECmntType.ExportCmnt);
                // Sets the dirty state with NodeDataTyp.None and no name, so it is not tied to a
                // single tree node.
                SetDirty(true, NodeDataTyp.None, "", true);

                // The temporary file is disposed only after all of its data has been copied.
                AsTmp.Dispose();
            }
            // Resets the cursor on both the failure and the success path.
            Cursor.Current = Cursors.Default;
        }
    }
}

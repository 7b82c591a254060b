/*
 * Resolves an identifier name, optionally with up to three array indices, to entries in the
 * project identifier list, and asks the user through dialogs when the type or the index is
 * ambiguous. It also sets the toolbar by Nd.Typ and by whether MainForm.CommThr has started.
 * Program text moves between the editor and the robot here: upload sends abort and kill commands
 * and then the program, download replaces the editor text, and compare writes both versions to
 * temp files for an external diff tool. The robot actions need a started comm thread, and upload
 * holds MainForm.Instance.PauseInspection while it sends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AsConfig;
using As_Datei;
using FastColoredTextBoxNS;
using IxnoTec;

namespace ZalriTec
{
    public partial class TextBoxForm : Form
    {
        /// <summary> 
        /// Identifier ermitteln, die in findName enthalten sind
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, IdentData> GetIdentifiers(string name)
        {
            string tmp = "";
            string findName = name;
            // Up to three index slots: -1 means no index was given and -2 means a non-numeric
            // index; for example "A[1,x]" gives {1,-2,-1} and sets hasArray.
            int[] findIdx = new[] {-1, -1, -1};
            int findIdxCnt = 0;
            bool isArray = false;
            bool hasArray = false;
            bool typeDiffers = false;
            ASTypes lastType = ASTypes.None;
            ASTypes reqType = lastType;
            IdentData id = null;
            if (findName.Contains('[')) // beschrieben wird ein Array/Feldelement
            {
                isArray = true; // Ident soll Array sein!
                // Takes the text after the first '[' and then cuts it at the first ']', so only
                // the first bracket pair is read; without a ']' no index is parsed, but isArray
                // stays true.
                tmp = findName.Remove(0, findName.IndexOf('[') + 1);
                if (tmp.Contains(']'))
                {
                    tmp = tmp.Remove(tmp.IndexOf(']'));
                    List<string> idxlist = tmp.Split(new[] { ',' }).ToList<string>();
                    foreach (string ix in idxlist)
                    {
                        // Empty parts do not move findIdxCnt forward, so "A[,3]" puts 3 into
                        // findIdx[0] instead of findIdx[1].
                        if (!string.IsNullOrEmpty(ix))
                        {
                            // TryParse writes 0 into the slot on failure, so the slot has to be
                            // set to -2 again afterwards; findIdxCnt has already moved on, hence
                            // the -1.
                            if (!int.TryParse(ix, out findIdx[findIdxCnt++]))  // nicht numerisch?
                            {
                                hasArray = true;
                                findIdx[findIdxCnt - 1] = -2; // nicht numerischer Idx
                            }
                        }
                        // Stops once three slots are filled (count 3), so a fourth index is
                        // ignored and never indexes past findIdx.
                        if (findIdxCnt > 2)
                            break;
                    }
                    idxlist.Clear();
                }
                // Drops everything from the first '[' on, e.g. "A[1,2]" becomes "A", so the lookup
                // uses the bare name.
                findName = findName.Remove(findName.IndexOf('['));
            }
            // Looks up every type and subtype with this name; the result is the working dictionary
            // that later steps may narrow, replace or empty.
            Dictionary<int, IdentData> lst = MainForm.AsDatei.IdentList.FindAll(ASTypes.All, findName, ASSubTypes.All);
            // Prüfungen: 
            //  a) Ist der gefundene Datentyp derselbe wie letzter?
            //  b) ist der gefundene Datentyp entsprechend der Angabe decl?
            //  c) ist eine Arraydefinition notwendig?
            //  d) Bei Arrayzugriff mit \decl$ var[x, y, z] : Konnte der Arrayindex korrekt erkannt werden?
            foreach (KeyValuePair<int, IdentData> i in lst)
            {
                // The type is compared with the entry read just before, whatever that entry's
                // array flag, but only entries whose IsArray matches the request can raise the
                // conflict; e.g. a real array followed by a string scalar, for a scalar request,
                // sets typeDiffers.
                if ((lastType != ASTypes.None) && i.Value.Typ != lastType && isArray == i.Value.IsArray)
                    typeDiffers = true;
                lastType = i.Value.Typ;
                if (i.Value.IsArray == isArray)
                    reqType = i.Value.Typ;
            }
            if (typeDiffers)
            {
                // The dialog gets all matches; cancelling returns null, so callers must handle
                // null as well as an empty dictionary.
                SelectIdentifierTypeForm dlg = new SelectIdentifierTypeForm { IList = lst };
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    reqType = dlg.Id.Typ;
                else
                    return null;
                // Looks up the name again, this time only with the type the user chose.
                lst = MainForm.AsDatei.IdentList.FindAll(reqType, findName, ASSubTypes.All);
            }
            // With zero or one match the dictionary is returned as it stands, without any index
            // matching.
            if (lst.Count > 1)
            {
                // A non-numeric index cannot be matched exactly, so the user picks the element,
                // starting from the parsed indices and the first match.
                if (hasArray) // dann immer Dialog anbieten
                {
                    SelectArrayIndexForm dlg = new SelectArrayIndexForm()
                    {
                        VarNameText = name,
                        ArrayIdx1 = findIdx[0],
                        ArrayIdx2 = findIdx[1],
                        ArrayIdx3 = findIdx[2],
                        Id = lst.First().Value
                    };
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the result becomes a single entry under key 0 holding the chosen
                        // identifier.
                        lst.Clear();
                        lst.Add(0, dlg.Id);
                    }
                    else
                        return null;
                }
                else
                {
                    // All indices are numeric or missing, so all three slots must match exactly;
                    // "A[2]" searches (2,-1,-1) and a plain "A" searches (-1,-1,-1). With no match
                    // an empty dictionary is returned, not null.
                    id = FindArrayItem(lst, findName, findIdx[0], findIdx[1], findIdx[2]);
                    lst.Clear();
                    if (id != null)
                        lst.Add(0, id);
                }
            }
            return lst;
        }

        /// <summary>
        /// Findet ArrayIndeces in Liste
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="idx1"></param>
        /// <param name="idx2"></param>
        /// <param name="idx3"></param>
        /// <returns></returns>
        private IdentData FindArrayItem(Dictionary<int, IdentData> lst, string name, int idx1, int idx2, int idx3)
        {
            // Returns the first entry, in dictionary order, whose three ArrayIndex slots equal
            // idx1 to idx3, or null if none does; every ArrayIndex needs at least three elements.
            IdentData f = null;
            foreach (KeyValuePair<int, IdentData> i in lst)
            {
                if (i.Value.ArrayIndex[0] == idx1 && i.Value.ArrayIndex[1] == idx2 && i.Value.ArrayIndex[2] == idx3)
                {
                    f = i.Value;
                    break;
                }
            }
            return f;
        }

        /// <summary>
        /// Sets toolbar visibility from Nd.Typ: Source nodes show Regenerate, and the transfer,
        /// format and local-variable buttons appear only for other node types. The robot buttons
        /// are then enabled or disabled to match the current connection state.
        /// </summary>
        private void InitShortcuts()
        {
            BtnMacRun.Enabled = false;
            // Execute is hidden for Source nodes, and for NumPgs nodes except the one whose
            // identifier UName is exactly "NUMPG".
            BtnExecute.Visible = (Nd.Typ != NodeDataTyp.Source && (Nd.Typ != NodeDataTyp.NumPgs || Nd.Ident.UName == "NUMPG"));
            BtnRegenerate.Visible = (Nd.Typ == NodeDataTyp.Source);
            BtnPrime.Visible = (Nd.Typ == NodeDataTyp.Progs);
            toolStripSeparator2.Visible = (Nd.Typ == NodeDataTyp.Source);
            BtnDownload.Visible = (Nd.Typ != NodeDataTyp.Source);
            BtnUpload.Visible = (Nd.Typ != NodeDataTyp.Source);
            BtnFormat.Visible = (Nd.Typ != NodeDataTyp.Source);
            toolStripSeparator7.Visible = (Nd.Typ != NodeDataTyp.Source);
            BtnLocalVars.Visible = (Nd.Typ != NodeDataTyp.Source);
            BtnAddLocalVars.Visible = (Nd.Typ != NodeDataTyp.Source);
            toolStripSeparator6.Visible = (Nd.Typ != NodeDataTyp.Source);

            if (MainForm.CommThr.Started)
            {
                SetRobEnDisIcons(true);
            }
            else
            {
                SetRobEnDisIcons(false);
            }
        }

        /// <summary>
        /// En- oder disabled die Roboter-Optionen
        /// </summary>
        /// <param name="status"></param>
        public void SetRobEnDisIcons(bool status)
        {
            // Only Enabled is changed here, so buttons hidden by InitShortcuts stay hidden
            // whatever the status.
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
            // Compare also needs the configured diff tool file to exist; this is checked only at
            // the moment of the call.
            BtnCompare.Enabled = (status ? File.Exists(ConfigManager.Instance.WinMergePath) : false);
            BtnExecute.Enabled = status;
            BtnPrime.Enabled = status;
        }

        private void UploadProgram(object sender, EventArgs e)
        {
            int ret = 0;
            int idx;
            string prog;
            string progl;
            string vgl;
            List<string> data;
            List<string> comms;
            bool[] doKill = new[] { false, false };
            bool[] doAbort = new[] { false, false };
            bool[] doPcKill = new bool[20];
            bool[] doPcAbort = new bool[20];
            bool doNumKill = false;
            bool doNumAbort = false;
            // Only Progs, Tasks and NumPgs nodes can be uploaded; any other type returns without a
            // message.
            if (Nd != null && Nd.Typ != NodeDataTyp.Progs && Nd.Typ != NodeDataTyp.Tasks && Nd.Typ != NodeDataTyp.NumPgs)
                return;
            ChkSaveText();
            if (MainForm.CommThr.Started)
            {
                // The text is trimmed and upper-cased only for the check, so ".program" and ".end"
                // in any case pass, while leading or trailing blank lines are cut from the sent
                // text.
                prog = TextBox.Text.Trim();
                vgl = prog.ToUpper();
                if (!vgl.StartsWith(@".PROGRAM"))
                {
                    MessageBox.Show(MainForm.rm.GetString("textboxform_missing_program"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!vgl.EndsWith(@".END"))
                {
                    MessageBox.Show(MainForm.rm.GetString("textboxform_missing_end"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // After trimming, the sent text always ends with exactly one CRLF.
                prog = prog + "\r\n";
                if (Nd.Typ == NodeDataTyp.Progs || Nd.Typ == NodeDataTyp.Tasks)
                {
                    LoadProgForm dlg = new LoadProgForm();
                    dlg.IsTask = Nd.Ident.IsPC;
                    if (dlg.IsTask)
                    {
                        // Names AUTOSTART.PC through AUTOSTART9.PC preset task numbers 1 to 9; any
                        // other name leaves TaskNum as the dialog sets it.
                        if (Nd.Ident.UName.Equals("AUTOSTART.PC"))
                            dlg.TaskNum = 1;
                        else if (Nd.Ident.UName.Equals("AUTOSTART2.PC"))
                            dlg.TaskNum = 2;
                        else if (Nd.Ident.UName.Equals("AUTOSTART3.PC"))
                            dlg.TaskNum = 3;
                        else if (Nd.Ident.UName.Equals("AUTOSTART4.PC"))
                            dlg.TaskNum = 4;
                        else if (Nd.Ident.UName.Equals("AUTOSTART5.PC"))
                            dlg.TaskNum = 5;
                        else if (Nd.Ident.UName.Equals("AUTOSTART6.PC"))
                            dlg.TaskNum = 6;
                        else if (Nd.Ident.UName.Equals("AUTOSTART7.PC"))
                            dlg.TaskNum = 7;
                        else if (Nd.Ident.UName.Equals("AUTOSTART8.PC"))
                            dlg.TaskNum = 8;
                        else if (Nd.Ident.UName.Equals("AUTOSTART9.PC"))
                            dlg.TaskNum = 9;
                    }
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Application.DoEvents();
                        // comms and data run in parallel: each robot command sits at the same
                        // position as its localized log text.
                        comms = new List<string>();
                        data = new List<string>();
                        for (idx = 0; idx < 2; idx++)
                            doKill[idx] = doAbort[idx] = false;
                        for (idx = 0; idx < 20; idx++)
                            doPcKill[idx] = doPcAbort[idx] = false;
                        // ABORT always comes before KILL, and the order of commands is foreground
                        // 1, foreground 2, NumPg, then all PCABORTs, then all PCKILLs.
                        if (dlg.DoKill1)
                        {
                            comms.Add("ABORT");
                            comms.Add("KILL");
                            data.Add(MainForm.rm.GetString("log_abort"));
                            data.Add(MainForm.rm.GetString("log_kill"));
                            doAbort[0] = doKill[0] = true;
                        }
                        if (dlg.DoKill2)
                        {
                            comms.Add("ABORT 2:");
                            comms.Add("KILL 2:");
                            data.Add(MainForm.rm.GetString("log_abort_2"));
                            data.Add(MainForm.rm.GetString("log_kill_2"));
                            doAbort[1] = doKill[1] = true;
                        }
                        if (dlg.DoNumKill)
                        {
                            comms.Add("NUMABORT");
                            comms.Add("NUMKILL");
                            data.Add(MainForm.rm.GetString("log_numabort"));
                            data.Add(MainForm.rm.GetString("log_numkill"));
                            doNumAbort = doNumKill = true;
                        }
                        // dlg.DoPcKill is indexed by dialog position, the flag arrays by task
                        // number minus one; e.g. Order [3,1] with DoPcKill[0] set sends "PCABORT
                        // 3:" and sets doPcAbort[2]. Task numbers must lie between 1 and 20 to fit
                        // the arrays.
                        for (idx = 0; idx < dlg.To.Order.Count; idx++)
                        {
                            if (dlg.DoPcKill[idx])
                            {
                                comms.Add(String.Format("PCABORT {0:D}:", dlg.To.Order[idx]));
                                data.Add(String.Format(MainForm.rm.GetString("log_pcabort"), dlg.To.Order[idx]));
                                doPcAbort[dlg.To.Order[idx] - 1] = true;
                            }
                        }
                        // A second pass over the same selection, so every background abort is
                        // queued before any kill.
                        for (idx = 0; idx < dlg.To.Order.Count; idx++)
                        {
                            if (dlg.DoPcKill[idx])
                            {
                                comms.Add(String.Format("PCKILL {0:D}:", dlg.To.Order[idx]));
                                data.Add(String.Format(MainForm.rm.GetString("log_pckill"), dlg.To.Order[idx]));
                                doPcKill[dlg.To.Order[idx] - 1] = true;
                            }
                        }
                        // Reset after the try/catch, which catches every exception, so inspection
                        // resumes even when sending throws.
                        MainForm.Instance.PauseInspection = true;
                        try
                        {
                            // A negative return marks a failure; only the program send is left
                            // once the commands succeed.
                            ret = MainForm.Instance.SendCommandsToRobot(comms, data, this);
                            comms.Clear();
                            data.Clear();
                            if (ret >= 0)
                            {
                                idx = 0;
                                // The flags go by reference; if the check fails, every task whose
                                // flag is still set afterwards is listed in the error message.
                                if (MainForm.Instance.ChkTasks(ref doKill, ref doAbort, ref doPcKill, ref doPcAbort, ref doNumKill, ref doNumAbort))
                                {
                                    // The parent is passed on as owner only when it is a Form;
                                    // otherwise null.
                                    if (this.Parent is Form)
                                        ret = MainForm.Instance.SendToRobot(prog, (Form)this.Parent);
                                    else
                                        ret = MainForm.Instance.SendToRobot(prog, null);
                                }
                                else
                                {
                                    // -6 marks a failure already shown to the user, so the generic
                                    // message below skips it.
                                    ret = -6;
                                    progl = MainForm.rm.GetString("error_abortkill") + "\r\n";
                                    for (idx = 0; idx < 2; idx++)
                                    {
                                        if (doKill[idx] || doAbort[idx])
                                            progl = progl + String.Format("- Foreground task {0}", idx + 1) + "\r\n";
                                    }
                                    // Background tasks are listed in the dialog order; each one's
                                    // flags sit at its task number minus one, as they were set.
                                    for (idx = 0; idx < dlg.To.Order.Count; idx++)
                                    {
                                        if (doPcKill[dlg.To.Order[idx] - 1] || doPcAbort[dlg.To.Order[idx] - 1])
                                            progl = progl + String.Format("- Background task {0}", dlg.To.Order[idx]) + "\r\n";
                                    }
                                    if (doNumKill || doNumAbort)
                                        progl = progl + "- NumPg\r\n";
                                    MessageBox.Show(progl, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ret = -6;
                            MessageBox.Show(ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        MainForm.Instance.PauseInspection = false;
                        // Only codes -1 to -5 get the generic send error with the code; -6 has
                        // been reported already.
                        if ((ret < 0) && (ret > -6))
                        {
                            MessageBox.Show(String.Format(MainForm.rm.GetString("error_send_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Success marks the node as in sync with the robot and redraws the tree.
                        if (ret >= 0)
                        {
                            Nd.IsSync = true;
                            mainForm.RefreshTreeView();
                        }
                    }
                }
                // A NumPgs node takes this path instead of the dialog; after a Yes it only sends
                // NUMABORT and NUMKILL, without the try/catch or PauseInspection of the path
                // above.
                if (Nd.Typ == NodeDataTyp.NumPgs && (MessageBox.Show(MainForm.rm.GetString("numpg_kill_load"), MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();
                    comms = new List<string>();
                    data = new List<string>();
                    for (idx = 0; idx < 2; idx++)
                        doKill[idx] = doAbort[idx] = false;
                    for (idx = 0; idx < 20; idx++)
                        doPcKill[idx] = doPcAbort[idx] = false;
                    comms.Add("NUMABORT");
                    comms.Add("NUMKILL");
                    data.Add(MainForm.rm.GetString("log_numabort"));
                    data.Add(MainForm.rm.GetString("log_numkill"));
                    doNumAbort = doNumKill = true;
                    // Same flow as above: commands first, then ChkTasks, then the program; the -6
                    // and the sync rules are the same.
                    ret = MainForm.Instance.SendCommandsToRobot(comms, data, this);
                    comms.Clear();
                    data.Clear();
                    Cursor.Current = Cursors.Default;
                    if (ret >= 0)
                    {
                        if (MainForm.Instance.ChkTasks(ref doKill, ref doAbort, ref doPcKill, ref doPcAbort, ref doNumKill, ref doNumAbort))
                        {
                            if (this.Parent is Form)
                                ret = MainForm.Instance.SendToRobot(prog, (Form)this.Parent);
                            else
                                ret = MainForm.Instance.SendToRobot(prog, null);
                        }
                        else
                        {
                            ret = -6;
                            progl = MainForm.rm.GetString("error_abortkill") + "\r\n";
                            if (doNumKill || doNumAbort)
                                progl = progl + "- NumPg\r\n";
                            MessageBox.Show(progl, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    if ((ret < 0) && (ret > -6))
                    {
                        MessageBox.Show(String.Format(MainForm.rm.GetString("error_send_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (ret >= 0)
                    {
                        Nd.IsSync = true;
                        mainForm.RefreshTreeView();
                    }
                }
            }
            else
            {
                MessageBox.Show(MainForm.rm.GetString("no_connection", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// In Online-Programm ( Download )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadProgram(object sender, EventArgs e)
        {
            int ret;
            string prog;
            // Nothing changes unless the user confirms, because the received text replaces the
            // editor content.
            DialogResult result = MessageBox.Show(MainForm.rm.GetString("textboxform_download", MainForm.cul), MainForm.rm.GetString("textboxform_send", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                if (MainForm.CommThr.Started)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (this.Parent is Form)
                        ret = MainForm.Instance.RecieveFromRobot(out prog, Nd.Name, "/P/SEL", (Form)this.Parent, true);
                    else
                        ret = MainForm.Instance.RecieveFromRobot(out prog, Nd.Name, "/P/SEL", null, true);

                    if (ret < 0)
                        MessageBox.Show(String.Format(MainForm.rm.GetString("error_load_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (prog.Length < 14)
                    {
                        MessageBox.Show(Nd.Name + MainForm.rm.GetString("textboxform_no_prog", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Case is adjusted before the text is set, and formatting runs after
                        // SetText so it works on the received text.
                        prog = MainForm.AsDatei.SetTextCase(prog);
                        SetText(prog);
                        FormatText(sender, e);
                        // The node is marked dirty and in sync at once: the project holds changed
                        // text that matches the robot.
                        mainForm.SetDirty(true, Node, false);
                        Nd.IsSync = true;
                        mainForm.RefreshTreeView();
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MessageBox.Show(MainForm.rm.GetString("no_connection", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// WinMerge zum Vergleich starten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnlineOfflineVergleich(object sender, EventArgs e)
        {
            // The file paths below are built by plain string concatenation with this folder, so
            // the temp folder string has to end with a path separator.
            DirectoryInfo dir = new DirectoryInfo(ConfigManager.Instance.GetTempFolder());
            string prog;
            string vgl;
            string winmerge = ConfigManager.Instance.WinMergePath;
            if (MainForm.CommThr.Started)
            {
                // If the diff tool file is missing, nothing happens and no message is shown.
                if (File.Exists(winmerge))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    int ret;
                    if (this.Parent is Form)
                        ret = MainForm.Instance.RecieveFromRobot(out prog, Nd.Name, "/P/SEL", (Form)this.Parent, true);
                    else
                        ret = MainForm.Instance.RecieveFromRobot(out prog, Nd.Name, "/P/SEL", null, true);
                    if (ret < 0)
                        MessageBox.Show(String.Format(MainForm.rm.GetString("error_load_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (prog != "")
                    {
                        // Both temp files are overwritten on each compare and written with the
                        // same encoding, so the diff shows no encoding differences.
                        File.WriteAllText(dir + "online.as", prog, MainForm.AsEncoding);
                        prog = TextBox.Text;
                        File.WriteAllText(dir + "offline.as", prog, MainForm.AsEncoding);
                        // The project text is the left file and the robot text the right one, each
                        // with its own caption; paths are quoted so spaces in the temp folder
                        // work.
                        vgl = @"/e /maximize /ul /ur /wl /wr /dl ""Programm im Projekt"" /dr ""Programm im Roboter"" """ + dir + @"offline.as"" """ + dir + @"online.as""";
                        // Starts the tool without waiting for it, so the temp files remain after
                        // this method returns.
                        Process.Start(winmerge, vgl);
                    }
                    else
                    {
                        MessageBox.Show(Nd.Name + MainForm.rm.GetString("textboxform_no_prog", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show(MainForm.rm.GetString("no_connection", MainForm.cul), MainForm.rm.GetString("error", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}

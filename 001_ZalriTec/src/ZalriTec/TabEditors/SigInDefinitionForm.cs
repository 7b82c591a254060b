/*
 * Shows the signal entries whose keys from MainForm.AsDatei.IdentList.GetSignals() lie between
 * 1001 and 1960 in a grid bound to identDataBindingSource, and lets the user add, delete, edit,
 * copy, cut and paste them. Other actions are un-defining, importing and exporting (.REALS text or
 * CSV), and fetching or sending values once MainForm.CommThr has started. Many actions change both
 * the grid's binding source and the shared identifier list, then call mainForm.SetDirty. PreFill
 * stops dirty marking while the constructor fills the grid, and OldId carries a snapshot from
 * CellBeginEdit to CellEndEdit. SelRow links a right-click to the context-menu actions, and Order
 * re-sorts by rebuilding the binding source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalriTec.Properties;

namespace ZalriTec.TabEditors
{
    public partial class SigInDefinitionForm : Form
    {
        /// <summary>
        /// Instance reference used for dirty marking, inspection, change notifications and moving
        /// the editor between a tab page and a floating form; shared data such as AsDatei, CommThr
        /// and rm are reached through static MainForm members instead.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Starts true and is cleared at the end of the constructor, which a readonly field allows.
        /// While it is true, dgvSignal_CellValueChanged returns at once, so the rows added during
        /// construction do not mark the document as changed.
        /// </summary>
        readonly bool PreFill = true;
        /// <summary>
        /// Created in the constructor as UTF-8 without a byte-order mark. The file reads and writes
        /// in this class use MainForm.AsEncoding instead.
        /// </summary>
        readonly UTF8Encoding UTF8;
        /// <summary>
        /// Value01 of the row whose column 3 is being edited, truncated to int when the edit
        /// starts.
        /// </summary>
        int old_signr;
        /// <summary>
        /// Window position recorded while the editor is floating, so PageToForm can reopen it at
        /// the same place.
        /// </summary>
        Point LastFormLocation = new Point();
        /// <summary>
        /// A width of 0 means no floating geometry has been recorded yet; PageToForm then receives
        /// false as its second argument.
        /// </summary>
        Size LastFormSize = new Size();
        /// <summary>
        /// Row index of the last right-click on a cell. The context-menu handlers read it and check
        /// it against the row count. It keeps its old value (initially 0) when the right-click is
        /// not on a cell.
        /// </summary>
        int SelRow;
        /// <summary>
        /// Set up in the constructor as SigIn / Reals / Signal. Nd.Typ is passed to SetDirty and to
        /// the edit dialog, and Nd.ASTyp filters the FindAll calls used by paste and un-define.
        /// </summary>
        As_Datei.NodeData Nd;        // die für dieses Datenfenster gültigen Node-Props
        /// <summary>
        /// Copy of the row taken when editing column 3 starts. CellEndEdit uses it to restore
        /// Values[0] or to detect a class change, then sets it to null, so null means no column-3
        /// edit is pending.
        /// </summary>
        IdentData OldId;
        /// <summary>
        /// True if the floating parent form was maximized when its geometry was last recorded.
        /// </summary>
        bool LastFormMax;

        public SigInDefinitionForm(MainForm main_form)
        {
            this.mainForm = main_form;
            // Nd is filled before InitializeComponent because later handlers and the fill loop
            // depend on its Typ and ASTyp.
            Nd = new As_Datei.NodeData();
            Nd.Typ = As_Datei.NodeDataTyp.SigIn;
            Nd.ASTyp = As_Datei.ASTypes.Reals;
            Nd.ASSubTyp = As_Datei.ASSubTypes.Signal;

            InitializeComponent();
            DgvList.ForeColor = Color.Black;

            UTF8 = new UTF8Encoding(false);

            // If reading the signals throws, the error is shown but construction continues, and
            // the grid keeps whatever rows were added before the failure.
            try
            {
                SortedDictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.GetSignals();

                foreach (KeyValuePair<int, IdentData> kvp in ids)
                {
                    // Keeps only keys in the inclusive range 1001..1960, so 1000 and 1961 are
                    // skipped. GetSignals returns a SortedDictionary, so rows arrive in ascending
                    // key order.
                    if (kvp.Key >= 1001 && kvp.Key <= 1960)
                    {
                        identDataBindingSource.Add(kvp.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            PreFill = false;

            // Download and upload stay disabled unless the communication thread is already
            // running. The same method is public so the state can be updated later.
            setRobEnDisIcons(MainForm.CommThr.Started);

            // Order() without a column index sorts by the first column whose glyph is not None, so
            // this glyph on column 1 makes NameArray the default sort key. The glyph that
            // SigInDefinitionForm_Shown puts on column 3 does not change that choice.
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            DgvList.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
        }

        private void dgvSignal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the value changes caused by filling the grid in the constructor.
            if (PreFill) return;

            // Any later cell change sets the Changer flag and marks the SigIn node as dirty.
            mainForm.Changer = true;
            mainForm.SetDirty(true, Nd.Typ, "", true);
        }

        private void dgvSignal_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on a header (row index -1) is ignored; on a data row it opens the
            // same edit dialog as the Edit button.
            if (e.RowIndex < 0) return;
            BtnEdit_Click(sender, new EventArgs());
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            int bindex;
            // Proposes the next free number: 1001, or one more than the highest Value01 among rows
            // with IsSigInput set. For example, rows with 1001 and 1005 give 1006, and a list
            // without input signals gives 1001.
            int sig_nr = 1001;
            EditIdentDataForm dlg = new EditIdentDataForm();
            IdentData newid = null;

            for (int i = 0; i < identDataBindingSource.Count; ++i)
            {
                newid = (IdentData)identDataBindingSource[i];
                if (newid.IsSigInput && newid.Value01 >= sig_nr)
                {
                    // Value01 is truncated to int before 1 is added, so a value of 1004.7 proposes
                    // 1005.
                    sig_nr = (int)newid.Value01 + 1;
                }
            }

            dlg.Id = new IdentData();
            dlg.Mode = IdentMode.New;
            dlg.NodeTyp = Nd.Typ;
            // Type and subtype are fixed by this editor, while array size and array fields may be
            // set in the dialog.
            dlg.AllowTypEdit = false;
            dlg.AllowSubtypeEdit = false;
            dlg.AllowArrayEdit = true;
            dlg.AllowArrayField = true;
            dlg.Id.Typ = Nd.ASTyp;
            // The new entry is pre-marked as a signal and given the proposed number before the
            // dialog opens.
            dlg.Id.IsSignal = true;
            dlg.Id.Value01 = sig_nr;
            dlg.ShowDialog();

            if (dlg.DialogResult == DialogResult.OK)
            {
                newid = dlg.Id;
                // When the dialog returns no single Id but a NewIDs list, every entry of that list
                // is added and the first one is used for focusing.
                if (newid != null)
                {
                    identDataBindingSource.Add(newid);
                }
                else if (dlg.NewIDs.Count > 0)
                {
                    foreach (IdentData id in dlg.NewIDs)
                    {
                        identDataBindingSource.Add(id);
                    }
                    newid = dlg.NewIDs[0];
                }
                if (newid != null)
                {
                    // Order rebuilds the binding source, so IndexOf must run after it; the binding
                    // index then equals the grid row index used to move the current cell to column
                    // 1.
                    Order(DgvList);
                    bindex = identDataBindingSource.IndexOf(newid);
                    if (bindex > -1)
                    {
                        DgvList.CurrentCell = DgvList.Rows[bindex].Cells[1];
                    }
                }
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            // Selected items are collected first, because removing them while walking SelectedRows
            // would change that collection.
            List<IdentData> iddl = new List<IdentData>();
            int nc = 0;

            // Only an explicit No aborts; a Yes answer deletes every selected row.
            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                iddl.Add((IdentData)identDataBindingSource[row.Index]);
            }
            foreach (IdentData id in iddl)
            {
                // A row leaves the grid only if the shared identifier list accepted the removal;
                // each refusal is counted in nc.
                if (MainForm.AsDatei.IdentList.Remove(id))
                {
                    identDataBindingSource.Remove(id);
                }
                else
                {
                    nc++;
                }
            }

            // Runs if at least one removal succeeded. For example, 3 selected rows with 1 refusal
            // give 3 > 1, so autocomplete is resynced and the node is marked dirty.
            if (iddl.Count > nc)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            iddl.Clear();
            iddl = null;
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (DgvList.CurrentRow == null) return;

            // The dialog gets the bound object itself, not a copy, so changes made in it apply
            // directly to the list entry.
            IdentData iddl = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (iddl != null)
            {
                EditIdentDataForm dlg = new EditIdentDataForm();
                dlg.Id = iddl;
                dlg.Mode = IdentMode.Edit;
                dlg.NodeTyp = Nd.Typ;
                dlg.AllowTypEdit = false;
                dlg.AllowSubtypeEdit = false;
                dlg.AllowArrayEdit = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Refreshes the current grid row so it shows the values changed in the dialog.
                    identDataBindingSource.ResetCurrentItem();
                }
            }
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void BtnCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void BtnPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void Copy()
        {
            if (DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;
            IdentData iddl;
            StringBuilder sbcontent = new StringBuilder();
            StringBuilder sbcomment = new StringBuilder();

            // The clipboard text is a ".REALS" block with one ContentToString line per selected
            // row, closed by ".END", followed by a comment block. Paste() only accepts text that
            // contains ".REALS".
            sbcontent.AppendLine(".REALS");
            sbcomment.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            sbcomment.AppendLine(".* @@@ SIGNALS @@@");

            // Rows are written in SelectedRows order, which can differ from the grid's display
            // order.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                iddl = (IdentData)identDataBindingSource[row.Index];
                sbcontent.AppendLine(iddl.ContentToString());
                sbcomment.AppendLine(iddl.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
            }

            sbcontent.AppendLine(".END");
            // The comment block is appended after ".END", and the whole text goes to the clipboard
            // as Unicode text.
            Clipboard.SetText(sbcontent.Append(sbcomment).ToString(), TextDataFormat.UnicodeText);

            sbcontent.Clear();
            sbcomment.Clear();
            Cursor.Current = Cursors.Default;
        }

        private void Cut()
        {
            if (DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;
            IdentData iddl;
            StringBuilder sbcontent = new StringBuilder();
            StringBuilder sbcomment = new StringBuilder();
            // Items are collected while the text is built and removed only afterwards, so
            // SelectedRows is not changed during the loop.
            List<IdentData> delids = new List<IdentData>();

            sbcontent.AppendLine(".REALS");
            sbcomment.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            sbcomment.AppendLine(".* @@@ SIGNALS @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                iddl = (IdentData)identDataBindingSource[row.Index];
                sbcontent.AppendLine(iddl.ContentToString());
                sbcomment.AppendLine(iddl.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                delids.Add(iddl);
            }

            sbcontent.AppendLine(".END");
            Clipboard.SetText(sbcontent.Append(sbcomment).ToString(), TextDataFormat.UnicodeText);

            sbcontent.Clear();
            sbcomment.Clear();

            // Each cut item is removed from the shared list and the grid and then disposed, so no
            // reference to it may be used after this loop.
            foreach (IdentData delid in delids)
            {
                MainForm.AsDatei.IdentList.Remove(delid);
                identDataBindingSource.Remove(delid);
                delid.Dispose();
            }
            delids.Clear();

            // Marks the node dirty with a final argument of false, unlike delete, which passes
            // true.
            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }

        private void Paste()
        {
            As_Datei.ASDatei ASFile;
            Dictionary<int, IdentData> ndl, list;
            string aspgm;
            string asname;

            bool chg = false;
            bool size_warn = false;
            int iname = 1;
            int qidx = 0;

            // Returns without change unless the clipboard holds Unicode text containing ".REALS".
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;
            aspgm = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (!aspgm.Contains(".REALS")) return;

            Cursor.Current = Cursors.WaitCursor;

            ASFile = new As_Datei.ASDatei();
            // The clipboard text is parsed into a temporary ASDatei, which is disposed on both
            // exit paths.
            ASFile.LoadASData(aspgm, false, true, false, Nd.ASTyp);

            // ndl holds the pasted entries of this editor's type, and list holds the existing
            // ones. Keys are compared with IdentData.GetHashCode(), which the renaming loops rely
            // on.
            ndl = ASFile.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            if (ndl.Count < 1)
            {
                ASFile.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }

            list = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            foreach (KeyValuePair<int, IdentData> kvp in ndl)
            {
                iname = 1;
                // A key collision makes the pasted entry a copy with a new name or index instead
                // of replacing the existing one.
                if (list.ContainsKey(kvp.Key))
                {
                    IdentData nid = new IdentData(kvp.Value);
                    asname = nid.Name;
                    // A non-array entry, or one whose first index is negative, gets a counter
                    // appended to its name until the key is free. For example, with "abc" and
                    // "abc1" present, a pasted "abc" becomes "abc2".
                    if (!nid.IsArray || nid.ArrayIndex[0] < 0)
                    {
                        nid.Name = asname + string.Format("{0}", iname++);
                        while (list.ContainsKey(nid.GetHashCode()))
                        {
                            nid.Name = asname + string.Format("{0}", iname++);
                        }
                    }
                    else
                    {
                        // For arrays, the last dimension with a non-negative index is found by
                        // scanning from 2 down to 0. Dimension 0 always qualifies in this branch,
                        // so qidx is always set.
                        for (int idx = 2; idx >= 0; idx--)
                        {
                            if ((iname = nid.ArrayIndex[idx]) >= 0)
                            {
                                qidx = idx;
                                break;
                            }
                        }
                        // That index is raised until the key is free. For example, pasting abc[3]
                        // while abc[3] and abc[4] exist gives abc[5].
                        nid.SetArrayIndex(qidx, ++iname);
                        while (list.ContainsKey(nid.GetHashCode()))
                        {
                            nid.SetArrayIndex(qidx, ++iname);
                        }
                    }
                    // Pasted entries are forced to be non-boolean signals, whatever flags the
                    // clipboard text carried.
                    nid.IsSignal = true;
                    nid.IsBool = false;
                    identDataBindingSource.Add(nid);
                    MainForm.AsDatei.IdentList.Add(nid);
                    // The new key is recorded so later entries of the same paste also avoid it.
                    list.Add(nid.GetHashCode(), nid);
                    chg = true;

                    // Only renamed entries are checked against the 15-character limit; a longer
                    // name is still added, and one warning appears after the loop.
                    if (nid.Name.Length > 15)
                    {
                        size_warn = true;
                    }
                }
                else
                {
                    IdentData nid = new IdentData(kvp.Value);
                    nid.IsSignal = true;
                    nid.IsBool = false;
                    identDataBindingSource.Add(nid);
                    MainForm.AsDatei.IdentList.Add(nid);
                    list.Add(nid.GetHashCode(), nid);
                    chg = true;
                }
            }
            // Dirty marking and re-sorting happen once for the whole paste, not per entry.
            if (chg)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }

            if (size_warn)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            list.Clear();
            ndl.Clear();
            ASFile.Dispose();
            Cursor.Current = Cursors.Default;
        }

        private void BtnUndef_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            Dictionary<int, IdentData> arrayids;
            List<IdentData> single = new List<IdentData>();
            Dictionary<string, IdentData> array = new Dictionary<string, IdentData>();

            foreach (DataGridViewRow dgvrow in DgvList.SelectedRows)
            {
                // Non-array rows are collected one by one. Array rows are collected once per
                // UName, so selecting several elements of one array handles that array only once.
                id = (IdentData)bs[dgvrow.Index];
                if (id.IsArray)
                {
                    if (!array.ContainsKey(id.UName))
                    {
                        array.Add(id.UName, id);
                    }
                }
                else
                {
                    if (!single.Contains(id))
                    {
                        single.Add(id);
                    }
                }
            }

            foreach (IdentData rsid in single)
            {
                // The entry loses its signal flag and leaves this grid; IdentList.Remove is not
                // called here.
                rsid.IsSignal = false;
                bs.Remove(rsid);
            }

            foreach (KeyValuePair<string, IdentData> kvp in array)
            {
                // Looks up every element of the array by name in the shared list, including
                // elements that are not selected, and clears the signal flag on each of them.
                arrayids = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, kvp.Key, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> id2 in arrayids)
                {
                    id2.Value.IsSignal = false;
                    // Each element is removed only if it is in this grid.
                    if (bs.Contains(id2.Value)) bs.Remove(id2.Value);
                }
                arrayids.Clear();
            }
            if (single.Count > 0 || array.Count > 0)
            {
                // The reals view and the dirty state are updated only when at least one entry was
                // un-defined.
                mainForm.RealsChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            single.Clear();
            array.Clear();
        }

        private void dgvSignal_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete, Insert and Enter call the delete, add and edit handlers. Handled is set so
            // the grid does not also run its default action, such as moving down a row on Enter.
            if (e.KeyCode == Keys.Delete)
            {
                BtnDel_Click(sender, e);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Insert)
            {
                BtnAdd_Click(sender, e);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Enter)
            {
                BtnEdit_Click(sender, e);
                e.Handled = true;
            }

            // Ctrl+C, Ctrl+X and Ctrl+V go to the same copy, cut and paste methods as the toolbar
            // buttons.
            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    Copy();
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.X)
                {
                    Cut();
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.V)
                {
                    Paste();
                    e.Handled = true;
                }
            }
        }

        private void dgvSignal_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Column 3 is bound to Value01. Only edits there take a snapshot for the checks in
            // CellEndEdit.
            if (e.ColumnIndex == 3)
            {
                IdentData id = (IdentData)identDataBindingSource[e.RowIndex];
                OldId = new IdentData(id);
                old_signr = (int)id.Value01;
            }
        }

        private void dgvSignal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A stale or out-of-range row index, or an end of edit with no snapshot, is ignored.
            if (e.RowIndex < 0 || e.RowIndex >= identDataBindingSource.Count) return;
            if (OldId == null) return;

            if (e.ColumnIndex == 3)
            {
                IdentData id = (IdentData)identDataBindingSource[e.RowIndex];

                // If the edited entry no longer belongs to any of the output, input, internal or
                // system classes, Values[0] is set back to the snapshot's and the row is
                // refreshed.
                if (!id.IsSigOutput && !id.IsSigInput && !id.IsSigIntern && !id.IsSigSystem)
                {
                    id.Values[0] = OldId.Values[0];
                    identDataBindingSource.ResetCurrentItem();
                    OldId = null;
                    return;
                }

                // If MainForm.AsDatei.SigExists reports the edited entry, the same rollback is
                // applied.
                if (MainForm.AsDatei.SigExists(id))
                {
                    id.Values[0] = OldId.Values[0];
                    identDataBindingSource.ResetCurrentItem();
                    OldId = null;
                    return;
                }

                // An entry that was an input and is no longer one leaves this grid. The editor of
                // its new class is notified, and so is the input editor.
                if (OldId.IsSigInput && !id.IsSigInput)
                {
                    identDataBindingSource.Remove(id);
                    if (id.IsSigOutput) mainForm.SigOutChanged(true);
                    if (id.IsSigIntern) mainForm.SigIntChanged(true);
                    if (id.IsSigSystem) mainForm.SigSysChanged(true);
                    mainForm.SigInChanged(true);
                }
            }
            // The snapshot is cleared after every end of edit, so a later edit in another column
            // cannot reuse it.
            OldId = null;
        }

        private void BtnInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            // Walks all rows in display order and sends each selected row's entry to the
            // inspection view.
            for (int i = 0; i < DgvList.Rows.Count; ++i)
            {
                if (DgvList.Rows[i].Selected)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    mainForm.AddInspect(id);
                }
            }
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            CultureInfo ci = new CultureInfo("en-US");
            IdentData id;
            bool chg = false;

            // Does nothing unless the connection is running and at least one row is selected.
            if (!MainForm.CommThr.Started)
            {
                return;
            }

            if (DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < DgvList.SelectedRows.Count; i++)
            {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
                // Fetches the current values for each selected entry and refreshes its row, using
                // the binding index equal to the row index.
                id.GetAktValues(true);
                identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
            }

            // After the fetch, every row except the current one is deselected.
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                if (DgvList.CurrentRow != row)
                {
                    row.Selected = false;
                }
            }

            if (chg)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }

            Cursor.Current = Cursors.Default;
        }

        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            // Builds two blocks, ".AUXDATA" with ContentToSigName lines and ".REALS" with
            // ContentToString lines, each closed by ".END". The AUXDATA block is sent first.
            string reals = ".REALS\r\n";
            string auxdata = ".AUXDATA\r\n";
            int cnt = 0;

            if (!MainForm.CommThr.Started) return;

            DialogResult dr = MessageBox.Show(MainForm.rm.GetString("upload_value_text", MainForm.cul), MainForm.rm.GetString("upload_value_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Upload needs an explicit Yes; a No returns before anything is built.
            if (dr == DialogResult.No) return;

            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];

                reals += id.ContentToString() + "\r\n";
                auxdata += id.ContentToSigName() + "\r\n";

                cnt++;
            }

            reals += ".END\r\n";
            auxdata += ".END\r\n";

            if (cnt > 0)
            {
                int ret;
                // When the editor is floating, its parent form is passed as owner to SendToRobot;
                // when it is docked in a tab, null is passed.
                if (this.Parent is Form)
                {
                    ret = MainForm.Instance.SendToRobot(auxdata + reals, (Form)Parent);
                }
                else
                {
                    ret = MainForm.Instance.SendToRobot(auxdata + reals, null);
                }
                // A negative return value is shown in the error message through the format string.
                if (ret < 0)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData id;
            List<string> fields;
            char[] delimiter = { ' ' };
            CultureInfo ci = new CultureInfo("en-US");

            OpenFileDialog opf = new OpenFileDialog();
            opf.Title = MainForm.rm.GetString("mainform_import_signals");
            opf.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            opf.Multiselect = false;
            opf.CheckFileExists = true;
            opf.InitialDirectory = mainForm.ProjectDir;

            if (opf.ShowDialog() == DialogResult.OK)
            {
                string asCode;
                try
                {
                    asCode = File.ReadAllText(opf.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only selected rows are processed. A row whose value was imported is deselected,
                // so the rows still selected afterwards are those that found no usable line.
                foreach (DataGridViewRow row in DgvList.SelectedRows)
                {
                    id = (IdentData)identDataBindingSource[row.Index];

                    // For each selected row, the first line of the file that starts with its
                    // NameArray and a space is searched case-insensitively. The text up to the next CRLF is split on
                    // spaces, and the third token becomes the value. For example, "abc = 2.5"
                    // gives 2.5. The value is parsed with en-US rules, so the decimal separator is
                    // '.'. A token that does not parse stores 0.
                    int iSig = ("\r\n" + asCode.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                    if (iSig > -1)
                    {
                        // iSig is the position of the name in asCode, because the "\r\n" prefix
                        // adds two characters to both the text and the pattern. A definition on
                        // the last line without a trailing CRLF is not found here, since no end is
                        // found.
                        int iSigval = asCode.ToUpper().IndexOf("\r\n", iSig);
                        if (iSigval > -1)
                        {
                            string realdef = asCode.Substring(iSig, iSigval - iSig);
                            fields = realdef.Split(delimiter, StringSplitOptions.RemoveEmptyEntries).ToList();
                            // Lines with fewer than three space-separated tokens are skipped.
                            if (fields.Count >= 3)
                            {
                                if (!double.TryParse(fields[2], NumberStyles.Number, ci, out id.Values[0]))
                                {
                                    id.Values[0] = 0;
                                }
                                // Each imported value marks the node dirty and refreshes its row.
                                mainForm.SetDirty(true, Nd.Typ, "", true);
                                identDataBindingSource.ResetItem(row.Index);
                                row.Selected = false;
                            }
                        }
                    }
                }
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;

            SaveFileDialog sf = new SaveFileDialog();
            sf.OverwritePrompt = true;
            sf.InitialDirectory = mainForm.ProjectDir;
            sf.Title = MainForm.rm.GetString("mainform_export_signals");
            sf.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";

            string strExp = ".REALS\r\n";
            int cnt = 0;

            if (sf.ShowDialog() == DialogResult.OK)
            {
                // Only selected rows are exported, in SelectedRows order, as one ".REALS ... .END"
                // block.
                foreach (DataGridViewRow row in DgvList.SelectedRows)
                {
                    id = (IdentData)identDataBindingSource[row.Index];
                    strExp = strExp + id.ContentToString() + "\r\n";
                    cnt++;
                }
                strExp += ".END\r\n";
                // With no row selected, the dialog still appears but no file is written.
                if (cnt > 0)
                {
                    File.WriteAllText(sf.FileName, strExp, MainForm.AsEncoding);
                }
            }
        }

        private void BtnCsvImport_Click(object sender, EventArgs e)
        {
            CultureInfo ci = new CultureInfo("en-US");
            IdentData id;
            List<string> dupl_fails = new List<string>();
            List<string> longs = new List<string>();
            List<string> duplis = new List<string>();
            bool chg = false;
            bool fails = false;
            bool sizes = false;
            bool dupls = false;

            OpenFileDialog opf = new OpenFileDialog();
            opf.Title = MainForm.rm.GetString("mainform_import_signals");
            opf.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
            opf.Multiselect = false;
            opf.CheckFileExists = true;
            opf.InitialDirectory = mainForm.ProjectDir;
            if (opf.ShowDialog() == DialogResult.OK)
            {
                string csvCode;
                try
                {
                    csvCode = File.ReadAllText(opf.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string[] lines, fields;
                // Lines are split on CRLF only. Each line must split on ';' into exactly three
                // fields: number, name and comment. The header line written by CSV export fails
                // the number parse and is skipped, as is any comment containing ';'.
                lines = csvCode.Split(new[] { "\r\n" }, StringSplitOptions.None);
                SortedDictionary<int, IdentData> sigs = MainForm.AsDatei.IdentList.GetSignals();
                Dictionary<int, IdentData> reals = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Reals, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
                foreach (string line in lines)
                {
                    fields = line.Split(new char[] { ';' });
                    if (fields.Count() == 3)
                    {
                        int signo;
                        // Only numbers from 1001 to 1960 are accepted; other lines are skipped
                        // silently.
                        if (int.TryParse(fields[0], out signo) && signo >= 1001 && signo <= 1960)
                        {
                            // A number already used by a signal goes to the duplicate-number list
                            // instead of being imported.
                            if (!sigs.ContainsKey(signo))
                            {
                                bool found = false;
                                string s = fields[1].ToUpper();
                                foreach (KeyValuePair<int, IdentData> kvp in reals)
                                {
                                    // The name is compared in upper case with UName of every real;
                                    // a match rejects the line and records the existing name and
                                    // its Value01.
                                    if (kvp.Value.UName == s)
                                    {
                                        found = true;
                                        // Each report list keeps at most 12 entries plus a single
                                        // ":" as 13th entry. For example, 20 rejected names show
                                        // 12 names followed by ":".
                                        if (dupl_fails.Count < 12)
                                        {
                                            dupl_fails.Add(kvp.Value.NameArray + " (" + kvp.Value.Value01 + ")");
                                        }
                                        else if (dupl_fails.Count == 12)
                                        {
                                            dupl_fails.Add(":");
                                        }
                                        fails = true;
                                        break;
                                    }
                                }

                                if (!found)
                                {
                                    // Only a name containing '[' whose part before it exceeds 15
                                    // characters is listed as too long. The entry is still created
                                    // either way.
                                    if (fields[1].Length > 15)
                                    {
                                        int a = fields[1].IndexOf('[');
                                        if (a > -1 && fields[1].Remove(a).Length > 15)
                                        {
                                            if (longs.Count < 12)
                                            {
                                                longs.Add(fields[1]);
                                            }
                                            else if (longs.Count == 12)
                                            {
                                                longs.Add(":");
                                            }
                                            sizes = true;
                                        }
                                    }

                                    id = new IdentData();
                                    id.Typ = As_Datei.ASTypes.Reals;
                                    id.IsSignal = true;
                                    id.Name = fields[1];
                                    id.Comment = fields[2];
                                    id.Value01 = signo;
                                    // The new number is added to sigs, so a later line with the
                                    // same number is reported as a duplicate.
                                    sigs.Add(signo, id);
                                    MainForm.AsDatei.IdentList.Add(id);
                                    identDataBindingSource.Add(id);
                                    // The new entry is also added to reals, so a later line with
                                    // the same name is rejected.
                                    reals.Add(reals.Count, id);
                                    chg = true;
                                }
                            }
                            else
                            {
                                if (duplis.Count < 12)
                                {
                                    duplis.Add(fields[1] + " (" + signo + ")");
                                }
                                else if (duplis.Count == 12)
                                {
                                    duplis.Add(":");
                                }
                                dupls = true;
                            }
                        }
                    }
                }

                // Each problem class shows its own information box after the whole file is
                // processed.
                if (fails)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("signalname_exists"), 
                        string.Join("\r\n",dupl_fails)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (sizes)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("signalname_tolong"), string.Join("\r\n", longs)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (dupls)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("signalno_exists"), string.Join("\r\n", duplis)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Autocomplete and the dirty state are updated only if at least one signal was
            // created.
            if (chg)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }

        private void BtnCsvExport_Click(object sender, EventArgs e)
        {
            IdentData id;

            SaveFileDialog sf = new SaveFileDialog();
            sf.OverwritePrompt = true;
            sf.InitialDirectory = mainForm.ProjectDir;
            sf.Title = MainForm.rm.GetString("mainform_export_signals");
            sf.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";

            // Exports every grid row in display order, not just the selected ones, as
            // "number;NameArray;comment" under a header line. Import skips that header, so the
            // file can be read back.
            string strExp = "Signal number;Signal name;Signal comment\r\n";
            int cnt = 0;

            // An empty grid returns before the save dialog is shown.
            if (DgvList.Rows.Count == 0) return;

            if (sf.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; ++i)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    strExp += id.Value01 + ";" + id.NameArray + ";" + id.Comment + "\r\n";
                    cnt++;
                }
                if (cnt > 0)
                {
                    File.WriteAllText(sf.FileName, strExp, MainForm.AsEncoding);
                }
            }
        }

        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Both move buttons run the same code; the direction is chosen by the current parent.
            // Inside a tab page, the page becomes a form using the remembered geometry. Inside a
            // form, the geometry is recorded and the form is docked back into a tab.
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;
            if (Parent is TabPage)
            {
                // The second argument tells PageToForm whether the recorded geometry is valid
                // (width above 0).
                mainForm.PageToForm((TabPage)Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                // Position, size and maximized state are captured before FormToPage so a later
                // undock can restore them.
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)Parent);
            }
        }

        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;
            if (Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)Parent);
            }
        }

        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // A floating editor closes its parent form; a docked one removes its tab page from the
            // main tab control.
            if (Parent is Form)
            {
                ((Form)Parent).Close();
            }
            else
            {
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)Parent);
            }
        }

        private void SigInDefinitionForm_Enter(object sender, EventArgs e)
        {
            // Each time the editor gains focus, button visibility is set from the parent type, and
            // while floating the current geometry is recorded.
            BtnWin2Tab.Visible = Parent is Form;
            BtnTab2Win.Visible = Parent is TabPage;
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
            }
        }

        private void dgvSignal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Data errors in column 1, the read-only NameArray, are cancelled. Errors in other
            // columns get the grid's default handling.
            if (e.ColumnIndex == 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Download and upload are both enabled or both disabled by one flag.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnDownload.Enabled = status;
            BtnUpload.Enabled = status;
        }
        public void DataChanged()
        {
            // Rebuilds the grid from the shared list with the same 1001..1960 filter as the
            // constructor, then applies the active sort column.
            SortedDictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.GetSignals();

            identDataBindingSource.Clear();

            foreach (KeyValuePair<int, IdentData> kvp in ids)
            {
                if (kvp.Key >= 1001 && kvp.Key <= 1960)
                {
                    identDataBindingSource.Add(kvp.Value);
                }
            }

            Order(DgvList);
        }
        public void SetActualField(As_Datei.FLocData fld)
        {
            IdentData id;
            int bindex = -1;

            // Selects every row whose UNameArray equals that of fld.Id and deselects all others.
            // The binding position ends on the last matching row.
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                bindex = row.Index;
                id = (IdentData)identDataBindingSource[bindex];
                row.Selected = (id.UNameArray == fld.Id.UNameArray);
                if (row.Selected) identDataBindingSource.Position = bindex;
            }
        }

        /// <summary>
        /// Creates the elements of an array of up to three dimensions from the template id,
        /// starting at idx1, idx2 and idx3. It adds each element to the shared list, the binding
        /// source and id_lst (keyed by binding index). It returns the binding index of the first
        /// entry added.
        /// </summary>
        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, BindingSource src, Dictionary<int, IdentData> id_lst)
        {
            bool aca = true;
            bool acb = true;
            bool acc = true;
            int iv = -1;
            int idx;
            int idx_0 = -1;
            int idx_1 = -1;
            int idx_2 = -1;
            IdentData nid;

            // A dimension is expanded only if its upper bound is at least 0 and the start index
            // lies in [0, bound). For example, bounds {3,-1,-1} with idx1 = 1 create elements [1],
            // [2] and [3], since loops run up to and including the bound.
            aca = (id.ArrayIndex[0] > -1 && idx1 < id.ArrayIndex[0] && idx1 > -1);
            acb = (id.ArrayIndex[1] > -1 && idx2 < id.ArrayIndex[1] && idx2 > -1);
            acc = (id.ArrayIndex[2] > -1 && idx3 < id.ArrayIndex[2] && idx3 > -1);

            if (aca)
            {
                for (idx_0 = idx1; idx_0 <= id.ArrayIndex[0]; idx_0++)
                {
                    if (acb)
                    {
                        for (idx_1 = idx2; idx_1 <= id.ArrayIndex[1]; idx_1++)
                        {
                            if (acc)
                            {
                                for (idx_2 = idx3; idx_2 <= id.ArrayIndex[2]; ++idx_2)
                                {
                                    nid = new IdentData(id);
                                    nid.SetArrayIndex(0, idx_0);
                                    nid.SetArrayIndex(1, idx_1);
                                    nid.SetArrayIndex(2, idx_2);
                                    MainForm.AsDatei.IdentList.Add(nid);
                                    idx = identDataBindingSource.Add(nid);
                                    id_lst.Add(idx, nid);
                                    if (iv < 0) iv = idx;
                                    nid.IsArray = true;
                                }
                            }
                            else
                            {
                                // With the third dimension not expanded, its index is set to -1
                                // for each element.
                                nid = new IdentData(id);
                                nid.SetArrayIndex(0, idx_0);
                                nid.SetArrayIndex(1, idx_1);
                                nid.SetArrayIndex(2, -1);
                                MainForm.AsDatei.IdentList.Add(nid);
                                idx = identDataBindingSource.Add(nid);
                                id_lst.Add(idx, nid);
                                if (iv < 0) iv = idx;
                                nid.IsArray = true;
                            }
                        }
                    }
                    else
                    {
                        // With only the first dimension expanded, indices 1 and 2 are set to -1.
                        nid = new IdentData(id);
                        nid.SetArrayIndex(0, idx_0);
                        nid.SetArrayIndex(1, -1);
                        nid.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(nid);
                        idx = identDataBindingSource.Add(nid);
                        id_lst.Add(idx, nid);
                        if (iv < 0) iv = idx;
                        nid.IsArray = true;
                    }
                }
            }
            else
            {
                // If the first dimension does not qualify, the template itself is added as a
                // single entry.
                MainForm.AsDatei.IdentList.Add(id);
                idx = identDataBindingSource.Add(id);
                id_lst.Add(idx, id);
                if (iv < 0) iv = idx;
            }

            // Autocomplete is resynced once after all elements are added.
            MainForm.Instance.SyncAutoComplete();
            return iv;
        }

        private void dgvSignal_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (e.Button == MouseButtons.Right)
            {
                int ridx = e.RowIndex;
                if (ridx < 0) return;
                // The cell rectangle is needed because e.X and e.Y are relative to the cell;
                // adding them gives the menu position in grid coordinates.
                Rectangle rect = DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // A right-click selects only the clicked row, makes it current at column 1 and
                // stores it in SelRow for the menu actions.
                SelRow = ridx;
                DgvList.CurrentCell = DgvList.Rows[ridx].Cells[1];
                for (int iro = 0; iro < DgvList.Rows.Count; iro++)
                {
                    DgvList.Rows[iro].Selected = false;
                }
                DgvList.Rows[ridx].Selected = true;
                CMListe.Show(DgvList, rect.Left + e.X, rect.Top + e.Y);
            }
        }

        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the same menu for right-clicks anywhere on the grid. SelRow is not changed
                // here, so the menu actions use the last cell right-clicked.
                CMListe.Show(DgvList, e.X, e.Y);
            }
        }
        private void MnuUndefSig_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            // Acts only on SelRow, and only if it is a valid row index.
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];
                if (id.IsArray)
                {
                    // For an array, all elements with the same type and UName lose their signal
                    // flag and leave the grid. Notification happens only if at least one element
                    // was found.
                    Dictionary<int, IdentData> arrayids = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> aid in arrayids)
                    {
                        aid.Value.IsSignal = false;
                        if (bs.Contains(aid.Value)) bs.Remove(aid.Value);
                    }
                    if (arrayids.Count > 0)
                    {
                        mainForm.RealsChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    // A single entry loses its signal flag and leaves the grid, and the change is
                    // reported right away.
                    id.IsSignal = false;
                    bs.Remove(id);
                    mainForm.RealsChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = identDataBindingSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];
                // Opens the search window without blocking, owned by this editor, for the
                // right-clicked entry.
                SearchIdentifierForm sif = new SearchIdentifierForm(mainForm);
                sif.Id = id;
                sif.Show(this);
            }
        }

        private void MnuInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = identDataBindingSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];
                mainForm.AddInspect(id);
            }
        }

        private void dgvSignal_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            DataGridViewColumn clickedColumn = dgv.Columns[e.ColumnIndex];
            // The clicked column's current glyph decides the new direction: None or Descending
            // become Ascending, and Ascending becomes Descending.
            SortOrder dir = clickedColumn.HeaderCell.SortGlyphDirection;

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // All other glyphs are cleared, so a later Order() call without an index finds the
                // clicked column.
                if (col.Index != e.ColumnIndex)
                {
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }

            if (dir == SortOrder.None || dir == SortOrder.Descending)
            {
                dir = SortOrder.Ascending;
            }
            else
            {
                dir = SortOrder.Descending;
            }
            clickedColumn.HeaderCell.SortGlyphDirection = dir;

            Order(dgv, e.ColumnIndex);
        }

        private void SigInDefinitionForm_Shown(object sender, EventArgs e)
        {
            // Also puts an ascending glyph on column 3 and gives the grid the focus. Until a
            // header is clicked, columns 1 and 3 both show a glyph.
            DgvList.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            ActiveControl = DgvList;
        }

        private void Order(DataGridView dgv, int idx = -1)
        {
            BindingSource bs = (BindingSource)dgv.DataSource;
            DataGridViewColumn sortcol = null;
            SortOrder sortdir = SortOrder.None;
            List<IdentData> lst = new List<IdentData>();

            // An empty list, a column index above the column count, or no column with a direction
            // all leave the order unchanged.
            if (bs.Count < 1) return;

            if (idx > dgv.Columns.Count) return;

            if (idx > -1)
            {
                sortcol = dgv.Columns[idx];
                sortdir = sortcol.HeaderCell.SortGlyphDirection;
            }
            else
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        sortcol = col;
                        sortdir = sortcol.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }
            if (sortcol == null || sortdir == SortOrder.None) return;

            // Pending UI messages run before the wait cursor is set and the list is rebuilt.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            dgv.BeginEdit(true);

            // Items are copied out, sorted with IdentComparer on the column's DataPropertyName,
            // then put back in order after clearing the binding source. List.Sort is not stable,
            // so entries with equal keys may change their relative order.
            foreach (IdentData id in bs)
            {
                lst.Add(id);
            }
            lst.Sort(new IdentComparer(sortcol.DataPropertyName, sortdir));

            bs.Clear();
            foreach (IdentData id in lst)
            {
                bs.Add(id);
            }
            lst.Clear();
            lst = null;

            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // The glyph is set again after the rebuild so the header still shows the active sort.
            sortcol.HeaderCell.SortGlyphDirection = sortdir;
        }
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hand cursor on the toolbar while the mouse is over any of its buttons.
            if (sender is ToolStripButton)
            {
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
            }
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
            }
        }

        public void SetListActive()
        {
            // Public helper that moves the keyboard focus to the grid.
            ActiveControl = DgvList;
        }
    }
}

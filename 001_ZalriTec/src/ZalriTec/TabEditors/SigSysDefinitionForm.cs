/*
 * Shows the signals numbered 3001 to 3128 from the global identifier list in a grid bound to
 * identDataBindingSource. Users edit them through dialogs, the clipboard, files and the robot
 * link. The binding source holds references to the same IdentData objects that
 * MainForm.AsDatei.IdentList owns, so edits change shared data in place. Adding to or removing
 * from the grid is paired with IdentList calls where the operation needs it. Most changes end with
 * mainForm.SetDirty using Nd.Typ. Order re-sorts by emptying and refilling the binding source, so
 * a grid row index always equals the position of its item in the binding source, and most handlers
 * rely on that.
 */
namespace ZalriTec.TabEditors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;
    using FastColoredTextBoxNS;
    using System.IO;
    using System.Globalization;
        
    public partial class SigSysDefinitionForm : Form
    {
        /// <summary>
        /// Instance reference to the host window, used for dirty marking, inspection and tab/window
        /// moves; static members are reached through the MainForm type instead.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Stays true while the constructor fills the grid, so CellValueChanged raised by the
        /// initial adds does not mark the document dirty.
        /// </summary>
        private bool PreFill = true;
        /// <summary>
        /// UTF-8 encoding created without a byte order mark.
        /// </summary>
        private UTF8Encoding UTF8;
        /// <summary>
        /// Position of the floating window, recorded while this form is hosted in a Form and handed
        /// back to PageToForm when it is detached again.
        /// </summary>
        private Point LastFormLocation;
        /// <summary>
        /// Size of the floating window; a Width of 0 means no geometry has been recorded yet, which
        /// PageToForm is told through its second argument.
        /// </summary>
        private Size LastFormSize;
        /// <summary>
        /// Signal number (Value01) captured when editing of column 3 begins.
        /// </summary>
        private int old_signr;
        /// <summary>
        /// Row index of the last right-click on a data cell; the context menu handlers read the
        /// item at this index and check it against the row count first.
        /// </summary>
        private int SelRow;
        /// <summary>
        /// Describes this editor to the main form and the edit dialog: node type SigSys, identifier
        /// type Reals, subtype Signal.
        /// </summary>
        private As_Datei.NodeData Nd;
        /// <summary>
        /// Copy of the item taken when editing of column 3 starts; it is null outside such an edit,
        /// which lets CellEndEdit ignore edits of other columns.
        /// </summary>
        private IdentData OldId;
        /// <summary>
        /// Whether the floating window was maximized when its geometry was last recorded.
        /// </summary>
        private bool LastFormMax;

        /// <summary>
        /// Sets up the node description before InitializeComponent, then loads the grid while
        /// PreFill is still true.
        /// </summary>
        public SigSysDefinitionForm(MainForm main_form)
        {
            mainForm = main_form;
            UTF8 = new UTF8Encoding(false);
            LastFormLocation = new Point();
            LastFormSize = new Size();
            Nd = new As_Datei.NodeData();
            Nd.Typ = As_Datei.NodeDataTyp.SigSys;
            Nd.ASTyp = As_Datei.ASTypes.Reals;
            Nd.ASSubTyp = As_Datei.ASSubTypes.Signal;

            InitializeComponent();
            DgvList.ForeColor = Color.Black;

            try
            {
                // GetSignals returns the signals sorted by number; only keys 3001 to 3128
                // inclusive are listed here, so 3000 and 3129 are skipped and the range holds 128
                // numbers.
                SortedDictionary<int, IdentData> sl = MainForm.AsDatei.IdentList.GetSignals();
                foreach (KeyValuePair<int, IdentData> kv in sl)
                {
                    if (kv.Key >= 3001 && kv.Key <= 3128)
                    {
                        identDataBindingSource.Add(kv.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while loading is only reported; the form is still built, with whatever
                // rows were added before the exception.
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // From here on, cell value changes count as user edits and mark the document dirty.
            PreFill = false;
            // Download and upload are only available while the communication thread is running.
            setRobEnDisIcons(MainForm.CommThr.Started);
            // The sort glyph is what Order reads to pick a column when it is called without an
            // index, so this sets the initial sort to column 1 (NameArray).
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            // Header and cell fonts are replaced here, after InitializeComponent has applied the
            // designer's cell style.
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
        }

        /// <summary>
        /// Any committed cell change marks the document dirty, except during the constructor's
        /// initial fill.
        /// </summary>
        private void dgvSignal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (PreFill) return;
            mainForm.Changer = true;
            mainForm.SetDirty(true, Nd.Typ, "", true);
        }

        /// <summary>
        /// Double-clicks on the header row arrive with RowIndex -1 and are ignored; a double-click
        /// on a data row opens the same dialog as the edit button.
        /// </summary>
        private void dgvSignal_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            BtnEdit_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Opens the identifier dialog in New mode and adds the result to the grid. The proposed
        /// signal number is one above the highest Value01 among system signals, and never below
        /// 3001. For example, system signals 3001 and 3005 give 3006, and an empty list gives 3001.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            int new_row_idx;
            int signo = 3001;
            EditIdentDataForm eidf = new EditIdentDataForm();
            IdentData ident = null;

            for (int i = 0; i < identDataBindingSource.Count; i++)
            {
                ident = identDataBindingSource[i] as IdentData;
                if (ident.IsSigSystem)
                {
                    if (ident.Value01 >= signo) signo = (int)ident.Value01 + 1;
                }
            }

            // The dialog gets a fresh Reals identifier flagged as signal; type and subtype are
            // locked, while array fields may be edited.
            eidf.Id = new IdentData();
            eidf.Mode = IdentMode.New;
            eidf.NodeTyp = Nd.Typ;
            eidf.AllowTypEdit = false;
            eidf.AllowSubtypeEdit = false;
            eidf.AllowArrayEdit = true;
            eidf.AllowArrayField = true;
            eidf.Id.Typ = Nd.ASTyp;
            eidf.Id.IsSignal = true;
            eidf.Id.Value01 = signo;
            eidf.ShowDialog();
            // On OK the dialog returns either a single Id or, when Id is null, a list NewIDs; all
            // of them are added, and the first entry of the list is the one selected afterwards.
            if (eidf.DialogResult == DialogResult.OK)
            {
                ident = eidf.Id;
                if (ident != null) identDataBindingSource.Add(ident);
                else
                {
                    if (eidf.NewIDs.Count > 0)
                    {
                        foreach (IdentData id in eidf.NewIDs)
                        {
                            identDataBindingSource.Add(id);
                        }
                        ident = eidf.NewIDs[0];
                    }
                }

                if (ident != null)
                {
                    // The list is re-sorted first, so IndexOf returns the new item's final row,
                    // and the selection lands on that row's NameArray cell.
                    Order(DgvList);
                    new_row_idx = identDataBindingSource.IndexOf(ident);
                    if (new_row_idx > -1)
                        DgvList.CurrentCell = DgvList.Rows[new_row_idx].Cells[1];
                }
            }
        }

        /// <summary>
        /// Deletes the selected rows after a yes/no question. Items are collected before any
        /// removal, because removing from the binding source while walking SelectedRows would
        /// change that collection and the row indexes. An item leaves the grid only when
        /// IdentList.Remove returns true; failures are counted in NotOk. Auto-complete and the
        /// dirty flag are updated only if at least one item was removed, for example 3 selected
        /// with 1 failure.
        /// </summary>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            List<IdentData> ids = new List<IdentData>();
            int NotOk = 0;
            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"),
               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                // The row index maps directly to the binding source position, because sorting is
                // done by reordering the binding source itself.
                ids.Add((IdentData)identDataBindingSource[row.Index]);
            }
            
            foreach (IdentData id in ids)
            {
                if (MainForm.AsDatei.IdentList.Remove(id)) identDataBindingSource.Remove(id);
                else NotOk++;
            }

            if (ids.Count > NotOk)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            ids.Clear();
            ids = null;
        }

        /// <summary>
        /// Edits the current row's bound object in place, so the dialog's changes apply directly to
        /// the shared IdentData instance.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (DgvList.CurrentRow == null) return;
            IdentData item = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (item != null)
            {
                EditIdentDataForm eidf = new EditIdentDataForm();
                eidf.Id = item;
                eidf.Mode = IdentMode.Edit;
                eidf.NodeTyp = Nd.Typ;
                eidf.AllowTypEdit = false;
                eidf.AllowSubtypeEdit = false;
                eidf.AllowArrayEdit = true;

                if (eidf.ShowDialog() == DialogResult.OK)
                {
                    // The grid does not observe property changes of the object, so the current
                    // item is reset to repaint its row after OK.
                    identDataBindingSource.ResetCurrentItem();
                }
            }
        }
       
        /// <summary>
        /// The toolbar and context menu clipboard buttons delegate to the same methods that Ctrl+C,
        /// Ctrl+X and Ctrl+V call.
        /// </summary>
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

        /// <summary>
        /// Puts the selected signals on the clipboard as text: a .REALS block with one
        /// ContentToString line per item, closed by .END, followed by a comment block with the
        /// export header, a signals marker line and one ExportCmnt line per item. Paste only
        /// accepts text that contains .REALS.
        /// </summary>
        private void Copy()
        {
            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;
            IdentData id;
            StringBuilder sb = new StringBuilder();
            StringBuilder rem = new StringBuilder();
            sb.AppendLine(".REALS");
            rem.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            rem.AppendLine(".* @@@ SIGNALS @@@");
            foreach (DataGridViewRow dgvr in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[dgvr.Index];
                sb.AppendLine(id.ContentToString());
                rem.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
            }
            sb.AppendLine(".END");
            // The comment block is appended after .END, so the data block stays a complete .REALS
            // section on its own.
            Clipboard.SetText(sb.Append(rem).ToString(), TextDataFormat.UnicodeText);
            sb.Clear();
            rem.Clear();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the selection exactly as Copy does, then removes each item from the global list
        /// and the grid and disposes it. The clipboard text is built before the disposal, while the
        /// items still hold their data.
        /// </summary>
        private void Cut()
        {
            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;
            IdentData id;
            StringBuilder sb = new StringBuilder();
            StringBuilder rem = new StringBuilder();
            List<IdentData> lid = new List<IdentData>();
            sb.AppendLine(".REALS");
            rem.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            rem.AppendLine(".* @@@ SIGNALS @@@");
            foreach (DataGridViewRow dgvr in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[dgvr.Index];
                sb.AppendLine(id.ContentToString());
                rem.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                lid.Add(id);
            }
            sb.AppendLine(".END");
            Clipboard.SetText(sb.Append(rem).ToString(), TextDataFormat.UnicodeText);
            sb.Clear();
            rem.Clear();

            // Removal uses the collected list rather than SelectedRows, because each removal from
            // the binding source changes the grid's rows.
            foreach (IdentData id2 in lid)
            {
                MainForm.AsDatei.IdentList.Remove(id2);
                identDataBindingSource.Remove(id2);
                id2.Dispose();
            }
            lid.Clear();
            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Parses clipboard text into a temporary ASDatei and adds every identifier of this
        /// editor's type as a signal copy. Copies whose key already exists in the project get a new
        /// name or array index first. idl_rb maps keys to the project's identifiers and is updated
        /// with each added item, so later clipboard entries in the same paste also avoid the names
        /// just added.
        /// </summary>
        private void Paste()
        {
            As_Datei.ASDatei cbas;
            string str;
            bool hasChanged = false;
            bool hasArrayNameLong = false;
            Dictionary<int, IdentData> idl_cb, idl_rb;
            int zaehler = 1;
            int len = 0;

            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;
            str = Clipboard.GetText(TextDataFormat.UnicodeText);
            // Text without a .REALS marker is ignored without any message.
            if (!str.Contains(".REALS")) return;

            Cursor.Current = Cursors.WaitCursor;

            cbas = new As_Datei.ASDatei();
            // The temporary file object is disposed on every path after this point, including the
            // early return when nothing was parsed.
            cbas.LoadASData(str, false, true, false, Nd.ASTyp);

            idl_cb = cbas.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
            if (idl_cb.Count < 1)
            {
                cbas.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }
            idl_rb = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            IdentData id, id2;

            foreach (KeyValuePair<int, IdentData> kvp in idl_cb)
            {
                zaehler = 1;
                // A clash is decided by the key from FindAll; afterwards each candidate's
                // GetHashCode is checked against the same dictionary, so those keys and
                // GetHashCode have to agree for renaming to work.
                if (idl_rb.ContainsKey(kvp.Key))
                {
                    id = new IdentData(kvp.Value);
                    string name = id.Name;

                    // Plain names and arrays without a first index get a counter starting at 1
                    // appended: SIG becomes SIG1, then SIG2 if SIG1 is taken, and so on.
                    if (!id.IsArray || id.ArrayIndex[0] < 0)
                    {
                        id.Name = name + string.Format("{0}", zaehler++);
                        while (idl_rb.ContainsKey(id.GetHashCode()))
                        {
                            id.Name = name + string.Format("{0}", zaehler++);
                        }
                    }
                    else
                    {
                        // Searches from the last dimension down for the highest one in use.
                        // ArrayIndex[0] is at least 0 in this branch, so the loop always finds a
                        // dimension. For A[3,5], with indexes {3,5,-1}, dimension 1 is found with
                        // value 5, and the copy becomes A[3,6], then A[3,7] while that key is
                        // taken.
                        for (int i = 2; i >= 0; i--)
                        {
                            if ((zaehler = id.ArrayIndex[i]) >= 0)
                            {
                                len = i;
                                break;
                            }
                        }

                        id.SetArrayIndex(len, ++zaehler);
                        while (idl_rb.ContainsKey(id.GetHashCode()))
                        {
                            id.SetArrayIndex(len, ++zaehler);
                        }
                    }

                    // Items with a name clash are marked as signals before being added.
                    id.IsSignal = true;
                    id.IsBool = false;
                    identDataBindingSource.Add(id);
                    MainForm.AsDatei.IdentList.Add(id);
                    idl_rb.Add(id.GetHashCode(), id);
                    hasChanged = true;
                    // Only renamed copies are checked; a name longer than 15 characters produces a
                    // single warning after the loop, however many items are affected.
                    if (id.Name.Length > 15) hasArrayNameLong = true;
                }
                else
                {
                    // Items without a clash are copied unchanged apart from the signal and bool
                    // flags.
                    id2 = new IdentData(kvp.Value);
                    id2.IsSignal = true;
                    id2.IsBool = false;
                    identDataBindingSource.Add(id2);
                    MainForm.AsDatei.IdentList.Add(id2);
                    idl_rb.Add(id2.GetHashCode(), id2);
                    hasChanged = true;
                }
            }

            // The list is re-sorted only when something was added, so new rows move to their
            // sorted place.
            if (hasChanged)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }

            if (hasArrayNameLong)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            idl_rb.Clear();
            idl_cb.Clear();
            cbas.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Removes the signal flag from the selected items and takes them off the grid; they stay
        /// in the global identifier list. A selected array element stands for its whole array. All
        /// identifiers of this type with the same UName are unflagged and removed, so selecting
        /// X[2] also undefines X[0] and X[1]. The dictionary keyed by UName makes each array
        /// processed once even if several of its elements are selected.
        /// </summary>
        private void BtnUndef_Click(object sender, EventArgs e)
        {
            BindingSource bs = (BindingSource)DgvList.DataSource;
            List<IdentData> lid = new List<IdentData>();
            Dictionary<string, IdentData> ldid = new Dictionary<string, IdentData>();
            IdentData id;
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)bs[row.Index];
                if (id.IsArray)
                {
                    if (!ldid.ContainsKey(id.UName)) ldid.Add(id.UName, id);
                }
                else
                {
                    if (!lid.Contains(id)) lid.Add(id);
                }
            }

            foreach (IdentData lid2 in lid)
            {
                lid2.IsSignal = false;
                bs.Remove(lid2);
            }

            // FindAll searches the whole project, so elements that are not shown in this grid are
            // unflagged as well; bs.Contains guards the removal of those.
            Dictionary<int, IdentData> idl;
            foreach (KeyValuePair<string, IdentData> ldid2 in ldid)
            {
                idl = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ldid2.Key, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> idl2 in idl)
                {
                    idl2.Value.IsSignal = false;
                    if (bs.Contains(idl2.Value)) bs.Remove(idl2.Value);
                }
                idl.Clear();
            }

            // The main form is told that the Reals set changed, and the document is marked dirty
            // only when something was undefined.
            if (lid.Count > 0 || ldid.Count > 0)
            {
                mainForm.RealsChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            lid.Clear();
            ldid.Clear();
        }

        /// <summary>
        /// Delete, Insert and Return run delete (with its confirmation), add and edit. Ctrl+C, X
        /// and V run the clipboard methods. Setting Handled keeps the grid's own default handling,
        /// such as Return moving to the next row, from running as well.
        /// </summary>
        private void dgvSignal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) { BtnDel_Click(sender, e); e.Handled = true; }
            if (e.KeyCode == Keys.Insert) { BtnAdd_Click(sender, e); e.Handled = true; }
            if (e.KeyCode == Keys.Return) { BtnEdit_Click(sender, e); e.Handled = true; }

            if (e.Control)
            {
                if (e.KeyCode == Keys.C) { Copy(); e.Handled = true; }
                if (e.KeyCode == Keys.X) { Cut(); e.Handled = true; }
                if (e.KeyCode == Keys.V) { Paste(); e.Handled = true; }
            }
        }

        /// <summary>
        /// Column 3 is bound to Value01, the signal number. A snapshot of the item is taken only
        /// for that column, so CellEndEdit can restore the number or react to a change of the
        /// signal's category.
        /// </summary>
        private void dgvSignal_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 3)
            {
                IdentData id = (IdentData)identDataBindingSource[e.RowIndex];
                OldId = new IdentData(id);
                old_signr = (int)id.Value01;
            }
        }

        /// <summary>
        /// Checks a finished edit of the signal number. The first entry of Values is restored from
        /// the snapshot when the item falls into none of the four signal categories, or when
        /// SigExists reports it. An item that was a system signal and no longer is leaves this
        /// grid. The main form is told about the category it now belongs to and about the change to
        /// system signals.
        /// </summary>
        private void dgvSignal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The index is checked against the binding source because the row may no longer exist
            // when the edit ends, for example after a re-sort or removal.
            if (e.RowIndex < 0 || e.RowIndex >= identDataBindingSource.Count) return;
            if (OldId == null) return;
            if (e.ColumnIndex == 3)
            {
                IdentData id = (IdentData)identDataBindingSource[e.RowIndex];
                if (!id.IsSigOutput && !id.IsSigInput && !id.IsSigIntern && !id.IsSigSystem)
                {
                    id.Values[0] = OldId.Values[0];
                    identDataBindingSource.ResetCurrentItem();
                    OldId = null;
                    return;
                }

                if (MainForm.AsDatei.SigExists(id))  
                {
                    id.Values[0] = OldId.Values[0];
                    identDataBindingSource.ResetCurrentItem();
                    OldId = null;
                    return;
                }

                if (OldId.IsSigSystem)
                {
                    if (!id.IsSigSystem)
                    {
                        identDataBindingSource.Remove(id);
                        if(id.IsSigOutput) mainForm.SigOutChanged(true);
                        if(id.IsSigInput) mainForm.SigInChanged(true);
                        if(id.IsSigIntern) mainForm.SigIntChanged(true);
                        mainForm.SigSysChanged(true);
                    }

                }
            }
            // The snapshot is cleared on every path, so a later edit of another column finds no
            // stale copy.
            OldId = null;
        }

        /// <summary>
        /// Adds every selected row's identifier to the main form's inspect view, in row order.
        /// </summary>
        private void BtnInspect_Click(object sender, EventArgs e)
        {
            IdentData item;
            for (int i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected)
                {
                    item = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    mainForm.AddInspect(item);
                }
            }
        }

        /// <summary>
        /// Reads current values from the robot for each selected row and refreshes those rows.
        /// Afterwards the selection is reduced to the current row. Nothing happens without a
        /// running communication thread or without a selection.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            CultureInfo actualCulture = new CultureInfo("en-US");
            IdentData id;

            bool Changer = false ;

            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;

            for (int i = 0; i < DgvList.SelectedRows.Count; i++)
            {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
                id.GetAktValues(true);
                // The same row index serves as the binding source position because of the
                // one-to-one mapping kept by Order.
                identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
            }

            foreach (DataGridViewRow row in DgvList.Rows)
            {
                if (DgvList.CurrentRow != row)
                    row.Selected = false;
            }

            if (Changer) mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;                    
        }

        /// <summary>
        /// Sends the selected signals to the robot after a yes/no confirmation. Two blocks are
        /// built with CRLF line ends: an .AUXDATA block of ContentToSigName lines and a .REALS
        /// block of ContentToString lines, each closed by .END. They are sent as one text with the
        /// names first. A negative result from SendToRobot is shown with its code in an error
        /// message.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            string reals = ".REALS\r\n";
            string names = ".AUXDATA\r\n";
            int n = 0;
            int result;
           
            if (!MainForm.CommThr.Started) return;

            DialogResult result2 = MessageBox.Show(MainForm.rm.GetString("upload_value_text",MainForm.cul), 
                    MainForm.rm.GetString("upload_value_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result2 == DialogResult.No) return;

            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow dgvr in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[dgvr.Index];
                reals = reals + id.ContentToString() + "\r\n";
                names = names + id.ContentToSigName() + "\r\n";
                n++;
            }
            reals = reals + ".END" + "\r\n";
            names = names + ".END" + "\r\n";

            if (n > 0)
            {
                // When this form floats in its own window, that window is passed as the owner for
                // the send; inside a tab no owner is passed.
                if (this.Parent is Form) result = MainForm.Instance.SendToRobot(names + reals, this.Parent as Form);
                else result = MainForm.Instance.SendToRobot(names + reals, null);
                if (result < 0)
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), result),
                        MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Updates the first value of each selected signal from a text file. For each selected row,
        /// it finds the first line starting with the NameArray, compared in upper case, followed by
        /// a space. The third space-separated token of that line is parsed with en-US rules; text
        /// that does not parse gives 0.0. Updated rows are deselected, so rows still selected
        /// afterwards had no matching line. For example, the line NAME 3005 12.5 sets the value to
        /// 12.5.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            CultureInfo actualCulture = new CultureInfo("en-US");

            OpenFileDialog fd = new OpenFileDialog();
            char[] sep = new char[] { ' ' };
            string filetext, name;
            List<string> items;
            IdentData id;
            int idx1, idx2;
            
            fd.Title = MainForm.rm.GetString("mainform_import_signals");
            fd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            fd.Multiselect = false;
            fd.CheckFileExists = true;
            fd.InitialDirectory = mainForm.ProjectDir;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    filetext = File.ReadAllText(fd.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message,
                        MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        // The first line that starts with the name and a space is taken.
                        idx1 = ("\r\n" + filetext.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                        if (idx1 > -1)
                        {
                            idx2 = filetext.ToUpper().IndexOf("\r\n", idx1);
                            // Only lines followed by a CRLF are used; a match on a last line
                            // without a line break is skipped.
                            if (idx2 > -1)
                            {
                                name = filetext.Substring(idx1, idx2 - idx1);
                                items = name.Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                                if (items.Count >= 3)
                                {
                                    if (!double.TryParse(items[2], NumberStyles.Number, actualCulture, out id.Values[0]))
                                        id.Values[0] = 0.0;
                                    mainForm.SetDirty(true, Nd.Typ, "", true);
                                    identDataBindingSource.ResetItem(DgvList.Rows[i].Index);
                                    DgvList.Rows[i].Selected = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected signals as one .REALS block to the chosen file in the project
        /// encoding. The file is only written if at least one row was selected; otherwise the
        /// dialog closes without any output.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog sd = new SaveFileDialog();
            string reals = ".REALS\r\n";
            int n = 0;
            sd.OverwritePrompt = true;
            sd.InitialDirectory = mainForm.ProjectDir;
            sd.Title = MainForm.rm.GetString("mainform_export_signals");
            sd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            if (sd.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        reals = reals + id.ContentToString() + "\r\n";
                        n++;
                    }
                }
                reals = reals + ".END" + "\r\n";

                if (n > 0)
                    File.WriteAllText(sd.FileName, reals, MainForm.AsEncoding);
            }
        }

        /// <summary>
        /// Adds signals from a semicolon-separated file whose lines are number;name;comment. Only
        /// lines with exactly three fields, an integer number and a number from 3001 to 3128 are
        /// used. The header line written by the CSV export is skipped because its first field is
        /// not an integer. Numbers already in use go to errDouble. Names that match an existing
        /// Reals identifier, compared by UName, go to errData. Everything else becomes a new
        /// signal.
        /// </summary>
        private void BtnCsvImport_Click(object sender, EventArgs e)
        {
            CultureInfo actualCulture = new CultureInfo("en-US");

            IdentData id;
            OpenFileDialog fd = new OpenFileDialog();
            SortedDictionary<int, IdentData> idl;
            Dictionary<int, IdentData> idl_rb;
            string filetext;
            string[] lines, field;
            int signum, len;
            string name;
            List<string> errData = new List<string>();
            List<string> errRange = new List<string>();
            List<string> errDouble = new List<string>();

            bool hasChanged = false;
            bool errDataOpen;
            bool errRangeOpen = false;
            bool errDoubleOpen = false;

            fd.Title = MainForm.rm.GetString("mainform_import_signals");
            fd.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
            fd.Multiselect = false;
            fd.CheckFileExists = true;
            fd.InitialDirectory = mainForm.ProjectDir;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    filetext = File.ReadAllText(fd.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message,
                        MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Lines are split on CRLF only, so a file with bare LF line ends arrives as one
                // line and normally yields no three-field lines.
                lines = filetext.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                idl = MainForm.AsDatei.IdentList.GetSignals();
                idl_rb = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Reals, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

                foreach (string line in lines)
                {
                    field = line.Split(';');
                    if (field.Count() == 3)
                    {
                        if (int.TryParse(field[0], out signum))
                        {
                            if (signum >= 3001 && signum <= 3128)
                            {
                                errDataOpen = false;
                                if (!idl.ContainsKey(signum))
                                {
                                    name = field[1];
                                    foreach (KeyValuePair<int, IdentData> kvp in idl_rb)
                                    {
                                        if (kvp.Value.UName == name.ToUpper())
                                        {
                                            errDataOpen = true;
                                            // Each message list keeps at most 12 entries; the 13th
                                            // entry is a single colon marking that more were
                                            // found, and later findings are dropped.
                                            if (errData.Count < 12)
                                                errData.Add(kvp.Value.NameArray + " (" + kvp.Value.Value01 + ")");
                                            else if (errData.Count == 12) errData.Add(":");
                                            break;
                                        }
                                    }

                                    if (errDataOpen == false)
                                    {
                                        // A name is too long when it exceeds 15 characters and
                                        // either has no bracket or has more than 15 characters
                                        // before its first bracket. For example,
                                        // ABCDEFGHIJKLMNOPQ[3] is reported, while
                                        // ABCDEFGHIJ[1,2,3] is not. Reported names are still
                                        // added.
                                        if (field[1].Length > 15)
                                        {
                                            len = field[1].IndexOf('[');
                                            if (len < 0 || field[1].Remove(len).Length > 15)
                                            {
                                                if (errRange.Count < 12)
                                                    errRange.Add(field[1]);
                                                else if (errRange.Count == 12) errRange.Add(":");
                                                errRangeOpen = true;
                                            }
                                        }

                                        id = new IdentData();
                                        id.Typ = As_Datei.ASTypes.Reals;
                                        id.IsSignal = true;
                                        id.Name = field[1];
                                        id.Comment = field[2];
                                        id.Value01 = signum;
                                        // The new number is recorded in idl at once, so a later
                                        // line in the same file with that number lands in
                                        // errDouble.
                                        idl.Add(signum, id);
                                        MainForm.AsDatei.IdentList.Add(id);
                                        identDataBindingSource.Add(id);
                                        hasChanged = true;
                                    }
                                }
                                else
                                {
                                    if(errDouble.Count < 12)
                                        errDouble.Add(field[1] + " (" + signum + ")");
                                    else if(errDouble.Count == 12) errDouble.Add(":");
                                    errDoubleOpen = true;
                                }
                            }
                        }
                    }
                }

                if (errData.Count > 0)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("signalname_exists"), string.Join("\r\n", errData)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (errRangeOpen)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("signalname_tolong"), string.Join("\r\n", errRange)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (errDoubleOpen)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("signalno_exists"), string.Join("\r\n", errDouble)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // New rows are appended at the end without re-sorting; auto-complete and the dirty
            // flag are updated only when at least one signal was added.
            if (hasChanged)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

        }

        /// <summary>
        /// Writes every row in grid order as number;NameArray;Comment under a fixed header line, in
        /// the project encoding. An empty grid returns before the file dialog opens.
        /// </summary>
        private void BtnCsvExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog sd = new SaveFileDialog();
            string reals = "Signal number;Signal name;Signal comment\r\n";
            int n = 0;

            if (DgvList.Rows.Count == 0) return;
            
            sd.OverwritePrompt = true;
            sd.InitialDirectory = mainForm.ProjectDir;
            sd.Title = MainForm.rm.GetString("mainform_export_signals");
            sd.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
            if (sd.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    reals = reals + id.Value01 + ";" + id.NameArray + ";" +  id.Comment + "\r\n";
                    n++;
                }
                
                if (n > 0)
                    File.WriteAllText(sd.FileName, reals, MainForm.AsEncoding);
            }
        }

        /// <summary>
        /// Moves this editor between a main tab and a floating window, depending on the current
        /// parent. From a tab, PageToForm reopens the window with the recorded geometry, which is
        /// used only if a width was ever recorded. From a window, the window's position, size and
        /// maximized state are recorded first, then FormToPage docks it back. The button visibility
        /// set here reflects the parent before the move; the Enter handler sets it again
        /// afterwards.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = this.Parent is Form;
            BtnWin2Tab.Visible = this.Parent is TabPage;

            if(this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = (this.Parent as Form).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage(this.Parent as Form);
            }
        }

        /// <summary>
        /// Same operation as BtnTab2Win_Click; both buttons toggle the host in the direction the
        /// current parent allows.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = this.Parent is Form;
            BtnWin2Tab.Visible = this.Parent is TabPage;

            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = (this.Parent as Form).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage(this.Parent as Form);
             }
        }

        /// <summary>
        /// Closes the floating host window, or removes the hosting tab page from the main tab
        /// control.
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            if(this.Parent is Form)
            {
                (this.Parent as Form).Close();
            }
            else
            {
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
            }
        }

        /// <summary>
        /// Runs whenever focus enters the editor. It shows the button that matches the current
        /// host, and while floating it records the window geometry, so a later move back into a tab
        /// can restore the window where it was.
        /// </summary>
        private void SigSysDefinitionForm_Enter(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = this.Parent is Form;
            BtnTab2Win.Visible = this.Parent is TabPage;

            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = (this.Parent as Form).WindowState == FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Data errors in column 1 (NameArray, read-only) are marked cancelled; errors in other
        /// columns keep the grid's default handling.
        /// </summary>
        private void dgvSignal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == 1) e.Cancel = true;
        }

        /// <summary>
        /// Called with the communication state; enables both robot transfer buttons only while the
        /// link is started.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnDownload.Enabled = status;
            BtnUpload.Enabled = status;
        }

        /// <summary>
        /// Rebuilds the grid from the global list with the same 3001 to 3128 filter as the
        /// constructor, then re-applies the sort shown by the header glyphs.
        /// </summary>
        public void DataChanged()
        {
            SortedDictionary<int, IdentData> sl = MainForm.AsDatei.IdentList.GetSignals();
            identDataBindingSource.Clear();
            foreach (KeyValuePair<int, IdentData> kv in sl)
            {
                if (kv.Key >= 3001 && kv.Key <= 3128)
                {
                    identDataBindingSource.Add(kv.Value);
                }
            }
            Order(DgvList);
        }

        /// <summary>
        /// Selects every row whose UNameArray equals that of the given location's identifier and
        /// clears the selection of all others. The binding source position ends on the last
        /// matching row.
        /// </summary>
        public void SetActualField(As_Datei.FLocData fld)
        {
            IdentData id;
            int idx = -1;
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                idx = row.Index;
                id = (IdentData)identDataBindingSource[idx];
                row.Selected = id.UNameArray == fld.Id.UNameArray;
                if (row.Selected)
                {
                    identDataBindingSource.Position = idx;
                }
            }
        }

        /// <summary>
        /// Expands an array identifier into one copy per element. Each copy is added to the global
        /// list, the binding source and id_lst. A dimension takes part only if its size is at least
        /// 0 and its start index lies from 0 up to, but not including, that size. Loops run up to
        /// the size inclusive. With sizes {1,1,-1}, starts 0,0,-1 gives (0,0), (0,1), (1,0) and
        /// (1,1), each with third index -1. If the first dimension does not qualify, the identifier
        /// itself is added once.
        /// </summary>
        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, BindingSource src, Dictionary<int, IdentData> id_lst)
        {
            bool Idx0 = id.ArrayIndex[0] > -1 && idx1 < id.ArrayIndex[0] && idx1 > -1;
            bool Idx1 = id.ArrayIndex[1] > -1 && idx2 < id.ArrayIndex[1] && idx2 > -1;
            bool Idx2 = id.ArrayIndex[2] > -1 && idx3 < id.ArrayIndex[2] && idx3 > -1;
            IdentData nid;
            int result = -1;
            int hashcode;

            if (Idx0)
            {
                for (int i = idx1; i <= id.ArrayIndex[0]; i++)
                {
                    if (Idx1)
                    {
                        for (int j = idx2; j <= id.ArrayIndex[1]; j++)
                        {
                            if (Idx2)
                            {
                                for (int k = idx3; k <= id.ArrayIndex[2]; k++)
                                {
                                    nid = new IdentData(id);
                                    nid.SetArrayIndex(0, i);
                                    nid.SetArrayIndex(1, j);
                                    nid.SetArrayIndex(2, k);
                                    MainForm.AsDatei.IdentList.Add(nid);
                                    // BindingSource.Add returns the position of the added item, so
                                    // hashcode holds a list index; that index is the id_lst key
                                    // and the return value.
                                    hashcode = identDataBindingSource.Add(nid);
                                    id_lst.Add(hashcode, nid);
                                    if (result < 0) result = hashcode;
                                    nid.IsArray = true;
                                }
                            }
                            else
                            {
                                nid = new IdentData(id);
                                nid.SetArrayIndex(0, i);
                                nid.SetArrayIndex(1, j);
                                nid.SetArrayIndex(2, -1);
                                MainForm.AsDatei.IdentList.Add(nid);
                                hashcode = identDataBindingSource.Add(nid);
                                id_lst.Add(hashcode, nid);
                                if (result < 0) result = hashcode;
                                nid.IsArray = true;
                            }
                        }
                    }
                    else
                    {
                        nid = new IdentData(id);
                        nid.SetArrayIndex(0, i);
                        nid.SetArrayIndex(1, -1);
                        nid.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(nid);
                        hashcode = identDataBindingSource.Add(nid);
                        id_lst.Add(hashcode, nid);
                        if (result < 0) result = hashcode;
                        nid.IsArray = true;
                    }
                }
            }
            else
            {
                MainForm.AsDatei.IdentList.Add(id);
                hashcode = identDataBindingSource.Add(id);
                id_lst.Add(hashcode, id);
                if (result < 0) result = hashcode;
            }
            MainForm.Instance.SyncAutoComplete();
            // The result is the position of the first item added, or -1 if nothing was added.
            return result;
        }

        /// <summary>
        /// A right-click on a data cell makes that row the only selected one, moves the current
        /// cell to its NameArray column and stores the row in SelRow for the menu handlers. e.X and
        /// e.Y are relative to the cell, so the cell rectangle's corner is added to place the menu
        /// at the mouse position within the grid.
        /// </summary>
        private void dgvSignal_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.Button == MouseButtons.Right)
            {
                int idx = e.RowIndex;
                if (idx < 0) return;
                Rectangle rect = DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
               
                SelRow = idx;
                
                DgvList.CurrentCell = DgvList.Rows[idx].Cells[1];
               
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    DgvList.Rows[i].Selected = false;
                }

                DgvList.Rows[idx].Selected = true;

                CMListe.Show(DgvList, rect.Left + e.X, rect.Top + e.Y);
            }
        }

        /// <summary>
        /// Right-clicks anywhere on the grid open the same menu at grid coordinates; SelRow is left
        /// as it was, so menu items act on the last right-clicked row.
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CMListe.Show(DgvList, e.X, e.Y);
            }
        }
        /// <summary>
        /// Context-menu version of BtnUndef_Click for the single row in SelRow. An array element
        /// unflags and removes every identifier of the same type and UName. The main form is
        /// notified only if such identifiers were found. A plain item is always handled and
        /// notified.
        /// </summary>
        private void MnuUndefSig_Click(object sender, EventArgs e)
        {
            BindingSource bs = (BindingSource)DgvList.DataSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                IdentData id = (IdentData)bs[SelRow];
                if (id.IsArray)
                {
                    Dictionary<int, IdentData> lid = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);

                    foreach (KeyValuePair<int, IdentData> kvp in lid)
                    {
                        kvp.Value.IsSignal = false;
                        if (bs.Contains(kvp.Value)) bs.Remove(kvp.Value);
                    }
                    if(lid.Count > 0)
                    {
                        mainForm.RealsChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    id.IsSignal = false;
                    bs.Remove(id);
                    mainForm.RealsChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Opens a non-modal search window, owned by this form, for the right-clicked identifier.
        /// </summary>
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            BindingSource bs = identDataBindingSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                IdentData id = (IdentData)bs[SelRow];
                SearchIdentifierForm sif = new SearchIdentifierForm(mainForm);
                sif.Id = id;
                sif.Show(this);
            }
        }

        /// <summary>
        /// Adds the right-clicked identifier to the main form's inspect view.
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            BindingSource bs = identDataBindingSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                IdentData id = (IdentData)bs[SelRow];
                mainForm.AddInspect(id);
            }
        }
        
        /// <summary>
        /// Cycles the clicked column between ascending and descending; an unsorted column starts
        /// ascending. All other glyphs are cleared first, so a later Order call without an index
        /// finds this column as the sort key.
        /// </summary>
        private void dgvSignal_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
           
            DataGridView dgv = (sender as DataGridView);
            DataGridViewColumn new_column = dgv.Columns[e.ColumnIndex];
            SortOrder new_sortorder = new_column.HeaderCell.SortGlyphDirection;

            //Nicht benötigte Läschen
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                if (dgvc.Index != e.ColumnIndex) dgvc.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            //Neue bestimmen
            if ((new_sortorder == SortOrder.None) || (new_sortorder == SortOrder.Descending))
                new_sortorder = SortOrder.Ascending;
            else
                new_sortorder = SortOrder.Descending;

            new_column.HeaderCell.SortGlyphDirection = new_sortorder;
            Order(dgv, e.ColumnIndex);
        }

        /// <summary>
        /// Marks column 3 (Value01) as ascending, in addition to the glyph set on column 1 in the
        /// constructor, and gives the grid focus. Until a header is clicked, Order without an index
        /// takes the first marked column, column 1.
        /// </summary>
        private void SigSysDefinitionForm_Shown(object sender, EventArgs e)
        {
            DgvList.Columns[3].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Sorts the grid by emptying the binding source and re-adding its items in IdentComparer
        /// order on the column's DataPropertyName. This keeps row index and list position
        /// identical. With idx -1 the first column with a sort glyph is used; nothing happens on an
        /// empty list or when no column has a direction.
        /// </summary>
        private void Order(DataGridView dgv, int idx = -1)
        {
            BindingSource bs = (BindingSource)dgv.DataSource;

            DataGridViewColumn new_column = null;
            SortOrder new_sortorder = SortOrder.None;
            List<IdentData> src = new List<IdentData>();

            if (bs.Count < 1) return;
            if (idx > dgv.Columns.Count) return;

            if (idx > -1)
            {
                new_column = dgv.Columns[idx];
                new_sortorder = new_column.HeaderCell.SortGlyphDirection;
            }
            else
            {
                foreach (DataGridViewColumn dgvc in dgv.Columns)
                {
                    if (dgvc.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        new_column = dgvc;
                        new_sortorder = new_column.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }

            if ((new_column == null) || (new_sortorder == SortOrder.None)) return;

            // Pending window messages are processed before the wait cursor is shown and the list
            // is rebuilt.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            dgv.BeginEdit(true);

            foreach (IdentData id in bs) src.Add(id);
            src.Sort(new IdentComparer(new_column.DataPropertyName, new_sortorder));
            bs.Clear();

            foreach (IdentData id in src) bs.Add(id);
            src.Clear();
            src = null;
            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // The glyph of the sort column is set again after the binding source has been
            // refilled.
            new_column.HeaderCell.SortGlyphDirection = new_sortorder;
        }

        /// <summary>
        /// Shows a hand cursor over toolbar buttons; MouseLeave restores the default cursor.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            var tsb = sender as ToolStripButton;
            if (tsb != null) tsb.Owner.Cursor = Cursors.Hand;
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            var tsb = sender as ToolStripButton;
            if (tsb != null) tsb.Owner.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Gives the grid keyboard focus so the key shortcuts work at once.
        /// </summary>
        public void SetListActive()
        {
            this.ActiveControl = DgvList;
        }
    }
}

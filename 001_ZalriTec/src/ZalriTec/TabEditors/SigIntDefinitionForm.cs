/*
 * Keeps a grid of signal entries in sync with the shared identifier list
 * (MainForm.AsDatei.IdentList). On construction, and again in DataChanged, the grid is loaded with
 * the entries whose GetSignals key lies between 2001 and 2960. Each toolbar button, context-menu
 * item and key command edits those same IdentData objects: it may add, delete, cut, copy or paste
 * them, or move values through files, CSV files or the robot link. After a change it either tells
 * MainForm (SetDirty, RealsChanged, SyncAutoComplete) or re-sorts through Order. The sort column
 * is read from the header glyphs. SelRow and OldId carry state from one event to the next:
 * right-click to menu action, and BeginEdit to EndEdit.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;

namespace ZalriTec.TabEditors
{
    public partial class SigIntDefinitionForm : Form
    {
        /// <summary>
        /// Main window that is told about changes (SetDirty, RealsChanged, SigOutChanged and
        /// others) and that hosts this editor as a tab page or as a separate form.
        /// </summary>
        private MainForm mainForm = null;                   // Reference auf Hauptformularobjekt
        /// <summary>
        /// While true, CellValueChanged does not mark the project dirty. It is cleared at the end
        /// of the constructor, so the initial fill of the binding source does not count as an edit.
        /// </summary>
        private bool PreFill = true;                        // Daten werden vorgeladen
        private int old_signr = 0;                          // alter Wert Signalnummer
        /// <summary>
        /// Row index saved by the right-click handler. The context-menu actions (undefine, search,
        /// inspect) read the row from here rather than from the current selection.
        /// </summary>
        private int SelRow = 0;                             // Index der selektierten Zeile (für Kontextmenü)
        /// <summary>
        /// Node descriptor that is built once in the constructor. Its Typ is passed to SetDirty and
        /// to the edit dialog, and its ASTyp picks the identifier type in paste and lookups.
        /// </summary>
        private As_Datei.NodeData Nd = null;                // TreeView NodeData object
        /// <summary>
        /// Copy of the identifier taken when an edit of column 3 starts. CellEndEdit restores from
        /// it and then sets it back to null, so an EndEdit with no matching BeginEdit does nothing.
        /// </summary>
        private IdentData OldId = null;                     // Daten des Identifikators vor der Änderung
        /// <summary>
        /// UTF-8 encoder created with false, so it writes no byte order mark.
        /// </summary>
        private System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding(false);

        // Fensterpositionen vor dem Verschieben aus einen Tabpage in ein Form
        private Point LastFormLocation = new Point();       // div. Lokale Position des Editor "Tab2Win" und "Win2Tab"
        /// <summary>
        /// Together with LastFormLocation and LastFormMax, this holds the bounds and maximized
        /// state of the floating window. They are recorded when the editor goes back into a tab,
        /// and replayed by PageToForm when it floats again; a width of 0 means nothing has been
        /// recorded yet.
        /// </summary>
        private Size LastFormSize = new Size();             // div. Lokale Größe des Editor "Tab2Win" und "Win2Tab"
        private bool LastFormMax = false;                   // div. Lokale Status des Editors "Tab2Win" und "Win2Tab"

        #region Konstruktor/Destruktor
        /// <summary>
        /// Builds the node descriptor before InitializeComponent, then loads the signal rows with
        /// PreFill set so the loading is not counted as an edit.
        /// </summary>
        public SigIntDefinitionForm(MainForm main_form)
        {
            this.mainForm = main_form;

            // The descriptor marks this editor as the SigInt node, with Reals as the type and
            // Signal as the subtype; the later calls read these values.
            Nd = new As_Datei.NodeData();
            Nd.Typ = As_Datei.NodeDataTyp.SigInt;
            Nd.ASTyp = As_Datei.ASTypes.Reals;
            Nd.ASSubTyp = As_Datei.ASSubTypes.Signal;

            InitializeComponent();

            DgvList.ForeColor = Color.Black;

            try
            {
                // GetSignals returns a dictionary sorted by key. The keys are tested against the
                // 2001..2960 range here, and the CSV import uses the same dictionary keyed by
                // signal number.
                SortedDictionary<int, IdentData> lst = MainForm.AsDatei.IdentList.GetSignals();
                foreach (KeyValuePair<int, IdentData> ksp in lst)
                {
                    // The upper bound is 2001 + 960 - 1 = 2960, the same bound BtnCsvImport_Click
                    // checks. Entries with a key outside this range are left out of the grid.
                    if (ksp.Key >= 2001 && ksp.Key <= (2001 + 960 - 1))
                        this.identDataBindingSource.Add(ksp.Value);
                }
            }
            catch (Exception ex)
            {
                // If loading fails, the full exception text is shown and the form still opens,
                // with any rows that were added before the failure.
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Only from here on do grid value changes mark the project dirty.
            PreFill = false;

            // The robot download and upload buttons start enabled only if the communication thread
            // is already running.
            setRobEnDisIcons(MainForm.CommThr.Started);
            // Sortierung über NameArray
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            // These fonts replace the grid fonts set in the designer: bold headers and regular
            // cells.
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
        }
        #endregion

        #region Events
        // Zelle wurde geändert
        private void dgvSignal_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Each cell change outside the initial fill sets the main form's change flag and marks
            // this node dirty.
            if (!this.PreFill)
            {
                mainForm.Changer = true;

                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }
        // Zelle wurde doppeltgeklickt
        private void dgvSignal_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on a header row has a negative row index and is ignored; a
            // double-click on a data row opens the same dialog as the edit button.
            if (e.RowIndex < 0)
                return;
            // Wert editieren
            BtnEdit_Click(sender, new EventArgs());
        }
        // Hinzufügen eines neuen Signals
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Proposes the next signal number as one more than the highest Value01 among
            // internal-signal rows. It starts at 2001, so rows with 2001 and 2005 give a proposal
            // of 2006, and an empty list gives 2001.
            int new_row;
            int sig_nr = 2001;         // nächste verfügbare Signalnummer aufgr. der aktuellen Listenignale ermitteln
            EditIdentDataForm edit_form = new EditIdentDataForm();
            IdentData id = null;

            // Only rows with IsSigIntern raise the proposal; other rows do not change sig_nr.
            for (int i = 0; i < identDataBindingSource.Count; i++)
            {
                id = (IdentData)identDataBindingSource[i];
                if (id.IsSigIntern)
                {
                    if (id.Value01 >= sig_nr)
                        sig_nr = (int)id.Value01 + 1;
                }
            }
            // The dialog starts with a new Reals signal that has the proposed number. Type and
            // subtype are locked, while array size and array fields can be edited.
            edit_form.Id = new IdentData();
            edit_form.Mode = IdentMode.New;
            edit_form.NodeTyp = Nd.Typ;
            edit_form.AllowTypEdit = false;
            edit_form.AllowSubtypeEdit = false;
            edit_form.AllowArrayEdit = true;
            edit_form.AllowArrayField = true;
            edit_form.Id.Typ = Nd.ASTyp;
            edit_form.Id.IsSignal = true;
            edit_form.Id.Value01 = sig_nr;
            edit_form.ShowDialog();
            if (edit_form.DialogResult == DialogResult.OK)
            {
                id = edit_form.Id;
                // The dialog returns either one identifier in Id or, when Id is null, a list in
                // NewIDs; all of NewIDs are added and the first one is selected afterwards.
                if (id != null)
                    identDataBindingSource.Add(id);
                else if (edit_form.NewIDs.Count > 0)
                {
                    foreach (IdentData i in edit_form.NewIDs)
                        identDataBindingSource.Add(i);
                    id = edit_form.NewIDs[0];
                }

                if (id != null)
                {
                    // Order rebuilds the binding source in sorted order, so the row index is
                    // looked up only after sorting; column 1 of that row then becomes the current
                    // cell.
                    Order(this.DgvList);
                    new_row = identDataBindingSource.IndexOf(id);
                    if (new_row > -1)
                        DgvList.CurrentCell = DgvList.Rows[new_row].Cells[1];
                }
            }
        }
        // Löschen eines Signals
        private void BtnDel_Click(object sender, EventArgs e)
        {
            List<IdentData> lst = new List<IdentData>();
            int no_del_cnt = 0;

            // Answering No to the confirmation leaves everything unchanged.
            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            // The selected objects are collected first, because removing items from the binding
            // source changes the row indices that SelectedRows refers to.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
                lst.Add((IdentData)identDataBindingSource[row.Index]);
            foreach (IdentData id in lst)
            {
                // A row leaves the grid only if the shared identifier list accepts the removal;
                // refused items stay and are counted.
                if (MainForm.AsDatei.IdentList.Remove(id))
                {
                    identDataBindingSource.Remove(id);
                }
                else
                {
                    no_del_cnt++;
                }
            }
            // If at least one item was removed, for example 5 selected and 2 refused so 5 > 2,
            // autocomplete is refreshed and the node is marked dirty.
            if (lst.Count > no_del_cnt)
            {
                // Änderungen gemacht
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            lst.Clear();
            lst = null;
        }
        // Bearbeiten eines Elementes (nur Name)
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // Edits the bound object in place through the dialog; with no current row nothing
            // happens.
            if (DgvList.CurrentRow == null)
                return;

            IdentData id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (id != null)
            {
                EditIdentDataForm frm = new EditIdentDataForm();
                frm.Id = id;
                frm.Mode = IdentMode.Edit;
                frm.NodeTyp = Nd.Typ;
                frm.AllowTypEdit = false;
                frm.AllowSubtypeEdit = false;
                frm.AllowArrayEdit = true;
                // Because the dialog changed the same object, ResetCurrentItem is needed to make
                // the grid redraw that row.
                if (frm.ShowDialog() == DialogResult.OK)
                    this.identDataBindingSource.ResetCurrentItem();
            }
        }
        // Kopieren des Clipboards
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }
        // Ausschneiden des Clipboards
        private void BtnCut_Click(object sender, EventArgs e)
        {
            Cut();
        }
        // Einfügen des Clipboards
        private void BtnPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }
        // Kopieren des Clipboards
        private void Copy()
        {
            // Puts the selected rows on the clipboard in the text layout that Paste reads back;
            // with no selection nothing happens.
            if (DgvList.SelectedRows.Count < 1)
                return;

            Cursor.Current = Cursors.WaitCursor;

            IdentData id;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            // Layout: a .REALS block with one ContentToString line per row, closed by .END,
            // followed by the comment-export header, a signals marker line and one comment line
            // per row.
            sb.AppendLine(".REALS");
            sb2.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            sb2.AppendLine(".* @@@ SIGNALS @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                sb.AppendLine(id.ContentToString());
                sb2.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
            }
            sb.AppendLine(".END");
            // The .REALS data block comes first and the comment block is appended after its .END
            // line, all stored as Unicode text.
            Clipboard.SetText(sb.Append(sb2.ToString()).ToString(), TextDataFormat.UnicodeText);
            sb.Clear();
            sb2.Clear();
            Cursor.Current = Cursors.Default;
        }
        // Ausschneiden und löschen des Clipboards
        private void Cut()
        {
            // Builds the same clipboard text as Copy and then removes the rows that were copied.
            if (DgvList.SelectedRows.Count < 1)
                return;

            Cursor.Current = Cursors.WaitCursor;

            IdentData id;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            List<IdentData> clst = new List<IdentData>();

            sb.AppendLine(".REALS");
            sb2.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            sb2.AppendLine(".* @@@ SIGNALS @@@");

            // The identifiers are collected in clst while the text is built, so the removal loop
            // below does not depend on row indices that shift as items are removed.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                sb.AppendLine(id.ContentToString());
                sb2.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                clst.Add(id);
            }
            sb.AppendLine(".END");
            Clipboard.SetText(sb.Append(sb2.ToString()).ToString(), TextDataFormat.UnicodeText);
            sb.Clear();
            sb2.Clear();

            // Each cut item is removed from the shared list and from the grid and then disposed,
            // so the clipboard text is its only remaining copy.
            foreach (IdentData i in clst)
            {
                // Im Begriffsverzeichnis und in Outline löschen
                MainForm.AsDatei.IdentList.Remove(i);
                identDataBindingSource.Remove(i);
                i.Dispose();
            }
            clst.Clear();
            // The dirty call here passes false as the last argument, unlike BtnDel_Click, which
            // passes true.
            mainForm.SetDirty(true, Nd.Typ, "", false);

            Cursor.Current = Cursors.Default;
        }
        // Einfügen aus dem Clipboard
        private void Paste()
        {
            As_Datei.ASDatei dat;
            Dictionary<int, IdentData> clst;            // Liste der einzufügenden IDs
            Dictionary<int, IdentData> lst;             // Bestehende ID-Liste nach Schlüssel
            string AddCmnt;                             // vorhandener Name (Basis für die Nummerierung)
            bool changed = false;
            bool long_name = false;
            int NumCnt = 1;
            int idx = 0;

            // Only Unicode clipboard text that contains ".REALS" is accepted; anything else
            // returns at once.
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText))
                return;

            // The clipboard text is parsed into a separate ASDatei, so parsing does not touch the
            // project's identifier list; the temporary file object is disposed on every path after
            // it is created.
            string s = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (!s.Contains(".REALS"))
                return;

            Cursor.Current = Cursors.WaitCursor;

            dat = new As_Datei.ASDatei();
            dat.LoadASData(s, false, true, false, Nd.ASTyp);
            clst = dat.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
            // If the text yields no identifier of this node's type, nothing is pasted.
            if (clst.Count < 1)
            {
                dat.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }

            // lst holds the project's identifiers of this type, keyed the same way as clst; it is
            // used to detect names that are already taken.
            lst = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
            foreach (KeyValuePair<int, IdentData> ksp in clst)
            {
                NumCnt = 1;

                // If the key is already taken, a copy of the pasted item is renamed until its hash
                // is free; a key that is not taken is inserted as a plain copy in the else branch.
                if (lst.ContainsKey(ksp.Key))
                {
                    IdentData id = new IdentData(ksp.Value);
                    AddCmnt = id.Name;
                    // A scalar, or an array whose first index is negative, gets a numeric suffix.
                    // For example, if SPEED is taken it becomes SPEED1; if SPEED1 is also taken it
                    // becomes SPEED2, and so on. No leading zeros are added.
                    if (!id.IsArray || id.ArrayIndex[0] < 0)
                    {
                        id.Name = AddCmnt + String.Format("{0}", NumCnt++);	// keine führenden Nullen
                        while (lst.ContainsKey(id.GetHashCode()))
                            id.Name = AddCmnt + String.Format("{0}", NumCnt++);	// keine führenden Nullen
                    }
                    else
                    {
                        // For an array element, the last dimension with a non-negative index is
                        // found, scanning from 2 down to 0. Because ArrayIndex[0] is known to be
                        // non-negative here, the loop always breaks at i = 0 at the latest.
                        for (int i = 2; i >= 0; i--)
                        {
                            NumCnt = id.ArrayIndex[i];
                            if (NumCnt >= 0)
                            {
                                idx = i;
                                break;
                            }
                        }
                        // That index is raised until the hash is free. For example, an element
                        // with indices {3,-1,-1} uses dimension 0 and tries 4, then 5 and so on.
                        id.SetArrayIndex(idx, ++NumCnt);
                        while (lst.ContainsKey(id.GetHashCode()))
                            id.SetArrayIndex(idx, ++NumCnt);
                    }
                    id.IsSignal = true;
                    id.IsBool = false;
                    identDataBindingSource.Add(id);
                    MainForm.AsDatei.IdentList.Add(id);
                    // Each pasted item is also added to lst, so later items in the same paste are
                    // checked against it.
                    lst.Add(id.GetHashCode(), id);
                    changed = true;

                    // Names longer than 15 characters are still pasted, but one warning is shown
                    // at the end.
                    if (id.Name.Length > 15)
                        long_name = true;
                }
                else
                {
                    IdentData id = new IdentData(ksp.Value);

                    id.IsSignal = true;
                    id.IsBool = false;
                    identDataBindingSource.Add(id);
                    MainForm.AsDatei.IdentList.Add(id);
                    lst.Add(id.GetHashCode(), id);
                    changed = true;
                }
            }

            if (changed)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                // The grid is re-sorted only when something was added.
                Order(DgvList);
            }

            if (long_name)
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            lst.Clear();
            clst.Clear();
            dat.Dispose();
            Cursor.Current = Cursors.Default;
        }
        // Signal von Robotersignal trennen
        private void BtnUndef_Click(object sender, EventArgs e)
        {
            IdentData id;
            // Removes the signal flag from the selected rows and takes them out of this list; the
            // identifiers stay in the project.
            BindingSource bs = (BindingSource)DgvList.DataSource;

            // Signalkennung (IsSigIntern) von allen gleichen Elementen entfernen:
            // hierbei die Zeilennummern in die Auswahl (reguläre Id's) und in
            // das Array (Array von Id's) aufteilen
            List<IdentData> lst = new List<IdentData>();
            Dictionary<string, IdentData> alst = new Dictionary<string, IdentData>();
            // Scalars are collected in lst. Array elements are collapsed by UName into alst, so
            // two selected elements of the same array are handled once.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)bs[row.Index];
                if (id.IsArray)
                {
                    if (!alst.ContainsKey(id.UName))
                        alst.Add(id.UName, id);
                }
                else if (!lst.Contains(id))
                    lst.Add(id);
            }
            // Signale reguläre Id's
            foreach (IdentData id1 in lst)
            {
                // A scalar is cleared and removed from the grid one by one.
                id1.IsSignal = false;
                bs.Remove(id1);
            }

            // Signalarrays:
            foreach (KeyValuePair<string, IdentData> ksp in alst)
            {
                // For an array, every element with that name is looked up in the project list,
                // selected or not, and all of them lose the signal flag. Only those actually shown
                // here are removed from the binding source.
                Dictionary<int, IdentData> _lst = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ksp.Key, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> ksp1 in _lst)
                {
                    ksp1.Value.IsSignal = false;
                    if (bs.Contains(ksp1.Value))
                        bs.Remove(ksp1.Value);
                }
                _lst.Clear();
            }

            // The Reals list is rebuilt and the node marked dirty only when the selection
            // contained something.
            if (lst.Count > 0 || alst.Count > 0)
            {
                // aktuelle id-Liste neu aufbauen
                mainForm.RealsChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            lst.Clear();
            alst.Clear();
        }
        // Tastenevent
        private void dgvSignal_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard shortcuts: Delete, Insert and Return run the delete, add and edit handlers,
            // and Ctrl+C/X/V call Copy, Cut and Paste. Each one marks the key as handled so the
            // grid does not also act on it.
            if (e.KeyCode == Keys.Delete)
            {
                this.BtnDel_Click(sender, e);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Insert)
            {
                this.BtnAdd_Click(sender, e);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                this.BtnEdit_Click(sender, e);
                e.Handled = true;
            }
            // Tastenkombinationen Ctrl+C(opy),Ctrl+X(cut),Ctrl+V(paste)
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
        // Edit-Zelle wurde begonnen: alten Wert speichern (Änderung der Signalnummer)
        private void dgvSignal_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Snapshots the row before an edit of column 3, which is bound to Value01 in the
            // designer; edits of other columns are not snapshotted.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 3)
            {
                IdentData id = (IdentData)this.identDataBindingSource[e.RowIndex];

                // OldId is a separate copy, so CellEndEdit can compare the old flags and restore
                // the old value after the bound object has changed.
                OldId = new IdentData(id);
                old_signr = (int)id.Value01;
            }
        }
        // Daten für die Liste verändert
        private void dgvSignal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Returns early if the row is out of range or no snapshot was taken, for example when
            // the edit did not start in column 3.
            if (e.RowIndex < 0 || e.RowIndex >= this.identDataBindingSource.Count)
                return;
            if (OldId == null)
                return;

            if (e.ColumnIndex == 3)
            {
                // If the edited identifier has none of the four signal-type flags, the first entry
                // of Values is restored from the snapshot and the row is refreshed.
                IdentData id = (IdentData)this.identDataBindingSource[e.RowIndex];

                // neue Nr nur gültig, wenn sie einen der Typen hat, außerdem
                // darf die neue Signalnummer nicht schon vorhanden sein
                if (!id.IsSigOutput && !id.IsSigInput && !id.IsSigIntern && !id.IsSigSystem)
                {
                    id.Values[0] = OldId.Values[0];
                    this.identDataBindingSource.ResetCurrentItem();
                    OldId = null;
                    return;
                }
                // If the new number collides with an existing signal according to SigExists, the
                // old value is restored in the same way.
                if (MainForm.AsDatei.SigExists(id))
                {
                    id.Values[0] = OldId.Values[0];
                    this.identDataBindingSource.ResetCurrentItem();

                    OldId = null;
                    return;
                }
                // If the edit removed the internal-signal flag, the row leaves this list, and
                // every list whose flag the identifier still carries is told to refresh, as is the
                // internal list.
                if (OldId.IsSigIntern && !id.IsSigIntern)   // aus Signalliste entfernen
                {
                    identDataBindingSource.Remove(id);
                    if (id.IsSigOutput)
                        mainForm.SigOutChanged(true);
                    if (id.IsSigInput)
                        mainForm.SigInChanged(true);
                    if (id.IsSigSystem)
                        mainForm.SigSysChanged(true);
                    mainForm.SigIntChanged(true);
                }
            }
            // The snapshot is cleared on every path that gets past the early checks.
            OldId = null;
        }
        // Signal im Inspektor anzeigen
        private void BtnInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            // Every selected row, in grid order, is added to the main form's inspector.
            for (int i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected)
                {
                    id = (IdentData)this.identDataBindingSource[DgvList.Rows[i].Index];
                    mainForm.AddInspect(id);
                }
            }
        }
        // Signale zum Robot herunterladen (als Variable einlesen)
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            CultureInfo ci = new CultureInfo("en-US");
            IdentData id;
            bool set_dirty = false;

            // Runs only while the communication thread is running and at least one row is
            // selected.
            if (!MainForm.CommThr.Started)
                return;
            if (DgvList.SelectedRows.Count < 1)
                return;

            Cursor.Current = Cursors.WaitCursor;
            for (int idx = 0; idx < DgvList.SelectedRows.Count; idx++)
            {
                id = (IdentData)this.identDataBindingSource[DgvList.SelectedRows[idx].Index];
                // GetAktValues(true) is called on the selected identifier, and the row is then
                // reset so the grid shows the object's current values.
                id.GetAktValues(true);
                identDataBindingSource.ResetItem(DgvList.SelectedRows[idx].Index);
            }
            // Afterwards every row except the current one is deselected.
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                if (DgvList.CurrentRow != row)
                    row.Selected = false;
            }
            if (set_dirty)
            {
                // -> Änderungen!
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }
            Cursor.Current = Cursors.Default;
        }
        // Signale zum Robot hinaufladen (Variablen im Taskprogramm setzen)
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            // Builds an .AUXDATA block of ContentToSigName lines and a .REALS block of
            // ContentToString lines from the selected rows, each block closed by .END.
            string s1 = ".REALS\r\n";
            string s2 = ".AUXDATA\r\n";
            int cnt = 0;

            if (!MainForm.CommThr.Started)
                return;

            DialogResult res = MessageBox.Show(MainForm.rm.GetString("upload_value_text", MainForm.cul), MainForm.rm.GetString("upload_value_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Rows are read in the order of SelectedRows, and each row adds one line to each
            // block.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)this.identDataBindingSource[row.Index];
                s1 += id.ContentToString() + "\r\n";
                s2 += id.ContentToSigName() + "\r\n";
                cnt++;
            }
            s1 += ".END\r\n";
            s2 += ".END\r\n";
            if (cnt > 0)
            {
                // The .AUXDATA block is sent before the .REALS block. The floating parent form is
                // passed when there is one; inside a tab page null is passed.
                int ret;
                // Ins Embedded-Programm übertragen
                if (this.Parent is Form)
                    ret = MainForm.Instance.SendToRobot(s2 + s1, (Form)this.Parent);       // Auxdata werden auch übergeben!
                else
                    ret = MainForm.Instance.SendToRobot(s2 + s1, null);
                // A negative return value is reported with the code inserted into the error text;
                // non-negative results show nothing.
                if (ret < 0)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Cursor.Current = Cursors.Default;
        }
        // Import von .REAL-Daten aus Datei (DAT oder ASCII)
        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData id;
            List<string> lst;
            CultureInfo ci = new CultureInfo("en-US");
            OpenFileDialog dialog = new OpenFileDialog();
            char[] sep = new char[] { ' ' };

            dialog.Title = MainForm.rm.GetString("mainform_import_signals");
            // The same filters are used for import and export: .rv, .as and all files.
            dialog.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            dialog.Multiselect = false;
            dialog.CheckFileExists = true;
            dialog.InitialDirectory = mainForm.ProjectDir;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Datei einlesen f. Datenpool
                string slist;
                try
                {
                    // The file is read with the project's AS encoding; a read failure shows the
                    // message and stops the import.
                    slist = File.ReadAllText(dialog.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                int idx, eol;
                string s1;

                // Only selected rows are looked up in the file text; unselected rows are never
                // changed.
                for (int r = 0; r < DgvList.Rows.Count; r++)
                {
                    if (DgvList.Rows[r].Selected)
                    {
                        id = (IdentData)this.identDataBindingSource[DgvList.Rows[r].Index];
                        // The row's NameArray is searched case-insensitively at the start of a
                        // line, followed by a space, and only the first hit counts.
                        idx = ("\r\n" + slist.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                        // Putting "\r\n" in front of the text makes a match on the first line look
                        // like any other line start. It also makes idx equal to the position of
                        // the name in slist itself: a name at position p in the file has its
                        // preceding "\r\n" at p in the prefixed text.
                        if (idx > -1)
                        {
                            // The line ends at the next "\r\n". A matching last line with no line
                            // break after it is not used.
                            eol = slist.ToUpper().IndexOf("\r\n", idx);
                            if (eol > -1)
                            {
                                s1 = slist.Substring(idx, eol - idx);
                                lst = s1.Split(sep, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                                // The line is split on spaces with empty entries removed, and the
                                // third token is parsed as an en-US number. For example, "ABC 0
                                // 3.5" gives 3.5. An unparsable token sets the value to 0.
                                if (lst.Count >= 3)     // jetzt Bit in Real-Array gefunden
                                {
                                    if (!Double.TryParse(lst[2], System.Globalization.NumberStyles.Number, ci, out id.Values[0]))
                                        id.Values[0] = 0;
                                    mainForm.SetDirty(true, Nd.Typ, "", true);
                                    identDataBindingSource.ResetItem(DgvList.Rows[r].Index);
                                    // Rows that received a value are deselected, so the rows still
                                    // selected afterwards are the ones without a matching line.
                                    DgvList.Rows[r].Selected = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Export von .REAL-Daten aus Datei (DAT oder ASCII)
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog dialog = new SaveFileDialog();
            string slist;
            int cnt = 0;

            // Only selected rows are written, one ContentToString line each, between .REALS and
            // .END.
            slist = ".REALS\r\n";
            dialog.OverwritePrompt = true;
            dialog.InitialDirectory = mainForm.ProjectDir;
            dialog.Title = MainForm.rm.GetString("mainform_export_signals");
            dialog.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Modul abspeichern
                for (int r = 0; r < DgvList.Rows.Count; r++)
                {
                    if (DgvList.Rows[r].Selected)
                    {
                        id = (IdentData)this.identDataBindingSource[DgvList.Rows[r].Index];
                        slist += id.ContentToString() + "\r\n";
                        cnt++;
                    }
                }
                slist += ".END\r\n";
                // If no row was selected, no file is written, even though the dialog was
                // confirmed.
                if (cnt > 0)
                {
                    File.WriteAllText(dialog.FileName, slist, MainForm.AsEncoding);
                }
            }
        }
        // Import von .CSV-Dateien aus dem TP_IO_2_ExpCsv
        // Format: <Signalnummer>;<Signalname>;<Signalkommentar>
        private void BtnCsvImport_Click(object sender, EventArgs e)
        {
            CultureInfo ci = new CultureInfo("en-US");
            IdentData id;
            OpenFileDialog dialog = new OpenFileDialog();
            SortedDictionary<int, IdentData> sig_list;
            Dictionary<int, IdentData> liste;
            string slist;       // Eingelesener String
            string[] lst;       // Einzelne Zeile
            string[] values;    // Einzelne Werte
            int sig_no;
            int idx;
            string search;
            List<string> name_ex = new List<string>(); // doppelte Signalnamen
            List<string> name_to_long = new List<string>(); // zu lange Namen
            List<string> sig_ex = new List<string>(); // doppelte Signalnummern
            bool added = false;
            bool no_found;
            bool name_found = false;     // Hinweis auf doppelte Namen
            bool name_long_found = false;    // Hinweis auf zu lange Namen
            bool no_found2 = false;     // Hinweis auf doppelte Signalnummer

            dialog.Title = MainForm.rm.GetString("mainform_import_signals");
            dialog.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
            dialog.Multiselect = false;
            dialog.CheckFileExists = true;
            dialog.InitialDirectory = mainForm.ProjectDir;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Datei einlesen
                try
                {
                    slist = File.ReadAllText(dialog.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // prüfen, alle Signale laden
                lst = slist.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // The file is split on "\r\n" only. sig_list, the signals keyed by number, is used
                // to detect numbers that are taken; liste, all Reals identifiers, is used to
                // detect names that are taken.
                sig_list = MainForm.AsDatei.IdentList.GetSignals();
                liste = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Reals, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

                // Realsignalliste durchsuchen und bereits vorhandene Signalnummern und Namen suchen
                foreach (string tmp in lst)
                {
                    // A line is used only if it has exactly three ';'-separated fields, the first
                    // is an integer and that integer lies in 2001..2960; other lines, including a
                    // header or blank line, are skipped without notice.
                    values = tmp.Split(';');
                    if (values.Count() == 3)    // drei Elemente: Signalnr, Signalname, Signalkommentar
                    {
                        if (int.TryParse(values[0], out sig_no))       // Signalnummer numerisch und 2001<=Sig<=2960
                        {
                            if (sig_no >= 2001 && sig_no <= 2960)
                            {

                                // 1. Signalnummer vorhanden
                                if (!sig_list.ContainsKey(sig_no))
                                {
                                    // 2. Signalname vorhanden
                                    no_found = false;
                                    // The name is upper-cased and compared with each existing
                                    // UName; the first match rejects the line and records it for
                                    // the report.
                                    search = values[1].ToUpper();
                                    foreach (KeyValuePair<int, IdentData> ksp in liste)
                                    {
                                        if (ksp.Value.UName == search)
                                        {
                                            no_found = true;
                                            // Each report list keeps at most 12 entries, followed
                                            // by a single ":" line. For example, 20 duplicate
                                            // names show the first 12 and then ":".
                                            if (name_ex.Count < 12)
                                                name_ex.Add(ksp.Value.NameArray + " (" + ksp.Value.Value01 + ")");
                                            else if (name_ex.Count == 12)
                                                name_ex.Add(":");
                                            name_found = true;
                                            break;
                                        }
                                    }

                                    if (!no_found)
                                    {
                                        // 3. Signalname zu lang?
                                        if (values[1].Length > 15)      // kanonische ID-Länge
                                        {
                                            // A name longer than 15 characters is reported only if
                                            // it is still too long after cutting at the first '['.
                                            // Either way the signal is imported.
                                            idx = values[1].IndexOf('[');           // ohne Arraykennung zu lang?
                                            if (idx < 0 || values[1].Remove(idx).Length > 15)
                                            {
                                                if (name_to_long.Count < 12)
                                                    name_to_long.Add(values[1]);
                                                else if (name_to_long.Count == 12)
                                                    name_to_long.Add(":");
                                                name_long_found = true;
                                            }
                                        }

                                        // Signaldaten einfügen
                                        id = new IdentData();
                                        id.Typ = As_Datei.ASTypes.Reals;
                                        id.IsSignal = true;
                                        id.Name = values[1];
                                        id.Comment = values[2];
                                        id.Value01 = sig_no;
                                        // The new identifier is added to sig_list and liste as
                                        // well, so a later line in the same file with the same
                                        // number or name is reported as taken.
                                        sig_list.Add(sig_no, id);           // zu bestehender Liste hinzu
                                        MainForm.AsDatei.IdentList.Add(id);
                                        identDataBindingSource.Add(id);     // Datenbank
                                        liste.Add(liste.Count, id);         // Bestehende Liste erweitern
                                        added = true;
                                    }
                                }
                                else
                                {
                                    if (sig_ex.Count < 12)
                                        sig_ex.Add(values[1] + " (" + sig_no + ")");
                                    else if (sig_ex.Count == 12)
                                        sig_ex.Add(":");
                                    no_found2 = true;
                                }
                            }
                        }
                    }
                }

                // Up to three summary boxes follow, one each for taken names, long names and taken
                // numbers.
                if (name_found)
                    MessageBox.Show(String.Format(MainForm.rm.GetString("signalname_exists"), string.Join("\r\n", name_ex)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (name_long_found)
                    MessageBox.Show(String.Format(MainForm.rm.GetString("signalname_tolong"), string.Join("\r\n", name_to_long)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (no_found2)
                    MessageBox.Show(String.Format(MainForm.rm.GetString("signalno_exists"), string.Join("\r\n", sig_ex)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Autocomplete and dirty state are updated only if at least one line was imported.
            if (added)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }
        // Export der Liste als .CSV-Datei für das TP_IO_2_ExpCsv Modul
        // Format: <Signalnummer>;<Signalname>;<Signalkommentar>
        private void BtnCsvExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog dialog = new SaveFileDialog();
            string s1 = "Signal number;Signal name;Signal comment\r\n";      // Spaltenüberschriften
            int cnt = 0;

            // Writes every row, not just the selection, in the current display order, after a
            // fixed header line.
            if (DgvList.Rows.Count == 0)
                return;

            dialog.OverwritePrompt = true;
            dialog.InitialDirectory = mainForm.ProjectDir;
            dialog.Title = MainForm.rm.GetString("mainform_export_signals");
            dialog.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Modul abspeichern
                for (int r = 0; r < DgvList.Rows.Count; r++)
                {
                    // Each line is Value01;NameArray;Comment, the same three-field layout that
                    // BtnCsvImport_Click reads.
                    id = (IdentData)this.identDataBindingSource[DgvList.Rows[r].Index];
                    s1 += id.Value01 + ";" + id.NameArray + ";" + id.Comment + "\r\n";
                    cnt++;
                }
                if (cnt > 0)
                {
                    File.WriteAllText(dialog.FileName, s1, MainForm.AsEncoding);
                }
            }
        }
        // Fenster an das Hauptfenster übergeben (leeres TabPage)
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Swaps which move button is visible, based on the parent before the move. This
            // handler and BtnWin2Tab_Click run the same steps: a tab page is floated, and a
            // floating form is docked.
            this.BtnTab2Win.Visible = (Parent is Form);
            this.BtnWin2Tab.Visible = (Parent is TabPage);
            if (this.Parent is TabPage)
            {
                // Passing LastFormSize.Width > 0 asks PageToForm to reuse the recorded geometry;
                // before the first docking, width 0 lets the main form choose.
                mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else   // Parent ist Form
            {
                // Size, position and maximized state are recorded before docking, so a later float
                // can restore them.
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)this.Parent);
            }
        }
        // Fenster ins Hauptfenster holen (Tabpage)
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            // Same steps as BtnTab2Win_Click, so either button toggles between tab and window.
            this.BtnTab2Win.Visible = (Parent is Form);
            this.BtnWin2Tab.Visible = (Parent is TabPage);
            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else // Parent ist Form (erwartet)
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)this.Parent);
            }
        }
        // Schließen der Tabpage bzw. des Fensters
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // A floating editor closes its form; a docked one removes its tab page from the main
            // tab control.
            if (this.Parent is Form)
                ((Form)this.Parent).Close();
            else
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
        }
        // Fenster/Tab-SigIn-Def bekommt den Focus
        private void SigIntDefinitionForm_Enter(object sender, EventArgs e)
        {
            // On focus, the button visibility is set from the current parent, and the geometry is
            // recorded again while floating, so the values stay current after the user moves or
            // resizes the window.
            this.BtnWin2Tab.Visible = (Parent is Form);
            this.BtnTab2Win.Visible = (Parent is TabPage);
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
            }
        }
        // DataError
        private void dgvSignal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Data errors in column 1, the read-only NameArray column, are cancelled.
            if (e.ColumnIndex == 1) // Signalnummer?
                e.Cancel = true;  // nicht editierbar -> Fehlermeldung
        }
        // Rechte Maustaste aktiv
        private void dgvSignal_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data row makes that row the only selected row and the current
            // row, saves its index in SelRow and opens the context menu at the click point.
            if (e.RowIndex < 0)
                return;

            if (e.Button == MouseButtons.Right)
            {
                int r = e.RowIndex;
                if (r < 0)
                    return;

                // The mouse coordinates are relative to the cell, so the cell rectangle's left and
                // top are added to get grid coordinates for the menu.
                Rectangle rec = this.DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                SelRow = r;

                DgvList.CurrentCell = DgvList.Rows[r].Cells[1];
                for (int i = 0; i < DgvList.Rows.Count; i++)
                    DgvList.Rows[i].Selected = false;

                DgvList.Rows[r].Selected = true;

                // The menu actions read SelRow, so it must be set before the menu opens, as above.
                CMListe.Show(DgvList, rec.Left + e.X, rec.Top + e.Y);
            }
        }
        // Rechte Maustaste in der Liste: Kontextmenü
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click anywhere on the grid opens the menu at the mouse point without
            // changing the selection or SelRow.
            if (e.Button == MouseButtons.Right)
                CMListe.Show(DgvList, e.X, e.Y);
        }
        #endregion

        #region Callback
        /// <summary>
        /// Called from outside to enable or disable the robot download and upload buttons together.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnDownload.Enabled = status;
            BtnUpload.Enabled = status;
        }
        // Daten geändert
        public void DataChanged()
        {
            // Rebuilds the grid from the shared list with the same 2001..2960 key filter as the
            // constructor, then sorts it again by the active header glyph.
            SortedDictionary<int, IdentData> lst = MainForm.AsDatei.IdentList.GetSignals();
            identDataBindingSource.Clear();
            foreach (KeyValuePair<int, IdentData> ksp in lst)
            {
                if (ksp.Key >= 2001 && ksp.Key <= (2001 + 960 - 1))
                    identDataBindingSource.Add(ksp.Value);
            }
            Order(this.DgvList);
        }
        // Feldelement vom Board selektiert
        public void SetActualField(As_Datei.FLocData fld)
        {
            IdentData id;
            int idx = -1;

            // Selects every row whose UNameArray matches the given field's identifier and
            // deselects all others; the binding position ends on the last matching row.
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
        #endregion

        #region Hilfsfunktionen
        // Array erstellen
        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, BindingSource src, Dictionary<int, IdentData> id_lst)
        {
            // Elemente, die noch nicht angelegt wurden und diese
            // Neuanlagen durchführen
            bool idx1valid = id.ArrayIndex[0] > -1 && idx1 < id.ArrayIndex[0] && idx1 > -1;
            // A start index counts as valid only if its dimension exists (bound > -1), it is
            // non-negative and it is below that bound; an invalid inner index stops the nesting at
            // the dimension above it.
            bool idx2valid = id.ArrayIndex[1] > -1 && idx2 < id.ArrayIndex[1] && idx2 > -1;
            bool idx3valid = id.ArrayIndex[2] > -1 && idx3 < id.ArrayIndex[2] && idx3 > -1;
            IdentData new_id;
            int i, j, k;
            int idx = -1;
            int cnt;

            // Copies are made from each valid start index up to and including its bound. For
            // example, bound {2,-1,-1} with idx1 = 0 creates elements 0, 1 and 2; each copy goes
            // into the shared list and the grid, and into id_lst under its binding position.
            if (idx1valid)
            {
                for (i = idx1; i <= id.ArrayIndex[0]; i++)
                {
                    if (idx2valid)
                    {
                        for (j = idx2; j <= id.ArrayIndex[1]; j++)
                        {
                            if (idx3valid)
                            {
                                for (k = idx3; k <= id.ArrayIndex[2]; k++)
                                {
                                    new_id = new IdentData(id);
                                    new_id.SetArrayIndex(0, i);
                                    new_id.SetArrayIndex(1, j);
                                    new_id.SetArrayIndex(2, k);
                                    MainForm.AsDatei.IdentList.Add(new_id);
                                    cnt = identDataBindingSource.Add(new_id);
                                    id_lst.Add(cnt, new_id);
                                    if (idx < 0)
                                        idx = cnt;
                                    new_id.IsArray = true;
                                }
                            }
                            else
                            {
                                new_id = new IdentData(id);
                                new_id.SetArrayIndex(0, i);
                                new_id.SetArrayIndex(1, j);
                                new_id.SetArrayIndex(2, -1);
                                MainForm.AsDatei.IdentList.Add(new_id);
                                cnt = identDataBindingSource.Add(new_id);
                                id_lst.Add(cnt, new_id);
                                if (idx < 0)
                                    idx = cnt;
                                new_id.IsArray = true;
                            }
                        }
                    }
                    else
                    {
                        new_id = new IdentData(id);
                        new_id.SetArrayIndex(0, i);
                        new_id.SetArrayIndex(1, -1);
                        new_id.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(new_id);
                        cnt = identDataBindingSource.Add(new_id);
                        id_lst.Add(cnt, new_id);
                        if (idx < 0)
                            idx = cnt;
                        new_id.IsArray = true;
                    }
                }
            }
            else
            {
                // With an invalid first index, the identifier itself is added once, with no
                // copies.
                MainForm.AsDatei.IdentList.Add(id);
                cnt = identDataBindingSource.Add(id);
                id_lst.Add(cnt, id);
                if (idx < 0)
                    idx = cnt;
            }
            MainForm.Instance.SyncAutoComplete();
            // Returns the binding position of the first item added.
            return idx;
        }
        #endregion

        #region Spaltensortierung
        // Spalte wurde angeklickt: aufsteigend/absteigend sortieren
        private void dgvSignal_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a header clears the glyph on every other column and cycles this column:
            // None or Descending becomes Ascending, and Ascending becomes Descending. The list is
            // then sorted by this column.
            DataGridView dgv = (sender as DataGridView);
            DataGridViewColumn new_column = dgv.Columns[e.ColumnIndex];
            SortOrder sortOrder = new_column.HeaderCell.SortGlyphDirection;

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.Index != e.ColumnIndex)
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            if (sortOrder == SortOrder.None || sortOrder == SortOrder.Descending)
                sortOrder = SortOrder.Ascending;
            else
                sortOrder = SortOrder.Descending;

            new_column.HeaderCell.SortGlyphDirection = sortOrder;

            Order(dgv, e.ColumnIndex);
        }
        // Sortierung nach Name/NameArray
        private void SigIntDefinitionForm_Shown(object sender, EventArgs e)
        {
            // Marks column 3 (Value01) as ascending and focuses the grid. Column 1 still carries
            // the glyph from the constructor, and Order uses the leftmost marked column, so
            // sorting by default stays on column 1.
            DgvList.Columns[3].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }
        // sortieren
        private void Order(DataGridView dgv, int idx = -1)
        {
            // Sorts the bound objects by the chosen column's DataPropertyName and rebuilds the
            // binding source in that order. The column is either the one given by idx or the
            // leftmost column with a glyph.
            BindingSource bs = (BindingSource)dgv.DataSource;
            DataGridViewColumn col = null;
            SortOrder sortOrder = SortOrder.None;
            List<IdentData> lst = new List<IdentData>();

            if (bs.Count < 1)
                return;

            if (idx > dgv.Columns.Count)
                return;

            // With an explicit column index, the direction is read from that column's glyph, which
            // the header click handler has just set.
            if (idx > -1)
            {
                col = dgv.Columns[idx];
                sortOrder = col.HeaderCell.SortGlyphDirection;
            }
            else
            {
                // Without an index, the first column with a glyph is used; if there is none, or
                // the binding source is empty, nothing is sorted.
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        col = column;
                        sortOrder = col.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }
            if (col == null || sortOrder == SortOrder.None)
                return;

            // Sanduhrcursor aktiv
            Application.DoEvents();
            // DoEvents lets pending paint messages run before the wait cursor is set for the sort.
            Cursor.Current = Cursors.WaitCursor;
            // Spalte ist sortierbar
            {
                // Every object is copied into a list and sorted with IdentComparer, using the
                // column's DataPropertyName and direction.
                dgv.BeginEdit(true);
                foreach (IdentData id in bs)
                    lst.Add(id);
                // aufsteigend sortieren
                if (sortOrder == SortOrder.Ascending)
                    lst.Sort(new IdentComparer(col.DataPropertyName, SortOrder.Ascending));
                else if (sortOrder == SortOrder.Descending)
                    lst.Sort(new IdentComparer(col.DataPropertyName, SortOrder.Descending));

                // Ergebnis: bs -> IdentData
                bs.Clear();
                // Clearing and refilling the binding source puts the objects in sorted order; the
                // objects themselves are the same ones, not copies.
                foreach (IdentData id in lst)
                    bs.Add(id);
                lst.Clear();
                lst = null;
                dgv.EndEdit();
            }
            Cursor.Current = Cursors.Default;
            // sortierte Spalte anzeigen
            col.HeaderCell.SortGlyphDirection = sortOrder;
        }
        #endregion

        #region Kontextmenüaktionen
        // TrennContext: Signaltrennung in einer Zeile, egal ob Vektor (Array von Bit)
        // oder normalem Bit
        private void MnuUndefSig_Click(object sender, EventArgs e)
        {
            // Removes the signal flag for the row that was right-clicked, as saved in SelRow, and
            // does nothing if that index is out of range.
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            if (this.SelRow > -1 && this.SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[this.SelRow];
                // For an array element, every element in the project with the same UName loses the
                // flag, and those shown here leave the grid.
                if (id.IsArray)  // Array?: alle gleichen Reals-Ids löschen
                {
                    Dictionary<int, IdentData> lst = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> ksp in lst)
                    {
                        ksp.Value.IsSignal = false;
                        if (bs.Contains(ksp.Value))
                            bs.Remove(ksp.Value);
                    }
                    if (lst.Count > 0)      // aktuelle id-Liste neu aufbauen
                    {
                        mainForm.RealsChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    // A scalar is cleared and removed on its own; afterwards the Reals list is
                    // rebuilt and the node marked dirty.
                    id.IsSignal = false;
                    bs.Remove(id);
                    // aktuelle id-Liste neu aufbauen
                    mainForm.RealsChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }
        // Signal im Begriffsverzeichnis suchen
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            // Opens the identifier search window for the right-clicked row, non-modal and owned by
            // this form.
            IdentData id;
            BindingSource bs = this.identDataBindingSource;

            if (this.SelRow > -1 && this.SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[this.SelRow];
                // im AS-File nach dem Bezeichner suchen und in der ID-Liste (bestehende) markieren
                SearchIdentifierForm frm = new SearchIdentifierForm(mainForm);
                frm.Id = id;
                frm.Show(this);
            }
        }
        // Inspector
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            // Adds the right-clicked row, not the whole selection, to the inspector.
            IdentData id;
            BindingSource bs = this.identDataBindingSource;

            if (this.SelRow > -1 && this.SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[this.SelRow];
                mainForm.AddInspect(id);
            }
        }
        #endregion

        #region Hilfen
        // Handcursor über den Toolbarbuttons
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // While the pointer is over a toolbar button, the whole toolbar shows a hand cursor;
            // MouseLeave puts the default cursor back.
            if (sender is ToolStripButton)
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
        }
        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
        }
        // Focus auf den DatagridView setzen
        public void SetListActive()
        {
            // Called from outside to move keyboard focus to the grid.
            this.ActiveControl = DgvList;
        }
        #endregion
    }
}

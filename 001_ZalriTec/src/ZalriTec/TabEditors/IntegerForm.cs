/*
 * Runs the grid editor for integer identifiers. The constructor and DataChanged load every
 * Integer-typed IdentData from MainForm.AsDatei.IdentList into identDataBindingSource, which
 * DgvList displays. Toolbar buttons, the context menu, keys and mouse handlers all act on the
 * selected rows: remove, cut and paste update both IdentList and the binding source, while copy,
 * cut and export write a text block that starts with ".INTEGER" and ends with ".END". Changes are
 * reported through mainForm.SetDirty, and PreFill suppresses this during initial loading. Order
 * rebuilds the binding source sorted by whichever column header carries a sort glyph. The
 * Tab2Win/Win2Tab buttons move the editor between a tab page and its own window, using remembered
 * window bounds.
 */
namespace ZalriTec.TabEditors
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;


    using As_Datei;


    public partial class IntegerForm : Form
    {
        /// <summary>
        /// Owning main form, used for SetDirty, AddInspect, the inspect and search windows, and
        /// moving this editor between a tab page and a window.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Grid that last received a cell mouse-down, set in dgvIntegerForm_CellMouseDown. It stays
        /// null until the first cell click, and MnuInspect and MnuSearchIdent do nothing while it
        /// is null.
        /// </summary>
        private DataGridView Dgv;
        /// <summary>
        /// Describes this editor's data. Typ is passed to SetDirty and EditIdentDataForm, and ASTyp
        /// filters identifiers when pasting and sets the type of new ones.
        /// </summary>
        private NodeData Nd;

        /// <summary>
        /// True only while the constructor fills the binding source, so the cell-change events
        /// raised by that filling do not mark the document dirty.
        /// </summary>
        private bool PreFill = true;
        /// <summary>
        /// Sentinel -1 meaning "no index". It is used for row positions, the result of CreateArray
        /// and unused array dimensions.
        /// </summary>
        private const int DATASOURCENOTSET = -1;
        /// <summary>
        /// Row index of the last right-clicked data row, used by the context-menu handlers. -1
        /// means no row has been right-clicked yet.
        /// </summary>
        private int SelRow = -1;

        /// <summary>
        /// Window position and size saved when the editor leaves its own window. A Width above zero
        /// tells PageToForm that saved bounds exist to restore.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        /// <summary>
        /// Whether the window was maximized when its bounds were last saved.
        /// </summary>
        private bool LastFormMax;

        private UTF8Encoding UTF8 = new UTF8Encoding(false);


        public IntegerForm(MainForm mainForm)
        {
            // Identifiers are read before InitializeComponent, but they can only be added
            // afterwards, because the binding source is created there.
            Dictionary<int, IdentData> id_lst = MainForm.AsDatei.IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);

            this.mainForm = mainForm;
            this.Nd = new NodeData();
            Nd.Typ = NodeDataTyp.Integer;
            Nd.ASTyp = ASTypes.Integer;
            Nd.ASSubTyp = ASSubTypes.None;

            InitializeComponent();
            DgvList.ForeColor = Color.Black;


            // If adding any identifier throws, the error text is shown and the grid keeps the rows
            // added before the failure. Construction still continues.
            try
            {
                foreach (var item in id_lst)
                {
                    identDataBindingSource.Add(item.Value);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Upload and Download are enabled only while the communication thread is running.
            setRobEnDisIcons(MainForm.CommThr.Started);
            // From here on, cell edits mark the document dirty.
            PreFill = false;


            // Only the glyph is set here and the rows are not sorted. Order(-1) later treats the
            // first column with a glyph as the active sort column.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
        }


        /// <summary>
        /// Fires for every cell change. PreFill keeps the initial load from flagging a change.
        /// </summary>
        private void dgvIntegerForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!PreFill)
            {
                mainForm.Changer = true;
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }

        /// <summary>
        /// Rebuilds the grid from IdentList after outside changes. The current sort is then
        /// reapplied, because the dictionary order need not match the displayed order.
        /// </summary>
        public void DataChanged()
        {
            Dictionary<int, IdentData> id_lst = MainForm.AsDatei.IdentList.FindAll(ASTypes.Integer, ASSubTypes.All, ASSigTypes.All);

            identDataBindingSource.Clear();
            foreach (var item in id_lst)
            {
                identDataBindingSource.Add(item.Value);
            }
            Order(DgvList);
        }

        /// <summary>
        /// Selects every row whose UNameArray equals that of fld.Id and deselects all others. Row
        /// index is used as binding-source index, which holds because sorting rebuilds the binding
        /// source rather than sorting the grid. If several rows match, Position ends on the last
        /// one.
        /// </summary>
        public void SetActualField(FLocData fld)
        {
            IdentData id;
            int idx = DATASOURCENOTSET;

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


        private void dgvIntegerForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }
        private void dgvIntegerForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Opens EditIdentDataForm in New mode with a fresh identifier whose type is fixed to
        /// Integer. Only type and subtype editing are locked, while array editing is allowed.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            EditIdentDataForm IdForm = new EditIdentDataForm();
            IdentData Id = null;
            int idx = DATASOURCENOTSET;

            IdForm.Id = new IdentData();
            IdForm.Mode = IdentMode.New;
            IdForm.NodeTyp = Nd.Typ;
            IdForm.AllowTypEdit = false;
            IdForm.AllowSubtypeEdit = false;
            IdForm.AllowArrayEdit = true;
            IdForm.AllowArrayField = true;
            IdForm.Id.Typ = Nd.ASTyp;

            IdForm.ShowDialog();

            if (IdForm.DialogResult == DialogResult.OK)
            {
                Id = IdForm.Id;

                // A non-null Id from the dialog is added as a single row. Otherwise the dialog's
                // NewIDs are all added, and the first of them becomes the row to focus.
                if (Id != null)
                {
                    identDataBindingSource.Add(Id);
                }
                else if (IdForm.NewIDs.Count > 0)
                {
                    foreach (IdentData item in IdForm.NewIDs)
                    {
                        identDataBindingSource.Add(item);
                    }
                    Id = IdForm.NewIDs[0];
                }

                if (Id != null)
                {
                    // The list is re-sorted before the new row is looked up, because Order
                    // rebuilds the binding source and changes row positions.
                    Order(DgvList, -1);
                    idx = identDataBindingSource.IndexOf(Id);
                    if (idx > DATASOURCENOTSET)
                    {
                        DgvList.CurrentCell = DgvList.Rows[idx].Cells[1];
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected identifiers from IdentList and the grid after a Yes/No
        /// confirmation.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {

            List<IdentData> rows = new List<IdentData>();
            int cori = 0;

            var dr = MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            // Items are collected first, because removing from the binding source while walking
            // SelectedRows would shift the row indexes.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                rows.Add((IdentData)identDataBindingSource[row.Index]);
            }

            foreach (IdentData Id in rows)
            {
                // An identifier that IdentList refuses to remove is counted in cori and stays in
                // the grid. For example, with 3 selected rows and 1 refusal, 3 > 1, so
                // autocomplete is resynced and the document is marked dirty.
                if (MainForm.AsDatei.IdentList.Remove(Id))
                {
                    identDataBindingSource.Remove(Id);
                }
                else
                {
                    cori++;
                }
            }

            if (rows.Count > cori)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            rows.Clear();
            rows = null;
        }

        /// <summary>
        /// Edits the current row's bound identifier in place through the dialog. ResetCurrentItem
        /// then repaints only that row when the dialog returns OK.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (DgvList.CurrentRow == null)
            {
                return;
            }

            IdentData Id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (Id != null)
            {
                EditIdentDataForm IdForm = new EditIdentDataForm();
                IdForm.Id = Id;
                IdForm.Mode = IdentMode.Edit;
                IdForm.NodeTyp = Nd.Typ;
                IdForm.AllowTypEdit = false;
                IdForm.AllowSubtypeEdit = false;
                IdForm.AllowArrayEdit = true;

                if(IdForm.ShowDialog() == DialogResult.OK)
                {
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


        /// <summary>
        /// Puts the selected identifiers on the clipboard as Unicode text. The block is ".INTEGER",
        /// one ContentToString line per row and ".END", followed by a comment section that starts
        /// with IDECmntExpHeader and holds one export comment per row.
        /// </summary>
        private void Copy()
        {
            if (DgvList.SelectedRows.Count < 1)
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IdentData id;
            StringBuilder id_list = new StringBuilder();
            StringBuilder id_list_comment = new StringBuilder();

            id_list.AppendLine(".INTEGER");
            id_list_comment.AppendLine(ASDatei.IDECmntExpHeader);
            id_list_comment.AppendLine(".* @@@ INTEGER @@@");


            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                id_list.AppendLine(id.ContentToString());
                id_list_comment.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));

            }
            id_list.AppendLine(".END");

            // The comment section is appended after ".END". Paste only requires ".INTEGER" to
            // appear somewhere in the text.
            Clipboard.SetText(id_list.Append(id_list_comment).ToString(), TextDataFormat.UnicodeText);

            id_list.Clear();
            id_list_comment.Clear();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Does the same as Copy, and then removes the copied identifiers from the document.
        /// </summary>
        private void Cut()
        {
            if (DgvList.SelectedRows.Count < 1)
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IdentData id;
            StringBuilder id_list = new StringBuilder();
            StringBuilder id_list_comment = new StringBuilder();
            List<IdentData> id_to_remove = new List<IdentData>();

            id_list.AppendLine(".INTEGER");
            id_list_comment.AppendLine(ASDatei.IDECmntExpHeader);
            id_list_comment.AppendLine(".* @@@ INTEGER @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                id_list.AppendLine(id.ContentToString());
                id_list_comment.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                id_to_remove.Add(id);
            }
            id_list.AppendLine(".END");

            Clipboard.SetText(id_list.Append(id_list_comment).ToString(), TextDataFormat.UnicodeText);

            id_list.Clear();
            id_list_comment.Clear();

            // Each item is removed from IdentList and from the binding source before Dispose is
            // called, so no list still refers to it when it is disposed.
            foreach (IdentData item in id_to_remove)
            {
                MainForm.AsDatei.IdentList.Remove(item);
                identDataBindingSource.Remove(item);
                item.Dispose();
            }
            id_to_remove.Clear();

            mainForm.SetDirty(true, Nd.Typ, "", false);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }



        /// <summary>
        /// Adds identifiers from clipboard text in the Copy format. Any key clash with an existing
        /// identifier is resolved by renaming or by stepping an array index.
        /// </summary>
        private void Paste()
        {
            ASDatei dat;

            Dictionary<int, IdentData> id_new;
            Dictionary<int, IdentData> id_lst;


            IdentData id_neu;

            string clipdata;
            string base_name;
            bool Full = false;
            bool NameToLong = false;
            int rue = 1;
            int dim = 0;

            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                return;
            }

            clipdata = Clipboard.GetText(TextDataFormat.UnicodeText);
            // Text without the ".INTEGER" marker is ignored without any message.
            if (!clipdata.Contains(".INTEGER"))
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            dat = new ASDatei();

            // The text is parsed into a temporary ASDatei limited to Nd.ASTyp, so the loaded
            // document is not touched until each entry has been checked.
            dat.LoadASData(clipdata, false, true, false, Nd.ASTyp);

            id_new = dat.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
            if (id_new.Count < 1)
            {
                dat.Dispose();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
          

            // id_lst holds the keys of existing identifiers. Every pasted entry is added to it as
            // well, so later entries in the same paste also avoid its key.
            id_lst = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
            foreach (var item in id_new)
            {
                // The counter restarts at 1 for each pasted entry.
                rue = 1;
                
                // A key clash means this identifier already exists, so it gets a new name or array
                // index before being added.
                if (id_lst.ContainsKey(item.Key))
                {
                    id_neu = new IdentData(item.Value);
                    base_name = id_neu.Name;

                    // Scalars, and arrays whose first index is negative, get a numeric suffix on
                    // the name. For example, "CNT" tries "CNT1", then "CNT2" and so on, until
                    // GetHashCode yields a key not in id_lst.
                    if (!id_neu.IsArray || id_neu.ArrayIndex[0] < 0)
                    {
                        //keine Array
                        id_neu.Name = base_name + string.Format("{0}", rue++);
                        while (id_lst.ContainsKey(id_neu.GetHashCode()))
                        {
                            id_neu.Name = base_name + string.Format("{0}", rue++);
                        }
                    }
                    else
                    {
                        //hochzählen Array
                        rue = 0;
                        // For arrays, the search runs from the third dimension down to find the
                        // last index that is not negative, and that index is stepped. For example,
                        // ArrayIndex {3,5,-1} selects dimension 1 and tries 6, then 7 and so on,
                        // until the key is free.
                        for (int i = 2; i >= 0; i--)
                        {
                            if (id_neu.ArrayIndex[i] >= 0)
                            {
                                rue = id_neu.ArrayIndex[i];
                                dim = i;
                                break;
                            }
                        }
                        id_neu.SetArrayIndex(dim, ++rue);
                        while (id_lst.ContainsKey(id_neu.GetHashCode()))
                        {
                            id_neu.SetArrayIndex(dim, ++rue);
                        }
                    }
                    
                    identDataBindingSource.Add(id_neu);
                    MainForm.AsDatei.IdentList.Add(id_neu);
                    id_lst.Add(id_neu.GetHashCode(), id_neu);

                    Full = true;
                    // The warning is shown once after the loop, however many renamed names exceed
                    // 15 characters. Only renamed entries are checked.
                    if (id_neu.Name.Length > 15)
                    {
                        NameToLong = true;
                    }
                }
                else
                {
                    //Wert bleibt erhalten
                    id_neu = new IdentData(item.Value);
                    // Without a clash, the pasted entry keeps its name and value.
                    identDataBindingSource.Add(id_neu);
                    MainForm.AsDatei.IdentList.Add(id_neu);
                    id_lst.Add(id_neu.GetHashCode(), id_neu);

                    Full = true;
                }

            }

            // The sort and the dirty flag are applied only if at least one entry was added.
            if (Full)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList, -1);
            }
            
            if (NameToLong)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
           
            id_lst.Clear();
            id_new.Clear();
            dat.Dispose();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Double-clicking a data row opens the edit dialog. Header clicks (row -1), the case with
        /// no current row, and cells already in edit mode are ignored.
        /// </summary>
        private void dgvIntegerForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || ((DataGridView)sender).CurrentRow == null || ((DataGridView)sender).CurrentCell.IsInEditMode)
            {
                return;
            }
            BtnEdit_Click(this, new EventArgs());
        }

        /// <summary>
        /// Keyboard shortcuts: Delete removes (after confirmation), Insert adds, Return edits, and
        /// Ctrl+C/X/V copy, cut and paste. Setting Handled stops the grid's own handling of these
        /// keys, such as Return moving to the next row.
        /// </summary>
        private void dgvIntegerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                BtnRemove_Click(sender, e);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Insert)
            {
                BtnAdd_Click(sender, e);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                BtnEdit_Click(sender, e);
                e.Handled = true;
            }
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

        private void dgvIntegerForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

            // The sender is recorded for every button, so the context-menu handlers know which
            // grid and binding source to read.
            Dgv = (DataGridView)sender;

            if (e.Button == MouseButtons.Right)
            {
                // Header rows report -1 and open no menu here.
                int cl = e.RowIndex;
                if (cl < 0)
                {
                    return;
                }

                // e.X and e.Y are relative to the cell. The cell's display rectangle origin is
                // added so the menu opens at the mouse point within the grid.
                Rectangle r = Dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                SelRow = cl;
                Dgv.CurrentCell = Dgv.Rows[cl].Cells[1];
                // The right-clicked row becomes the only selected row, so the menu actions apply
                // to exactly that row.
                for (int i = 0; i < Dgv.Rows.Count; i++)
                {
                    Dgv.Rows[i].Selected = false;
                }

                Dgv.Rows[cl].Selected = true;
                CMListe.Show(Dgv, r.Left + e.X, r.Top + e.Y);

            }
        }

        /// <summary>
        /// Opens the context menu on any right-click over the grid, using grid-relative
        /// coordinates. SelRow is not changed here, so the menu items act on the last row that was
        /// right-clicked.
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CMListe.Show(DgvList, e.X, e.Y);
            }

        }

        /// <summary>
        /// Adds the last right-clicked identifier to the main form's inspect list. The bounds check
        /// guards against a row index that is out of range after rows were removed.
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            IdentData Id;
            if (Dgv == null)
            {
                return;
            }
            BindingSource bind = (BindingSource)Dgv.DataSource;

            if (SelRow > DATASOURCENOTSET && SelRow < Dgv.Rows.Count)
            {
                Id = (IdentData)bind[SelRow];
                mainForm.AddInspect(Id);
            }
        }


        /// <summary>
        /// Enables or disables the controller transfer buttons. The constructor calls it with the
        /// communication thread state.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
        }

        /// <summary>
        /// Opens a modeless search window, owned by this form, for the last right-clicked
        /// identifier.
        /// </summary>
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            IdentData Id;
            if (Dgv == null)
            {
                return;
            }
            BindingSource bind = (BindingSource)Dgv.DataSource;

            if (SelRow > DATASOURCENOTSET && SelRow < Dgv.Rows.Count)
            {
                Id = (IdentData)bind[SelRow];
                SearchIdentifierForm IdForm = new SearchIdentifierForm(mainForm);
                IdForm.Id = Id;
                IdForm.Show(this);
            }
        }

        /// <summary>
        /// Adds every selected row, in display order, to the inspect list.
        /// </summary>
        private void BtnInspect_Click(object sender, EventArgs e)
        {
            int i;
            IdentData id;
            for (i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    mainForm.AddInspect(id);
                }
            }
        }

        /// <summary>
        /// Adds identifiers to IdentList, the grid and id_lst for array elements built from id, and
        /// returns the binding-source row of the first one. A dimension is expanded only when its
        /// size in id.ArrayIndex is set and its start index is at least 0 and smaller than that
        /// size.
        /// </summary>
        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, Dictionary<int, IdentData> id_lst)
        {
            int rid = DATASOURCENOTSET;

            bool i1 = (id.ArrayIndex[0] > DATASOURCENOTSET) && idx1 < id.ArrayIndex[0] && idx1 > DATASOURCENOTSET;
            bool i2 = (id.ArrayIndex[1] > DATASOURCENOTSET) && idx2 < id.ArrayIndex[1] && idx2 > DATASOURCENOTSET;
            bool i3 = (id.ArrayIndex[2] > DATASOURCENOTSET) && idx3 < id.ArrayIndex[2] && idx3 > DATASOURCENOTSET;

            IdentData idn;
            int a1, a2, a3;
            int row;

            // Example: with ArrayIndex {2,-1,-1} and idx1 = 0, only dimension 1 is expanded,
            // giving elements 0, 1 and 2, since the bound is inclusive. Unexpanded dimensions are
            // stored as -1.
            if (i1)
            {
                for (a1 = idx1; a1 <= (id.ArrayIndex[0]); a1++)
                {
                    if (i2)
                    {
                        for (a2 = idx2; a2 <= (id.ArrayIndex[1]); a2++)
                        {
                            if (i3)
                            {
                                for (a3 = idx3; a3 <= (id.ArrayIndex[2]); a3++)
                                {
                                    idn = new IdentData(id);
                                    idn.SetArrayIndex(0, a1);
                                    idn.SetArrayIndex(1, a2);
                                    idn.SetArrayIndex(2, a3);
                                    MainForm.AsDatei.IdentList.Add(idn);

                                    row = identDataBindingSource.Add(idn);
                                    // Entries are keyed by binding-source row. A row number
                                    // already in id_lst would make Dictionary.Add throw.
                                    id_lst.Add(row, idn);
                                    if (rid < 0)
                                    {
                                        rid = row;
                                    }
                                    idn.IsArray = true;
                                }
                            }
                            else
                            {
                                idn = new IdentData(id);
                                idn.SetArrayIndex(0, a1);
                                idn.SetArrayIndex(1, a2);
                                idn.SetArrayIndex(2, DATASOURCENOTSET);
                                MainForm.AsDatei.IdentList.Add(idn);

                                row = identDataBindingSource.Add(idn);
                                id_lst.Add(row, idn);
                                if (rid < 0)
                                {
                                    rid = row;
                                }
                                idn.IsArray = true;
                            }
                        }
                    }
                    else
                    {
                        idn = new IdentData(id);
                        idn.SetArrayIndex(0, a1);
                        idn.SetArrayIndex(1, DATASOURCENOTSET);
                        idn.SetArrayIndex(2, DATASOURCENOTSET);
                        MainForm.AsDatei.IdentList.Add(idn);

                        row = identDataBindingSource.Add(idn);
                        id_lst.Add(row, idn);
                        if (rid < 0)
                        {
                            rid = row;
                        }
                        idn.IsArray = true;
                    }
                }
            }
            else
            {
                // When the first dimension is not expanded, the passed identifier itself is added
                // as one entry.
                MainForm.AsDatei.IdentList.Add(id);
                row = identDataBindingSource.Add(id);
                id_lst.Add(row, id);
                if (rid < 0)
                {
                    rid = row;
                }
            }

            MainForm.Instance.SyncAutoComplete();
            return rid;
        }

        /// <summary>
        /// Toggles the editor between tab and window. From a tab page it opens a window, restoring
        /// the saved bounds if Width &gt; 0. From a window it first saves the window's bounds and
        /// state, then docks the editor back into a tab.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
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
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)this.Parent);
            }
        }

        /// <summary>
        /// Performs the same toggle as BtnTab2Win_Click. Which way it moves depends only on the
        /// current parent.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = (this.Parent is Form);
            BtnWin2Tab.Visible = (this.Parent is TabPage);
            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)this.Parent);
            }
        }

        /// <summary>
        /// Closes the hosting window, or removes the hosting tab page from the main tab control.
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            if (this.Parent is Form)
            {
                ((Form)Parent).Close();
            }
            else
            {
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
            }
        }

        /// <summary>
        /// Only the button that fits the current host is shown. Column 1 also gets an ascending
        /// glyph, but Order(-1) still picks column 0, because it takes the first column that has a
        /// glyph.
        /// </summary>
        private void IntegerForm_Shown(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = this.Parent is Form;
            BtnTab2Win.Visible = this.Parent is TabPage;
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Sets Values[0] of each selected identifier from a line of a chosen text file. A file
        /// that cannot be read shows an error and nothing changes.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData id;
            List<string> id_line;
            CultureInfo nc = new CultureInfo("en-US");

            OpenFileDialog od = new OpenFileDialog();
            char[] delimiters = new char[] { ' ' };

            string content;
            string id_row;

            od.Title = MainForm.rm.GetString("mainform_import_reals");
            od.Filter = "Integer file (*.int)|*.int|AS file (*.as)|*.as|All files (*.*)|*.*";
            od.Multiselect = false;
            od.CheckFileExists = true;
            od.InitialDirectory = mainForm.ProjectDir;

            if (od.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    content = File.ReadAllText(od.FileName, MainForm.AsEncoding);
                }
                catch (Exception eo)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + eo.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (DataGridViewRow row in DgvList.Rows)
                {
                    if (row.Selected)
                    {
                        id = (IdentData)identDataBindingSource[row.Index];
                        // The search is case-insensitive and takes the first line that starts with
                        // the array name and a space. The value is the third space-separated
                        // token on that line, parsed with en-US rules, so "." is the decimal
                        // point. A token that does not parse stores 0.
                        int idx = ("\r\n" + content.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                        if (idx > -1)
                        {
                            // The value line must end in CRLF, so a matching last line without a
                            // line break is not imported. Rows with fewer than three tokens are
                            // left unchanged and stay selected.
                            int rpos = content.ToUpper().IndexOf("\r\n", idx);
                            if (rpos > -1)
                            {
                                id_row = content.Substring(idx, rpos - idx);
                                id_line = id_row.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                                if (id_line.Count >= 3)
                                {
                                    if (!double.TryParse(id_line[2], NumberStyles.Number, nc, out id.Values[0]))
                                    {
                                        id.Values[0] = 0;
                                    }
                                    mainForm.SetDirty(true, Nd.Typ, "", true);
                                    identDataBindingSource.ResetItem(row.Index);

                                    // Imported rows are deselected, so the rows still selected
                                    // after the import are the ones not found.
                                    row.Selected = false;
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected rows in the Copy format, without the comment section, using
        /// MainForm.AsEncoding. No file is written when no row is selected.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog sd = new SaveFileDialog();
            string content = ".INTEGER\r\n";
            int n = 0;

            sd.OverwritePrompt = true;
            sd.InitialDirectory = mainForm.ProjectDir;
            sd.Title = MainForm.rm.GetString("mainform_export_reals");
            sd.Filter = "Integer file (*.int)|*.int|AS file (*.as)|*.as|All files (*.*)|*.*";

            if (sd.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        content = content + id.ContentToString() + "\r\n";
                        n++;
                    }
                }
                content += ".END\r\n";
                if (n > 0)
                {
                    File.WriteAllText(sd.FileName, content, MainForm.AsEncoding);
                }
            }
        }

        /// <summary>
        /// Reads current values from the controller for the selected rows. Each row copies
        /// AktValues[0] into Values[0], is repainted and deselected, and one SetDirty call follows
        /// if anything changed.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            IdentData id;
            bool chg = false;

            for (int i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected == true)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    id.GetAktValues(false);
                    id.Values[0] = id.AktValues[0];

                    identDataBindingSource.ResetItem(DgvList.Rows[i].Index);

                    DgvList.Rows[i].Selected = false;
                    chg = true;
                }
            }
            if (chg)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }
        }

        /// <summary>
        /// After confirmation, sends each selected identifier's values to the controller through
        /// SetAktValues. It returns early when communication is not running, and the document is
        /// not marked dirty.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            DialogResult dr;

            if (!MainForm.CommThr.Started)
            {
                return;
            }

            //Bestätigung
            dr = MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul), MainForm.rm.GetString("upload_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                id.SetAktValues();
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void dgvIntegerForm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Column index 1 is the read-only NameArray column. Data errors there are cancelled,
            // and other columns fall back to the grid's default handling.
            if (e.ColumnIndex == 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Toggles the sort on the clicked column. A column with no glyph or a descending one
        /// becomes ascending, and an ascending one becomes descending. All other glyphs are cleared
        /// so Order sees a single sort column.
        /// </summary>
        private void dgvIntegerForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            DataGridView dgv = sender as DataGridView;
            DataGridViewColumn clickedColumn = dgv.Columns[e.ColumnIndex];
            SortOrder sortOrder = clickedColumn.HeaderCell.SortGlyphDirection;

            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Index != e.ColumnIndex)
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            if (sortOrder == SortOrder.None || sortOrder == SortOrder.Descending)
            {
                sortOrder = SortOrder.Ascending;
            }
            else
            {
                sortOrder = SortOrder.Descending;
            }

            clickedColumn.HeaderCell.SortGlyphDirection = sortOrder;
            Order(dgv, e.ColumnIndex);
        }

        /// <summary>
        /// Sorts the rows by the column at idx, or by the first column with a sort glyph when idx
        /// is -1. It does nothing when the list is empty or no column carries a glyph.
        /// </summary>
        private void Order(DataGridView dgv, int idx = -1)
        {
            BindingSource bind = (BindingSource)dgv.DataSource;
            DataGridViewColumn sortCol = null;
            SortOrder order = SortOrder.None;
            List<IdentData> vlst = new List<IdentData>();


            if (bind.Count < 1)
            {
                return;
            }

            if (idx > dgv.Columns.Count)
            {
                return;
            }

            if (idx > DATASOURCENOTSET)
            {
                sortCol = dgv.Columns[idx];
                order = sortCol.HeaderCell.SortGlyphDirection;
            }
            else
            {
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        sortCol = column;
                        order = sortCol.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }

            if (sortCol == null || order == SortOrder.None)
            {
                return;
            }

            // Pending window messages are processed before the wait cursor appears.
            Application.DoEvents();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            dgv.BeginEdit(true);

            // The items are copied out and sorted with IdentComparer on the column's
            // DataPropertyName. The binding source is then cleared and refilled in that order, so
            // row index and binding-source index stay equal.
            foreach (IdentData id in bind)
            {
                vlst.Add(id);
            }

            vlst.Sort(new IdentComparer(sortCol.DataPropertyName, order));
            bind.Clear();
            foreach (IdentData id in vlst)
            {
                bind.Add(id);
            }
            vlst.Clear();
            vlst = null;

            dgv.EndEdit();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // The glyph is set again after the refill, so it stays on this column after the
            // rebuild.
            sortCol.HeaderCell.SortGlyphDirection = order;
        }

        /// <summary>
        /// Each time the editor gains focus inside its own window, the window's bounds and
        /// maximized state are saved for a later move back from a tab.
        /// </summary>
        private void IntegerForm_Enter(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = this.Parent is Form;
            BtnTab2Win.Visible = this.Parent is TabPage;
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Shows a hand cursor over toolbar buttons. MouseLeave restores the default cursor.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Gives the grid keyboard focus, so the list shortcuts work right away.
        /// </summary>
        public void SetListActive()
        {
            this.ActiveControl = DgvList;
        }
    }
}

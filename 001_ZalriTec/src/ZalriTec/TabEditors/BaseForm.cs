/*
 * Lists the identifiers of type Trans and subtype Base from the shared MainForm.AsDatei.IdentList
 * in a grid and lets the user edit, reclassify, copy, import, export and exchange them with the
 * robot. The constructor fills identDataBindingSource, and cell edits afterwards mark the document
 * dirty through mainForm.SetDirty. Context-menu handlers act on SelRow, which a right-click on a
 * cell records, while toolbar and keyboard handlers act on DgvList.SelectedRows. Both look up
 * items by indexing the binding source with a grid row index, so they rely on grid rows staying in
 * binding-source order. Order re-sorts the binding source by hand from the header sort glyphs and
 * runs after reload, add and paste. The robot buttons only act while MainForm.CommThr.Started is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec.TabEditors {
    public partial class BaseForm : Form {

        /// <summary>
        /// Fixed descriptor of this view: Nd.Typ is passed to every SetDirty call, and Nd.ASTyp
        /// filters pasted identifiers, types new ones and drives the array lookup in
        /// BtnUndef_Click.
        /// </summary>
        private As_Datei.NodeData Nd;

        /// <summary>
        /// Owning main window, used for dirty marking, the Trans/Tools/Frames change notifications,
        /// inspect entries and moving this view between a tab page and a window.
        /// </summary>
        MainForm mainForm;

        /// <summary>
        /// Geometry of the hosting window, captured while the view floats in a Form and handed to
        /// PageToForm; LastFormSize.Width &gt; 0 is passed as a flag that stays false until a size
        /// has been captured.
        /// </summary>
        Point LastFormLocation = new Point();
        Size LastFormSize = new Size(0,0);
        bool LastFormMax = false;
        /// <summary>
        /// True while the constructor fills the grid, so that CellValueChanged does not mark the
        /// document dirty during loading.
        /// </summary>
        bool PreFill = true;
        /// <summary>
        /// Row index recorded by a right-click on a cell; -1 means none, and every context-menu
        /// handler checks it against the current row count before using it.
        /// </summary>
        int SelRow = -1;
        /// <summary>
        /// UTF-8 encoder that writes no byte-order mark.
        /// </summary>
        UTF8Encoding UTF8 = new UTF8Encoding(false);
        /// <summary>
        /// Read once from MainForm.AsDatei when the instance is created, before the constructor
        /// body runs, and used only to show or hide the ArmNumber column.
        /// </summary>
        private bool IsDuAro = MainForm.AsDatei.IsDuAro;

        #region Init & Usage

        /// <summary>
        /// Queries the base identifiers, builds Nd, creates the controls and then fills the grid;
        /// PreFill is cleared only after the list and the arm options are loaded.
        /// </summary>
        public BaseForm(MainForm mainForm){
            // FindAll returns a dictionary keyed by each identifier's hash code; only the values
            // are bound to the grid.
            var baseTransList = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Trans, As_Datei.ASSubTypes.Base, As_Datei.ASSigTypes.All);

            this.mainForm = mainForm;

            Nd = new As_Datei.NodeData();
            Nd.Typ = As_Datei.NodeDataTyp.Base;
            Nd.ASTyp = As_Datei.ASTypes.Trans;
            Nd.ASSubTyp = As_Datei.ASSubTypes.Base;

            // Must run before any binding source or column is touched, because it creates them.
            InitializeComponent();
            DgvList.ForeColor = Color.Black;

            // If an add throws, the error is shown and the grid keeps the identifiers added up to
            // that point.
            try {
                foreach (var t in baseTransList) {
                    identDataBindingSource.Add(t.Value);
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Ids 0, 1 and 2 feed the ArmNumber combo column, which stores Id in the row's
            // ArmNumber property and shows Text.
            BsArmOptions.Add(new ArmOptions(0, MainForm.rmNames.GetString("arm_0")));
            BsArmOptions.Add(new ArmOptions(1, MainForm.rmNames.GetString("arm_1")));
            BsArmOptions.Add(new ArmOptions(2, MainForm.rmNames.GetString("arm_2")));

            PreFill = false;

            // Robot-related buttons start enabled only if the communication thread is already
            // running; setRobEnDisIcons keeps them in step later.
            setRobEnDisIcons(MainForm.CommThr.Started);

            // Columns Value01 to Value06 keep their designer visibility; each column from Value07
            // to Value16 shows only when the axis count reaches its number, e.g. NumAxis 7 shows
            // Value07 and hides Value08 to Value16.
            value07DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 7;
            value08DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 8;
            value09DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 9;
            value10DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 10;
            value11DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 11;
            value12DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 12;
            value13DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 13;
            value14DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 14;
            value15DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 15;
            value16DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 16;

            this.ArmNumber.Visible = IsDuAro;
            // Gives column 0 an ascending glyph so that Order, which needs a glyph to know what to
            // sort by, has a sort column from the start.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            DgvList.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
        }

        public void setDataSource(DataTable dataTable) {
        }

        /// <summary>
        /// Moves keyboard focus to the grid, e.g. when the view is brought forward.
        /// </summary>
        public void SetListActive() {
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Enables or disables upload, download, set-base and get-base together, passed the current
        /// connection state.
        /// </summary>
        public void setRobEnDisIcons(bool status) {
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
            BtnSetBase.Enabled = status;
            BtnGetCurrBase.Enabled = status;
        }

        #endregion Init & Usage

        #region Function
     
        /// <summary>
        /// Any committed cell change marks the Base node dirty, except during the constructor's
        /// initial fill.
        /// </summary>
        private void dgvBaseForm_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (!PreFill) {
                mainForm.SetDirty(true, Nd.Typ, "");
            }
        }

        private void dOJMOVEToolStripMenuItem_Click(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// Rebuilds the grid from the shared identifier list after outside changes, then re-applies
        /// whichever column currently carries a sort glyph; selection and position are lost by the
        /// clear.
        /// </summary>
        public void DataChanged() {

            var baseTransList = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Trans, As_Datei.ASSubTypes.Base, As_Datei.ASSigTypes.All);

            identDataBindingSource.Clear();
            foreach (var t in baseTransList) {
                identDataBindingSource.Add(t.Value);
            }

            Order(DgvList);
        }

        /// <summary>
        /// Selects every row whose UNameArray equals the field's identifier and deselects all
        /// others; the binding position ends on the last matching row, or stays unchanged if none
        /// matches.
        /// </summary>
        public void SetActualField(As_Datei.FLocData fld) {

            int rowIdx = -1;
            IdentData id;

            foreach (DataGridViewRow row in DgvList.Rows) {
                rowIdx = row.Index;
                // Indexes the binding source with the grid row index, which only matches while
                // rows follow binding-source order.
                id = (IdentData)identDataBindingSource[rowIdx];
                row.Selected = id.UNameArray == fld.Id.UNameArray;
                if (row.Selected) identDataBindingSource.Position = rowIdx;
            }

        }

        /// <summary>
        /// Sorts by copying the items out, sorting them with IdentComparer on the sort column's
        /// DataPropertyName and direction, then clearing and re-adding them; with idx -1 the first
        /// column in the Columns collection that has a glyph decides.
        /// </summary>
        private void Order(DataGridView dgv, int idx = -1) {
            BindingSource bindingS = (BindingSource)dgv.DataSource;
            DataGridViewColumn sortCol = null;
            SortOrder sortOrder = SortOrder.None;
            List<IdentData> sortList = new List<IdentData>();

            // An empty list or a column index past the column count leaves the order unchanged.
            if (bindingS.Count < 1) return;
            if (idx > dgv.Columns.Count) return;

            if (idx > -1) {
                sortCol = dgv.Columns[idx];
                sortOrder = sortCol.HeaderCell.SortGlyphDirection;
            } else {
                foreach (DataGridViewColumn col in dgv.Columns) {
                    if (col.HeaderCell.SortGlyphDirection != SortOrder.None) {
                        sortCol = col;
                        sortOrder = sortCol.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }

            // Without a glyph there is no direction to sort by, so the current order is kept.
            if (sortCol == null || sortOrder == SortOrder.None) return;

            // Lets pending window messages run before the wait cursor is set for the rebuild.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            dgv.BeginEdit(true);

            foreach (IdentData id in bindingS) {
                sortList.Add(id);
            }
            sortList.Sort(new IdentComparer(sortCol.DataPropertyName, sortOrder));

            // Clear followed by the adds makes the grid rebuild all rows in the new order; the
            // current selection does not survive this.
            bindingS.Clear();
            foreach (var id in sortList) {
                bindingS.Add(id);
            }
            sortList.Clear();

            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // Writes the glyph back after the rebuild so that the next Order call with idx -1
            // finds the same column and direction.
            sortCol.HeaderCell.SortGlyphDirection = sortOrder;
        }

        #region Events

        /// <summary>
        /// On a right-click on a data cell, selects only that row, records it in SelRow and opens
        /// the context menu at the click point.
        /// </summary>
        private void dgvBaseForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {

            if (e.Button != MouseButtons.Right) return;
            int rowIdx = e.RowIndex;
            // Rows with index -1 are the header row, so they never set SelRow.
            if (rowIdx < 0) return;  //-1 : Zeilenkopfzelle rausklicken
            // e.X and e.Y are relative to the cell, so the cell's display rectangle is added to
            // get grid coordinates for the menu.
            Rectangle rC = DgvList.GetCellDisplayRectangle(e.ColumnIndex, rowIdx, true);

            //CELL_MOUSEDOWN soll zuerst fertig gemacht werden (Zelle fokussiert anclicken)
            SelRow = rowIdx;
            // Column 1 becomes the current cell, which moves the grid's current row to the clicked
            // row as well.
            DgvList.CurrentCell = DgvList.Rows[e.RowIndex].Cells[1];
            for(int i=0; i<DgvList.Rows.Count; i++) {
                DgvList.Rows[i].Selected = false;
            }
            DgvList.Rows[rowIdx].Selected = true;
            CMListe.Show(DgvList, rC.Left + e.X, rC.Top + e.Y);
        }

        /// <summary>
        /// A right-click anywhere on the grid opens the same menu; SelRow is not changed here, so
        /// menu items act on the row recorded by the last right-click on a cell.
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e) {
            if(e.Button == MouseButtons.Right) {
                CMListe.Show(DgvList, e.X, e.Y);
            }
        }

        /// <summary>
        /// Clears the Base flag of the recorded row and drops it from this list; the identifier
        /// stays in the shared IdentList and TransChanged notifies the main window.
        /// </summary>
        private void MnuUndef_Click(object sender, EventArgs e) {
            IdentData id;
            BindingSource bindingS = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count) {

                id = (IdentData)bindingS[SelRow];

                // For an array, every element sharing the item's Typ and UName is cleared and
                // removed, e.g. right-clicking P[2] also takes P[1] and P[3] out of the list.
                if (id.IsArray) {
                    var arrayList = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);

                    foreach (var a in arrayList) {
                        a.Value.IsBase = false;
                        if (bindingS.Contains(a.Value)) {
                            bindingS.Remove(a.Value);
                        }
                    }

                    // Notifications and dirty marking only happen if the lookup found any element.
                    if (arrayList.Count > 0) {
                        mainForm.TransChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "");
                    }

                } else {
                    id.IsBase = false;
                    bindingS.Remove(id);
                    mainForm.TransChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "");
                }
            }
        }

        /// <summary>
        /// Moves the recorded row's identifier, or all elements of its array, from bases to tools
        /// by switching IsBase off and IsTool on, then notifies ToolsChanged.
        /// </summary>
        private void MnuAsTool_Click(object sender, EventArgs e) {
            IdentData id;
            BindingSource bindingS = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count) {

                id = (IdentData)bindingS[SelRow];

                if (id.IsArray) {
                    var arrayList = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);

                    foreach (var a in arrayList) {
                        a.Value.IsBase = false;
                        a.Value.IsTool = true;
                        if (bindingS.Contains(a.Value)) {
                            bindingS.Remove(a.Value);
                        }
                    }

                    if (arrayList.Count > 0) {
                        mainForm.ToolsChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "");
                    }

                } else {
                    id.IsBase = false;
                    id.IsTool = true;
                    bindingS.Remove(id);
                    mainForm.ToolsChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "");
                }
            }
        }

        /// <summary>
        /// Same pattern as MnuAsTool_Click, but sets IsFrame and notifies FramesChanged.
        /// </summary>
        private void MnuAsFrame_Click(object sender, EventArgs e) {
            IdentData id;
            BindingSource bindingS = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count) {

                id = (IdentData)bindingS[SelRow];

                if (id.IsArray) {
                    var arrayList = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);

                    foreach (var a in arrayList) {
                        a.Value.IsBase = false;
                        a.Value.IsFrame = true;
                        if (bindingS.Contains(a.Value)) {
                            bindingS.Remove(a.Value);
                        }
                    }

                    if (arrayList.Count > 0) {
                        mainForm.FramesChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "");
                    }
                } else {
                    id.IsBase = false;
                    id.IsFrame = true;
                    bindingS.Remove(id);
                    mainForm.FramesChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "");
                }
            }
        }

        /// <summary>
        /// Multi-selection version of MnuUndef_Click: all selected rows lose the Base flag and
        /// leave the grid, while staying in the shared IdentList.
        /// </summary>
        private void BtnUndef_Click(object sender, EventArgs e) {
            IdentData id;
            BindingSource bindingS = (BindingSource)DgvList.DataSource;
            Dictionary<int, IdentData> arrayList;
            List<IdentData> identList = new List<IdentData>();
            Dictionary<string, IdentData> arrayIdList = new Dictionary<string, IdentData>();

            // Zu löschende Ident sammeln, um doppeltes löschen außen vor zu lassen
            foreach (DataGridViewRow row in DgvList.SelectedRows) {
                // Collecting first avoids changing the binding source while SelectedRows is being
                // read; arrays are keyed by UName, so selecting P[1] and P[2] leads to one lookup
                // for P.
                id = (IdentData)bindingS[row.Index];
                if (id.IsArray) {
                    if (!arrayIdList.ContainsKey(id.UName)) {
                        arrayIdList.Add(id.UName, id);
                    }
                } else {
                    if (!identList.Contains(id)) {
                        identList.Add(id);
                    }
                }
            }

            foreach (var d in identList) {
                d.IsBase = false;
                bindingS.Remove(d);
            }
            
            foreach (var d in arrayIdList) {
                // The array lookup uses this view's Nd.ASTyp, not each item's own Typ.
                arrayList = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp,  d.Key, As_Datei.ASSubTypes.All);

                foreach (var a in arrayList) {
                    a.Value.IsBase = false;
                    if (bindingS.Contains(a.Value)) {
                        bindingS.Remove(a.Value);
                    }
                }
                arrayList.Clear();
            }
            // Notifies and marks dirty only if at least one row was selected.
            if (identList.Count > 0 || arrayIdList.Count > 0) {
                mainForm.TransChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "");
            }

            identList.Clear();
            arrayIdList.Clear();
        }

        private void dgvBaseForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
        }

        private void dgvBaseForm_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
        }

        /// <summary>
        /// Opens the identifier dialog in New mode with the type fixed to Nd.ASTyp and IsBase
        /// preset; on OK either the single frm.Id or, if that is null, every entry of frm.NewIDs is
        /// added to the grid.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e) {
            int idx;
            EditIdentDataForm frm = new EditIdentDataForm();
            IdentData newId = null;

            frm.Id = new IdentData();
            frm.Mode = IdentMode.New;
            frm.NodeTyp = Nd.Typ;
            frm.AllowTypEdit = false;
            frm.AllowSubtypeEdit = false;
            frm.AllowArrayEdit = true;
            frm.AllowArrayField = true;

            frm.Id.Typ = Nd.ASTyp;
            frm.Id.IsBase = true;

            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK) {
                newId = frm.Id;
                if (newId != null) {
                    identDataBindingSource.Add(newId);
                } else {
                    if (frm.NewIDs.Count > 0) {
                        foreach (var t in frm.NewIDs) {
                            identDataBindingSource.Add(t);
                        }
                        newId = frm.NewIDs[0];
                    }
                }

                // After sorting, the current cell moves to the new identifier, or to the first of
                // NewIDs, wherever the sort placed it.
                if (newId != null) {
                    Order(DgvList);
                    idx = identDataBindingSource.IndexOf(newId);
                    if (idx > -1) {
                        DgvList.CurrentCell = DgvList.Rows[idx].Cells[1];
                    }
                }
            }
        }

        /// <summary>
        /// After a Yes in the confirmation, removes the selected identifiers from the shared
        /// IdentList and from the grid.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e) {

            List<IdentData> toRemove = new List<IdentData>();
            int cntToRemove = 0;

            DialogResult r1 = MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r1 == DialogResult.No) { return;}

            foreach (DataGridViewRow row in DgvList.SelectedRows) {
                toRemove.Add((IdentData)identDataBindingSource[row.Index]);
            }

            foreach (var t in toRemove) {
                // Only identifiers that IdentList.Remove reports as removed leave the grid;
                // cntToRemove counts those it did not remove.
                if (MainForm.AsDatei.IdentList.Remove(t)) {
                    identDataBindingSource.Remove(t);
                } else {
                    cntToRemove++;
                }
            }
            // Runs if at least one removal succeeded, e.g. 3 selected with 1 not removed gives 3 >
            // 1, so auto-complete is refreshed and the document marked dirty.
            if (toRemove.Count > cntToRemove) {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "");
            }
            toRemove.Clear();
            toRemove = null;
        }

        /// <summary>
        /// Edits the current row's bound object in place through the dialog and refreshes that row
        /// on OK.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e) {
            if (DgvList.CurrentRow == null) return;

            IdentData id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (id != null) {
                EditIdentDataForm frm = new EditIdentDataForm();
                frm.Id = id;
                frm.Mode = IdentMode.Edit;
                frm.NodeTyp = Nd.Typ;
                frm.AllowTypEdit = false;
                frm.AllowSubtypeEdit = false;
                frm.AllowArrayEdit = true;

                if (frm.ShowDialog() == DialogResult.OK) {
                    identDataBindingSource.ResetCurrentItem();
                }
            }
        }

        private void BtnCopy_Click(object sender, EventArgs e) {
            Copy();
        }
        private void BtnCut_Click(object sender, EventArgs e) {
            Cut();
        }
        private void BtnPaste_Click(object sender, EventArgs e) {
            Paste();
        }
        /// <summary>
        /// Puts the selected identifiers on the clipboard as a .TRANS block closed by .END,
        /// followed by a comment block that starts with the export header and the BASE marker line.
        /// </summary>
        private void Copy() { 
            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;

            IdentData id;
            StringBuilder clipContent = new StringBuilder();
            StringBuilder cmntContent = new StringBuilder();

            clipContent.AppendLine(".TRANS");
            cmntContent.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            cmntContent.AppendLine(".* @@@ BASE @@@");

            // Rows appear in SelectedRows order, which need not match their order in the grid.
            foreach (DataGridViewRow row in DgvList.SelectedRows) {
                id = (IdentData)identDataBindingSource[row.Index];
                clipContent.AppendLine(id.ContentToString());
                cmntContent.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
            }
            clipContent.AppendLine(".END");
            // The comment block is appended after .END, so one text holds both; Paste only needs
            // the .TRANS keyword in it.
            Clipboard.SetText(clipContent.Append(cmntContent).ToString(), TextDataFormat.UnicodeText);
            clipContent.Clear();
            cmntContent.Clear();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Builds the same clipboard text as Copy, then removes the selected identifiers from
        /// IdentList and from the grid and disposes them.
        /// </summary>
        private void Cut() {
            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;

            IdentData id;
            StringBuilder clipContent = new StringBuilder();
            StringBuilder cmntContent = new StringBuilder();
            List<IdentData> idRemoveList = new List<IdentData>();

            clipContent.AppendLine(".TRANS");
            cmntContent.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            cmntContent.AppendLine(".* @@@ BASE @@@");


            // Items are collected in idRemoveList and removed after the loop, so SelectedRows is
            // read before the grid rows change.
            foreach (DataGridViewRow row in DgvList.SelectedRows) {
                id = (IdentData)identDataBindingSource[row.Index];
                clipContent.AppendLine(id.ContentToString());
                cmntContent.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                idRemoveList.Add(id);
            }
            clipContent.AppendLine(".END");
            Clipboard.SetText(clipContent.Append(cmntContent).ToString(), TextDataFormat.UnicodeText);
            clipContent.Clear();
            cmntContent.Clear();

            foreach (var d in idRemoveList) {
                MainForm.AsDatei.IdentList.Remove(d);
                identDataBindingSource.Remove(d);
                d.Dispose();
            }
            idRemoveList.Clear();

            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gleichnamige IdentData aus dem Rootfile (BSDATA) übernehmen
        /// Wenn noch nicht vorhanden, alle Idents aus dem ausgeschnittenem/kopiertem Teil übernehmen
        /// </summary>
        private void Paste() {
            As_Datei.ASDatei clipboardAsFile;
            
            Dictionary<int, IdentData> clipboardIdentDataDict, identDataDict;
            string clipBoardContent, asFileIdentName;
            bool dirty = false;
            bool warnTwoLongNames = false;
            int i = 1;
            int arrN = 0;

            // Only Unicode clipboard text containing .TRANS is accepted; anything else leaves the
            // list untouched.
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;
            clipBoardContent = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (!clipBoardContent.Contains(".TRANS")) return;             

            Cursor.Current = Cursors.WaitCursor;

            clipboardAsFile = new As_Datei.ASDatei();
            // The clipboard text is parsed into a temporary ASDatei, and only identifiers of this
            // view's type are taken from it.
            clipboardAsFile.LoadASData(clipBoardContent, false, true, false, Nd.ASTyp);
            clipboardIdentDataDict = clipboardAsFile.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            if(clipboardIdentDataDict.Count < 1) {
                clipboardAsFile.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }

            // Keys are identifier hash codes, so ContainsKey tells whether an identifier with the
            // same identity already exists in the project.
            identDataDict = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            foreach (var d in clipboardIdentDataDict) {
                i = 1;
                // A clash is resolved on a clone by renaming, or for an array element by moving to
                // a free index, until its hash code is free.
                if (identDataDict.ContainsKey(d.Key)) {
                    var clonedIdent = new IdentData(d.Value);
                    asFileIdentName = clonedIdent.Name;

                    // Non-array identifiers get a counter appended from 1 upwards, e.g. P clashing
                    // gives P1, and P2 if P1 is taken too.
                    if (!clonedIdent.IsArray || clonedIdent.ArrayIndex[0] < 0) {
                        clonedIdent.Name = asFileIdentName + string.Format("{0}", i++);
                        while (identDataDict.ContainsKey(clonedIdent.GetHashCode())) {
                            clonedIdent.Name = asFileIdentName + string.Format("{0}", i++);
                        }
                    } else {
                        // Scans z, y, x for the last used dimension; with ArrayIndex {2, 5, -1}, j
                        // = 1 is found, so arrN = 1 and i = 5, and the element moves to index 6 or
                        // higher.
                        for (int j = 2; j >= 0; j--) {        // [0] = x; [1] = y; [2] = z
                            if ((i = clonedIdent.ArrayIndex[j]) >= 0) {
                                arrN = j;
                                break;
                            }
                        }
                        clonedIdent.SetArrayIndex(arrN, i = i + 1);

                        while (identDataDict.ContainsKey(clonedIdent.GetHashCode())) {
                            clonedIdent.SetArrayIndex(arrN, i = i + 1);
                        }
                    }

                    // Every pasted identifier is flagged as base only, whatever it was in its
                    // source.
                    clonedIdent.IsBase = true;
                    clonedIdent.IsFrame = clonedIdent.IsTool = false;
                    identDataBindingSource.Add(clonedIdent);
                    MainForm.AsDatei.IdentList.Add(clonedIdent);
                    // Registering the new hash code keeps later clipboard entries of the same
                    // paste from taking it too.
                    identDataDict.Add(clonedIdent.GetHashCode(), clonedIdent);
                    dirty = true;
                    // Names longer than 15 characters only raise one warning after the loop; the
                    // identifier is still added.
                    if (clonedIdent.Name.Length > 15) warnTwoLongNames = true;
                } else {

                    var clonedAsIdent = new IdentData(d.Value);

                    clonedAsIdent.IsBase = true;
                    clonedAsIdent.IsFrame = clonedAsIdent.IsTool = false;
                    identDataBindingSource.Add(clonedAsIdent);
                    MainForm.AsDatei.IdentList.Add(clonedAsIdent);
                    identDataDict.Add(clonedAsIdent.GetHashCode(), clonedAsIdent);
                    dirty = true;
                }
            }

            // Marks dirty and re-sorts once for the whole paste, not per identifier.
            if (dirty) {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }
            if (warnTwoLongNames) MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            identDataDict.Clear();

            clipboardIdentDataDict.Clear();
            clipboardAsFile.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a data row opens the edit dialog, unless the click hit the header or the
        /// current cell is being edited.
        /// </summary>
        private void dgvBaseForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {

            if (e.RowIndex < 0) return;
            if (((DataGridView)sender).CurrentRow == null) return;  // Kann null sein, wenn Liste leer
            if (((DataGridView)sender).CurrentCell.IsInEditMode) return;

            BtnEdit_Click(this, new EventArgs());
        }

        /// <summary>
        /// Keyboard shortcuts: Delete removes, Insert adds, Return edits, and Ctrl+C, Ctrl+X and
        /// Ctrl+V copy, cut and paste; Handled keeps the grid from also acting on these keys.
        /// </summary>
        private void dgvBaseForm_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Delete) {
                BtnRemove_Click(sender, e);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Insert) {
                BtnAdd_Click(sender, e);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Return) {
                BtnEdit_Click(sender, e);
                e.Handled = true;
            }

            if (e.Control) {
                if (e.KeyCode == Keys.C) {
                    Copy();
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.X) {
                    Cut();
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.V) {
                    Paste();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Adds the right-clicked identifier to the main window's inspect list.
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e) {
            IdentData id;
            BindingSource bindingS = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count) {
                id = (IdentData)bindingS[SelRow];
                mainForm.AddInspect(id);
            }
        }

        /// <summary>
        /// Opens a modeless search window for the right-clicked identifier, owned by this view.
        /// </summary>
        private void MnuSearchIdent_Click(object sender, EventArgs e) {
            // Identifier anzeigen.
            IdentData id;
            BindingSource bindingS = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count) {
                id = (IdentData)bindingS[SelRow];

                SearchIdentifierForm frm = new SearchIdentifierForm(mainForm);
                frm.Id = id;

                frm.Show(this);
            }
        }

        /// <summary>
        /// Adds every selected row's identifier to the inspect list, in grid order.
        /// </summary>
        private void BtnInspect_Click(object sender, EventArgs e) {
            IdentData id;

            for (int i = 0; i < DgvList.Rows.Count; i++) {
                if (DgvList.Rows[i].Selected) {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    mainForm.AddInspect(id);
                }
            }
        }

        /// <summary>
        /// Reads the current values for each selected identifier from the robot via GetAktValues
        /// and refreshes its row; does nothing without a connection.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e) {
            IdentData id;

            if (!MainForm.CommThr.Started) return;

            Cursor.Current = Cursors.WaitCursor;

            for (int i = 0; i < DgvList.SelectedRows.Count; i++) {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
                id.GetAktValues(true);
                identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
            }
            if (DgvList.SelectedRows.Count > 0) mainForm.SetDirty(true, Nd.Typ, "", false);

            // Afterwards only the current row stays selected.
            foreach (DataGridViewRow row in DgvList.Rows) {
                if (DgvList.CurrentRow != row) {
                    row.Selected = false;
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// After confirmation, sends the selected identifiers to the robot as one .TRANS block,
        /// e.g. ".TRANS\r\n&lt;line&gt;\r\n.END\r\n" for one row.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e) {
            IdentData id;
            string content = ".TRANS\r\n";
            int cnt = 0;
            int result;

            if (!MainForm.CommThr.Started) return;

            DialogResult r1 = MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul), MainForm.rm.GetString("upload_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r1 == DialogResult.No) return;

            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow row in DgvList.SelectedRows) {
                id = (IdentData)identDataBindingSource[row.Index];
                content = content + id.ContentToString() + "\r\n";
                cnt++;
            }
            content += ".END\r\n";

            if (cnt > 0) {
                // A floating view passes its hosting Form to SendToRobot; a view hosted in a tab
                // passes null.
                if (this.Parent is Form) {
                    result = MainForm.Instance.SendToRobot(content, (Form)this.Parent);
                } else {
                    result = MainForm.Instance.SendToRobot(content, null);
                }
                // A negative return value is shown as an error with the code inserted into the
                // message.
                if (result < 0) {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), result), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// For each selected row, takes that identifier's line from the chosen file and copies its
        /// numbers into the identifier's values.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e) {
            IdentData id;
            List<string> values;
            CultureInfo cul = new CultureInfo("en-US");
            OpenFileDialog dlg = new OpenFileDialog();
            char[] separator = new char[] { ' ' };
            string fileContent, line;
            int start, end, rowIdx, axis;

            dlg.Title = MainForm.rm.GetString("mainform_import_bases");
            dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
            dlg.Multiselect = false;
            dlg.CheckFileExists = true;
            dlg.InitialDirectory = mainForm.ProjectDir;

            if (dlg.ShowDialog() != DialogResult.OK) return;

            try {
                fileContent = File.ReadAllText(dlg.FileName, MainForm.AsEncoding);
            } catch (Exception ex) {
                MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (rowIdx = 0; rowIdx < DgvList.Rows.Count; rowIdx++) {
                if (!DgvList.Rows[rowIdx].Selected) continue;

                id = (IdentData)identDataBindingSource[DgvList.Rows[rowIdx].Index];
                // The first line that starts with the name and a space is taken.
                start = ("\r\n" + fileContent.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                if (start < 0) continue;

                end = fileContent.ToUpper().IndexOf("\r\n", start);
                // A matching line needs a following line break; a name on a last line without one
                // is not imported.
                if (end < 0) continue;

                line = fileContent.Substring(start, end - start);
                values = line.Split(separator, StringSplitOptions.RemoveEmptyEntries).ToList();
                // Token 0 is the name, so at least the name and six numbers are required.
                if (values.Count < 7) continue;

                // Token n goes to Values[n - 1], up to NumAxis or the number of tokens; "P1 10.5 0
                // 300 0 90 0" gives Values[0] = 10.5 and Values[2] = 300, and unparsable tokens
                // become 0.
                for (axis = 1; axis <= MainForm.AsDatei.NumAxis && axis < values.Count; axis++) {
                    if (!double.TryParse(values[axis], NumberStyles.Number, cul, out id.Values[axis - 1])) {
                        id.Values[axis - 1] = 0d;
                    }
                }
                mainForm.SetDirty(true, Nd.Typ, "");
                identDataBindingSource.ResetItem(DgvList.Rows[rowIdx].Index);
                // Imported rows are deselected, so rows left selected show which names had no
                // usable line.
                DgvList.Rows[rowIdx].Selected = false;
            }
        }

        /// <summary>
        /// Writes the selected identifiers to the chosen file as one .TRANS block; with no row
        /// selected no file is written.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e) {
            IdentData id;
            SaveFileDialog dlg = new SaveFileDialog();
            string content = ".TRANS\r\n";
            int cnt = 0;

            dlg.OverwritePrompt = true;
            dlg.InitialDirectory = mainForm.ProjectDir;
            dlg.Title = MainForm.rm.GetString("mainform_export_bases");
            dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";

            if (dlg.ShowDialog() != DialogResult.OK) return;

            for (int i = 0; i < DgvList.Rows.Count; i++) {
                if (DgvList.Rows[i].Selected) {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    content = content + id.ContentToString() + "\r\n";
                    cnt++;
                }
            }
            content += ".END\r\n";

            if (cnt > 0) {
                File.WriteAllText(dlg.FileName, content, MainForm.AsEncoding);
            }
        }

        /// <summary>
        /// Switches the view between tab page and window based on its current parent: from a tab
        /// page it calls PageToForm with the saved geometry, from a Form it saves the geometry and
        /// calls FormToPage.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e) {
            // Button visibility is set from the parent before the move; BaseForm_Enter sets it
            // again when the view next gets focus.
            BtnTab2Win.Visible = this.Parent is Form;
            BtnWin2Tab.Visible = this.Parent is TabPage;

            if (this.Parent is TabPage) {
                mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
                return;
            }

            LastFormLocation = this.Parent.Location;
            LastFormSize = this.Parent.Size;
            LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
            mainForm.FormToPage((Form)this.Parent);
        }

        /// <summary>
        /// Does the same switch as BtnTab2Win_Click; which direction it takes depends only on the
        /// current parent, not on which button was pressed.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e) {
            BtnTab2Win.Visible = this.Parent is Form;
            BtnWin2Tab.Visible = this.Parent is TabPage;

            if (this.Parent is TabPage) {
                mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
                return;
            }

            LastFormLocation = this.Parent.Location;
            LastFormSize = this.Parent.Size;
            LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
            mainForm.FormToPage((Form)this.Parent);
        }

        /// <summary>
        /// Closes the floating window, or removes the tab page from the main tab control if the
        /// view sits in one.
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e) {
            if (this.Parent is Form) {
                ((Form)this.Parent).Close();
                return;
            }
            mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
        }

        /// <summary>
        /// Shows the button that fits the current host and, while floating, saves the window
        /// geometry each time the view gets focus so that a later PageToForm can restore it.
        /// </summary>
        private void BaseForm_Enter(object sender, EventArgs e) {
            BtnWin2Tab.Visible = this.Parent is Form;
            BtnTab2Win.Visible = this.Parent is TabPage;

            if (BtnWin2Tab.Visible) {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Puts an ascending glyph on column 1 when first shown; Order still picks column 0 while
        /// that column keeps its glyph from the constructor, because it comes first.
        /// </summary>
        private void BaseForm_Shown(object sender, EventArgs e) {
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Sets the single selected Trans base identifier on the robot via CommThr.SetBase; no
        /// selection, several rows or no connection do nothing.
        /// </summary>
        private void BtnSetBase_Click(object sender, EventArgs e) {
            if (DgvList.SelectedRows.Count != 1 || !MainForm.CommThr.Started) return;

            IdentData result;
            IdentData id = (IdentData)DgvList.SelectedRows[0].DataBoundItem;

            if (id == null || id.Typ != As_Datei.ASTypes.Trans || !id.IsBase) return;

            result = MainForm.CommThr.SetBase(id, 0);
            // A null result or one with the default type counts as failure and shows an error.
            if (result == null || result.Typ == default(As_Datei.ASTypes)) {
                MessageBox.Show(MainForm.rm.GetString("error_set_base"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            mainForm.SetLogText(MainForm.rm.GetString("base_set_ok") + "\r\n");
        }

        /// <summary>
        /// Asks the robot for the current base with the BASE command and writes its first six
        /// numbers into every selected identifier.
        /// </summary>
        private void BtnGetCurrBase_Click(object sender, EventArgs e) {
            IdentData id;
            string result;
            List<string> values;
            char[] separator = new char[] { ' ' };
            CultureInfo cul = new CultureInfo("en-US");
            bool dirty = false;
            string cmd = "BASE";

            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1) return;

            MainForm.CommThr.GetResult(cmd, out result);

            // An empty reply or one with fewer than six space-separated tokens is only logged; no
            // row changes.
            if (string.IsNullOrEmpty(result)) {
                mainForm.SetLogText(MainForm.rm.GetString("base_get_err") + "\r\n");
                return;
            }

            values = result.Split(separator, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (values.Count < 6) {
                mainForm.SetLogText(MainForm.rm.GetString("base_get_invalid") + "\r\n");
                return;
            }

            foreach (DataGridViewRow row in DgvList.SelectedRows) {
                id = (IdentData)identDataBindingSource[row.Index];
                // Token i goes to Values[i], e.g. a reply of "100 0 0 0 0 0" sets Values[0] = 100,
                // and unparsable tokens become 0.
                for (int i = 0; i < 6 && i < values.Count; i++) {
                    if (!double.TryParse(values[i], NumberStyles.Number, cul, out id.Values[i])) {
                        id.Values[i] = 0d;
                    }
                }
                identDataBindingSource.ResetItem(row.Index);
                dirty = true;
            }

            if (dirty) {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                mainForm.SetLogText(MainForm.rm.GetString("base_get_ok") + "\r\n");
            }
        }

        /// <summary>
        /// Sets e.Cancel for data errors in column indices 1 up to NumAxis, e.g. columns 1 to 6
        /// when NumAxis is 6; errors in other columns leave the event args unchanged.
        /// </summary>
        private void dgvBaseForm_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if (e.ColumnIndex >= 1 && e.ColumnIndex <= MainForm.AsDatei.NumAxis) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the glyph on every other column and toggles this one: None or Descending becomes
        /// Ascending, and Ascending becomes Descending, so a first click on Typ sorts ascending and
        /// a second click sorts descending.
        /// </summary>
        private void dgvBaseForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            DataGridView dgv = sender as DataGridView;
            DataGridViewColumn sortCol = dgv.Columns[e.ColumnIndex];
            SortOrder sortOrder = sortCol.HeaderCell.SortGlyphDirection;

            foreach (DataGridViewColumn col in dgv.Columns) {
                if (col.Index != e.ColumnIndex) {
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }

            if (sortOrder == SortOrder.None || sortOrder == SortOrder.Descending) {
                sortOrder = SortOrder.Ascending;
            } else {
                sortOrder = SortOrder.Descending;
            }
            sortCol.HeaderCell.SortGlyphDirection = sortOrder;

            // The glyph is set before Order, which reads the direction from it.
            Order(dgv, e.ColumnIndex);
        }

        /// <summary>
        /// Shows a hand cursor over toolbar buttons by setting it on the owning tool strip, and
        /// MouseLeave restores the default.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e) {
            if (sender is ToolStripButton) {
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
            }
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e) {
            if (sender is ToolStripButton) {
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
            }
        }

        #endregion Events

        #endregion Function
    }
}

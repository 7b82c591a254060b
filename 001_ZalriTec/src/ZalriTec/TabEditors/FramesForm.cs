/*
 * Presents and edits the frame identifiers held in the shared MainForm.AsDatei, meaning the Trans
 * entries of subtype Frame, as rows of a grid bound to identDataBindingSource. The binding source
 * is filled from IdentList.FindAll in the constructor and again in DataChanged. Add, edit, remove,
 * cut, paste, import and the menu conversions each change the IdentData objects or the shared list
 * and then report to mainForm through SetDirty and the TransChanged, ToolsChanged or BaseChanged
 * calls. Clipboard, file export and robot upload all use the same text block: a ".TRANS" line, one
 * ContentToString line per identifier, then ".END". Sorting reorders the binding source itself
 * rather than the grid view, so a grid row index always equals the binding-source index, and the
 * handlers depend on that. The control can sit on a TabPage or in a floating Form, and the dock
 * buttons move it between the two.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using ZalriTec.FrameBuilder;

namespace ZalriTec.TabEditors
{
    public partial class FramesForm : Form
    {
        /// <summary>
        /// Stays true while the constructor fills the grid, so that dgvFramesForm_CellValueChanged
        /// does not mark the document dirty during loading. It is cleared once the rows and arm
        /// options are in place.
        /// </summary>
        private bool PreFill = true;
        /// <summary>
        /// Index of the row that was right-clicked last, set only in dgvFramesForm_CellMouseDown.
        /// The context-menu handlers check it against the current row count before use, because
        /// rows may have been removed after the click.
        /// </summary>
        private int SelRow = -1;
        private UTF8Encoding UTF8 = new UTF8Encoding(false);

        private MainForm mainForm;
        /// <summary>
        /// Describes this editor's node kind. Nd.Typ is passed to every SetDirty call, and Nd.ASTyp
        /// filters the identifiers looked up in paste and BtnUndef_Click.
        /// </summary>
        private As_Datei.NodeData Nd;
        /// <summary>
        /// Last position of the floating window, captured while the control is hosted in a Form and
        /// passed back to PageToForm when it is undocked again.
        /// </summary>
        private Point LastFormLocation = new Point(0, 0);
        /// <summary>
        /// Width 0 means no floating geometry has been captured yet. PageToForm then gets false for
        /// its restore flag instead of this size.
        /// </summary>
        private Size LastFormSize = new Size(0, 0);
        /// <summary>
        /// Whether the floating window was maximized when its geometry was last captured.
        /// </summary>
        private Boolean LastFormMax;
        /// <summary>
        /// Read once from the shared file when the form is created. It decides whether the
        /// ArmNumber combo column is shown.
        /// </summary>
        private bool IsDuAro = MainForm.AsDatei.IsDuAro;

        /// <summary>
        /// Builds the grid from the shared identifier list and configures columns according to the
        /// file's axis count and arm mode.
        /// </summary>
        public FramesForm(MainForm mainForm)
        {
            // The query runs before InitializeComponent and returns a dictionary keyed by int.
            // Only the values are used here, in the dictionary's enumeration order.
            Dictionary<Int32, IdentData> MyIDL = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Trans, As_Datei.ASSubTypes.Frame, As_Datei.ASSigTypes.All);

            this.mainForm = mainForm;
            Nd = new As_Datei.NodeData();

            Nd.Typ = As_Datei.NodeDataTyp.Frame;
            Nd.ASTyp = As_Datei.ASTypes.Trans;
            Nd.ASSubTyp = As_Datei.ASSubTypes.Frame;

            // The binding sources and columns exist only after this call, so every binding or
            // column access must come after it.
            this.InitializeComponent();
            DgvList.ForeColor = Color.Black;

            // If adding an item fails, the error is shown and construction continues. The grid
            // then holds only the items added before the failure.
            try
            {
                foreach (KeyValuePair<int, IdentData> pair in MyIDL)
                {
                    identDataBindingSource.Add(pair.Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Ids 0, 1 and 2 feed the ArmNumber combo column, whose ValueMember is Id. The display
            // text comes from the resource names arm_0 to arm_2.
            BsArmOptions.Add(new ArmOptions(0, MainForm.rmNames.GetString("arm_0")));
            BsArmOptions.Add(new ArmOptions(1, MainForm.rmNames.GetString("arm_1")));
            BsArmOptions.Add(new ArmOptions(2, MainForm.rmNames.GetString("arm_2")));

            // From here on, any cell value change marks the document dirty.
            PreFill = false;
            // The robot-related buttons start enabled only if the communication thread is already
            // running. Later changes arrive through the public setRobEnDisIcons.
            setRobEnDisIcons(MainForm.CommThr.Started);

            // Spalten sichtbarkeit prüfen!
            value07DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 7;
            // Columns Value07 to Value16 are shown only when the file has at least that many axes.
            // For example, NumAxis 8 shows Value07 and Value08 and hides Value09 through Value16.
            // Value01 to Value06 and Value17 to Value20 keep their designer visibility.
            value08DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 8;
            value09DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 9;
            value10DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 10;
            value11DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 11;
            value12DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 12;
            value13DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 13;
            value14DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 14;
            value15DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 15;
            value16DataGridViewTextBoxColumn.Visible = MainForm.AsDatei.NumAxis >= 16;

            // The arm selector only appears when the file is in the IsDuAro mode.
            ArmNumber.Visible = IsDuAro;

            // sortiere Spalte 0 - aufsteigend
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            // set Font
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            // These fonts replace the Segoe UI default cell style set in the designer.
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
        }

        /// <summary>
        /// Any edited cell marks the document dirty and sets mainForm.Changer, unless the
        /// constructor is still filling the grid.
        /// </summary>
        private void dgvFramesForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (PreFill == false)
            {
                mainForm.Changer = true;
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }

        /// <summary>
        /// Public entry point for reloading the grid after the shared identifier list changed
        /// elsewhere. It clears the binding source and refills it with the current Trans/Frame
        /// identifiers.
        /// </summary>
        public void DataChanged()
        {
            Dictionary<Int32, IdentData> MyIDL = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Trans, As_Datei.ASSubTypes.Frame, As_Datei.ASSigTypes.All);

            this.identDataBindingSource.Clear();

            foreach (KeyValuePair<int, IdentData> pair in MyIDL)
            {
                this.identDataBindingSource.Add(pair.Value);
            }

            // Re-applies the ordering of the first column that still shows a sort glyph, because
            // the fresh items arrive in dictionary order.
            Order(DgvList);
        }

        /// <summary>
        /// Selects every row whose UNameArray equals that of fld.Id and deselects all others. The
        /// row index is used directly as a binding-source index, which holds because Order sorts
        /// the source and not the view. If several rows match, Position ends at the last one.
        /// </summary>
        public void SetActualField(As_Datei.FLocData fld)
        {
            IdentData MyID;

            Int32 localindex = -1;

            foreach (DataGridViewRow row in this.DgvList.Rows)
            {
                localindex = row.Index;
                MyID = (IdentData)this.identDataBindingSource[localindex];

                row.Selected = (MyID.UNameArray == fld.Id.UNameArray);

                if (row.Selected == true)
                {
                    this.identDataBindingSource.Position = localindex;
                }
            }
        }

        /// <summary>
        /// A right-click on a data cell makes that row the only selected row, records it in SelRow
        /// and opens the context menu at the click point.
        /// </summary>
        private void dgvFramesForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int rowindex = e.RowIndex;
                // Header clicks have row index -1 and are ignored, so SelRow keeps its previous
                // value.
                if (rowindex < 0) return;

                // e.X and e.Y are relative to the cell, so the cell rectangle's corner is added to
                // get grid coordinates for the menu.
                Rectangle rectangle = this.DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                SelRow = rowindex;
                // Column 1 is the NameArray column. Making it current moves the grid's current row
                // to the clicked row before the selection is reset.
                this.DgvList.CurrentCell = this.DgvList.Rows[rowindex].Cells[1];

                for (var i = 0; i < this.DgvList.Rows.Count; i++)
                {
                    this.DgvList.Rows[i].Selected = false;
                }

                this.DgvList.Rows[rowindex].Selected = true;
                this.CMListe.Show(this.DgvList, rectangle.Left + e.X, rectangle.Top + e.Y);
            }
        }

        /// <summary>
        /// Shows the context menu for right-clicks anywhere on the grid, using grid coordinates
        /// directly. SelRow is left unchanged here.
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CMListe.Show(this.DgvList, e.X, e.Y);
            }
        }

        /// <summary>
        /// Removes the frame flag from the right-clicked identifier and drops it from this grid.
        /// The identifier stays in the shared IdentList, and TransChanged lets the main form
        /// refresh its translation view.
        /// </summary>
        private void MnuUndef_Click(object sender, EventArgs e)
        {
            IdentData MyID;
            BindingSource MyBS = (BindingSource)this.DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                MyID = (IdentData)MyBS[SelRow];
                if (MyID.IsArray == true)  // alle ArrayElemente auch löschen
                {
                    // Every element with the same Typ and UName is found in the shared list,
                    // including elements that are not currently rows here. All of them lose the
                    // frame flag.
                    Dictionary<Int32, IdentData> MyIDL = MainForm.AsDatei.IdentList.FindAll(MyID.Typ, MyID.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> pair in MyIDL)
                    {
                        pair.Value.IsFrame = false;
                        if (MyBS.Contains(pair.Value))
                        {
                            MyBS.Remove(pair.Value);
                        }
                    }
                    // The main form is notified only if the lookup found at least one element.
                    if (MyIDL.Count > 0)
                    {
                        mainForm.TransChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    // A single identifier is unflagged and removed from the grid unconditionally.
                    MyID.IsFrame = false;
                    MyBS.Remove(MyID);
                    mainForm.TransChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Moves the right-clicked identifier, or every element of its array, from the frames to
        /// the tools by switching IsFrame off and IsTool on. The rows leave this grid, and
        /// ToolsChanged informs the main form.
        /// </summary>
        private void MnuAsTool_Click(object sender, EventArgs e)
        {
            IdentData MyID;
            BindingSource MyBS = (BindingSource)this.DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                MyID = (IdentData)MyBS[SelRow];
                if (MyID.IsArray == true)  // alle ArrayElemente auch löschen
                {
                    // For arrays, the same Typ and UName lookup as in MnuUndef_Click collects
                    // every element, including those not shown here.
                    Dictionary<Int32, IdentData> MyIDL = MainForm.AsDatei.IdentList.FindAll(MyID.Typ, MyID.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> pair in MyIDL)
                    {
                        pair.Value.IsFrame = false;
                        pair.Value.IsTool = true;
                        if (MyBS.Contains(pair.Value))
                        {
                            MyBS.Remove(pair.Value);
                        }
                    }
                    if (MyIDL.Count > 0)
                    {
                        mainForm.ToolsChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    // A single identifier is switched and removed directly.
                    MyID.IsFrame = false;
                    MyID.IsTool = true;
                    MyBS.Remove(MyID);
                    mainForm.ToolsChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Same conversion as MnuAsTool_Click, except that it targets the bases: IsBase is set and
        /// BaseChanged is called.
        /// </summary>
        private void MnuAsBase_Click(object sender, EventArgs e)
        {
            IdentData MyID;
            BindingSource MyBS = (BindingSource)this.DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                MyID = (IdentData)MyBS[SelRow];
                if (MyID.IsArray == true)  // alle ArrayElemente auch löschen
                {
                    // Collects every element of the array by Typ and UName so that the whole array
                    // changes role together.
                    Dictionary<Int32, IdentData> MyIDL = MainForm.AsDatei.IdentList.FindAll(MyID.Typ, MyID.UName, As_Datei.ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> pair in MyIDL)
                    {
                        pair.Value.IsFrame = false;
                        pair.Value.IsBase = true;
                        if (MyBS.Contains(pair.Value))
                        {
                            MyBS.Remove(pair.Value);
                        }
                    }
                    if (MyIDL.Count > 0)
                    {
                        mainForm.BaseChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    // A single identifier is switched and removed directly.
                    MyID.IsFrame = false;
                    MyID.IsBase = true;
                    MyBS.Remove(MyID);
                    mainForm.BaseChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Unflags every selected row as a frame. Each item is collected first and removed
        /// afterwards, because removing from the binding source while walking SelectedRows would
        /// shift the row indexes being read.
        /// </summary>
        private void BtnUndef_Click(object sender, EventArgs e)
        {
            IdentData MyID;
            BindingSource MyBS = (BindingSource)this.DgvList.DataSource;
            Dictionary<Int32, IdentData> MyIDL;
            List<IdentData> RemoveIdentList = new List<IdentData>();
            Dictionary<string, IdentData> ArrayList = new Dictionary<string, IdentData>();

            foreach (DataGridViewRow Row in this.DgvList.SelectedRows)
            {
                MyID = (IdentData)MyBS[Row.Index];
                if (MyID.IsArray == true)  // alle ArrayElemente auch löschen
                {
                    // Arrays are keyed by UName, so selecting several elements of one array still
                    // processes that array only once.
                    if (ArrayList.ContainsKey(MyID.UName) == false) ArrayList.Add(MyID.UName, MyID);
                }
                else
                {
                    if (RemoveIdentList.Contains(MyID) == false) RemoveIdentList.Add(MyID);
                }
            }

            // Plain identifiers are unflagged and removed from the grid. They remain in the shared
            // list.
            foreach (var pair in RemoveIdentList)
            {
                pair.IsFrame = false;
                MyBS.Remove(pair);
            }

            foreach (KeyValuePair<string, IdentData> pair in ArrayList)
            {
                // The lookup uses this editor's Nd.ASTyp instead of the element's own Typ. Every
                // element found is unflagged, and only those currently bound are removed.
                MyIDL = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, pair.Key, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> pair2 in MyIDL)
                {
                    pair2.Value.IsFrame = false;
                    if (MyBS.Contains(pair2.Value))
                    {
                        MyBS.Remove(pair2.Value);
                    }
                }
                MyIDL.Clear();
            }

            // The main form is notified once, and only if anything was selected.
            if (RemoveIdentList.Count > 0 || ArrayList.Count > 0)
            {
                mainForm.TransChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            RemoveIdentList.Clear();
            ArrayList.Clear();
        }

        private void dgvFramesForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dgvFramesForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the identifier dialog in New mode with a fresh IdentData preset as a Trans frame.
        /// Type and subtype are locked, while array editing stays allowed. On OK the dialog hands
        /// back either form.Id for a single entry or a null Id plus the NewIDs list for an array of
        /// several elements.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            Int32 idx;
            var form = new EditIdentDataForm();
            IdentData Id = null;

            form.Id = new IdentData();
            form.Mode = IdentMode.New;
            form.NodeTyp = Nd.Typ;
            form.AllowTypEdit = false;
            form.AllowSubtypeEdit = false;
            form.AllowArrayEdit = true;
            form.AllowArrayField = true;
            form.Id.Typ = Nd.ASTyp;
            form.Id.IsFrame = true;

            form.ShowDialog();

            if (form.DialogResult == DialogResult.OK)
            {
                Id = form.Id;

                if (Id != null)                              // kein komplexes Array
                {
                    // A single new identifier is appended as one row.
                    identDataBindingSource.Add(Id);
                }
                else if (form.NewIDs.Count > 0)
                {
                    foreach (IdentData newid in form.NewIDs)
                    {
                        // Each generated array element is appended as its own row.
                        identDataBindingSource.Add(newid);
                    }

                    Id = form.NewIDs[0]; // brauch ich um den Focus zu setzen
                }

                if (Id != null)
                {
                    // Sorting first and then reading IndexOf makes the focused row the
                    // identifier's position after the sort, not the position it was appended at.
                    Order(DgvList);

                    idx = identDataBindingSource.IndexOf(Id);
                    if (idx > -1)
                    {
                        // If the identifier is not found, IndexOf returns -1 and the focus stays
                        // where it was.
                        DgvList.CurrentCell = DgvList.Rows[idx].Cells[1];
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes every selected identifier from the shared list. The
        /// selection is copied to a list first, because removing rows changes the indexes that
        /// SelectedRows relies on.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            List<IdentData> MyIdList = new List<IdentData>();
            Int32 notdeleted = 0;

            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            foreach (DataGridViewRow Row in this.DgvList.SelectedRows)
            {
                MyIdList.Add((IdentData)this.identDataBindingSource[Row.Index]);
            }

            foreach (IdentData Id in MyIdList)
            {
                // A row is dropped from the grid only if the shared list reports a successful
                // removal. Failures are counted so they stay visible.
                if (MainForm.AsDatei.IdentList.Remove(Id))
                {
                    this.identDataBindingSource.Remove(Id);
                }
                else
                {
                    notdeleted++;
                }
            }

            // Follow-up work runs only if at least one removal succeeded. For example, 3 selected
            // rows with 1 failure give 3 > 1, so autocomplete is synchronised and the document
            // marked dirty. 2 selected with 2 failures skip it.
            if (MyIdList.Count > notdeleted)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            MyIdList.Clear();
            MyIdList = null;
        }

        /// <summary>
        /// Edits the current row's identifier in place, because the dialog receives the same object
        /// that the row is bound to. ResetCurrentItem then repaints the row with the changed
        /// values.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // An empty grid has no current row, so there is nothing to edit.
            if (DgvList.CurrentRow == null) return;
            IdentData MyCurrentRecord = (IdentData)DgvList.CurrentRow.DataBoundItem;

            if (MyCurrentRecord != null)
            {
                var form = new EditIdentDataForm();

                form.Id = MyCurrentRecord;
                form.Mode = IdentMode.Edit;
                form.NodeTyp = Nd.Typ;
                form.AllowTypEdit = false;
                form.AllowSubtypeEdit = false;
                form.AllowArrayEdit = true;

                DialogResult dr = form.ShowDialog();
                if (dr == DialogResult.OK)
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
        /// Puts the selected identifiers on the clipboard as a ".TRANS" ... ".END" block, followed
        /// by a comment section with the export header and one ContentToComment line per
        /// identifier. Paste reads this format back. Rows appear in SelectedRows order, which can
        /// differ from the grid order.
        /// </summary>
        private void Copy()
        {
            if (DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;

            IdentData MyId;

            StringBuilder SbCopyText = new StringBuilder();
            StringBuilder SbCmnttag = new StringBuilder();

            SbCopyText.AppendLine(".TRANS");
            SbCmnttag.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            SbCmnttag.AppendLine(".* @@@ FRAMES @@@");

            foreach (DataGridViewRow Row in this.DgvList.SelectedRows)
            {
                MyId = (IdentData)this.identDataBindingSource[Row.Index];
                SbCopyText.AppendLine(MyId.ContentToString());
                SbCmnttag.AppendLine(MyId.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
            }

            SbCopyText.AppendLine(".END");
            // The comment builder is appended after ".END", so the clipboard holds the definitions
            // first and the comments after them.
            Clipboard.SetText(SbCopyText.Append(SbCmnttag).ToString(), TextDataFormat.UnicodeText);
            SbCopyText.Clear();
            SbCmnttag.Clear();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes the same clipboard text as Copy and then deletes the selected identifiers from
        /// the shared list and the grid.
        /// </summary>
        private void Cut()
        {
            if (DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;

            IdentData MyId;

            StringBuilder SbCopyText = new StringBuilder();
            StringBuilder SbCmnttag = new StringBuilder();

            List<IdentData> MyCopyIdList = new List<IdentData>();

            SbCopyText.AppendLine(".TRANS");
            SbCmnttag.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            SbCmnttag.AppendLine(".* @@@ FRAMES @@@");

            foreach (DataGridViewRow Row in this.DgvList.SelectedRows)
            {
                MyId = (IdentData)this.identDataBindingSource[Row.Index];
                SbCopyText.AppendLine(MyId.ContentToString());
                SbCmnttag.AppendLine(MyId.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                // Items are collected during the loop and removed afterwards, so the selected-row
                // indexes stay valid while the text is built.
                MyCopyIdList.Add(MyId);
            }
            SbCopyText.AppendLine(".END");
            Clipboard.SetText(SbCopyText.Append(SbCmnttag).ToString(), TextDataFormat.UnicodeText);
            SbCopyText.Clear();
            SbCmnttag.Clear();

            foreach (IdentData id in MyCopyIdList)
            {
                MainForm.AsDatei.IdentList.Remove(id);
                this.identDataBindingSource.Remove(id);
                // Each identifier is disposed only after it has left both the shared list and the
                // binding source, so no bound row still refers to it.
                id.Dispose();
            }
            MyCopyIdList.Clear();

            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Inserts the clipboard's identifiers as frames. The text is parsed into a temporary
        /// ASDatei, and copies are added to the shared list and the grid. Name clashes with
        /// existing Trans identifiers are resolved by renaming or renumbering.
        /// </summary>
        private void Paste()
        {
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText) == false) return;
            string InText = Clipboard.GetText(TextDataFormat.UnicodeText);

            // Any text containing ".TRANS" somewhere is accepted for parsing. Anything else is
            // ignored.
            if (InText.Contains(".TRANS") == false) return; // kein passender Text

            Cursor.Current = Cursors.WaitCursor;

            As_Datei.ASDatei MyData = new As_Datei.ASDatei();
            MyData.LoadASData(InText, false, true, false, Nd.ASTyp);

            // Every Trans identifier in the pasted text is taken, whatever its subtype, and all of
            // them become frames below.
            Dictionary<Int32, IdentData> MyIDL = MyData.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            if(MyIDL.Count < 1)
            {
                MyData.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }

            // This dictionary is keyed the same way as the pasted list, through GetHashCode.
            // Clashes are detected by key, and each new copy is added to it so that later items in
            // the same paste also avoid it.
            Dictionary<Int32, IdentData> MyTargetIL = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);

            Boolean IsChanged = false;
            Boolean NameIsTooLong = false;

            Int32 startindex = 1;
            Int32 aindex = 0;
            Int32 i;
            IdentData Id_targ;

            foreach (KeyValuePair<Int32, IdentData> pair in MyIDL)
            {
                // The rename counter restarts at 1 for each pasted identifier.
                startindex = 1;
                if (MyTargetIL.ContainsKey(pair.Key))   // gibt es schon
                {
                    // The copy constructor decouples the new entry from the temporary file, which
                    // is disposed at the end.
                    Id_targ = new IdentData(pair.Value);
                    string newname = Id_targ.Name;

                    // Plain names, and arrays whose first index is negative, are renamed by
                    // appending a counter. For example, pasting F while F exists tries F1, then F2
                    // if F1 is taken, and so on.
                    if (Id_targ.IsArray == false || Id_targ.ArrayIndex[0] < 0)
                    {
                        Id_targ.Name = newname + String.Format("{0}", startindex++);

                        while (MyTargetIL.ContainsKey(Id_targ.GetHashCode()))
                        {
                            Id_targ.Name = newname + String.Format("{0}", startindex++);
                        }
                    }
                    else
                    {
                        // For an array element, the loop looks for the last dimension that has an
                        // index. Index 0 is known to be non-negative in this branch, so aindex is
                        // always found.
                        for (i = 2; i >= 0; i--)
                        {
                            startindex = Id_targ.ArrayIndex[i];
                            if (startindex >= 0)
                            {
                                aindex = i;
                                break;
                            }
                        }
                        // That index is raised until the key is free. For example, pasting F[3]
                        // when F[3] and F[4] exist tries 4 and then settles on 5.
                        Id_targ.SetArrayIndex(aindex, ++startindex);

                        while (MyTargetIL.ContainsKey(Id_targ.GetHashCode()))
                        {
                            Id_targ.SetArrayIndex(aindex, ++startindex);
                        }
                    }

                    // Pasted items always become frames, whatever role flags they carried in the
                    // clipboard text.
                    Id_targ.IsFrame = true;
                    Id_targ.IsBase = Id_targ.IsTool = false;
                    this.identDataBindingSource.Add(Id_targ);
                    MainForm.AsDatei.IdentList.Add(Id_targ);
                    MyTargetIL.Add(Id_targ.GetHashCode(), Id_targ);
                    IsChanged = true;
                    // Only renamed identifiers are checked against the 15-character limit, since
                    // the counter can push a name past it.
                    if (Id_targ.Name.Length > 15) NameIsTooLong = true;
                }
                else
                {
                    // Identifiers without a clash are added under their own name.
                    Id_targ = new IdentData(pair.Value);
                    Id_targ.IsFrame = true;
                    Id_targ.IsBase = Id_targ.IsTool = false;
                    this.identDataBindingSource.Add(Id_targ);
                    MainForm.AsDatei.IdentList.Add(Id_targ);
                    MyTargetIL.Add(Id_targ.GetHashCode(), Id_targ);
                    IsChanged = true;
                }
            }

            if (IsChanged == true)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                // One sort after the whole batch puts the new rows into the current column order.
                Order(DgvList);
            }

            if (NameIsTooLong)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            MyTargetIL.Clear();
            MyIDL.Clear();
            // The temporary file is disposed only here, after every identifier has been copied out
            // of it.
            MyData.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a cell opens the editor for the current row.
        /// </summary>
        private void dgvFramesForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BtnEdit_Click(this, new EventArgs());
        }

        /// <summary>
        /// Keyboard shortcuts for the grid: Delete, Insert and Enter trigger remove, add and edit,
        /// and Ctrl+C, Ctrl+X and Ctrl+V trigger the clipboard operations. Setting Handled stops
        /// the grid's own handling, for example Enter moving to the next row.
        /// </summary>
        private void dgvFramesForm_KeyDown(object sender, KeyEventArgs e)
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

            if (e.KeyCode == Keys.Enter)
            {
                BtnEdit_Click(sender, e);
                e.Handled = true;
            }

            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    this.Copy();
                    e.Handled = true;
                }

                if (e.KeyCode == Keys.X)
                {
                    this.Cut();
                    e.Handled = true;
                }

                if (e.KeyCode == Keys.V)
                {
                    this.Paste();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Adds the right-clicked identifier to the main form's inspect view.
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                BindingSource MyBS = (BindingSource)DgvList.DataSource;
                IdentData MyID = (IdentData)MyBS[SelRow];
                mainForm.AddInspect(MyID);
            }
        }

        /// <summary>
        /// Opens the identifier search for the right-clicked identifier as a non-modal window owned
        /// by this form.
        /// </summary>
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                BindingSource MyBS = (BindingSource)DgvList.DataSource;
                IdentData MyID = (IdentData)MyBS[SelRow];

                var form = new SearchIdentifierForm(mainForm);
                form.Id = MyID;
                form.Show(this);
            }
        }

        /// <summary>
        /// Adds every selected row's identifier to the inspect view, in grid order.
        /// </summary>
        private void BtnInspect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.DgvList.Rows.Count; i++)
            {
                if (this.DgvList.Rows[i].Selected == true)
                {
                    IdentData MyId = (IdentData)identDataBindingSource[this.DgvList.Rows[i].Index];
                    mainForm.AddInspect(MyId);
                }
            }
        }

        /// <summary>
        /// Called by the main form when the communication state changes, and once in the
        /// constructor. Upload, download and the frame builder are usable only while the connection
        /// is running.
        /// </summary>
        public void setRobEnDisIcons(Boolean status)
        {
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
            BtnFrameBuilder.Enabled = status;
        }

        /// <summary>
        /// Calls GetAktValues(true) on each selected identifier and repaints its row. Afterwards
        /// only the current row stays selected.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            IdentData MyId;

            // Without a running communication thread this does nothing, even though the button
            // should already be disabled.
            if (MainForm.CommThr.Started == false) return;

            Cursor.Current = Cursors.WaitCursor;

            for (int i = 0; i < this.DgvList.SelectedRows.Count; i++)
            {
                MyId = (IdentData)identDataBindingSource[this.DgvList.SelectedRows[i].Index];
                MyId.GetAktValues(true);
                this.identDataBindingSource.ResetItem(this.DgvList.SelectedRows[i].Index);
            }
            // The document is marked dirty once if any row was processed.
            if (this.DgvList.SelectedRows.Count > 0) mainForm.SetDirty(true, Nd.Typ, "", false);

            foreach (DataGridViewRow Row in this.DgvList.Rows)
            {
                if (this.DgvList.CurrentRow != Row) Row.Selected = false;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// After a confirmation, sends the selected identifiers to the robot as one CRLF-separated
        /// ".TRANS" ... ".END" block. When the control is floating, its parent Form is passed to
        /// SendToRobot. A negative return value is shown as an error with that number.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData MyId;
            string cmd = ".TRANS\r\n";
            int cnt = 0;

            if (MainForm.CommThr.Started == false) return;
            // The confirmation is asked even when no row is selected. In that case cnt stays 0
            // below and nothing is sent.
            if (MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul),
                MainForm.rm.GetString("upload_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow Row in this.DgvList.SelectedRows)
            {
                MyId = (IdentData)identDataBindingSource[Row.Index];
                cmd = cmd + MyId.ContentToString() + "\r\n";
                cnt++;
            }

            cmd += ".END" + "\r\n";

            if (cnt > 0)
            {
                int retval;
                if (this.Parent is Form)
                {
                    retval = MainForm.Instance.SendToRobot(cmd, (Form)this.Parent);
                }
                else
                {
                    retval = MainForm.Instance.SendToRobot(cmd, null);
                }

                if (retval < 0)
                {
                    MessageBox.Show(String.Format(MainForm.rm.GetString("error_send_data"), retval),
                        MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads a text file and, for every selected row, looks for the line that starts with the
        /// row's NameArray. The numbers after the name on that line replace the row's Values. For
        /// example, the line "P1 10.5 20 30 0 90 0" gives seven tokens and fills Values[0] to
        /// Values[5] with an axis count of 6 or more.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData MyId;
            List<String> parts;
            // Numbers are always read with en-US formatting, so a period is the decimal separator
            // whatever the user's locale.
            CultureInfo Frmt = new CultureInfo("en-US");
            OpenFileDialog dialog = new OpenFileDialog();
            char[] delimiterChars = { ' ' };
            String text;
            String line;
            Int32 idx;
            Int32 orgidx;
            Int32 axis;

            dialog.Title = MainForm.rm.GetString("mainform_import_frames");
            dialog.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
            dialog.Multiselect = false;
            dialog.CheckFileExists = true;
            dialog.InitialDirectory = mainForm.ProjectDir;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file is read with the same encoding used for AS files elsewhere in
                    // MainForm. Any read error aborts the import after a message.
                    text = File.ReadAllText(dialog.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (Int32 i = 0; i < this.DgvList.Rows.Count; i++)
                {
                    if (this.DgvList.Rows[i].Selected == true)
                    {
                        MyId = (IdentData)identDataBindingSource[this.DgvList.Rows[i].Index];
                        // The lookup is case-insensitive and takes the first line of the file that
                        // starts with the name and a space. From there up to the next CRLF is
                        // treated as the frame's line.
                        orgidx = ("\r\n" + text.ToUpper()).IndexOf("\r\n" + MyId.NameArray.ToUpper() + " ");
                        if (orgidx > -1)
                        {
                            // Putting "\r\n" in front of the text shifts every position by 2. The
                            // match therefore starts at the "\r\n" before the name in the prefixed
                            // string, which is exactly the name's start in the original text. A
                            // line without a CRLF after it is not found, so the last line of a
                            // file without a trailing line break is skipped.
                            idx = text.ToUpper().IndexOf("\r\n", orgidx);

                            if (idx > -1)
                            {
                                line = text.Substring(orgidx, idx - orgidx);
                                parts = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries).ToList();

                                // At least 7 tokens are needed, the name plus six numbers. Shorter
                                // lines leave the row unchanged and selected.
                                if (parts.Count >= 7)
                                {
                                    // Token 1 goes to Values[0], token 2 to Values[1], and so on.
                                    // The loop stops at the file's axis count or at the last
                                    // token, whichever comes first.
                                    for (axis = 1; axis <= MainForm.AsDatei.NumAxis && axis < parts.Count; axis++)
                                    {
                                        if (Double.TryParse(parts[axis], NumberStyles.Number, Frmt, out MyId.Values[axis - 1]) == false)
                                        {
                                            // A token that does not parse stores 0.0 in that axis
                                            // instead of keeping the old value.
                                            MyId.Values[axis - 1] = 0.0;
                                        }
                                    }
                                    mainForm.SetDirty(true, Nd.Typ, "", true);
                                    this.identDataBindingSource.ResetItem(this.DgvList.Rows[i].Index);
                                    // A successfully imported row is deselected, so the rows still
                                    // selected afterwards are those that found no usable line.
                                    this.DgvList.Rows[i].Selected = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected identifiers to the chosen file as a CRLF-separated ".TRANS" ...
        /// ".END" block in the AS encoding. If no row is selected, no file is written.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData MyId;
            SaveFileDialog dialog = new SaveFileDialog();
            string cmd = ".TRANS\r\n";
            int cnt = 0;

            dialog.OverwritePrompt = true;
            dialog.InitialDirectory = mainForm.ProjectDir;
            dialog.Title = MainForm.rm.GetString("mainform_export_frames");
            dialog.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < this.DgvList.Rows.Count; i++)
                {
                    if (this.DgvList.Rows[i].Selected == true)
                    {
                        MyId = (IdentData)identDataBindingSource[this.DgvList.Rows[i].Index];
                        cmd = cmd + MyId.ContentToString() + "\r\n";
                        cnt++;
                    }
                }
                cmd += ".END" + "\r\n";

                if (cnt > 0) File.WriteAllText(dialog.FileName, cmd, MainForm.AsEncoding);
            }
        }

        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, Dictionary<int, IdentData> id_lst)
        {
            IdentData Id = null;
            Boolean doidx1 = (((id.ArrayIndex[0] > -1) && (idx1 < id.ArrayIndex[0]) && (idx1 > -1)) ? true : false);
            Boolean doidx2 = (((id.ArrayIndex[1] > -1) && (idx2 < id.ArrayIndex[1]) && (idx2 > -1)) ? true : false);
            Boolean doidx3 = (((id.ArrayIndex[2] > -1) && (idx3 < id.ArrayIndex[2]) && (idx3 > -1)) ? true : false);
            Int32 i, j, l, tempidx;
            int idx = -1;

            if (doidx1 == true)
            {
                for (i = idx1; i <= id.ArrayIndex[0]; i++)
                {
                    if (doidx2 == true)
                    {
                        for (j = idx2; j <= id.ArrayIndex[1]; j++)
                        {
                            if (doidx3 == true)
                            {
                                for (l = idx3; l <= id.ArrayIndex[2]; l++)
                                {
                                    Id = new IdentData(id);
                                    Id.SetArrayIndex(0, i);
                                    Id.SetArrayIndex(1, j);
                                    Id.SetArrayIndex(2, l);
                                    MainForm.AsDatei.IdentList.Add(Id);
                                    tempidx = identDataBindingSource.Add(Id);
                                    id_lst.Add(tempidx, Id);
                                    if (idx < 0) idx = tempidx;
                                    Id.IsArray = true;
                                }
                            }
                            else
                            {
                                Id = new IdentData(id);
                                Id.SetArrayIndex(0, i);
                                Id.SetArrayIndex(1, j);
                                Id.SetArrayIndex(2, -1);
                                MainForm.AsDatei.IdentList.Add(Id);
                                tempidx = identDataBindingSource.Add(Id);
                                id_lst.Add(tempidx, Id);
                                if (idx < 0) idx = tempidx;
                                Id.IsArray = true;
                            }
                        }
                    }
                    else
                    {
                        Id = new IdentData(id);
                        Id.SetArrayIndex(0, i);
                        Id.SetArrayIndex(1, -1);
                        Id.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(Id);
                        tempidx = identDataBindingSource.Add(Id);
                        id_lst.Add(tempidx, Id);
                        if (idx < 0) idx = tempidx;
                        Id.IsArray = true;
                    }
                }
            }
            else // kein Array
            {
                MainForm.AsDatei.IdentList.Add(id);
                tempidx = identDataBindingSource.Add(id);
                id_lst.Add(tempidx, id);
                if (idx < 0) idx = tempidx;
            }

            MainForm.Instance.SyncAutoComplete();

            return idx;
        }

        /// <summary>
        /// Toggles where the editor is hosted. Button visibility is set from the current parent,
        /// before the move. When docked in a TabPage, the editor is moved into a window, with the
        /// saved geometry restored if any was captured. When floating, the window geometry is saved
        /// first and the editor is docked back.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            this.BtnTab2Win.Visible = ((this.Parent is Form) ? true : false);
            this.BtnWin2Tab.Visible = ((this.Parent is TabPage) ? true : false);
            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, (this.LastFormSize.Width > 0),
                    LastFormLocation.X, LastFormLocation.Y,
                    LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)this.Parent);
            }
        }

        /// <summary>
        /// Same body as BtnTab2Win_Click, so either button moves the editor to the other host.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            this.BtnTab2Win.Visible = ((this.Parent is Form) ? true : false);
            this.BtnWin2Tab.Visible = ((this.Parent is TabPage) ? true : false);
            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, (this.LastFormSize.Width > 0),
                    LastFormLocation.X, LastFormLocation.Y,
                    LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage((Form)this.Parent);
            }
        }

        /// <summary>
        /// Closes the floating window, or removes the tab page from the main tab control when the
        /// editor is docked.
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            if (this.Parent is Form)
            {
                ((Form)this.Parent).Close();
            }
            else
            {
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
            }
        }

        /// <summary>
        /// Runs once the form is shown and its parent is known. It sets the dock buttons for that
        /// host and puts an ascending glyph on column 1. The glyph on column 0 set in the
        /// constructor is not cleared, so Order without a column index still picks column 0, the
        /// first one with a glyph.
        /// </summary>
        private void FramesForm_Shown(object sender, EventArgs e)
        {
            this.BtnWin2Tab.Visible = ((this.Parent is Form) ? true : false);
            this.BtnTab2Win.Visible = ((this.Parent is TabPage) ? true : false);
            // sortiere Spalte 1 - aufsteigend
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Data errors raised in columns with index 1 through NumAxis are cancelled here. For
        /// example, with NumAxis 6 this covers column indexes 1 to 6. Errors in other columns are
        /// not cancelled.
        /// </summary>
        private void dgvFramesForm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= MainForm.AsDatei.NumAxis)) e.Cancel = true;
        }

        /// <summary>
        /// Opens the frame builder for the current row's identifier. Whatever the dialog result,
        /// the builder's FrameId is copied back into the record afterwards, and the row is
        /// repainted.
        /// </summary>
        private void BtnFrameBuilder_Click(object sender, EventArgs e)
        {
            if (DgvList.CurrentRow == null)
            {
                // welches Frame ?
                MessageBox.Show(MainForm.rm.GetString("frameform_select_frame"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            IdentData MyCurrentRecord = (IdentData)DgvList.CurrentRow.DataBoundItem;

            if (MyCurrentRecord != null)
            {
                FrameBuilderForm _framebuilder = new FrameBuilderForm();

                _framebuilder.FrameId = MyCurrentRecord;
                _framebuilder.ShowDialog(this);
                MyCurrentRecord.CopyFrom(_framebuilder.FrameId);

                identDataBindingSource.ResetItem(DgvList.CurrentRow.Index);
            }
            else
            {
                MessageBox.Show(MainForm.rm.GetString("frameform_select_frame"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Clicking a header clears the glyphs on all other columns and flips this column's glyph:
        /// none or descending becomes ascending, and ascending becomes descending. The column is
        /// then sorted with the new direction.
        /// </summary>
        private void dgvFramesForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            DataGridViewColumn column = dgv.Columns[e.ColumnIndex];

            // set Column SortGlyph
            SortOrder newsortorder = column.HeaderCell.SortGlyphDirection;

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.Index != e.ColumnIndex)
                {
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }

            if ((newsortorder == SortOrder.None) || (newsortorder == SortOrder.Descending))
            {
                newsortorder = SortOrder.Ascending;
            }
            else
            {
                newsortorder = SortOrder.Descending;
            }

            column.HeaderCell.SortGlyphDirection = newsortorder;
            Order(dgv,e.ColumnIndex);
        }

        /// <summary>
        /// Sorts the bound IdentData items themselves. They are copied to a list, sorted with
        /// IdentComparer on the column's DataPropertyName and direction, and re-added to the
        /// binding source. With idx -1, the first column in index order that shows a glyph is used.
        /// </summary>
        private void Order(DataGridView dgv, int idx = -1)
        {
            BindingSource bindingSource = (BindingSource)dgv.DataSource;
            DataGridViewColumn dgvc = null;
            SortOrder dso = SortOrder.None;
            List<IdentData> list = new List<IdentData>();
            // An empty list needs no sorting.
            if (bindingSource.Count < 1) return; // Liste leer
            // A column index greater than the column count ends the call without sorting.
            if (idx > dgv.Columns.Count) return; // kein gewünschter Index

            if (idx > -1)
            {
                dgvc = dgv.Columns[idx];
                dso = dgvc.HeaderCell.SortGlyphDirection;
            }
            else
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        dgvc = col;
                        dso = dgvc.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }

            // Without a column that has a glyph, or with a None direction, the current order
            // stays.
            if (dgvc == null) return; // keine Spalte sortiert
            if (dso == SortOrder.None) return; // Sortierung keine

            // Pending UI messages are processed before the wait cursor is set and the list is
            // rebuilt.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            dgv.BeginEdit(true);
            foreach (var item in bindingSource)
            {
                list.Add((IdentData)item);
            }

            IdentComparer comparer = new IdentComparer(dgvc.DataPropertyName, dso);
            list.Sort(comparer);

            // Clearing and re-adding makes the binding-source order match the sorted list, which
            // keeps row index and binding index equal for the other handlers.
            bindingSource.Clear();

            foreach (var item in list)
            {
                bindingSource.Add(item);
            }

            list.Clear();
            list = null;

            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // The glyph is written again after the rebuild, so the header shows the direction that
            // was just applied.
            dgvc.HeaderCell.SortGlyphDirection = dso;
        }

        /// <summary>
        /// Each time the editor gains focus, the dock buttons are set for the current host. While
        /// floating, the window's position, size and maximized state are captured so that a later
        /// dock and undock restore them.
        /// </summary>
        private void FramesForm_Enter(object sender, EventArgs e)
        {
            this.BtnWin2Tab.Visible = ((this.Parent is Form) ? true : false);
            this.BtnTab2Win.Visible = ((this.Parent is TabPage) ? true : false);
            if (this.BtnWin2Tab.Visible == true)
            {
                this.LastFormLocation = this.Parent.Location;
                this.LastFormSize = this.Parent.Size;
                this.LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the whole strip while the pointer is on one of its buttons.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                ToolStripButton btn = (ToolStripButton)sender;
                btn.Owner.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Restores the default cursor on the strip when the pointer leaves a button.
        /// </summary>
        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                ToolStripButton btn = (ToolStripButton)sender;
                btn.Owner.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets the main form put keyboard focus on the grid, for example after switching tabs.
        /// </summary>
        public void SetListActive()
        {
            this.ActiveControl = this.DgvList;
        }

    }
}

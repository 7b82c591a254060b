/*
 * Shows the joint-type identifiers of the loaded AS data in a grid and lets the user add, edit,
 * remove, copy, cut, paste, import and export them, or exchange their values with a connected
 * robot. The constructor and DataChanged fill identDataBindingSource from
 * MainForm.AsDatei.IdentList, and Order rebuilds that source in sorted order, so grid row indices
 * and binding-source indices stay the same and handlers read items as
 * identDataBindingSource[row.Index]. Every handler that changes data reports it through
 * mainForm.SetDirty. Robot actions return early unless MainForm.CommThr.Started is set, and
 * SetRobEnDisIcons turns their buttons on or off to match. The form can sit in a tab page or in a
 * floating window, and its buttons move it between the two while remembering the window bounds.
 */
using As_Datei;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec.TabEditors
{
    public partial class JointsForm : Form
    {
        /// <summary>
        /// Owning main window, used for dirty marking, inspection, project paths and moving this
        /// editor between a tab and a window.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Describes the node this editor stands for; its Typ goes to SetDirty and the edit dialog,
        /// and its ASTyp selects joints when loading and filtering identifiers.
        /// </summary>
        private NodeData Nd;
        /// <summary>
        /// True only while the constructor fills the binding source, so that CellValueChanged
        /// raised by the initial load does not mark the project dirty.
        /// </summary>
        private bool PreFill = true;
        /// <summary>
        /// Row index of the last right-click in the grid, or -1 before any; the Inspect and Search
        /// context menu items act on this row rather than on the current selection.
        /// </summary>
        private int SelRow = -1;
        private UTF8Encoding UTF8 = new UTF8Encoding(false);
        /// <summary>
        /// Last floating-window location, size and maximized state, captured when the editor leaves
        /// a window or gains focus in one, and passed back when it becomes a window again.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        private bool LastFormMax = false;
        /// <summary>
        /// Read once at construction; it controls whether the arm-number column is visible.
        /// </summary>
        private bool IsDuAro = MainForm.AsDatei.IsDuAro;

        public JointsForm(MainForm mainForm)
        {
            // FindAll with All subtypes and signal types returns every joints identifier, keyed by
            // an int.
            Dictionary<int, IdentData> idl = MainForm.AsDatei.IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);

            this.mainForm = mainForm;

            Nd = new NodeData();
            Nd.Typ = NodeDataTyp.Joints;
            Nd.ASTyp = ASTypes.Joints;
            Nd.ASSubTyp = ASSubTypes.None;

            // InitializeComponent must run before the binding sources and columns below are used,
            // because it creates them.
            InitializeComponent();

            DgvList.ForeColor = Color.Black;

            // A failure while adding identifiers is shown as a dialog, and construction continues
            // with whatever was added.
            try
            {
                foreach (KeyValuePair<int, IdentData> kp in idl)
                {
                    identDataBindingSource.Add(kp.Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The arm combo column maps ArmNumber values 0, 1 and 2 to these localized texts
            // through ValueMember "Id" and DisplayMember "Text".
            BsArmOptions.Add(new ArmOptions(0, MainForm.rmNames.GetString("arm_0")));
            BsArmOptions.Add(new ArmOptions(1, MainForm.rmNames.GetString("arm_1")));
            BsArmOptions.Add(new ArmOptions(2, MainForm.rmNames.GetString("arm_2")));

            PreFill = false;

            // Robot buttons start enabled only if the communication thread is already running.
            SetRobEnDisIcons(MainForm.CommThr.Started);

            // Value01 to Value06 are always shown; each column from Value07 to Value16 is shown
            // only if the file has at least that many axes, so with NumAxis 8 Value07 and Value08
            // appear and Value09 onward stay hidden.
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

            ArmNumber.Visible = IsDuAro;

            // Marks the first column as sorted ascending; Order with no index sorts by the first
            // column that carries a glyph.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
        }

        private void dgvPraezForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits made by the user after construction set the change flag and mark this node
            // dirty in the main form.
            if (!PreFill)
            {
                mainForm.Changer = true;
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }

        /// <summary>
        /// Reloads the grid from the shared identifier list after that list was changed from
        /// outside, then sorts it by the column that currently shows a sort glyph.
        /// </summary>
        public void DataChanged()
        {
            Dictionary<int, IdentData> idl = MainForm.AsDatei.IdentList.FindAll(ASTypes.Joints, ASSubTypes.All, ASSigTypes.All);

            identDataBindingSource.Clear();

            foreach (KeyValuePair<int, IdentData> kp in idl)
            {
                identDataBindingSource.Add(kp.Value);
            }

            Order(DgvList);
        }

        /// <summary>
        /// Selects every row whose UNameArray equals the given field's identifier and clears the
        /// selection on all others; the binding-source position moves to the matching row, so with
        /// several matches the last one becomes current.
        /// </summary>
        public void SetActualField(FLocData fld)
        {
            IdentData id;
            int idx = -1;

            foreach (DataGridViewRow row in DgvList.Rows)
            {
                idx = row.Index;

                // Row index and binding-source index are the same, because the grid is bound
                // directly to identDataBindingSource.
                id = (IdentData)identDataBindingSource[idx];

                row.Selected = id.UNameArray == fld.Id.UNameArray;
                if (row.Selected)
                {
                    identDataBindingSource.Position = idx;
                }
            }
        }

        private void DgvList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void DgvList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the identifier dialog in New mode with type and subtype fixed to joints; the
        /// dialog returns either one identifier in Id or, when Id is null, a list of new
        /// identifiers in NewIDs.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            EditIdentDataForm FormPoints = new EditIdentDataForm();
            IdentData id = null;

            FormPoints.Id = new IdentData();
            FormPoints.Mode = IdentMode.New;
            FormPoints.NodeTyp = Nd.Typ;
            FormPoints.AllowTypEdit = false;
            FormPoints.AllowSubtypeEdit = false;
            FormPoints.AllowArrayEdit = true;
            FormPoints.AllowArrayField = true;

            FormPoints.Id.Typ = Nd.ASTyp;

            FormPoints.ShowDialog();

            if (FormPoints.DialogResult == DialogResult.OK)
            {
                id = FormPoints.Id;

                // A single result is added on its own; for a list every entry is added and the
                // first one is used below to place the cursor.
                if (id != null)
                {
                    identDataBindingSource.Add(id);
                }
                else if (FormPoints.NewIDs.Count > 0)
                {
                    foreach (IdentData item in FormPoints.NewIDs)
                    {
                        identDataBindingSource.Add(item);
                    }
                    id = FormPoints.NewIDs[0];
                }

                if (id != null)
                {
                    // After re-sorting, the new row is looked up by item, because its position
                    // depends on the sort, and column 1 of that row becomes the current cell.
                    Order(DgvList);
                    int index = identDataBindingSource.IndexOf(id);
                    if (index > -1)
                    {
                        DgvList.CurrentCell = DgvList.Rows[index].Cells[1];
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes each selected identifier from the shared list and,
        /// only when that succeeds, from the grid.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            List<IdentData> ToRemove = new List<IdentData>();
            int fail = 0;

            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Items are collected before removing anything, because removing from the binding
            // source while walking SelectedRows would shift the row indices still being read.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                ToRemove.Add((IdentData)identDataBindingSource[row.Index]);
            }

            foreach (IdentData item in ToRemove)
            {
                if (MainForm.AsDatei.IdentList.Remove(item))
                {
                    identDataBindingSource.Remove(item);
                }
                else
                {
                    fail++;
                }
            }

            // Only if at least one removal succeeded, for example 3 selected with 1 failure gives
            // 3 > 1, are auto-complete and the dirty flag updated; if every removal fails nothing
            // is marked.
            if (ToRemove.Count > fail)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            ToRemove.Clear();
            ToRemove = null;
        }

        /// <summary>
        /// Edits the current row's identifier in place; nothing happens without a current row.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {

            if (DgvList.CurrentRow == null)
            {
                return;
            }

            IdentData id = (IdentData)DgvList.CurrentRow.DataBoundItem;


            if (id != null)
            {
                EditIdentDataForm FormPoints = new EditIdentDataForm();

                FormPoints.Id = id;
                FormPoints.Mode = IdentMode.Edit;
                FormPoints.NodeTyp = Nd.Typ;
                FormPoints.AllowTypEdit = false;
                FormPoints.AllowSubtypeEdit = false;
                FormPoints.AllowArrayEdit = true;

                if (FormPoints.ShowDialog() == DialogResult.OK)
                {
                    // The dialog changes the existing object, so only the current row needs to be
                    // redrawn.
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
        /// Puts the selected identifiers on the clipboard as a ".JOINTS" ... ".END" block, followed
        /// by a comment block that starts with the export header and holds one comment line per
        /// identifier.
        /// </summary>
        private void Copy()
        {
            IdentData id;

            // With no selected row the clipboard is left unchanged.
            if (DgvList.SelectedRows.Count < 1)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            StringBuilder cb = new StringBuilder();
            StringBuilder cmnt = new StringBuilder();

            cb.AppendLine(".JOINTS");

            cmnt.AppendLine(ASDatei.IDECmntExpHeader);
            cmnt.AppendLine(".* @@@ JOINTS @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                cb.AppendLine(id.ContentToString());
                cmnt.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
            }

            cb.AppendLine(".END");

            Clipboard.SetText(cb.Append(cmnt).ToString(), TextDataFormat.UnicodeText);

            cb.Clear();
            cmnt.Clear();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the same clipboard text as Copy, then removes the selected identifiers from the
        /// shared list and from the grid and disposes each one.
        /// </summary>
        private void Cut()
        {
            IdentData id;

            if (DgvList.SelectedRows.Count < 1)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            StringBuilder cb = new StringBuilder();
            StringBuilder cmnt = new StringBuilder();

            List<IdentData> ToRemove = new List<IdentData>();

            cb.AppendLine(".JOINTS");

            cmnt.AppendLine(ASDatei.IDECmntExpHeader);
            cmnt.AppendLine(".* @@@ JOINTS @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                cb.AppendLine(id.ContentToString());
                cmnt.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
                ToRemove.Add(id);
            }

            cb.AppendLine(".END");

            Clipboard.SetText(cb.Append(cmnt).ToString(), TextDataFormat.UnicodeText);

            cb.Clear();
            cmnt.Clear();

            // Removal runs after the clipboard text is built, because ContentToString and
            // ContentToComment still need the objects before Dispose.
            foreach (IdentData item in ToRemove)
            {
                MainForm.AsDatei.IdentList.Remove(item);
                identDataBindingSource.Remove(item);
                item.Dispose();
            }

            ToRemove.Clear();

            mainForm.SetDirty(true, Nd.Typ, "", false);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads clipboard text containing ".JOINTS" through a temporary ASDatei, and adds each
        /// joints identifier it yields to the grid and the shared list, renaming any whose key
        /// already exists.
        /// </summary>
        private void Paste()
        {
            ASDatei Tmp;
            Dictionary<int, IdentData> NewIdl, oldIdl;
            string Cb, newName;
            bool NewData = false;
            bool PrefixNameTooLong = false;
            int idx = 1;
            int ai = 0;

            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                return;
            }

            Cb = Clipboard.GetText(TextDataFormat.UnicodeText);

            if (!Cb.Contains(".JOINTS"))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            Tmp = new ASDatei();
            // The temporary ASDatei parses the clipboard text restricted to joints, so identifiers
            // are read the same way as from a file without touching the main data.
            Tmp.LoadASData(Cb, false, true, false, Nd.ASTyp);
            NewIdl = Tmp.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);

            // If nothing could be parsed the temporary data is disposed and the method ends
            // without changes.
            if (NewIdl.Count < 1)
            {
                Tmp.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }

            // Existing joints keyed like NewIdl; each pasted identifier is added to this
            // dictionary too, so later pasted items cannot take the same key.
            oldIdl = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);

            foreach (KeyValuePair<int, IdentData> kp in NewIdl)
            {
                idx = 1;

                if (oldIdl.ContainsKey(kp.Key))
                {
                    IdentData id = new IdentData(kp.Value);
                    newName = id.Name;
                    // A plain name, or an array whose first index is negative, gets a counter
                    // appended until its key is free: "P" clashing becomes "P1", then "P2" if "P1"
                    // is taken as well.
                    if (!id.IsArray || id.ArrayIndex[0] < 0)
                    {
                        id.Name = newName + string.Format("{0}", idx++);
                        while (oldIdl.ContainsKey(id.GetHashCode()))
                        {
                            id.Name = newName + string.Format("{0}", idx++);
                        }
                    }
                    else
                    {
                        // For arrays the last dimension with a non-negative index is found,
                        // scanning dimensions 2, 1, 0, and that index is raised until the key is
                        // free: P[3,5] with dimension 2 negative gives dimension 1, and P[3,5]
                        // becomes P[3,6], or P[3,7] if that exists.
                        for (int i = 2; i >= 0; i--)
                        {
                            idx = id.ArrayIndex[i];
                            if (idx >= 0)
                            {
                                ai = i;
                                break;
                            }
                        }
                        id.SetArrayIndex(ai, idx = idx + 1);
                        while (oldIdl.ContainsKey(id.GetHashCode()))
                        {
                            id.SetArrayIndex(ai, idx = idx + 1);
                        }
                    }
                    identDataBindingSource.Add(id);
                    MainForm.AsDatei.IdentList.Add(id);
                    oldIdl.Add(id.GetHashCode(), id);
                    NewData = true;
                    // Only renamed identifiers are checked; a name longer than 15 characters
                    // triggers one warning after the loop.
                    if (id.Name.Length > 15)
                    {
                        PrefixNameTooLong = true;
                    }
                }
                else
                {
                    // Identifiers whose key is not yet present are copied unchanged.
                    IdentData id = new IdentData(kp.Value);
                    identDataBindingSource.Add(id);
                    MainForm.AsDatei.IdentList.Add(id);
                    oldIdl.Add(id.GetHashCode(), id);
                    NewData = true;
                }
            }

            // Marks dirty and re-sorts once for the whole paste rather than per item.
            if (NewData)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }

            if (PrefixNameTooLong)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            oldIdl.Clear();
            NewIdl.Clear();
            Tmp.Dispose();
            Cursor.Current = Cursors.Default;
        }

        private void DgvList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on the header row, with no current row, or inside a cell being edited
            // do not open the edit dialog.
            if (e.RowIndex < 0 || ((DataGridView)sender).CurrentRow == null || ((DataGridView)sender).CurrentCell.IsInEditMode)
            {
                return;
            }

            BtnEdit_Click(this, new EventArgs());
        }

        /// <summary>
        /// Delete removes, Insert adds, Return edits, and Ctrl with C, X or V copies, cuts or
        /// pastes; each handled key is marked handled so the grid does not also process it.
        /// </summary>
        private void DgvList_KeyDown(object sender, KeyEventArgs e)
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

        /// <summary>
        /// A right-click on a data row makes that row the current and only selected row, stores its
        /// index in SelRow and opens the context menu at the click point.
        /// </summary>
        private void DgvList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int CurrentMouseOverRow = e.RowIndex;
                if (CurrentMouseOverRow < 0)
                {
                    return;
                }

                // Mouse coordinates in the event are relative to the cell, so the cell's display
                // rectangle is added to place the menu in grid coordinates.
                Rectangle r = DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                SelRow = CurrentMouseOverRow;

                DgvList.CurrentCell = DgvList.Rows[CurrentMouseOverRow].Cells[1];

                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    DgvList.Rows[i].Selected = false;
                }

                DgvList.Rows[CurrentMouseOverRow].Selected = true;

                CMListe.Show(DgvList, r.Left + e.X, r.Top + e.Y);
            }
        }

        /// <summary>
        /// Opens the same context menu for right-clicks anywhere on the grid, using grid-relative
        /// coordinates.
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CMListe.Show(DgvList, e.X, e.Y);
            }
        }

        /// <summary>
        /// Sends the row stored by the last right-click to the main form's inspect list, if that
        /// index is still inside the grid.
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];

                mainForm.AddInspect(id);
            }
        }

        /// <summary>
        /// Opens a non-modal identifier search window, owned by this form, for the row stored by
        /// the last right-click.
        /// </summary>
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];

                SearchIdentifierForm frmSrchIdent = new SearchIdentifierForm(mainForm);
                frmSrchIdent.Id = id;
                frmSrchIdent.Show(this);
            }
        }

        /// <summary>
        /// Unlike the menu item, the toolbar button adds every selected row to inspection.
        /// </summary>
        private void BtnInspect_Click(object sender, EventArgs e)
        {
            IdentData id;

            for (int i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];

                    mainForm.AddInspect(id);
                }
            }
        }

        /// <summary>
        /// Enables or disables the upload, download, current-position and move buttons and the move
        /// menu item together, so they follow the robot connection state.
        /// </summary>
        public void SetRobEnDisIcons(bool status)
        {
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
            BtnCurPos.Enabled = status;
            BtnMoveTo.Enabled = status;
            MnuMoveTo.Enabled = status;
        }

        /// <summary>
        /// Teaches the current robot position into each selected joint: sends a HERE command per
        /// row, then reads the actual position back and copies it into the row's values.
        /// </summary>
        private void BtnCurPos_Click(object sender, EventArgs e)
        {
            DialogResult result;
            IdentData anId;
            IdentData akt = null;
            IdentData akt2 = null;
            List<String> Commands, Infos;
            int armNr = -1;            
            GetArmNrForm getArmNr;

            if (!MainForm.CommThr.Started)
            {
                return;
            }

            if (DgvList.SelectedRows.Count < 1)
            {
                return;
            }

            // Without dual arms a single yes/no question is asked; with dual arms an arm dialog is
            // shown instead, and cancelling it ends the method.
            if (!MainForm.CommThr.IsDuAro)
            {
                result = MessageBox.Show(MainForm.rm.GetString("write_actual_position_text", MainForm.cul), MainForm.rm.GetString("write_actual_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            else
            {                
                // The dialog is pre-set from the selection: the arm number of the first row, or 0
                // if the rows use different arms, for example arms 1 and 2 give 0.
                foreach (DataGridViewRow row in DgvList.SelectedRows)
                {
                    anId = row.DataBoundItem as IdentData;
                    if (armNr == -1)
                    {                       
                        armNr = anId.ArmNumber;
                    }
                    else if (armNr != anId.ArmNumber)
                    {
                        armNr = 0;
                    }                    
                }

                getArmNr = new GetArmNrForm();
                getArmNr.ArmNr = armNr;
                if (getArmNr.ShowDialog(this) == DialogResult.OK)
                {
                    armNr = getArmNr.ArmNr;
                }
                else
                {
                    return;
                }                
            }

            Commands = new List<string>();
            Infos = new List<string>();

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                anId = row.DataBoundItem as IdentData;

                // A row goes to arm 1 as "HERE name" when there is no dual arm, when the row's arm
                // is 1, or when its arm is below 1 and the chosen arm is below 2; every other row
                // gets "HERE 2:name", for example arm 0 with arm 2 chosen.
                if (!MainForm.CommThr.IsDuAro || anId.ArmNumber == 1 || (anId.ArmNumber < 1 && armNr < 2))
                {
                    Commands.Add(string.Format("HERE {0}", anId.NameArray));
                    Infos.Add(string.Format(MainForm.rm.GetString("log_teach"), anId.NameArray));
                }
                else
                {
                    Commands.Add(string.Format("HERE 2:{0}", anId.NameArray));
                    Infos.Add(string.Format(MainForm.rm.GetString("log_teach"), anId.NameArray));
                }
            }

            MainForm.Instance.SendCommandsToRobot(Commands, Infos, this);

            Commands.Clear();
            Infos.Clear();

            // With dual arms the actual position of both arms is read, one IdentData per arm, so
            // each row can take the values of the arm its command used.
            if (!MainForm.CommThr.IsDuAro)
            {
                akt = new IdentData();
                akt.Typ = Nd.ASTyp;
                akt.ReadAktPos();
            }
            else
            {
                akt = new IdentData();
                akt2 = new IdentData();
                akt.ArmNumber = 1;
                akt2.ArmNumber = 2;
                akt.Typ = Nd.ASTyp;
                akt2.Typ = Nd.ASTyp;
                akt.ReadAktPos();
                akt2.ReadAktPos();
            }

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                anId = row.DataBoundItem as IdentData;

                // Uses the same arm rule as the commands above, and copies all 20 actual values
                // into the row whatever the axis count.
                if (!MainForm.CommThr.IsDuAro || anId.ArmNumber == 1 || (anId.ArmNumber < 1 && armNr < 2))
                {
                    for (int i = 0; i < 20; i++)
                    {
                        anId.Values[i] = akt.AktValues[i];
                    }
                }
                else
                {
                    for (int i = 0; i < 20; i++)
                    {
                        anId.Values[i] = akt2.AktValues[i];
                    }
                }

                identDataBindingSource.ResetItem(row.Index);
            }

            mainForm.SetDirty(true, Nd.Typ, "", false);
        }

        /// <summary>
        /// Sends the selected rows to the robot as one ".JOINTS" block ending with ".END", with
        /// CRLF line ends, after a yes/no confirmation.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            string cmd = ".JOINTS\r\n";
            int Count = 0, ret;

            if (!MainForm.CommThr.Started)
            {
                return;
            }

            DialogResult result = MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul), MainForm.rm.GetString("upload_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.No)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                cmd = cmd + id.ContentToString() + "\r\n";
                Count++;
            }

            cmd += ".END\r\n";

            if (Count > 0)
            {
                // When the editor is in a floating window that window is passed to SendToRobot; in
                // a tab null is passed.
                if (this.Parent is Form)
                {
                    ret = MainForm.Instance.SendToRobot(cmd, (Form)this.Parent);
                }
                else
                {
                    ret = MainForm.Instance.SendToRobot(cmd, null);
                }

                // A negative return is an error code and is shown in the message.
                if (ret < 0)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Requests the robot's data with "/L", cuts out the part between the ".JOINTS" header line
        /// and ".END", and copies the axis values of each selected row whose name is found there.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            IdentData id;
            string recievedCmd;
            List<string> jla;
            CultureInfo CI = MainForm.AsDatei.ASNumCulture;
            char[] delim = new char[] { ' ' };
            Boolean Changed = false;
            int i;
            int idx;
            int EndIdx;
            int LineEndIdx;
            string Line;
            int Ret;
            int j;

            if (!MainForm.CommThr.Started)
            {
                return;
            }
            
            Cursor.Current = Cursors.WaitCursor;

            if (this.Parent is Form)
            {
                Ret = MainForm.Instance.RecieveFromRobot(out recievedCmd, "/L", "", (Form)this.Parent, false);
            }
            else
            {
                Ret = MainForm.Instance.RecieveFromRobot(out recievedCmd, "/L", "", null, false);
            }
                      

            Cursor.Current = Cursors.Default;

            if (Ret < 0)
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_load_data"), Ret), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The reply is upper-cased, so names below are compared in upper case as well.
            recievedCmd = recievedCmd.ToUpper();
            idx = recievedCmd.IndexOf(".JOINTS");

            if (idx < 0)
            {
                return;
            }

            LineEndIdx = recievedCmd.IndexOf("\r\n", idx);

            if (LineEndIdx < 0)
            {
                return;
            }

            // Drops everything up to and including the CRLF after ".JOINTS", so the search for
            // ".END" starts inside the block.
            recievedCmd = recievedCmd.Remove(0, LineEndIdx + 2);

            EndIdx = recievedCmd.IndexOf(".END");

            if (EndIdx < 0)
            {
                return;
            }

            recievedCmd = recievedCmd.Remove(EndIdx);

            Cursor.Current = Cursors.WaitCursor;

            for (i = 0; i < DgvList.SelectedRows.Count; i++)
            {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];

                // The match is the first line whose first token is the name, and the
                // line runs from there to the next CRLF.
                idx = FindNameLine(recievedCmd, id.NameArray.ToUpper());
                if (idx > -1)
                {
                    LineEndIdx = recievedCmd.IndexOf("\r\n", idx);

                    if (LineEndIdx > -1)
                    {
                        Line = recievedCmd.Substring(idx, LineEndIdx - idx);

                        jla = new List<string>(Line.Split(delim, StringSplitOptions.RemoveEmptyEntries));

                        // A matching line needs the name and at least six values; each value up to
                        // NumAxis is parsed with the file's number culture and set to 0.0 if it
                        // does not parse, for example "P1 10 20 30 40 50 60" with NumAxis 6 fills
                        // Values[0] to Values[5].
                        if (jla.Count >= 7)
                        {
                            for (j = 1; j <= MainForm.AsDatei.NumAxis && j < jla.Count; j++)
                            {
                                if (!double.TryParse(jla[j], NumberStyles.Number, CI, out id.Values[j - 1]))
                                {
                                    id.Values[j - 1] = 0.0;
                                }
                            }

                            identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);

                            Changed = true;
                        }
                    }
                }
            }

            // Afterwards every row except the current one is deselected.
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                if (DgvList.CurrentRow != row)
                {
                    row.Selected = false;
                }
            }

            if (Changed)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads a chosen file and, for each selected row whose name starts a line in it, copies
        /// that line's axis values into the row.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData id;
            List<string> jla;
            // Values in the file are parsed with en-US number format, not with the file culture
            // used by BtnDownload.
            CultureInfo CI = new CultureInfo("en-US");
            OpenFileDialog dlg = new OpenFileDialog();
            char[] delim = new char[] { ' ' };

            dlg.Title = MainForm.rm.GetString("mainform_import_joints");
            dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
            dlg.Multiselect = false;
            dlg.CheckFileExists = true;
            dlg.InitialDirectory = mainForm.ProjectDir;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string fileContent;
                try
                {
                    fileContent = File.ReadAllText(dlg.FileName, MainForm.AsEncoding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];

                        int idx = FindNameLine(fileContent.ToUpper(), id.NameArray.ToUpper());
                        if (idx > -1)
                        {
                            int CRIdx = fileContent.ToUpper().IndexOf("\r\n", idx);
                            if (CRIdx > -1)
                            {
                                string Line = fileContent.Substring(idx, CRIdx - idx);

                                jla = new List<string>(Line.Split(delim, StringSplitOptions.RemoveEmptyEntries));

                                if (jla.Count >= 7)
                                {
                                    for (int j = 1; j <= MainForm.AsDatei.NumAxis && j < jla.Count; j++)
                                    {
                                        if (!double.TryParse(jla[j], NumberStyles.Number, CI, out id.Values[j - 1]))
                                        {
                                            id.Values[j - 1] = 0.0;
                                        }
                                    }

                                    mainForm.SetDirty(true, Nd.Typ, "", true);

                                    identDataBindingSource.ResetItem(DgvList.Rows[i].Index);

                                    // Each updated row is deselected, so rows still selected
                                    // afterwards are those that were not found or had fewer than
                                    // seven tokens.
                                    DgvList.Rows[i].Selected = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected rows as a ".JOINTS" ... ".END" block to the chosen file; with no
        /// selected row no file is written.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog dlg = new SaveFileDialog();
            string cmd = ".JOINTS\r\n";
            int Count = 0;

            dlg.OverwritePrompt = true;
            dlg.InitialDirectory = mainForm.ProjectDir;
            dlg.Title = MainForm.rm.GetString("mainform_export_joints");
            dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        cmd = cmd + id.ContentToString() + "\r\n";
                        Count++;
                    }
                }

                cmd += ".END\r\n";
                if (Count > 0)
                {
                    File.WriteAllText(dlg.FileName, cmd, MainForm.AsEncoding);
                }
            }
        }

        /// <summary>
        /// Opens the modal move dialog for the current row's identifier using the main form's move
        /// settings; BtnMoveTo_Click does the same.
        /// </summary>
        private void MnuMoveTo_Click(object sender, EventArgs e)
        {
            IdentData id;
            MoveToPointForm frmMove = new MoveToPointForm(mainForm);

            if (DgvList.CurrentRow == null)
            {
                return;
            }

            id = (IdentData)DgvList.CurrentRow.DataBoundItem;

            if (id == null)
            {
                return;
            }

            frmMove.Id = id;
            frmMove.MoveSetting = mainForm.MoveSetting;

            frmMove.ShowDialog();
        }

        private void BtnMoveTo_Click(object sender, EventArgs e)
        {
            IdentData id;
            MoveToPointForm frmMove = new MoveToPointForm(mainForm);

            if (DgvList.CurrentRow == null)
            {
                return;
            }

            id = (IdentData)DgvList.CurrentRow.DataBoundItem;

            if (id == null)
            {
                return;
            }

            frmMove.Id = id;
            frmMove.MoveSetting = mainForm.MoveSetting;

            frmMove.ShowDialog();
        }

        /// <summary>
        /// If the editor sits in a tab it is moved into a window, using the stored bounds when a
        /// width was stored before; otherwise the window bounds are saved and the editor goes back
        /// into a tab. BtnWin2Tab_Click runs the same steps.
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
                LastFormMax = (((Form)this.Parent).WindowState == FormWindowState.Maximized);
                mainForm.FormToPage((Form)this.Parent);
            }
        }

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
                LastFormMax = (((Form)this.Parent).WindowState == FormWindowState.Maximized);
                mainForm.FormToPage((Form)this.Parent);
            }
        }

        /// <summary>
        /// In a floating window the window is closed; in a tab the tab page is removed from the
        /// main tab control.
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
        /// On focus the button visibility follows the host, and while floating the window bounds
        /// are stored for a later return from a tab.
        /// </summary>
        private void JointsForm_Enter(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = this.Parent is Form;
            BtnTab2Win.Visible = this.Parent is TabPage;

            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = (((Form)this.Parent).WindowState == FormWindowState.Maximized);
            }
        }

        /// <summary>
        /// For errors in column indices 1 through NumAxis the event is cancelled; errors in any
        /// other column pass through this handler unchanged.
        /// </summary>
        private void DgvList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex >= 1 && e.ColumnIndex <= MainForm.AsDatei.NumAxis)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Aufgerufen beim Anklicken eines Spaltenkopfes
        /// </summary>
        private void DgvList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a header cycles its direction: none or descending becomes ascending,
            // ascending becomes descending, and the glyph on every other column is cleared so only
            // one column marks the sort.
            DataGridView dgv = sender as DataGridView;

            DataGridViewColumn col = dgv.Columns[e.ColumnIndex];

            SortOrder sortOrder = col.HeaderCell.SortGlyphDirection;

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

            col.HeaderCell.SortGlyphDirection = sortOrder;

            Order(dgv, e.ColumnIndex);
        }

        /// <summary>
        /// Marks column 1 as ascending once the form is shown and gives the grid the keyboard
        /// focus.
        /// </summary>
        private void JointsForm_Shown(object sender, EventArgs e)
        {
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Sorts the binding source by the column given by idx, or by the first column with a sort
        /// glyph when idx is -1; with no rows, no such column or no direction it does nothing.
        /// </summary>
        private void Order(DataGridView dgv, int idx = -1)
        {
            BindingSource bs = (BindingSource)dgv.DataSource;
            DataGridViewColumn col = null;
            SortOrder Order = SortOrder.None;
            List<IdentData> idl = new List<IdentData>();

            if (bs.Count < 1)
            {
                return;
            }

            if (idx > dgv.Columns.Count)
            {
                return;
            }

            if (idx > -1)
            {
                col = dgv.Columns[idx];

                Order = col.HeaderCell.SortGlyphDirection;
            }
            else
            {
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        col = column;

                        Order = col.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }

            if (col == null || Order == SortOrder.None)
            {
                return;
            }

            // Pending window messages are processed before the wait cursor is shown.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            dgv.BeginEdit(true);

            // The items are copied out, sorted with IdentComparer on the column's bound property
            // name and direction, and the source is cleared and refilled in that order, so grid
            // row index equals list index afterwards.
            foreach (IdentData id in bs)
            {
                idl.Add(id);
            }

            idl.Sort(new IdentComparer(col.DataPropertyName, Order));

            bs.Clear();

            foreach (IdentData id in idl)
            {
                bs.Add(id);
            }

            idl.Clear();
            idl = null;

            dgv.EndEdit();

            Cursor.Current = Cursors.Default;
            // The direction is set on the header again after the refill.
            col.HeaderCell.SortGlyphDirection = Order;
        }

        /// <summary>
        /// Shows a hand cursor over any toolbar button and restores the default cursor when the
        /// pointer leaves it.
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
        /// Gives the grid the keyboard focus.
        /// </summary>
        public void SetListActive()
        {
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Returns the index where the first line whose first token equals name starts that token,
        /// or -1 if no such line exists.
        /// </summary>
        private static int FindNameLine(string text, string name)
        {
            int start = 0;
            while (start < text.Length)
            {
                // Lines are split on CRLF only; a final line without CRLF is still checked.
                int end = text.IndexOf("\r\n", start);
                string line = end < 0 ? text.Substring(start) : text.Substring(start, end - start);
                string[] tok = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // The first token must equal the name exactly, so searching "P1" does not match a
                // line starting with "P10"; callers pass upper-case text and name.
                if (tok.Length > 0 && tok[0] == name)
                {
                    // The return points at the token, not the line start, so leading spaces are
                    // skipped: in "  P1 1 2" the result is start + 2.
                    return start + line.IndexOf(tok[0]);
                }
                if (end < 0)
                {
                    break;
                }
                // Moves past the two characters of CRLF to the start of the next line.
                start = end + 2;
            }
            return -1;
        }
    }
}

/*
 * Shows the project's Trans identifiers of subtype Tool in a grid bound to identDataBindingSource.
 * The user can add, edit, delete, reclassify, copy, paste, import and export them, and can
 * exchange values with a connected robot. Most edits touch two places: the shared project list
 * MainForm.AsDatei.IdentList and the binding source, after which mainForm.SetDirty marks the Tools
 * node as changed. Context-menu actions work on SelRow, the row last right-clicked, while toolbar
 * actions work on the grid's selected rows. The form can sit in a tab page or a floating window,
 * and it keeps the window geometry for switching back and forth.
 */
using As_Datei;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace ZalriTec.TabEditors
{
    public partial class ToolsForm : Form
    {
        /// <summary>
        /// Owning main window; it receives dirty flags, change notifications, inspect requests and
        /// docking requests.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Stays true while the constructor fills the grid, so the value-changed handler does not
        /// mark the project dirty for the initial load.
        /// </summary>
        private bool PreFill = true;
        /// <summary>
        /// Describes this editor as the Tools node of Trans subtype Tool; Typ is passed to every
        /// SetDirty call, and ASTyp filters lookups and paste parsing.
        /// </summary>
        private As_Datei.NodeData Nd;
        /// <summary>
        /// Row index recorded by the last right-click on a data row; -1 means none, and the
        /// context-menu handlers check it against the current row count before using it.
        /// </summary>
        private int SelRow = -1;
        /// <summary>
        /// UTF-8 encoding built with false, so it writes no byte-order mark.
        /// </summary>
        private UTF8Encoding UTF8 = new UTF8Encoding(false);
        /// <summary>
        /// Location, size and maximized state of the floating window, recorded before docking so
        /// the window can be restored when undocked again.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        private bool LastFormMax = false;
        /// <summary>
        /// Captured once at construction; it controls whether the arm-number column is shown.
        /// </summary>
        private bool IsDuAro = MainForm.AsDatei.IsDuAro;
        /// <summary>
        /// The project list is queried before InitializeComponent, but the grid is filled only
        /// after the binding sources exist; PreFill is cleared only after all rows are added.
        /// </summary>
        public ToolsForm(MainForm mainForm)
        {
            Dictionary<int, IdentData> id_tools_list = new Dictionary<int, IdentData>();
            id_tools_list = ZalriTec.MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Tool, ASSigTypes.All);
            this.mainForm = mainForm;
            Nd = new As_Datei.NodeData();
            Nd.Typ = NodeDataTyp.Tools;
            Nd.ASTyp = ASTypes.Trans;
            Nd.ASSubTyp = ASSubTypes.Tool;
            InitializeComponent();
            DgvList.ForeColor = Color.Black;
            // A failure while adding rows is shown in a message box and does not stop
            // construction, so the grid may show only part of the list.
            try
            {
                foreach (KeyValuePair<int, IdentData> entry in id_tools_list)
                    identDataBindingSource.Add(entry.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The arm combo column binds ValueMember Id and DisplayMember Text to these three
            // entries, so ArmNumber values 0, 1 and 2 show localized names.
            BsArmOptions.Add(new ArmOptions(0, MainForm.rmNames.GetString("arm_0")));
            BsArmOptions.Add(new ArmOptions(1, MainForm.rmNames.GetString("arm_1")));
            BsArmOptions.Add(new ArmOptions(2, MainForm.rmNames.GetString("arm_2")));

            PreFill = false;
            // Robot buttons start enabled only if the communication thread is already running;
            // setRobEnDisIcons can update them later.
            setRobEnDisIcons(MainForm.CommThr.Started);
            // Axis value columns 7 to 16 appear only up to the project's axis count: with NumAxis
            // 6 all of them stay hidden, and with NumAxis 8 only Value07 and Value08 appear.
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
            // Sets an ascending glyph on column 0; when Order is called without a column, it uses
            // the first column in column order that has a glyph.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
        }

        /// <summary>
        /// Any cell change after construction flags the main window as changed and marks the Tools
        /// node dirty.
        /// </summary>
        private void dgvToolsForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (PreFill)
                return;
            mainForm.Changer = true;
            mainForm.SetDirty(true, Nd.Typ, "", true);
        }


        /// <summary>
        /// Reloads the grid from the project list, for example after tools were added or
        /// reclassified elsewhere, and then re-applies the current sort glyph through Order.
        /// </summary>
        public void DataChanged()
        {
            Dictionary<int, IdentData> id_tools_list = new Dictionary<int, IdentData>();
            id_tools_list = ZalriTec.MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.Tool, ASSigTypes.All);
            identDataBindingSource.Clear();
            foreach (KeyValuePair<int, IdentData> entry in id_tools_list)
                identDataBindingSource.Add(entry.Value);
            Order(DgvList);

        }

        /// <summary>
        /// Selects every row whose array-qualified unique name equals the given field's identifier
        /// and moves the binding position to it; all other rows are deselected.
        /// </summary>
        public void SetActualField(FLocData fld)
        {
            IdentData idat;
            int idx = -1;
            foreach (DataGridViewRow r in DgvList.Rows)
            {
                idx = r.Index;
                // Row index and binding-source index are treated as the same, which depends on the
                // grid showing the binding source unsorted by the grid itself, because Order
                // reorders the source directly.
                idat = (IdentData)identDataBindingSource[idx];
                r.Selected = idat.UNameArray == fld.Id.UNameArray;
                if (r.Selected)
                    identDataBindingSource.Position = idx;
            }
        }

        /// <summary>
        /// A right-click on a data row makes that row the only selected one and records it in
        /// SelRow before showing the context menu, so the menu handlers know which entry to act on.
        /// </summary>
        private void dgvToolsForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int row = e.RowIndex;
                // Header clicks report row -1; they are ignored here and handled by the
                // column-header handler.
                if (row < 0)
                    return;
                // Cell mouse coordinates are relative to the cell, so the cell's display rectangle
                // is added to place the menu at the click point within the grid.
                Rectangle r = DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                SelRow = row;
                // Moving the current cell to column 1 makes the clicked row the current row before
                // it is selected.
                DgvList.CurrentCell = DgvList.Rows[row].Cells[1];
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    DgvList.Rows[i].Selected = false;
                }
                DgvList.Rows[row].Selected = true;
                CMListe.Show(DgvList, r.Left + e.X, r.Top + e.Y);
                return;
            }
        }

        /// <summary>
        /// A right-click anywhere on the grid control also opens the context menu, here using
        /// grid-relative coordinates directly.
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CMListe.Show(DgvList, e.X, e.Y);
                return;
            }
        }

        /// <summary>
        /// Clears the tool flag of the right-clicked entry and removes it from this list; for an
        /// array, every element with the same type and unique name is cleared.
        /// </summary>
        private void MnuUndef_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bsList = (BindingSource)DgvList.DataSource;

            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bsList[SelRow];
                if (id.IsArray)
                {
                    Dictionary<int, IdentData> id_list = new Dictionary<int, IdentData>();
                    // The lookup by unique name returns all elements of the array, including those
                    // not shown in this grid, so their flags are cleared as well.
                    id_list = ZalriTec.MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> ident in id_list)
                    {
                        ident.Value.IsTool = false;
                        if (bsList.Contains(ident.Value))
                            bsList.Remove(ident.Value);
                    }
                    // Notifications fire only if the lookup found at least one element.
                    if (id_list.Count > 0)
                    {
                        mainForm.TransChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    // A plain entry is removed from the grid only, not from the project list,
                    // because it keeps existing as a Trans value without the tool flag.
                    id.IsTool = false;
                    bsList.Remove(id);
                    mainForm.TransChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Moves the right-clicked entry from tools to frames by clearing IsTool and setting
        /// IsFrame, and then tells the main window that frames changed so the frames editor can
        /// pick it up.
        /// </summary>
        private void MnuAsFrame_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bsList = (BindingSource)DgvList.DataSource;

            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bsList[SelRow];
                if (id.IsArray)
                {
                    Dictionary<int, IdentData> id_list = new Dictionary<int, IdentData>();
                    id_list = ZalriTec.MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> ident in id_list)
                    {
                        ident.Value.IsTool = false;
                        ident.Value.IsFrame = true;
                        if (bsList.Contains(ident.Value))
                            bsList.Remove(ident.Value);
                    }
                    if (id_list.Count > 0)
                    {
                        mainForm.FramesChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    id.IsTool = false;
                    id.IsFrame = true;
                    bsList.Remove(id);
                    mainForm.FramesChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Same as the frame move, but sets IsBase and notifies the base editor instead; array
        /// elements are moved together by unique name.
        /// </summary>
        private void MnuAsBase_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bsList = (BindingSource)DgvList.DataSource;

            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bsList[SelRow];
                if (id.IsArray)
                {
                    Dictionary<int, IdentData> id_list = new Dictionary<int, IdentData>();

                    id_list = ZalriTec.MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);
                    foreach (KeyValuePair<int, IdentData> ident in id_list)
                    {
                        ident.Value.IsTool = false;
                        ident.Value.IsBase = true;
                        if (bsList.Contains(ident.Value))
                            bsList.Remove(ident.Value);
                    }
                    if (id_list.Count > 0)
                    {
                        mainForm.BaseChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    id.IsTool = false;
                    id.IsBase = true;
                    bsList.Remove(id);
                    mainForm.BaseChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }

        /// <summary>
        /// Toolbar version of removing the tool flag: it works on all selected rows rather than on
        /// the right-clicked one.
        /// </summary>
        private void BtnUndef_Click(object sender, EventArgs e)
        {
            IdentData id;
            Dictionary<int, IdentData> id_list;
            BindingSource bsList = (BindingSource)DgvList.DataSource;
            List<IdentData> Id_items = new List<IdentData>();
            Dictionary<string, IdentData> Id_Arrays = new Dictionary<string, IdentData>();

            // Entries are collected before any removal, because removing rows from the binding
            // source while iterating SelectedRows would shift r.Index onto other entries.
            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                id = (IdentData)bsList[r.Index];
                if (id.IsArray)
                {
                    // Arrays are collected once per unique name, so selecting three elements of
                    // one array triggers a single lookup that covers every element.
                    if (!Id_Arrays.ContainsKey(id.UName))
                        Id_Arrays.Add(id.UName, id);
                }
                else
                    if (!Id_items.Contains(id)) Id_items.Add(id);
            }
            foreach (IdentData id_ in Id_items)
            {
                id_.IsTool = false;
                bsList.Remove(id_);
            }

            foreach (KeyValuePair<string, IdentData> arr in Id_Arrays)
            {
                // The lookup uses the editor's Trans type and the array's unique name across all
                // subtypes.
                id_list = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, arr.Key, ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> entry in id_list)
                {
                    entry.Value.IsTool = false;
                    if (bsList.Contains(entry.Value))
                        bsList.Remove(entry.Value);
                }
                id_list.Clear();
            }
            // The main window is notified once, and only if something was selected.
            if ((Id_items.Count > 0) || (Id_Arrays.Count > 0))
            {
                mainForm.TransChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            Id_items.Clear();
            Id_Arrays.Clear();
        }

        private void dgvToolsForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dgvToolsForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }


        /// <summary>
        /// Opens the identifier dialog in New mode, with type and subtype fixed to Trans and the
        /// tool flag set beforehand, and adds the result to the grid.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            EditIdentDataForm Dlg = new EditIdentDataForm();
            IdentData id = null;
            int idx;
            Dlg.Id = new IdentData();
            Dlg.Mode = IdentMode.New;
            Dlg.NodeTyp = Nd.Typ;
            Dlg.AllowTypEdit = false;
            Dlg.AllowSubtypeEdit = false;
            Dlg.AllowArrayEdit = true;
            Dlg.AllowArrayField = true;
            Dlg.Id.Typ = Nd.ASTyp;
            Dlg.Id.IsTool = true;
            Dlg.ShowDialog();
            if (Dlg.DialogResult == DialogResult.OK)
            {
                // The dialog returns either a single entry in Id or, when Id is null, a list in
                // NewIDs; the first new entry is the one the grid selects afterwards.
                id = Dlg.Id;
                if (id != null)
                    identDataBindingSource.Add(id);
                else
                {
                    if (Dlg.NewIDs.Count > 0)
                    {
                        foreach (IdentData i in Dlg.NewIDs)
                            identDataBindingSource.Add(i);
                        id = Dlg.NewIDs[0];
                    }
                }
                if (id != null)
                {
                    // The grid is re-sorted before looking up the new index, so the current cell
                    // lands on the added entry's sorted position.
                    Order(DgvList);
                    idx = identDataBindingSource.IndexOf(id);
                    if (idx > -1)
                        DgvList.CurrentCell = this.DgvList.Rows[idx].Cells[1];
                }
            }
        }

        /// <summary>
        /// Asks for confirmation and then deletes the selected entries from the project list and
        /// from the grid.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            List<IdentData> L = new List<IdentData>();
            int notRemoved = 0;

            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // Entries are gathered first because each removal from the binding source shifts the
            // indices of later rows.
            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                L.Add((IdentData)identDataBindingSource[r.Index]);
            }
            foreach (IdentData i in L)
            {
                // An entry leaves the grid only if the project list actually removed it; failures
                // are counted.
                if (MainForm.AsDatei.IdentList.Remove(i))
                    identDataBindingSource.Remove(i);
                else
                    notRemoved++;
            }
            // With 3 selected and 1 failure, 3 > 1 holds, so autocomplete is synced and the node
            // is marked dirty; if all fail, nothing is marked.
            if (L.Count > notRemoved)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            L.Clear();
            L = null;
        }

        /// <summary>
        /// Edits the current row's entry in place; the dialog works on the same object, so OK only
        /// needs to refresh the row display.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (DgvList.CurrentRow == null)
                return;
            IdentData id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (id != null)
            {
                EditIdentDataForm Dlg = new EditIdentDataForm();
                Dlg.Id = id;
                Dlg.Mode = IdentMode.Edit;
                Dlg.NodeTyp = Nd.Typ;
                Dlg.AllowTypEdit = false;
                Dlg.AllowSubtypeEdit = false;
                Dlg.AllowArrayEdit = true;
                if (Dlg.ShowDialog() == DialogResult.OK)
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
        /// Puts the selected entries on the clipboard as text: a .TRANS block with one
        /// ContentToString line per entry and .END, followed by a comment block with the export
        /// header, a TOOLS marker and one comment line per entry.
        /// </summary>
        private void Copy()
        {
            if (DgvList.SelectedRows.Count < 1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            IdentData id;
            StringBuilder sbIdent = new StringBuilder();
            StringBuilder sbCmnt = new StringBuilder();
            sbIdent.AppendLine(".TRANS");
            // The comment block is built separately and appended after .END so that all
            // definitions come first.
            sbCmnt.AppendLine(ASDatei.IDECmntExpHeader);
            sbCmnt.AppendLine(".* @@@ TOOLS @@@");
            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[r.Index];
                sbIdent.AppendLine(id.ContentToString());
                sbCmnt.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
            }
            sbIdent.AppendLine(".END");
            Clipboard.SetText(sbIdent.Append(sbCmnt).ToString(), TextDataFormat.UnicodeText);
            sbIdent.Clear();
            sbCmnt.Clear();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies exactly like Copy and then deletes the copied entries from the project list and
        /// the grid, and disposes each one.
        /// </summary>
        private void Cut()
        {
            if (DgvList.SelectedRows.Count < 1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            IdentData id;
            StringBuilder sbIdent = new StringBuilder();
            StringBuilder sbCmnt = new StringBuilder();
            List<IdentData> L = new List<IdentData>();
            sbIdent.AppendLine(".TRANS");
            sbCmnt.AppendLine(ASDatei.IDECmntExpHeader);
            sbCmnt.AppendLine(".* @@@ TOOLS @@@");
            // Entries are listed during the copy pass and removed only afterwards, so removals do
            // not shift the selected row indices still being read.
            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[r.Index];
                sbIdent.AppendLine(id.ContentToString());
                sbCmnt.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
                L.Add(id);
            }
            sbIdent.AppendLine(".END");
            Clipboard.SetText(sbIdent.Append(sbCmnt).ToString(), TextDataFormat.UnicodeText);
            sbIdent.Clear();
            sbCmnt.Clear();
            foreach (IdentData i in L)
            {
                MainForm.AsDatei.IdentList.Remove(i);
                identDataBindingSource.Remove(i);
                i.Dispose();
            }
            L.Clear();
            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Parses clipboard text that contains .TRANS into a temporary file object and adds each
        /// Trans entry as a new tool; name clashes with existing Trans entries are resolved by
        /// renaming.
        /// </summary>
        private void Paste()
        {
            ASDatei a_ptr;
            Dictionary<int, IdentData> id_lst;
            Dictionary<int, IdentData> id_lst_all;
            string cb_txt, n;
            bool isChanged = false;
            bool isLongName = false;
            int nummer = 1;
            int ar_idx = 0;
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText))
                return;
            cb_txt = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (!cb_txt.Contains(".TRANS"))
                return;
            Cursor.Current = Cursors.WaitCursor;
            a_ptr = new ASDatei();
            // Parsing into a separate ASDatei keeps the project list untouched until each entry
            // has been checked; the temporary object is disposed on every path after it is
            // created.
            a_ptr.LoadASData(cb_txt, false, true, false, Nd.ASTyp);
            id_lst = a_ptr.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
            if (id_lst.Count < 1)
            {
                a_ptr.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }
            // The project's Trans entries, keyed by hash; pasted entries are added here too, so
            // two clashing pasted entries also get distinct names.
            id_lst_all = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
            foreach (KeyValuePair<int, IdentData> entry in id_lst)
            {
                nummer = 1;
                // A key clash means an entry with the same identity exists; a renamed copy is made
                // instead of reusing the parsed object.
                if (id_lst_all.ContainsKey(entry.Key))
                {
                    IdentData ndat = new IdentData(entry.Value);
                    n = ndat.Name;
                    // For an array element, the last dimension that has an index is found by
                    // scanning from index 2 down to 0; dimension 0 is known to be set, so the scan
                    // always stops.
                    if (ndat.IsArray && (ndat.ArrayIndex[0] >= 0))
                    {
                        for (int i = 2; i >= 0; i--)
                        {
                            if ((nummer = ndat.ArrayIndex[i]) >= 0)
                            {
                                ar_idx = i;
                                break;
                            }
                        }
                        // That index is raised until the hash is free: pasting T[3] when T[3] and
                        // T[4] exist tries T[4] and then settles on T[5].
                        ndat.SetArrayIndex(ar_idx, nummer = nummer + 1);
                        while (id_lst_all.ContainsKey(ndat.GetHashCode()))
                            ndat.SetArrayIndex(ar_idx, nummer = nummer + 1);
                    }
                    else
                    {
                        // For a plain name the number is appended and counted up: pasting T when T
                        // and T1 exist tries T1 and then settles on T2.
                        ndat.Name = n + string.Format("{0}", nummer++);
                        while (id_lst_all.ContainsKey(ndat.GetHashCode()))
                            ndat.Name = n + string.Format("{0}", nummer++);
                    }
                    // Every pasted entry becomes a tool only, whatever base or frame flags it
                    // carried in the clipboard text.
                    ndat.IsTool = true;
                    ndat.IsBase = ndat.IsFrame = false;
                    identDataBindingSource.Add(ndat);
                    MainForm.AsDatei.IdentList.Add(ndat);
                    id_lst_all.Add(ndat.GetHashCode(), ndat);
                    isChanged = true;
                    // An appended number can make a name longer than 15 characters; the paste
                    // still goes ahead, and a single warning is shown at the end.
                    if (ndat.Name.Length > 15) isLongName = true;
                }
                else
                {
                    IdentData ndat = new IdentData(entry.Value);
                    ndat.IsTool = true;
                    ndat.IsBase = ndat.IsFrame = false;
                    identDataBindingSource.Add(ndat);
                    MainForm.AsDatei.IdentList.Add(ndat);
                    id_lst_all.Add(ndat.GetHashCode(), ndat);
                    isChanged = true;
                }
            }
            // The grid is re-sorted only if something was added, so the pasted rows move into the
            // current sort order.
            if (isChanged)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }
            if (isLongName) MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            id_lst_all.Clear();
            id_lst.Clear();
            a_ptr.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a data row opens the edit dialog, except on headers or while the cell is
        /// being edited, so in-cell editing still works.
        /// </summary>
        private void dgvToolsForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex < 0) || (((DataGridView)sender).CurrentRow == null) || ((DataGridView)sender).CurrentCell.IsInEditMode)
                return;
            BtnEdit_Click(this, new EventArgs());
        }

        /// <summary>
        /// Keyboard shortcuts on the grid: Delete removes, Insert adds, Enter edits, and Ctrl+C,
        /// Ctrl+X and Ctrl+V copy, cut and paste; each one marks the key as handled so the grid's
        /// own action does not run too.
        /// </summary>
        private void dgvToolsForm_KeyDown(object sender, KeyEventArgs e)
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
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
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
        /// Adds the right-clicked entry to the main window's inspect list.
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bsList = (BindingSource)DgvList.DataSource;
            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bsList[SelRow];
                mainForm.AddInspect(id);
            }
        }

        /// <summary>
        /// Opens a non-modal search window for uses of the right-clicked identifier, owned by this
        /// form.
        /// </summary>
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bsList = (BindingSource)DgvList.DataSource;
            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bsList[SelRow];
                SearchIdentifierForm dlg = new SearchIdentifierForm(mainForm);
                dlg.Id = id;
                dlg.Show(this);
            }
        }

        /// <summary>
        /// Adds every selected row's entry to the inspect list, in row order.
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
        /// Called with the communication thread's state: the four robot buttons are usable only
        /// while a connection runs.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
            BtnSetTool.Enabled = status;
            BtnGetCurrTool.Enabled = status;
        }

        /// <summary>
        /// Reads the current values of each selected entry from the robot through GetAktValues and
        /// refreshes those rows.
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            var en_Us = new CultureInfo("en-US");
            IdentData id;
            bool changed = false;
            if (!MainForm.CommThr.Started)
                return;
            if (DgvList.SelectedRows.Count < 1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // ResetItem only redraws a row and does not reorder the source, so SelectedRows
            // indices stay valid during the loop.
            for (int i = 0; i < DgvList.SelectedRows.Count; i++)
            {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
                id.GetAktValues(true);
                identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
                changed = true;
            }
            // Afterwards every row except the current one is deselected, so only the current row
            // remains selected.
            foreach (DataGridViewRow r in DgvList.Rows)
            {
                if (DgvList.CurrentRow != r)
                    r.Selected = false;
            }
            if (changed)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// After confirmation, sends the selected entries to the robot as one .TRANS block with
        /// CRLF line ends.
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            string Str = ".TRANS\r\n";
            int cnt = 0;
            int idx;
            if (!MainForm.CommThr.Started)
                return;

            DialogResult erg = MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul), MainForm.rm.GetString("upload_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (erg == DialogResult.No)
                return;

            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[r.Index];
                Str += id.ContentToString() + "\r\n";
                cnt++;
            }
            Str += ".END\r\n";
            if (cnt > 0)
            {
                // A floating window is passed to SendToRobot as the owner form; inside a tab page,
                // null is passed instead.
                if (Parent is Form)
                    idx = MainForm.Instance.SendToRobot(Str, (Form)Parent);
                else
                    idx = MainForm.Instance.SendToRobot(Str, null);
                // A negative return value is an error code and is shown in the message text.
                if (idx < 0)
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), idx), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Reads a location or AS text file and, for each selected row, takes values from the first
        /// line that starts with the entry's array name followed by a space.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData id;
            List<string> Arr;
            CultureInfo en_Us = new CultureInfo("en-US");
            OpenFileDialog Dlg = new OpenFileDialog();
            char[] cs = new[] { ' ' };
            string txt;
            Dlg.Title = MainForm.rm.GetString("mainform_import_tools");
            Dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
            Dlg.Multiselect = false;
            Dlg.CheckFileExists = true;
            Dlg.InitialDirectory = mainForm.ProjectDir;
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    txt = File.ReadAllText(Dlg.FileName, MainForm.AsEncoding);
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
                        // Matching is case-insensitive and takes the first line of the file text
                        // that starts with the name with its array part and a space.
                        int pos1 = ("\r\n" + txt.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                        if (pos1 > -1)
                        {
                            // The line ends at the next CRLF; a matching last line with no line
                            // break after it is skipped.
                            int pos2 = txt.ToUpper().IndexOf("\r\n", pos1);
                            if (pos2 > -1)
                            {
                                string str = txt.Substring(pos1, pos2 - pos1);
                                Arr = str.Split(cs, StringSplitOptions.RemoveEmptyEntries).ToList();
                                // Token 0 is the name, so 7 tokens mean six values: "T1 0 0 100 0
                                // 0 0" sets Values[0..5] to 0, 0, 100, 0, 0, 0.
                                if (Arr.Count >= 7)
                                {
                                    // Values are read up to the axis count or the token count,
                                    // whichever is smaller; a token that does not parse in en-US
                                    // number format becomes 0.0.
                                    for (int j = 1; ((j <= MainForm.AsDatei.NumAxis) && (j < Arr.Count)); j++)
                                    {
                                        if (!double.TryParse(Arr[j], NumberStyles.Number, en_Us, out id.Values[j - 1]))
                                            id.Values[j - 1] = 0.0;
                                    }
                                    mainForm.SetDirty(true, Nd.Typ, "", true);
                                    identDataBindingSource.ResetItem(DgvList.Rows[i].Index);
                                    // Rows that were filled are deselected, so rows that stay
                                    // selected show which names had no usable line.
                                    DgvList.Rows[i].Selected = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected entries as a .TRANS block to the chosen file in the project's AS
        /// encoding; with no selection, no file is written.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog Dlg = new SaveFileDialog();
            string Str = ".TRANS\r\n";
            int cnt = 0;
            Dlg.OverwritePrompt = true;
            Dlg.InitialDirectory = mainForm.ProjectDir;
            Dlg.Title = MainForm.rm.GetString("mainform_export_tools");
            Dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        Str = Str + id.ContentToString() + "\r\n";
                        cnt++;
                    }
                }
                Str += ".END\r\n";
                if (cnt > 0)
                {
                    File.WriteAllText(Dlg.FileName, Str, MainForm.AsEncoding);
                }
            }
        }
        /// <summary>
        /// Adds a copy of id for every index combination from the start indices up to each
        /// dimension's limit in ArrayIndex, putting each copy in the project list, the grid and
        /// id_lst, and returns the grid position of the first one added.
        /// </summary>
        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, Dictionary<int, IdentData> id_lst)
        {
            // A dimension is expanded only if it has a limit and its start lies in the range 0 up
            // to one less than the limit: with ArrayIndex {2,-1,-1} and idx1 0, only a1 is true,
            // so the copies get index 0, 1 and 2.
            bool a1 = (id.ArrayIndex[0] > -1) && ((idx1 < id.ArrayIndex[0]) && (idx1 > -1));
            bool a2 = (id.ArrayIndex[1] > -1) && ((idx2 < id.ArrayIndex[1]) && (idx2 > -1));
            bool a3 = (id.ArrayIndex[2] > -1) && ((idx3 < id.ArrayIndex[2]) && (idx3 > -1));
            IdentData id_;
            int i1, i2, i3;
            int first = -1, cnt;
            if (a1)
            {
                for (i1 = idx1; i1 <= id.ArrayIndex[0]; i1++)
                {
                    if (a2)
                    {
                        for (i2 = idx2; i2 <= id.ArrayIndex[1]; i2++)
                        {
                            if (a3)
                            {
                                for (i3 = idx3; i3 <= id.ArrayIndex[2]; i3++)
                                {
                                    id_ = new IdentData(id);
                                    id_.SetArrayIndex(0, i1);
                                    id_.SetArrayIndex(1, i2);
                                    id_.SetArrayIndex(2, i3);
                                    MainForm.AsDatei.IdentList.Add(id_);
                                    cnt = identDataBindingSource.Add(id_);
                                    // id_lst is keyed by the position the binding source returns
                                    // for each added copy.
                                    id_lst.Add(cnt, id_);
                                    if (first < 0)
                                        first = cnt;
                                    id_.IsArray = true;
                                }
                            }
                            else
                            {
                                id_ = new IdentData(id);
                                id_.SetArrayIndex(0, i1);
                                id_.SetArrayIndex(1, i2);
                                id_.SetArrayIndex(2, -1);
                                MainForm.AsDatei.IdentList.Add(id_);
                                cnt = identDataBindingSource.Add(id_);
                                id_lst.Add(cnt, id_);
                                if (first < 0)
                                    first = cnt;
                                id_.IsArray = true;
                            }
                        }
                    }
                    else
                    {
                        id_ = new IdentData(id);
                        id_.SetArrayIndex(0, i1);
                        id_.SetArrayIndex(1, -1);
                        id_.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(id_);
                        cnt = identDataBindingSource.Add(id_);
                        id_lst.Add(cnt, id_);
                        if (first < 0)
                            first = cnt;
                        id_.IsArray = true;
                    }
                }
            }
            else
            {
                // When dimension 0 is not expanded, id itself is added unchanged, even if
                // dimensions 1 or 2 could have been.
                MainForm.AsDatei.IdentList.Add(id);
                cnt = identDataBindingSource.Add(id);
                id_lst.Add(cnt, id);
                if (first < 0)
                    first = cnt;
            }
            // Autocomplete is synced once after all copies are added.
            MainForm.Instance.SyncAutoComplete();
            return first;
        }

        /// <summary>
        /// Docks the form back into a tab page or undocks it into a window, depending on its
        /// current parent; BtnWin2Tab runs the same code.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Button visibility is set from the parent before the switch; ToolsForm_Enter sets it
            // again when the form is entered in its new host.
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;
            if (Parent is TabPage)
            {
                // A stored width greater than 0 tells PageToForm that a previous window geometry
                // exists and should be restored.
                mainForm.PageToForm(((TabPage)Parent), (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                // The floating window's geometry is saved before docking, so the next undock puts
                // it back in the same place.
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = (Parent as Form).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage(((Form)Parent));
            }
        }

        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;
            if (Parent is TabPage)
            {
                mainForm.PageToForm(((TabPage)Parent), (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = (Parent as Form).WindowState == FormWindowState.Maximized;
                mainForm.FormToPage(((Form)Parent));
            }
        }

        /// <summary>
        /// Closes the floating host window, or removes the hosting tab page from the main tab
        /// control.
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            if (Parent is Form)
                (Parent as Form).Close();
            else
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)Parent);
        }

        /// <summary>
        /// Sets the dock and undock buttons to fit the current host, and while floating keeps the
        /// stored window geometry current.
        /// </summary>
        private void ToolsForm_Enter(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = Parent is Form;
            BtnTab2Win.Visible = Parent is TabPage;
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = (Parent as Form).WindowState == FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Sends the one selected tool to the robot as its active tool, using the entry's arm
        /// number.
        /// </summary>
        private void BtnSetTool_Click(object sender, EventArgs e)
        {
            IdentData id;
            IdentData erg;
            // It runs only with exactly one selected row, a running connection, and a Trans entry
            // flagged as a tool; otherwise it returns without a message.
            if (DgvList.SelectedRows.Count != 1)
                return;
            if (!MainForm.CommThr.Started)
                return;
            id = (IdentData)DgvList.SelectedRows[0].DataBoundItem;
            if (id == null)
                return;
            if (id.Typ != ASTypes.Trans)
                return;
            if (!id.IsTool)
                return;
            erg = MainForm.CommThr.SetTool(id, id.ArmNumber);
            // A null result or one with type Undef counts as failure; success is only logged.
            if ((erg == null) || (erg.Typ == ASTypes.Undef))
            {
                MessageBox.Show(MainForm.rm.GetString("error_set_tool"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            mainForm.SetLogText(MainForm.rm.GetString("tool_set_ok") + "\r\n");
        }

        /// <summary>
        /// Asks the robot for the TOOL variable and writes its first six numbers into Values[0..5]
        /// of every selected entry.
        /// </summary>
        private void BtnGetCurrTool_Click(object sender, EventArgs e)
        {
            IdentData id;
            string Result;
            List<string> Arr;
            char[] cs = new[] { ' ' };
            CultureInfo en_Us = new CultureInfo("en-US");
            bool changed = false;
            string variable = "TOOL";
            if (!MainForm.CommThr.Started)
                return;
            if (DgvList.SelectedRows.Count < 1)
                return;
            MainForm.CommThr.GetResult(variable, out Result);
            if (!string.IsNullOrEmpty(Result))
            {
                Arr = Result.Split(cs, StringSplitOptions.RemoveEmptyEntries).ToList();
                // At least six tokens are needed: "0 0 150.5 0 0 0" sets Values[2] to 150.5 and
                // the rest to 0; a token that does not parse as an en-US number gives 0.0.
                if (Arr.Count >= 6)
                {
                    for (int i = 0; i < DgvList.Rows.Count; i++)
                    {
                        if (DgvList.Rows[i].Selected)
                        {
                            id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                            for (int j = 0; (j < 6) && (j < Arr.Count); j++)
                            {
                                if (!double.TryParse(Arr[j], NumberStyles.Number, en_Us, out id.Values[j]))
                                    id.Values[j] = 0.0;
                            }
                            identDataBindingSource.ResetItem(DgvList.Rows[i].Index);
                            changed = true;
                        }
                    }
                    if (changed)
                    {
                        mainForm.SetDirty(true, Nd.Typ, "", false);
                        mainForm.SetLogText(MainForm.rm.GetString("tool_get_ok") + "\r\n");
                    }
                }
                else
                {
                    // Too few tokens and an empty reply log different messages, and no entry is
                    // changed in either case.
                    mainForm.SetLogText(MainForm.rm.GetString("tool_get_invalid") + "\r\n");
                    return;
                }
            }
            else
            {
                mainForm.SetLogText(MainForm.rm.GetString("tool_get_err") + "\r\n");
            }
        }

        /// <summary>
        /// Data errors from column indices 1 through NumAxis are canceled; other columns keep the
        /// grid's default handling.
        /// </summary>
        private void dgvToolsForm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= MainForm.AsDatei.NumAxis))
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking a header clears the glyphs on all other columns and toggles this one: None or
        /// Descending becomes Ascending, and Ascending becomes Descending.
        /// </summary>
        private void dgvToolsForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgvIdents = sender as DataGridView;
            DataGridViewColumn crrColumn = dgvIdents.Columns[e.ColumnIndex];
            SortOrder order = crrColumn.HeaderCell.SortGlyphDirection;
            foreach (DataGridViewColumn column in dgvIdents.Columns)
            {
                if (column.Index != e.ColumnIndex)
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            if (order == SortOrder.None || order == SortOrder.Descending)
                order = SortOrder.Ascending;
            else
                order = SortOrder.Descending;
            crrColumn.HeaderCell.SortGlyphDirection = order;
            Order(dgvIdents, e.ColumnIndex);
        }

        /// <summary>
        /// Gives column 1 an ascending glyph and focuses the grid; column 0 still carries the glyph
        /// from the constructor, and a plain Order call uses whichever glyph column comes first.
        /// </summary>
        private void ToolsForm_Shown(object sender, EventArgs e)
        {
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Sorts the binding source itself by copying all entries, sorting them with IdentComparer
        /// on the column's bound property and direction, and re-adding them; the grid does not sort
        /// on its own.
        /// </summary>
        private void Order(DataGridView dgv, int idx = -1)
        {
            BindingSource bList = (BindingSource)dgv.DataSource;
            DataGridViewColumn sortCol = null;
            SortOrder order = SortOrder.None;
            List<IdentData> lst = new List<IdentData>();
            // An empty list, an out-of-range index, or no column with a glyph leaves the order
            // unchanged.
            if (bList.Count < 1)
                return;
            if (idx > dgv.Columns.Count)
                return;
            if (idx > -1)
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
            if ((sortCol == null) || (order == SortOrder.None))
                return;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            dgv.BeginEdit(true);
            foreach (IdentData ident in bList)
            {
                lst.Add(ident);
            }
            lst.Sort(new IdentComparer(sortCol.DataPropertyName, order));
            // Clearing and re-adding replaces the row order, so row indices line up with
            // binding-source indices again after the sort.
            bList.Clear();
            foreach (IdentData ident in lst)
                bList.Add(ident);
            lst.Clear();
            lst = null;
            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // The glyph is set again after the rebuild, so the header still shows the sort
            // direction.
            sortCol.HeaderCell.SortGlyphDirection = order;
        }

        /// <summary>
        /// The hand cursor is set on the owning tool strip while the mouse is over a button and
        /// reset on leave.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                (sender as ToolStripButton).Owner.Cursor = Cursors.Hand;
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                (sender as ToolStripButton).Owner.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Gives the grid keyboard focus, for callers that switch to this editor.
        /// </summary>
        public void SetListActive()
        {
            this.ActiveControl = DgvList;
        }
    }
}

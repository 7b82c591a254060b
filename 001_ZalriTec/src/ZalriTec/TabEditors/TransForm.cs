/*
 * Provides an editor for the Trans entries of the shared MainForm.AsDatei.IdentList. The
 * constructor and DataChanged copy those IdentData objects into identDataBindingSource, which
 * feeds DgvList, and Order re-sorts that binding source by the column that carries a sort glyph.
 * Toolbar buttons, the CMListe context menu and grid keys lead to handlers that edit entries
 * through EditIdentDataForm, move them through the clipboard or files as .TRANS ... .END text,
 * exchange them with the robot through MainForm.CommThr and MainForm.Instance, or flag them as
 * tool, base or frame and drop them from the grid. The handlers share state: PreFill holds back
 * dirty marking while loading, SelRow keeps the row last right-clicked for the context menu, and
 * the LastForm fields keep the floating window's geometry between tab and window switches.
 */
#region

using ZalriTec.TabEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using As_Datei;

#endregion

namespace ZalriTec.TabEditors
{
    /// <summary>
    ///   Description of TranslationForm.
    /// </summary>
    public class TransForm : Form
    {
        /// <summary>
        /// Stays true until the constructor has filled the binding source, so cell-value events
        /// raised while loading do not mark the document dirty.
        /// </summary>
        private bool PreFill = true;
        private MainForm mainForm;
        /// <summary>
        /// Row index recorded by a right-click in dgvTransForm_CellMouseDown, with -1 meaning no
        /// row yet. The context-menu handlers check it against DgvList.Rows.Count before indexing,
        /// because the grid may have shrunk since the click.
        /// </summary>
        private int SelRow = -1;
        private UTF8Encoding UTF8 = new UTF8Encoding(false);
        /// <summary>
        /// Geometry of the floating window. It is saved whenever the form sits in a Form parent and
        /// is handed to mainForm.PageToForm when the page is floated again; a Width of zero means
        /// nothing has been saved yet.
        /// </summary>
        Point LastFormLocation = new Point();
        Size LastFormSize = new Size();
        /// <summary>
        /// Whether that window was maximized when its geometry was saved.
        /// </summary>
        private bool LastFormMax;
        /// <summary>
        /// Describes this editor to the rest of the program: Typ goes to SetDirty and the edit
        /// dialog, and ASTyp selects the entries for the list, for paste and for group lookups.
        /// </summary>
        private NodeData Nd;
        /// <summary>
        /// Read once when the form is created and used only to show or hide the ArmNumber column;
        /// BtnCurPos_Click reads MainForm.CommThr.IsDuAro afresh instead.
        /// </summary>
        private bool IsDuAro = MainForm.AsDatei.IsDuAro;

        #region constructors and data fill methods
        /// <summary>
        /// The entries are read before InitializeComponent but added only afterwards, because the
        /// binding source is created there. The same IdentData objects that IdentList holds are
        /// added, so edits in the grid change the project data directly.
        /// </summary>
        public TransForm(MainForm mainForm)
        {
            Dictionary<int, IdentData> l = MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.None, ASSigTypes.All);
            this.mainForm = mainForm;
            Nd = new NodeData();
            Nd.Typ = NodeDataTyp.Trans;
            Nd.ASTyp = ASTypes.Trans;
            Nd.ASSubTyp = ASSubTypes.None;

            InitializeComponent();
            DgvList.ForeColor = Color.Black;

            // A failure while adding is shown with the full exception text, and the form is still
            // built with whatever rows were added before it.
            try
            {
                foreach (KeyValuePair<int, IdentData> id in l)
                {
                    this.identDataBindingSource.Add(id.Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The three arm choices back the ArmNumber combo column. Its ValueMember is Id, so an
            // IdentData.ArmNumber of 0, 1 or 2 shows the matching localized text.
            BsArmOptions.Add(new ArmOptions(0, MainForm.rmNames.GetString("arm_0")));
            BsArmOptions.Add(new ArmOptions(1, MainForm.rmNames.GetString("arm_1")));
            BsArmOptions.Add(new ArmOptions(2, MainForm.rmNames.GetString("arm_2")));

            // Loading is done, and from here on CellValueChanged marks the document dirty.
            PreFill = false;
            // Robot buttons start enabled only if the communication thread is already running;
            // setRobEnDisIcons can change them later.
            setRobEnDisIcons(MainForm.CommThr.Started);

            // Value columns seven to sixteen are shown only when the axis count reaches their
            // number. For example, NumAxis 8 shows Value07 and Value08 and hides Value09 to
            // Value16; this code leaves Value17 to Value20 as the designer set them.
            value07DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 7);
            value08DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 8);
            value09DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 9);
            value10DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 10);
            value11DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 11);
            value12DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 12);
            value13DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 13);
            value14DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 14);
            value15DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 15);
            value16DataGridViewTextBoxColumn.Visible = (MainForm.AsDatei.NumAxis >= 16);
            // The arm column is shown only for a dual-arm setup.
            ArmNumber.Visible = IsDuAro;

            // Marks column 0 (Name) as the sort column. Order, called from DataChanged,
            // BtnAdd_Click and Paste without an index, sorts by the first column carrying a glyph.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
        }
        #endregion constructors and data fill methods

        #region event handler for verify input and save in data buffer
        /// <summary>
        /// ایجاد تغییرات در جدول
        /// </summary>
        private void dgvTransForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Grid edits write straight into the bound IdentData, so this handler only flags the
            // change; during construction PreFill holds it back.
            if (!PreFill)
            {
                mainForm.Changer = true;
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
        }
        /// <summary>
        /// بازیابی داده های جدید
        /// </summary>
        public void DataChanged()
        {
            // همگام سازی داده های جدو با خروجی فایل
            Dictionary<int, IdentData> l = MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, ASSubTypes.None, ASSigTypes.All);
            // Rebuilds the rows from IdentList instead of patching them, so entries added or
            // removed elsewhere appear here; Order then restores the order given by the current
            // sort glyph.
            this.identDataBindingSource.Clear();
            foreach (KeyValuePair<int, IdentData> id in l)
            {
                this.identDataBindingSource.Add(id.Value);
            }
            Order(DgvList);
        }
        /// <summary>
        /// اختصاص رکورد داده جاری به خط جاری
        /// </summary>
        public void SetActualField(FLocData fld)
        {
            IdentData id;
            int index = -1;
            // Selects every row whose UNameArray equals that of fld.Id, compared with ==, and
            // deselects the rest. If several rows match, the binding position ends on the last
            // match.
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                index = row.Index;
                // Takes the grid row index as the binding-source index. Order keeps the two equal
                // by sorting the binding source itself rather than the grid.
                id = (IdentData)identDataBindingSource[index];
                row.Selected = (id.UNameArray == fld.Id.UNameArray);
                if (row.Selected)
                {
                    identDataBindingSource.Position = index;
                }
            }
        }
        #endregion event handler for verify input and save in data buffer

        #region popup menu for groupdef
        /// <summary>
        /// منو کوتیکس کلیک راست 
        /// </summary>
        private void dgvTransForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data cell makes that row the only selected row and the current
            // one before the menu opens. That way the menu handlers reading SelRow and the toolbar
            // handlers reading SelectedRows see the same row. Clicks on the header row (index -1)
            // are ignored.
            if (e.Button == MouseButtons.Right)
            {
                var row = e.RowIndex;
                if (row < 0) return;
                // The cell rectangle is needed because e.X and e.Y are relative to the clicked
                // cell; adding its Left and Top turns them into grid coordinates for CMListe.Show.
                var r = DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                SelRow = row;
                // Column 1 (NameArray) becomes the current cell, which also moves CurrentRow to
                // the clicked row.
                DgvList.CurrentCell = DgvList.Rows[row].Cells[1];
                for (var i = 0; i < DgvList.Rows.Count; i++)
                    DgvList.Rows[i].Selected = false;
                DgvList.Rows[row].Selected = true;

                //Now show the context menu
                CMListe.Show(DgvList, r.Left + e.X, r.Top + e.Y);
            }
        }
        /// <summary>
        /// منو راست زدن روی جدول
        /// </summary>
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens the same menu for right-clicks anywhere on the grid control, at the
            // control-relative mouse position; SelRow is left unchanged here.
            if (e.Button == MouseButtons.Right)
            {
                CMListe.Show(DgvList, e.X, e.Y);
            }
        }
        /// <summary>
        /// تعریف به عنوان آپارات
        /// </summary>
        private void MnuToolDef_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            // Acts only on the row recorded by the last right-click. For an array element the
            // whole array is reclassified: every IdentList entry with the same Typ and UName, of
            // any subtype, gets IsTool and leaves the grid, so right-clicking P[2] also moves P[1]
            // and P[3]. A single point is flagged and removed on its own.
            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bs[SelRow];
                if (id.IsArray)
                {
                    // Entries found in IdentList but not shown in the grid are still flagged; only
                    // those present in the binding source are removed.
                    Dictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);

                    foreach (KeyValuePair<int, IdentData> i in ids)
                    {
                        i.Value.IsTool = true;
                        if (bs.Contains(i.Value))
                        {
                            bs.Remove(i.Value);
                        }
                    }
                    // MainForm is notified only if the group lookup found entries.
                    if (ids.Count > 0)
                    {
                        mainForm.ToolsChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    id.IsTool = true;
                    bs.Remove(id);
                    mainForm.ToolsChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }
        /// <summary>
        /// تعریف به عنوان پایه
        /// </summary>
        private void MnuBaseDef_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            // Same pattern as MnuToolDef_Click, but it sets IsBase and notifies through
            // BaseChanged.
            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bs[SelRow];
                if (id.IsArray)
                {
                    Dictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);

                    foreach (KeyValuePair<int, IdentData> i in ids)
                    {
                        i.Value.IsBase = true;
                        if (bs.Contains(i.Value))
                        {
                            bs.Remove(i.Value);
                        }
                    }
                    if (ids.Count > 0)
                    {
                        mainForm.BaseChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    id.IsBase = true;
                    bs.Remove(id);
                    mainForm.BaseChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }
        /// <summary>
        /// تعریف به عنوان فریم
        /// </summary>
        private void MnuFrameDef_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            // Same pattern as MnuToolDef_Click, but it sets IsFrame and notifies through
            // FramesChanged.
            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bs[SelRow];
                if (id.IsArray)
                {
                    Dictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);

                    foreach (KeyValuePair<int, IdentData> i in ids)
                    {
                        i.Value.IsFrame = true;
                        if (bs.Contains(i.Value))
                        {
                            bs.Remove(i.Value);
                        }
                    }
                    if (ids.Count > 0)
                    {
                        mainForm.FramesChanged(true);
                        mainForm.SetDirty(true, Nd.Typ, "", true);
                    }
                }
                else
                {
                    id.IsFrame = true;
                    bs.Remove(id);
                    mainForm.FramesChanged(true);
                    mainForm.SetDirty(true, Nd.Typ, "", true);
                }
            }
        }
        /// <summary>
        /// آپارات تعریف 
        /// </summary>
        private void BtnDefAsTool_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            Dictionary<int, IdentData> ids;
            List<IdentData> lst = new List<IdentData>();
            Dictionary<string, IdentData> dect = new Dictionary<string, IdentData>();

            // Works on every selected row rather than on SelRow. Rows are first split into single
            // points and arrays keyed by UName, so an array selected through several elements is
            // handled once. Selecting P[1], P[2] and Q gives lst {Q} and dect {P}.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)bs[row.Index];
                if (id.IsArray)
                {
                    if (!dect.ContainsKey(id.UName))
                        dect.Add(id.UName, id);
                }
                else
                {
                    if (!lst.Contains(id))
                        lst.Add(id);
                }
            }
            // einzelne Punkte behandeln
            foreach (IdentData l in lst)
            {
                l.IsTool = true;
                bs.Remove(l);
            }
            // Gruppen behandeln
            foreach (KeyValuePair<string, IdentData> pair in dect)
            {
                // Groups are looked up by the editor's ASTyp, not by the row's own Typ as in the
                // context-menu handler. Every matching element of any subtype is flagged, whether
                // or not it is shown.
                ids = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, pair.Key, ASSubTypes.All);

                foreach (KeyValuePair<int, IdentData> i in ids)
                {
                    i.Value.IsTool = true;
                    if (bs.Contains(i.Value))
                    {
                        bs.Remove(i.Value);
                    }
                }
                ids.Clear();
            }
            // ToolsChanged and SetDirty run once for the whole batch, and only if the selection
            // held anything.
            if (lst.Count > 0 || dect.Count > 0)
            {
                mainForm.ToolsChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            lst.Clear();
            dect.Clear();
        }
        /// <summary>
        /// مبنایی مشخص کردن
        /// </summary>
        private void BtnDefAsBase_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            Dictionary<int, IdentData> ids;
            List<IdentData> lst = new List<IdentData>();
            Dictionary<string, IdentData> dect = new Dictionary<string, IdentData>();

            // Same two-pass split as BtnDefAsTool_Click, ending in IsBase and BaseChanged.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)bs[row.Index];
                if (id.IsArray)
                {
                    if (!dect.ContainsKey(id.UName))
                        dect.Add(id.UName, id);
                }
                else
                {
                    if (!lst.Contains(id))
                        lst.Add(id);
                }
            }
            // einzelne Punkte behandeln
            foreach (IdentData l in lst)
            {
                l.IsBase = true;
                bs.Remove(l);
            }
            // Gruppen behandeln
            foreach (KeyValuePair<string, IdentData> pair in dect)
            {
                ids = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, pair.Key, ASSubTypes.All);

                foreach (KeyValuePair<int, IdentData> i in ids)
                {
                    i.Value.IsBase = true;
                    if (bs.Contains(i.Value))
                    {
                        bs.Remove(i.Value);
                    }
                }
                ids.Clear();
            }
            if (lst.Count > 0 || dect.Count > 0)
            {
                mainForm.BaseChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            lst.Clear();
            dect.Clear();
        }
        /// <summary>
        /// فریم تعریف 
        /// </summary>
        private void BtnDefAsFrame_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            Dictionary<int, IdentData> ids;
            List<IdentData> lst = new List<IdentData>();
            Dictionary<string, IdentData> dect = new Dictionary<string, IdentData>();

            // Same two-pass split as BtnDefAsTool_Click, ending in IsFrame and FramesChanged.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)bs[row.Index];
                if (id.IsArray)
                {
                    if (!dect.ContainsKey(id.UName))
                        dect.Add(id.UName, id);
                }
                else
                {
                    if (!lst.Contains(id))
                        lst.Add(id);
                }
            }
            // einzelne Punkte behandeln
            foreach (IdentData l in lst)
            {
                l.IsFrame = true;
                bs.Remove(l);
            }
            // Gruppen behandeln
            foreach (KeyValuePair<string, IdentData> pair in dect)
            {
                ids = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, pair.Key, ASSubTypes.All);

                foreach (KeyValuePair<int, IdentData> i in ids)
                {
                    i.Value.IsFrame = true;
                    if (bs.Contains(i.Value))
                    {
                        bs.Remove(i.Value);
                    }
                }
                ids.Clear();
            }
            if (lst.Count > 0 || dect.Count > 0)
            {
                mainForm.FramesChanged(true);
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            lst.Clear();
            dect.Clear();
        }
        #endregion popup menu for groupdef

        #region dgvTransForm - functions
        private void dgvTransForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        private void dgvTransForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion dgvTransForm - functions

        #region toolbar event handler
        /// <summary>
        /// اضافه کردن  
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            int pos;
            EditIdentDataForm dlg = new EditIdentDataForm();
            IdentData ident = null; ;

            // The dialog opens in New mode with type and subtype locked to this editor's ASTyp,
            // while array size and array fields stay editable.
            dlg.Id = new IdentData();
            dlg.Mode = IdentMode.New;
            dlg.NodeTyp = Nd.Typ;
            dlg.AllowTypEdit = false;
            dlg.AllowSubtypeEdit = false;
            dlg.AllowArrayEdit = true;
            dlg.AllowArrayField = true;

            dlg.Id.Typ = Nd.ASTyp;
            dlg.ShowDialog();
            // After OK, a non-null Id is a single new entry. A null Id means the dialog put its
            // entries in NewIDs; all of them are added, and the first becomes the row to focus.
            if (dlg.DialogResult == DialogResult.OK)
            {
                ident = dlg.Id;
                if (ident != null)
                {
                    identDataBindingSource.Add(ident);
                }
                else
                {
                    if (dlg.NewIDs.Count > 0)
                    {
                        foreach (IdentData i in dlg.NewIDs)
                        {
                            identDataBindingSource.Add(i);
                        }
                        ident = dlg.NewIDs[0];
                    }
                }
                if (ident != null)
                {
                    // Sorting first and then finding the entry with IndexOf puts the cursor on the
                    // new row at its sorted position. Column 1 is the NameArray column.
                    Order(DgvList);
                    pos = identDataBindingSource.IndexOf(ident);
                    if (pos > -1) DgvList.CurrentCell = DgvList.Rows[pos].Cells[1];
                }
            }
        }

        /// <summary>
        /// حذف
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            List<IdentData> lst = new List<IdentData>();
            int faults = 0;


            // Nothing is removed unless the user answers Yes.
            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The selected entries are collected first, because removing items from the binding
            // source while walking SelectedRows would change that collection.
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                lst.Add((IdentData)identDataBindingSource[row.Index]);
            }

            // An entry leaves the grid only if IdentList.Remove reports success, and failures are
            // counted. With 3 selected and 1 failure, lst.Count 3 is greater than faults 1, so
            // autocomplete is refreshed and the document marked dirty; if all 3 fail, nothing is
            // flagged.
            foreach (IdentData id in lst)
            {
                if (MainForm.AsDatei.IdentList.Remove(id))
                {
                    identDataBindingSource.Remove(id);
                }
                else faults++;
            }
            if (lst.Count > faults)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }

            lst.Clear();
            lst = null;
        }

        /// <summary>
        /// تغییر
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            // The dialog receives the bound object itself. On OK, ResetCurrentItem redraws the row
            // so changes made to that object show.
            if (DgvList.CurrentRow == null) return;
            IdentData id = (IdentData)DgvList.CurrentRow.DataBoundItem;

            if (id != null)
            {
                EditIdentDataForm dlg = new EditIdentDataForm();
                dlg.Id = id;
                dlg.Mode = IdentMode.Edit;
                dlg.NodeTyp = Nd.Typ;
                dlg.AllowTypEdit = false;
                dlg.AllowSubtypeEdit = false;
                dlg.AllowArrayEdit = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    identDataBindingSource.ResetCurrentItem();
                }
            }
        }

        /// <summary>
        /// کپی
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        /// <summary>
        /// حذف
        /// </summary>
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
            IdentData id;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            // With no selection the clipboard is left unchanged.
            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;

            // The clipboard text has two parts. First comes a data block: ".TRANS", one
            // ContentToString line per selected row, then ".END". After it comes a comment block
            // that opens with ASDatei.IDECmntExpHeader and the ".* @@@ TRANS @@@" marker and holds
            // one ContentToComment line per row. Rows follow SelectedRows order.
            sb.AppendLine(".TRANS");
            sb2.AppendLine(ASDatei.IDECmntExpHeader);
            sb2.AppendLine(".* @@@ TRANS @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                sb.AppendLine(id.ContentToString());
                sb2.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
            }
            sb.AppendLine(".END");
            // Appending sb2 to sb places the comment block after .END.
            Clipboard.SetText(sb.Append(sb2).ToString(), TextDataFormat.UnicodeText);
            sb.Clear();
            sb2.Clear();
            Cursor.Current = Cursors.Default;
        }

        private void Cut()
        {
            IdentData id;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            List<IdentData> l = new List<IdentData>();

            if (DgvList.SelectedRows.Count < 1) return;
            Cursor.Current = Cursors.WaitCursor;

            sb.AppendLine(".TRANS");
            sb2.AppendLine(ASDatei.IDECmntExpHeader);
            sb2.AppendLine(".* @@@ TRANS @@@");

            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                sb.AppendLine(id.ContentToString());
                sb2.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
                l.Add(id);
            }
            sb.AppendLine(".END");
            Clipboard.SetText(sb.Append(sb2).ToString(), TextDataFormat.UnicodeText);
            sb.Clear();
            sb2.Clear();

            // Removal starts only once the clipboard holds the text. It runs over the gathered
            // list, so SelectedRows is not changed while being read. Each entry is removed from
            // IdentList and the grid and then disposed.
            foreach (IdentData i in l)
            {
                MainForm.AsDatei.IdentList.Remove(i);
                identDataBindingSource.Remove(i);
                i.Dispose();
            }
            l.Clear();
            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }

        private void Paste()
        {
            ASDatei asd;
            Dictionary<int, IdentData> lst, IDs;
            IdentData neu;
            string name;
            bool dirty = false, m_warn = false;
            int number = 1, max = 0, axis;

            // Only Unicode clipboard text containing ".TRANS" is accepted; anything else returns
            // without a change.
            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;

            string text = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (!text.Contains(".TRANS")) return;

            Cursor.Current = Cursors.WaitCursor;

            // The text is parsed by a separate, temporary ASDatei limited to this editor's ASTyp,
            // so the project data is not touched until entries are copied in. It is disposed on
            // both return paths after parsing.
            asd = new ASDatei();
            asd.LoadASData(text, false, true, false, Nd.ASTyp);
            lst = asd.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
            if (lst.Count < 1)
            {
                asd.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }
            // IDs holds the project's Trans entries. Keys are looked up with pair.Key and added
            // with GetHashCode(), so the code treats them as the entries' hash codes; each pasted
            // entry is added too, so two pasted entries cannot take the same free name.
            IDs = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);

            foreach (KeyValuePair<int, IdentData> pair in lst)
            {
                number = 1;
                // A clash with an existing key produces a renamed copy; otherwise the pasted entry
                // is copied as it is.
                if (IDs.ContainsKey(pair.Key))
                {
                    neu = new IdentData(pair.Value);
                    name = neu.Name;
                    // Non-array entries, and arrays whose first index is negative, get a counter
                    // appended to the name until the key is free. Pasting "P1" over an existing
                    // "P1" first tries "P11", then "P12", and so on.
                    if ((!neu.IsArray) || (neu.ArrayIndex[0] < 0))
                    {
                        neu.Name = name + String.Format("{0}", number++);
                        while (IDs.ContainsKey(neu.GetHashCode()))
                        {
                            neu.Name = name + String.Format("{0}", number++);
                        }
                    }
                    else
                    {
                        // For an array element, the highest axis from 2 down to 0 with an index of
                        // 0 or more is found, and that index is raised until the key is free. P[3]
                        // becomes P[4], or P[5] if P[4] exists too.
                        for (axis = 2; axis >= 0; axis--)
                        {
                            if ((number = neu.ArrayIndex[axis]) >= 0)
                            {
                                max = axis;
                                break;
                            }
                        }
                        neu.SetArrayIndex(max, number = number + 1);
                        while (IDs.ContainsKey(neu.GetHashCode()))
                        {
                            neu.SetArrayIndex(max, number = number + 1);
                        }
                    }
                    // Pasted copies never keep tool, base or frame flags, so they arrive in this
                    // list as plain Trans entries.
                    neu.IsBase = neu.IsFrame = neu.IsTool = false;
                    identDataBindingSource.Add(neu);
                    MainForm.AsDatei.IdentList.Add(neu);
                    IDs.Add(neu.GetHashCode(), neu);
                    dirty = true;
                    // Only renamed entries are checked; any name longer than 15 characters leads
                    // to one warning after the loop.
                    if (neu.Name.Length > 15)
                    {
                        m_warn = true;
                    }
                }
                else
                {
                    neu = new IdentData(pair.Value);
                    neu.IsBase = neu.IsFrame = neu.IsTool = false;
                    identDataBindingSource.Add(neu);
                    MainForm.AsDatei.IdentList.Add(neu);
                    IDs.Add(neu.GetHashCode(), neu);
                    dirty = true;
                }
            }
            // Dirty marking and re-sorting happen once, after all entries are added.
            if (dirty)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }
            if (m_warn)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            IDs.Clear();
            lst.Clear();
            asd.Dispose();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// It calls BtnEdit_Click
        /// </summary>
        private void dgvTransForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header rows, a missing current row and a cell in edit mode are skipped, so
            // double-clicking inside a cell being edited does not also open the dialog.
            if (e.RowIndex < 0) return;
            if (((DataGridView)sender).CurrentRow == null)
                return;
            if (((DataGridView)sender).CurrentCell.IsInEditMode)
                return;

            BtnEdit_Click(this, new EventArgs());
        }

        private void dgvTransForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifier keys are not checked for Delete, Insert and Return, so Ctrl+Delete also
            // removes rows.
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
        /// inspect
        /// </summary>
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            // Adds only the right-clicked row (SelRow) to the inspect view, whereas
            // BtnInspect_Click adds every selected row.
            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bs[SelRow];
                mainForm.AddInspect(id);
            }
        }

        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;

            if ((SelRow > -1) && (SelRow < DgvList.Rows.Count))
            {
                id = (IdentData)bs[SelRow];
                // The search window is shown modeless and owned by this form, so the list stays
                // usable while it is open.
                SearchIdentifierForm dlg = new SearchIdentifierForm(mainForm);
                dlg.Id = id;
                dlg.Show(this);
            }
        }
        /// <summary>
        /// Inspect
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
        /// تنظیم کردن آسان Rob en Dis Icons
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            // Enables or disables the robot commands (upload, download, current and relative
            // position, move-to on button and menu) together. The handlers still check
            // MainForm.CommThr.Started themselves before talking to the robot.
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
            BtnCurPos.Enabled = status;
            BtnMoveTo.Enabled = status;
            MnuMoveTo.Enabled = status;
            BtnRelPos.Enabled = status;
        }

        /// <summary>
        /// آخرین موقعیت از ربات
        /// </summary>
        private void BtnCurPos_Click(object sender, EventArgs e)
        {
            DialogResult res;
            IdentData bsltId = null, bsrtId = null, id = null;
            List<string> commands, logs;
            int arm = -1;

            // Needs a running connection and at least one selected row.
            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1) return;

            // آخرین موقعیت از ربات می نویسد؟
            if (!MainForm.CommThr.IsDuAro)
            {
                res = MessageBox.Show(MainForm.rm.GetString("write_actual_position_text", MainForm.cul), MainForm.rm.GetString("write_actual_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    return;
            }
            else
            {
                // The dual-arm preset starts at -1, takes the first row's ArmNumber and drops to 0
                // as soon as a row differs. Rows with arms 1 and 2 preset 0, while rows all on arm
                // 2 preset 2. Cancelling GetArmNrForm, like answering No in the single-arm case,
                // aborts.
                foreach (DataGridViewRow row in DgvList.SelectedRows)
                {
                    id = (IdentData)row.DataBoundItem;
                    if (arm == -1)
                        arm = id.ArmNumber;
                    else
                        if (arm != id.ArmNumber)
                        arm = 0;
                }
                GetArmNrForm dlg = new GetArmNrForm();
                dlg.ArmNr = arm;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    arm = dlg.ArmNr;
                }
                else
                    return;
            }
            commands = new List<string>();
            logs = new List<string>();
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)row.DataBoundItem;
                // A row is taught with plain "HERE name" when the robot is single-arm, when the
                // row belongs to arm 1, or when the row has no arm (below 1) and the chosen arm is
                // below 2. Otherwise it gets "HERE 2:name". With chosen arm 2, a row with
                // ArmNumber 0 goes to "HERE 2:", while a row with ArmNumber 1 still uses "HERE".
                if (!MainForm.CommThr.IsDuAro || id.ArmNumber == 1 || (id.ArmNumber < 1 && arm < 2))
                {
                    commands.Add(String.Format("HERE {0}", id.NameArray));
                    logs.Add(String.Format(MainForm.rm.GetString("log_teach"), id.NameArray));
                }
                else
                {
                    commands.Add(String.Format("HERE 2:{0}", id.NameArray));
                    logs.Add(String.Format(MainForm.rm.GetString("log_teach"), id.NameArray));
                }
            }
            // All teach commands go out as one batch, with their log texts, before any value is
            // read back.
            MainForm.Instance.SendCommandsToRobot(commands, logs, this);
            commands.Clear();
            logs.Clear();
            // Positionen vom Controller holen
            if (!MainForm.CommThr.IsDuAro)
            {
                // The current pose is read back into one reader for a single arm, or one per arm
                // for dual-arm. Each row then copies from the reader matching the branch used for
                // its HERE command.
                bsltId = new IdentData();
                bsltId.Typ = Nd.ASTyp;
                bsltId.ReadAktPos();
            }
            else
            {
                bsltId = new IdentData();
                bsrtId = new IdentData();
                bsltId.ArmNumber = 1;
                bsrtId.ArmNumber = 2;

                bsltId.Typ = Nd.ASTyp;
                bsrtId.Typ = Nd.ASTyp;

                bsltId.ReadAktPos();
                bsrtId.ReadAktPos();
            }
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)row.DataBoundItem;
                if (!MainForm.CommThr.IsDuAro || id.ArmNumber == 1 || (id.ArmNumber < 1 && arm < 2))
                {
                    // All 20 values are copied regardless of NumAxis, and ResetItem then redraws
                    // the row.
                    for (int i = 0; i < 20; i++)
                    {
                        id.Values[i] = bsltId.AktValues[i];
                    }
                }
                else
                {
                    for (int i = 0; i < 20; i++)
                    {
                        id.Values[i] = bsrtId.AktValues[i];
                    }
                }
                identDataBindingSource.ResetItem(row.Index);
            }
            mainForm.SetDirty(true, Nd.Typ, "", false);
        }

        /// <summary>
        /// طرف نسبی موقعیت
        /// </summary>
        private void BtnRelPos_Click(object sender, EventArgs e)
        {
            SelectReferencePointForm dlg = new SelectReferencePointForm();
            IdentData id;
            IdentData s = null;
            String line, result;
            string coms;
            char[] sep = new char[] { ' ' };
            CultureInfo cult = new CultureInfo("en-US");
            bool mdf;
            List<string> commands, logs;

            mdf = false;
            dlg.Mode = SelRefPosMode.TeachPos;
            // Needs a connection, a selection, a confirmation and a reference point from
            // SelectReferencePointForm; backing out of any of them returns before anything is
            // sent.
            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1) return;
            // The current row, not each selected row, names the point that is taught and queried.
            id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (id == null)
                return;
            DialogResult res = MessageBox.Show(MainForm.rm.GetString("write_actual_position_text"), MainForm.rm.GetString("write_actual_position_title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                s = dlg.Id;
            }
            else
            {
                return;
            }
            // Teaches the current row's point as a pose relative to the chosen reference;
            // reference B1 and point P1 give "POINT B1+P1 = HERE".
            line = String.Format("POINT {0}+{1} = HERE", s.NameArray, id.NameArray);
            result = "";
            commands = new List<string>();
            logs = new List<string>();
            commands.Add(line);
            logs.Add(line);
            MainForm.Instance.SendCommandsToRobot(commands, logs, this);
            commands.Clear();
            logs.Clear();
            Application.DoEvents();
            Thread.Sleep(500);
            // Values are queried two axes per TYPE command. With NumAxis 7 and point P1, the loop
            // sends "TYPE DEXT(P1,1),DEXT(P1,2)", then axes 3-4 and 5-6, and leaves "TYPE
            // DEXT(P1,7)" to be sent after the loop. Replies are joined into result with single
            // spaces.
            for (int i = 0; i < MainForm.AsDatei.NumAxis; i++)
            {
                if ((i % 2) > 0)
                    line += ",";
                else
                    line = "TYPE ";
                line += String.Format("DEXT({1},{0:D})", i + 1, id.NameArray);
                if ((i % 2) == 1)
                {
                    if (result != "")
                        result += " ";
                    // GetResult sends the TYPE line and returns the controller's reply through
                    // coms.
                    MainForm.CommThr.GetResult(line, out coms);
                    result += coms;
                    line = "";
                }
            }
            if (line != "")
            {
                if (result != "")
                    result += " ";
                MainForm.CommThr.GetResult(line, out coms);
                result += coms;
                line = "";
            }
            // sauber aufteilen
            List<string> posList = result.Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
            // With fewer than 6 tokens no row is changed. Every selected row gets the same values,
            // parsed with en-US rules, with 0.0 for a token that does not parse. Each updated row
            // is also added to a .TRANS block that is sent back to the robot.
            result = ".TRANS\r\n";
            for (int i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected)
                {
                    id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                    if (posList.Count >= 6)
                    {
                        for (int j = 0; j < MainForm.AsDatei.NumAxis && j < posList.Count; j++)
                        {
                            if (!Double.TryParse(posList[j], NumberStyles.Number, cult, out id.Values[j]))
                            {
                                id.Values[j] = 0.0;
                            }
                        }
                        result += id.ContentToString() + "\r\n";
                        identDataBindingSource.ResetItem(DgvList.Rows[i].Index);
                        mdf = true;
                    }
                }
            }
            if (mdf)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }
            result += ".END\r\n";
            // The block is sent even when no row was updated; then it holds only .TRANS and .END.
            MainForm.Instance.SendToRobot(result, this);
        }


        /// <summary>
        /// فرایند گرفتن از ربات
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            IdentData id;
            List<String> coms;
            CultureInfo cult = new CultureInfo("en-US");
            char[] sep = new char[] { ' ' };
            String text, temp;
            int idx1, idx2, retVal;
            bool mdf = false;

            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;
            // The parent window is passed to RecieveFromRobot only when the form floats in its own
            // window; inside a tab page, null is passed.
            if (this.Parent is Form)
            {
                retVal = MainForm.Instance.RecieveFromRobot(out text, "/L", "", (Form)this.Parent, false);
            }
            else
            {
                retVal = MainForm.Instance.RecieveFromRobot(out text, "/L", "", null, false);
            }
            Cursor.Current = Cursors.Default;
            // A negative return code is shown to the user, formatted into the error message.
            if (retVal < 0)
            {
                MessageBox.Show(String.Format(MainForm.rm.GetString("error_load_data"), retVal), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The listing is uppercased so names match regardless of case, then cut to the lines
            // between the .TRANS line and the .END marker; if either marker is missing, nothing
            // changes. ".TRANS\r\nP1 1 2 3 4 5 6\r\n.END" leaves "P1 1 2 3 4 5 6\r\n".
            text = text.ToUpper();
            idx1 = text.IndexOf(".TRANS");
            if (idx1 < 0)
                return;
            idx2 = text.IndexOf("\r\n", idx1);
            if (idx2 < 0)
                return;
            text = text.Remove(0, idx2 + 2);
            idx1 = text.IndexOf(".END");
            if (idx1 < 0)
                return;
            text = text.Remove(idx1);
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < DgvList.SelectedRows.Count; i++)
            {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
                // Each selected point takes the first line that starts with its NameArray and a
                // space. The tokens are the name followed by the values, so at least 7 are
                // needed: "P1 100 0 200 0 90 0" fills values 1 to 6.
                idx1 = ("\r\n" + text).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                if (idx1 > -1)
                {
                    // Because of the CRLF prefix, the first line can match too, and the offset
                    // found already points at the name inside text. A line is used only if a CRLF
                    // follows it.
                    idx2 = text.IndexOf("\r\n", idx1);
                    if (idx2 > -1)
                    {
                        temp = text.Substring(idx1, idx2 - idx1);
                        // sauber aufteilen
                        coms = temp.Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                        if (coms.Count >= 7)
                        {
                            // Token k fills Values[k-1], stopping at NumAxis or the last token,
                            // and a token that does not parse under en-US rules becomes 0.0.
                            for (int k = 1; ((k <= MainForm.AsDatei.NumAxis) && (k < coms.Count)); k++)
                            {
                                if (!Double.TryParse(coms[k], NumberStyles.Number, cult, out id.Values[k - 1]))
                                {
                                    id.Values[k - 1] = 0.0;
                                }
                            }
                            identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
                            mdf = true;
                        }
                    }
                }
            }
            // Markierung Reihen entfernen
            foreach (DataGridViewRow row in DgvList.Rows)
            {
                // Every row except the current one loses its selection, whether or not it was
                // updated.
                if (DgvList.CurrentRow != row)
                    row.Selected = false;
            }
            if (mdf)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// فرایند فرستادن به ربات
        /// </summary>
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            IdentData id;
            DialogResult res;
            String s = ".TRANS\r\n";
            int cnt = 0, retVal;

            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1) return;
            // Asks before sending. Only the selected rows go into the .TRANS ... .END block, one
            // ContentToString line each.
            res = MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul), MainForm.rm.GetString("upload_position_title", MainForm.cul), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow row in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[row.Index];
                s += id.ContentToString() + "\r\n";
                cnt++;
            }
            s += ".END\r\n";
            if (cnt > 0)
            {
                // As in BtnDownload_Click, the parent window is passed only when floating, and a
                // negative return code is reported.
                if (this.Parent is Form)
                {
                    retVal = MainForm.Instance.SendToRobot(s, (Form)this.Parent);
                }
                else
                {
                    retVal = MainForm.Instance.SendToRobot(s, null);
                }
                if (retVal < 0)
                {
                    MessageBox.Show(String.Format(MainForm.rm.GetString("error_send_data"), retVal), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// import
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            IdentData id;
            OpenFileDialog dlg = new OpenFileDialog();
            String mem, s;
            CultureInfo cult = new CultureInfo("en-US");
            char[] sep = new char[] { ' ' };
            int idx1, idx2;
            List<String> coms;

            dlg.Title = MainForm.rm.GetString("mainform_import_trans");
            // Offers .lc, .as and all files. The chosen file is read whole with
            // MainForm.AsEncoding, and a read failure is reported with its message.
            dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";
            dlg.Multiselect = false;
            dlg.CheckFileExists = true;
            dlg.InitialDirectory = mainForm.ProjectDir;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    mem = File.ReadAllText(dlg.FileName, MainForm.AsEncoding);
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
                        // Lines match case-insensitively as in BtnDownload_Click, but no .TRANS
                        // block is cut out, so a matching line anywhere in the file counts. The
                        // line text is taken from the original content at the same offsets.
                        idx1 = ("\r\n" + mem.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                        if (idx1 > -1)
                        {
                            idx2 = mem.ToUpper().IndexOf("\r\n", idx1);
                            if (idx2 > -1)
                            {
                                s = mem.Substring(idx1, idx2 - idx1);
                                // sauber aufteilen
                                coms = s.Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                                // A line with at least 7 tokens updates the row, marks the
                                // document dirty and deselects the row. Rows still selected
                                // afterwards are the ones not found or too short.
                                if (coms.Count >= 7)
                                {
                                    for (int k = 1; ((k <= MainForm.AsDatei.NumAxis) && (k < coms.Count)); k++)
                                    {
                                        if (!Double.TryParse(coms[k], NumberStyles.Number, cult, out id.Values[k - 1]))
                                        {
                                            id.Values[k - 1] = 0.0;
                                        }
                                    }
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
        /// Export
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            IdentData id;
            SaveFileDialog dlg = new SaveFileDialog();
            String s = ".TRANS\r\n";
            int cnt = 0;

            dlg.OverwritePrompt = true;
            dlg.InitialDirectory = mainForm.ProjectDir;
            dlg.Title = MainForm.rm.GetString("mainform_export_trans");
            dlg.Filter = "Location file (*.lc)| *.lc|AS file (*.as)|*.as|All files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The selected rows are written as one .TRANS ... .END block with
                // MainForm.AsEncoding. With no selected row, no file is written; overwriting an
                // existing file is confirmed by the dialog's prompt.
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        s += id.ContentToString() + "\r\n";
                        cnt++;
                    }
                }
                s += ".END\r\n";
                if (cnt > 0)
                {
                    File.WriteAllText(dlg.FileName, s, MainForm.AsEncoding);
                }
            }
        }

        private void MnuMoveTo_Click(object sender, EventArgs e)
        {
            MoveToPointForm dlg = new MoveToPointForm(mainForm);
            IdentData id;

            // Opens the move dialog modally for the current row with the shared MoveSetting;
            // without a bound current row nothing happens.
            if ((DgvList.CurrentRow == null) || (DgvList.CurrentRow.DataBoundItem == null))
                return;
            id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            dlg.Id = id;
            dlg.MoveSetting = mainForm.MoveSetting;
            dlg.ShowDialog();
        }
        private void BtnMoveTo_Click(object sender, EventArgs e)
        {
            MoveToPointForm dlg = new MoveToPointForm(mainForm);
            IdentData id;

            // Same steps as MnuMoveTo_Click, for the toolbar button.
            if ((DgvList.CurrentRow == null) || (DgvList.CurrentRow.DataBoundItem == null))
                return;
            id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            dlg.Id = id;
            dlg.MoveSetting = mainForm.MoveSetting;
            dlg.ShowDialog();
        }
        #endregion toolbar event handler

        #region <<>> ---> Window <---- Tab <<>>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Button visibility is set from the parent as it is before the move. In a tab page,
            // the page is floated with the last saved geometry, and the bool argument is true only
            // once a width has been saved. In a window, its location, size and maximized state are
            // saved before it is docked back as a tab page.
            BtnTab2Win.Visible = (this.Parent is Form);
            BtnWin2Tab.Visible = (this.Parent is TabPage);

            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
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
            // Same steps as BtnTab2Win_Click, so either button switches between tab and window.
            BtnTab2Win.Visible = (this.Parent is Form);
            BtnWin2Tab.Visible = (this.Parent is TabPage);

            if (this.Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = (((Form)this.Parent).WindowState == FormWindowState.Maximized);
                mainForm.FormToPage((Form)this.Parent);
            }
        }
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // Closes the floating window, or removes the tab page from mainForm's tab control when
            // docked.
            if (this.Parent is Form)
            {
                ((Form)this.Parent).Close();
            }
            else
            {
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
            }
        }

        private void TranslationspunkteForm_Enter(object sender, EventArgs e)
        {
            // Records the floating window's geometry each time the form is entered, so a later
            // dock-and-float cycle can restore it.
            BtnWin2Tab.Visible = (this.Parent is Form);
            BtnTab2Win.Visible = (this.Parent is TabPage);
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = (((Form)this.Parent).WindowState == FormWindowState.Maximized);
            }
        }
        #endregion <<>> ---> Window <---- Tab <<>>

        #region sorting
        /// <summary>
        /// نوع خطای جدول به این معنی که ما نمی توانیم هر چه کاربر می نویسد را بپذیریم
        /// </summary>
        private void dgvTransForm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Sets Cancel for errors in column indexes 1 through NumAxis; errors in other columns
            // leave the event arguments as they came.
            if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= MainForm.AsDatei.NumAxis))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// s sort an Trans
        /// مرتب سازی برای هم ردیف
        /// </summary>
        private void dgvTransForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataGridViewColumn newColumn = dgv.Columns[e.ColumnIndex];
            SortOrder sortOrder = newColumn.HeaderCell.SortGlyphDirection;

            // Only the clicked column keeps a glyph. Its order moves from None or Descending to
            // Ascending and from Ascending to Descending, so the first click sorts ascending and
            // the second descending. Order then sorts by that column's DataPropertyName.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (i == e.ColumnIndex) continue;
                dgv.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            if ((sortOrder == SortOrder.None) || (sortOrder == SortOrder.Descending))
            {
                sortOrder = SortOrder.Ascending;
            }
            else
            {
                sortOrder = SortOrder.Descending;
            }
            newColumn.HeaderCell.SortGlyphDirection = sortOrder;
            Order(dgv, e.ColumnIndex);
        }
        #endregion sorting

        /// <summary>
        /// Translationspunkte نشان می دهد بر شکل
        /// </summary>
        private void TranslationspunkteForm_Shown(object sender, EventArgs e)
        {
            // Column 1 (NameArray) gets an ascending glyph too, while column 0 keeps the one set
            // in the constructor. Order without an index takes the first column with a glyph, so
            // Name stays the key for DataChanged, Add and Paste until a header is clicked. Focus
            // moves to the grid.
            DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }

        /// <summary>
        /// Order
        /// نظم داشتن
        /// </summary>
        /// <param name="dgv"> widget</param>
        /// <param name="idx">index of column</param>
        private void Order(DataGridView dgv, int idx = -1)
        {
            // Sorts by replacing the binding source's contents rather than sorting the grid, so
            // the grid row index and the binding index stay equal; the handlers depend on that.
            BindingSource bs = (BindingSource)dgv.DataSource;
            DataGridViewColumn newColumn = null;
            SortOrder sortOrder = SortOrder.None;
            List<IdentData> ids = new List<IdentData>();

            if (bs.Count < 1)
                return; // stop if nothing to sort
            if (idx > dgv.Columns.Count)
                return; // false index
            // With an explicit index, the clicked column's glyph, already toggled by the header
            // handler, gives the order. Otherwise the first column with any glyph is used, and
            // with none nothing is sorted.
            if (idx > -1)
            {
                newColumn = dgv.Columns[idx];
                sortOrder = newColumn.HeaderCell.SortGlyphDirection;
            }
            else
            {
                // find column in sort direction
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        newColumn = col;
                        sortOrder = newColumn.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }
            if ((newColumn == null) || (sortOrder == SortOrder.None))
                return; // stop if nothing to sort
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            dgv.BeginEdit(true);

            // Items are copied out, sorted with IdentComparer on the column's DataPropertyName
            // (such as "Name" or "Value03") in the chosen order, and re-added one by one.
            foreach (IdentData i in bs)
            {
                ids.Add(i);
            }

            ids.Sort(new IdentComparer(newColumn.DataPropertyName, sortOrder));

            bs.Clear();
            foreach (IdentData i in ids)
            {
                bs.Add(i);
            }
            ids.Clear();
            ids = null;

            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // The glyph is set again after the refill so the header shows the order just applied.
            newColumn.HeaderCell.SortGlyphDirection = sortOrder;
        }

        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hand cursor over any toolbar button that shares this handler; the leave
            // handler restores the default cursor.
            if (sender is ToolStripButton)
            {
                ((ToolStripButton)sender).Owner.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
            {
                ((ToolStripButton)sender).Owner.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        public void SetListActive()
        {
            ActiveControl = DgvList;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Container for components created with it, such as the binding sources and the context
        /// menu, which are released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container's components are released only on an explicit dispose (disposing
            // true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, grid and context menu and wires their events; several menu items
        /// reuse the toolbar handlers. Columns are bound by DataPropertyName with
        /// AutoGenerateColumns off, in this index order: 0 Name, 1 NameArray (read-only), 2
        /// ArmNumber, 3 Typ, 4 to 23 Value01 to Value20, then ValueString and Comment. Value01 to
        /// Value16 are right-aligned with N6 format.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BtnAdd = new System.Windows.Forms.ToolStripButton();
            this.BtnRemove = new System.Windows.Forms.ToolStripButton();
            this.BtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCopy = new System.Windows.Forms.ToolStripButton();
            this.BtnCut = new System.Windows.Forms.ToolStripButton();
            this.BtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnInspect = new System.Windows.Forms.ToolStripButton();
            this.BtnDefAsTool = new System.Windows.Forms.ToolStripButton();
            this.BtnDefAsFrame = new System.Windows.Forms.ToolStripButton();
            this.BtnDefAsBase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnImport = new System.Windows.Forms.ToolStripButton();
            this.BtnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.BtnUpload = new System.Windows.Forms.ToolStripButton();
            this.BtnCurPos = new System.Windows.Forms.ToolStripButton();
            this.BtnRelPos = new System.Windows.Forms.ToolStripButton();
            this.BtnMoveTo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
            this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
            this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
            this.DgvList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameArrayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArmNumber = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BsArmOptions = new System.Windows.Forms.BindingSource(this.components);
            this.typDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value01DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value02DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value03DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value04DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value05DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value06DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value07DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value08DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value09DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value13DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value14DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value15DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value16DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value17DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value18DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value19DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value20DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CMListe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuToolDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBaseDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFrameDef = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSearchIdent = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuInspect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsArmOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).BeginInit();
            this.CMListe.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DgvList);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnAdd,
            this.BtnRemove,
            this.BtnEdit,
            this.toolStripSeparator5,
            this.BtnCopy,
            this.BtnCut,
            this.BtnPaste,
            this.toolStripSeparator1,
            this.BtnInspect,
            this.BtnDefAsTool,
            this.BtnDefAsFrame,
            this.BtnDefAsBase,
            this.toolStripSeparator3,
            this.BtnImport,
            this.BtnExport,
            this.toolStripSeparator7,
            this.BtnDownload,
            this.BtnUpload,
            this.BtnCurPos,
            this.BtnRelPos,
            this.BtnMoveTo,
            this.toolStripSeparator2,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // BtnAdd
            // 
            this.BtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAdd.Image = global::ZalriTec.Properties.Resources.plus;
            resources.ApplyResources(this.BtnAdd, "BtnAdd");
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            this.BtnAdd.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnAdd.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnRemove
            // 
            this.BtnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRemove.Image = global::ZalriTec.Properties.Resources.minus;
            resources.ApplyResources(this.BtnRemove, "BtnRemove");
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            this.BtnRemove.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnRemove.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnEdit
            // 
            this.BtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnEdit.Image = global::ZalriTec.Properties.Resources.document_edit;
            resources.ApplyResources(this.BtnEdit, "BtnEdit");
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            this.BtnEdit.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnEdit.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // BtnCopy
            // 
            this.BtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCopy.Image = global::ZalriTec.Properties.Resources.edit_copy;
            resources.ApplyResources(this.BtnCopy, "BtnCopy");
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            this.BtnCopy.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCopy.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCut
            // 
            this.BtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnCut.Image = global::ZalriTec.Properties.Resources.edit_cut;
            resources.ApplyResources(this.BtnCut, "BtnCut");
            this.BtnCut.Name = "BtnCut";
            this.BtnCut.Click += new System.EventHandler(this.BtnCut_Click);
            this.BtnCut.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCut.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnPaste
            // 
            this.BtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPaste.Image = global::ZalriTec.Properties.Resources.edit_paste;
            resources.ApplyResources(this.BtnPaste, "BtnPaste");
            this.BtnPaste.Name = "BtnPaste";
            this.BtnPaste.Click += new System.EventHandler(this.BtnPaste_Click);
            this.BtnPaste.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnPaste.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // BtnInspect
            // 
            this.BtnInspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnInspect.Image = global::ZalriTec.Properties.Resources.Image_eye;
            resources.ApplyResources(this.BtnInspect, "BtnInspect");
            this.BtnInspect.Name = "BtnInspect";
            this.BtnInspect.Click += new System.EventHandler(this.BtnInspect_Click);
            this.BtnInspect.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnInspect.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDefAsTool
            // 
            this.BtnDefAsTool.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnDefAsTool.Image = global::ZalriTec.Properties.Resources.Image_light_bulb20;
            resources.ApplyResources(this.BtnDefAsTool, "BtnDefAsTool");
            this.BtnDefAsTool.Name = "BtnDefAsTool";
            this.BtnDefAsTool.Click += new System.EventHandler(this.BtnDefAsTool_Click);
            this.BtnDefAsTool.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDefAsTool.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDefAsFrame
            // 
            this.BtnDefAsFrame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnDefAsFrame.Image = global::ZalriTec.Properties.Resources.Image_light_bulb20;
            resources.ApplyResources(this.BtnDefAsFrame, "BtnDefAsFrame");
            this.BtnDefAsFrame.Name = "BtnDefAsFrame";
            this.BtnDefAsFrame.Click += new System.EventHandler(this.BtnDefAsFrame_Click);
            this.BtnDefAsFrame.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDefAsFrame.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnDefAsBase
            // 
            this.BtnDefAsBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnDefAsBase.Image = global::ZalriTec.Properties.Resources.Image_light_bulb20;
            resources.ApplyResources(this.BtnDefAsBase, "BtnDefAsBase");
            this.BtnDefAsBase.Name = "BtnDefAsBase";
            this.BtnDefAsBase.Click += new System.EventHandler(this.BtnDefAsBase_Click);
            this.BtnDefAsBase.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDefAsBase.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // BtnImport
            // 
            this.BtnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnImport.Image = global::ZalriTec.Properties.Resources.import1;
            resources.ApplyResources(this.BtnImport, "BtnImport");
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            this.BtnImport.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnImport.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnExport
            // 
            this.BtnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnExport.Image = global::ZalriTec.Properties.Resources.export1;
            resources.ApplyResources(this.BtnExport, "BtnExport");
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            this.BtnExport.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnExport.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // BtnDownload
            // 
            this.BtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnDownload, "BtnDownload");
            this.BtnDownload.Image = global::ZalriTec.Properties.Resources.Robi22Down2;
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            this.BtnDownload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDownload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnUpload
            // 
            this.BtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnUpload, "BtnUpload");
            this.BtnUpload.Image = global::ZalriTec.Properties.Resources.Robi22Up2;
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            this.BtnUpload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnUpload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnCurPos
            // 
            this.BtnCurPos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnCurPos, "BtnCurPos");
            this.BtnCurPos.Image = global::ZalriTec.Properties.Resources.Image_location_pin;
            this.BtnCurPos.Name = "BtnCurPos";
            this.BtnCurPos.Click += new System.EventHandler(this.BtnCurPos_Click);
            this.BtnCurPos.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnCurPos.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnRelPos
            // 
            this.BtnRelPos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnRelPos, "BtnRelPos");
            this.BtnRelPos.Image = global::ZalriTec.Properties.Resources.favorite_genres_amarok;
            this.BtnRelPos.Name = "BtnRelPos";
            this.BtnRelPos.Click += new System.EventHandler(this.BtnRelPos_Click);
            this.BtnRelPos.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnRelPos.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnMoveTo
            // 
            this.BtnMoveTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnMoveTo, "BtnMoveTo");
            this.BtnMoveTo.Image = global::ZalriTec.Properties.Resources.MoveToPoint;
            this.BtnMoveTo.Name = "BtnMoveTo";
            this.BtnMoveTo.Click += new System.EventHandler(this.BtnMoveTo_Click);
            this.BtnMoveTo.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnMoveTo.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // BtnTab2Win
            // 
            this.BtnTab2Win.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnTab2Win.Image = global::ZalriTec.Properties.Resources.arrow_up;
            resources.ApplyResources(this.BtnTab2Win, "BtnTab2Win");
            this.BtnTab2Win.Name = "BtnTab2Win";
            this.BtnTab2Win.Click += new System.EventHandler(this.BtnTab2Win_Click);
            this.BtnTab2Win.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnTab2Win.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnWin2Tab
            // 
            this.BtnWin2Tab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnWin2Tab.Image = global::ZalriTec.Properties.Resources.arrow_down;
            resources.ApplyResources(this.BtnWin2Tab, "BtnWin2Tab");
            this.BtnWin2Tab.Name = "BtnWin2Tab";
            this.BtnWin2Tab.Click += new System.EventHandler(this.BtnWin2Tab_Click);
            this.BtnWin2Tab.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnWin2Tab.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnClosePage
            // 
            this.BtnClosePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnClosePage.Image = global::ZalriTec.Properties.Resources.Image_circle_with_cross;
            resources.ApplyResources(this.BtnClosePage, "BtnClosePage");
            this.BtnClosePage.Name = "BtnClosePage";
            this.BtnClosePage.Click += new System.EventHandler(this.BtnClosePage_Click);
            this.BtnClosePage.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnClosePage.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // DgvList
            // 
            this.DgvList.AllowUserToAddRows = false;
            this.DgvList.AllowUserToDeleteRows = false;
            this.DgvList.AllowUserToOrderColumns = true;
            this.DgvList.AllowUserToResizeRows = false;
            this.DgvList.AutoGenerateColumns = false;
            this.DgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.nameArrayDataGridViewTextBoxColumn,
            this.ArmNumber,
            this.typDataGridViewTextBoxColumn,
            this.value01DataGridViewTextBoxColumn,
            this.value02DataGridViewTextBoxColumn,
            this.value03DataGridViewTextBoxColumn,
            this.value04DataGridViewTextBoxColumn,
            this.value05DataGridViewTextBoxColumn,
            this.value06DataGridViewTextBoxColumn,
            this.value07DataGridViewTextBoxColumn,
            this.value08DataGridViewTextBoxColumn,
            this.value09DataGridViewTextBoxColumn,
            this.value10DataGridViewTextBoxColumn,
            this.value11DataGridViewTextBoxColumn,
            this.value12DataGridViewTextBoxColumn,
            this.value13DataGridViewTextBoxColumn,
            this.value14DataGridViewTextBoxColumn,
            this.value15DataGridViewTextBoxColumn,
            this.value16DataGridViewTextBoxColumn,
            this.value17DataGridViewTextBoxColumn,
            this.value18DataGridViewTextBoxColumn,
            this.value19DataGridViewTextBoxColumn,
            this.value20DataGridViewTextBoxColumn,
            this.valueStringDataGridViewTextBoxColumn,
            this.commentDataGridViewTextBoxColumn});
            this.DgvList.DataSource = this.identDataBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvList.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DgvList, "DgvList");
            this.DgvList.Name = "DgvList";
            this.DgvList.RowTemplate.Height = 18;
            this.DgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvTransForm_CellBeginEdit);
            this.DgvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransForm_CellEndEdit);
            this.DgvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransForm_CellMouseDoubleClick);
            this.DgvList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransForm_CellMouseDown);
            this.DgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransForm_CellValueChanged);
            this.DgvList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransForm_ColumnHeaderMouseClick);
            this.DgvList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTransForm_DataError);
            this.DgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTransForm_KeyDown);
            this.DgvList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvList_MouseDown);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // nameArrayDataGridViewTextBoxColumn
            // 
            this.nameArrayDataGridViewTextBoxColumn.DataPropertyName = "NameArray";
            resources.ApplyResources(this.nameArrayDataGridViewTextBoxColumn, "nameArrayDataGridViewTextBoxColumn");
            this.nameArrayDataGridViewTextBoxColumn.Name = "nameArrayDataGridViewTextBoxColumn";
            this.nameArrayDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ArmNumber
            // 
            this.ArmNumber.DataPropertyName = "ArmNumber";
            this.ArmNumber.DataSource = this.BsArmOptions;
            this.ArmNumber.DisplayMember = "Text";
            this.ArmNumber.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ArmNumber.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.ArmNumber, "ArmNumber");
            this.ArmNumber.Name = "ArmNumber";
            this.ArmNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ArmNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ArmNumber.ValueMember = "Id";
            // 
            // BsArmOptions
            // 
            this.BsArmOptions.DataSource = typeof(ArmOptions);
            // 
            // typDataGridViewTextBoxColumn
            // 
            this.typDataGridViewTextBoxColumn.DataPropertyName = "Typ";
            resources.ApplyResources(this.typDataGridViewTextBoxColumn, "typDataGridViewTextBoxColumn");
            this.typDataGridViewTextBoxColumn.Name = "typDataGridViewTextBoxColumn";
            // 
            // value01DataGridViewTextBoxColumn
            // 
            this.value01DataGridViewTextBoxColumn.DataPropertyName = "Value01";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N6";
            this.value01DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.value01DataGridViewTextBoxColumn, "value01DataGridViewTextBoxColumn");
            this.value01DataGridViewTextBoxColumn.Name = "value01DataGridViewTextBoxColumn";
            // 
            // value02DataGridViewTextBoxColumn
            // 
            this.value02DataGridViewTextBoxColumn.DataPropertyName = "Value02";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N6";
            this.value02DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.value02DataGridViewTextBoxColumn, "value02DataGridViewTextBoxColumn");
            this.value02DataGridViewTextBoxColumn.Name = "value02DataGridViewTextBoxColumn";
            // 
            // value03DataGridViewTextBoxColumn
            // 
            this.value03DataGridViewTextBoxColumn.DataPropertyName = "Value03";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N6";
            this.value03DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.value03DataGridViewTextBoxColumn, "value03DataGridViewTextBoxColumn");
            this.value03DataGridViewTextBoxColumn.Name = "value03DataGridViewTextBoxColumn";
            // 
            // value04DataGridViewTextBoxColumn
            // 
            this.value04DataGridViewTextBoxColumn.DataPropertyName = "Value04";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N6";
            this.value04DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.value04DataGridViewTextBoxColumn, "value04DataGridViewTextBoxColumn");
            this.value04DataGridViewTextBoxColumn.Name = "value04DataGridViewTextBoxColumn";
            // 
            // value05DataGridViewTextBoxColumn
            // 
            this.value05DataGridViewTextBoxColumn.DataPropertyName = "Value05";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N6";
            this.value05DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.value05DataGridViewTextBoxColumn, "value05DataGridViewTextBoxColumn");
            this.value05DataGridViewTextBoxColumn.Name = "value05DataGridViewTextBoxColumn";
            // 
            // value06DataGridViewTextBoxColumn
            // 
            this.value06DataGridViewTextBoxColumn.DataPropertyName = "Value06";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N6";
            this.value06DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.value06DataGridViewTextBoxColumn, "value06DataGridViewTextBoxColumn");
            this.value06DataGridViewTextBoxColumn.Name = "value06DataGridViewTextBoxColumn";
            // 
            // value07DataGridViewTextBoxColumn
            // 
            this.value07DataGridViewTextBoxColumn.DataPropertyName = "Value07";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N6";
            this.value07DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.value07DataGridViewTextBoxColumn, "value07DataGridViewTextBoxColumn");
            this.value07DataGridViewTextBoxColumn.Name = "value07DataGridViewTextBoxColumn";
            // 
            // value08DataGridViewTextBoxColumn
            // 
            this.value08DataGridViewTextBoxColumn.DataPropertyName = "Value08";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N6";
            this.value08DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.value08DataGridViewTextBoxColumn, "value08DataGridViewTextBoxColumn");
            this.value08DataGridViewTextBoxColumn.Name = "value08DataGridViewTextBoxColumn";
            // 
            // value09DataGridViewTextBoxColumn
            // 
            this.value09DataGridViewTextBoxColumn.DataPropertyName = "Value09";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N6";
            this.value09DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.value09DataGridViewTextBoxColumn, "value09DataGridViewTextBoxColumn");
            this.value09DataGridViewTextBoxColumn.Name = "value09DataGridViewTextBoxColumn";
            // 
            // value10DataGridViewTextBoxColumn
            // 
            this.value10DataGridViewTextBoxColumn.DataPropertyName = "Value10";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N6";
            this.value10DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.value10DataGridViewTextBoxColumn, "value10DataGridViewTextBoxColumn");
            this.value10DataGridViewTextBoxColumn.Name = "value10DataGridViewTextBoxColumn";
            // 
            // value11DataGridViewTextBoxColumn
            // 
            this.value11DataGridViewTextBoxColumn.DataPropertyName = "Value11";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N6";
            this.value11DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.value11DataGridViewTextBoxColumn, "value11DataGridViewTextBoxColumn");
            this.value11DataGridViewTextBoxColumn.Name = "value11DataGridViewTextBoxColumn";
            // 
            // value12DataGridViewTextBoxColumn
            // 
            this.value12DataGridViewTextBoxColumn.DataPropertyName = "Value12";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N6";
            this.value12DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.value12DataGridViewTextBoxColumn, "value12DataGridViewTextBoxColumn");
            this.value12DataGridViewTextBoxColumn.Name = "value12DataGridViewTextBoxColumn";
            // 
            // value13DataGridViewTextBoxColumn
            // 
            this.value13DataGridViewTextBoxColumn.DataPropertyName = "Value13";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N6";
            this.value13DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.value13DataGridViewTextBoxColumn, "value13DataGridViewTextBoxColumn");
            this.value13DataGridViewTextBoxColumn.Name = "value13DataGridViewTextBoxColumn";
            // 
            // value14DataGridViewTextBoxColumn
            // 
            this.value14DataGridViewTextBoxColumn.DataPropertyName = "Value14";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N6";
            this.value14DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.value14DataGridViewTextBoxColumn, "value14DataGridViewTextBoxColumn");
            this.value14DataGridViewTextBoxColumn.Name = "value14DataGridViewTextBoxColumn";
            // 
            // value15DataGridViewTextBoxColumn
            // 
            this.value15DataGridViewTextBoxColumn.DataPropertyName = "Value15";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N6";
            this.value15DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.value15DataGridViewTextBoxColumn, "value15DataGridViewTextBoxColumn");
            this.value15DataGridViewTextBoxColumn.Name = "value15DataGridViewTextBoxColumn";
            // 
            // value16DataGridViewTextBoxColumn
            // 
            this.value16DataGridViewTextBoxColumn.DataPropertyName = "Value16";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N6";
            this.value16DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.value16DataGridViewTextBoxColumn, "value16DataGridViewTextBoxColumn");
            this.value16DataGridViewTextBoxColumn.Name = "value16DataGridViewTextBoxColumn";
            // 
            // value17DataGridViewTextBoxColumn
            // 
            this.value17DataGridViewTextBoxColumn.DataPropertyName = "Value17";
            resources.ApplyResources(this.value17DataGridViewTextBoxColumn, "value17DataGridViewTextBoxColumn");
            this.value17DataGridViewTextBoxColumn.Name = "value17DataGridViewTextBoxColumn";
            // 
            // value18DataGridViewTextBoxColumn
            // 
            this.value18DataGridViewTextBoxColumn.DataPropertyName = "Value18";
            resources.ApplyResources(this.value18DataGridViewTextBoxColumn, "value18DataGridViewTextBoxColumn");
            this.value18DataGridViewTextBoxColumn.Name = "value18DataGridViewTextBoxColumn";
            // 
            // value19DataGridViewTextBoxColumn
            // 
            this.value19DataGridViewTextBoxColumn.DataPropertyName = "Value19";
            resources.ApplyResources(this.value19DataGridViewTextBoxColumn, "value19DataGridViewTextBoxColumn");
            this.value19DataGridViewTextBoxColumn.Name = "value19DataGridViewTextBoxColumn";
            // 
            // value20DataGridViewTextBoxColumn
            // 
            this.value20DataGridViewTextBoxColumn.DataPropertyName = "Value20";
            resources.ApplyResources(this.value20DataGridViewTextBoxColumn, "value20DataGridViewTextBoxColumn");
            this.value20DataGridViewTextBoxColumn.Name = "value20DataGridViewTextBoxColumn";
            // 
            // valueStringDataGridViewTextBoxColumn
            // 
            this.valueStringDataGridViewTextBoxColumn.DataPropertyName = "ValueString";
            resources.ApplyResources(this.valueStringDataGridViewTextBoxColumn, "valueStringDataGridViewTextBoxColumn");
            this.valueStringDataGridViewTextBoxColumn.Name = "valueStringDataGridViewTextBoxColumn";
            // 
            // commentDataGridViewTextBoxColumn
            // 
            this.commentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
            resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
            this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
            // 
            // identDataBindingSource
            // 
            this.identDataBindingSource.DataSource = typeof(IdentData);
            // 
            // CMListe
            // 
            this.CMListe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.MnuSearchIdent,
            this.MnuInspect,
            this.MnuMoveTo,
            this.MnuSeparator,
            this.MnuAdd,
            this.MnuDel,
            this.bearbeitenToolStripMenuItem,
            this.toolStripMenuItem2,
            this.MnuCopy,
            this.MnuCut,
            this.MnuPaste});
            this.CMListe.Name = "CMListe";
            resources.ApplyResources(this.CMListe, "CMListe");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuToolDef,
            this.MnuBaseDef,
            this.MnuFrameDef});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // MnuToolDef
            // 
            resources.ApplyResources(this.MnuToolDef, "MnuToolDef");
            this.MnuToolDef.Name = "MnuToolDef";
            this.MnuToolDef.Click += new System.EventHandler(this.MnuToolDef_Click);
            // 
            // MnuBaseDef
            // 
            resources.ApplyResources(this.MnuBaseDef, "MnuBaseDef");
            this.MnuBaseDef.Name = "MnuBaseDef";
            this.MnuBaseDef.Click += new System.EventHandler(this.MnuBaseDef_Click);
            // 
            // MnuFrameDef
            // 
            resources.ApplyResources(this.MnuFrameDef, "MnuFrameDef");
            this.MnuFrameDef.Name = "MnuFrameDef";
            this.MnuFrameDef.Click += new System.EventHandler(this.MnuFrameDef_Click);
            // 
            // MnuSearchIdent
            // 
            resources.ApplyResources(this.MnuSearchIdent, "MnuSearchIdent");
            this.MnuSearchIdent.Name = "MnuSearchIdent";
            this.MnuSearchIdent.Click += new System.EventHandler(this.MnuSearchIdent_Click);
            // 
            // MnuInspect
            // 
            resources.ApplyResources(this.MnuInspect, "MnuInspect");
            this.MnuInspect.Name = "MnuInspect";
            this.MnuInspect.Click += new System.EventHandler(this.MnuInspect_Click);
            // 
            // MnuMoveTo
            // 
            resources.ApplyResources(this.MnuMoveTo, "MnuMoveTo");
            this.MnuMoveTo.Name = "MnuMoveTo";
            this.MnuMoveTo.Click += new System.EventHandler(this.MnuMoveTo_Click);
            // 
            // MnuSeparator
            // 
            this.MnuSeparator.Name = "MnuSeparator";
            resources.ApplyResources(this.MnuSeparator, "MnuSeparator");
            // 
            // MnuAdd
            // 
            this.MnuAdd.Image = global::ZalriTec.Properties.Resources.plus;
            this.MnuAdd.Name = "MnuAdd";
            resources.ApplyResources(this.MnuAdd, "MnuAdd");
            this.MnuAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // MnuDel
            // 
            this.MnuDel.Image = global::ZalriTec.Properties.Resources.minus;
            this.MnuDel.Name = "MnuDel";
            resources.ApplyResources(this.MnuDel, "MnuDel");
            this.MnuDel.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Image = global::ZalriTec.Properties.Resources.document_edit;
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            resources.ApplyResources(this.bearbeitenToolStripMenuItem, "bearbeitenToolStripMenuItem");
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // MnuCopy
            // 
            this.MnuCopy.Image = global::ZalriTec.Properties.Resources.edit_copy;
            this.MnuCopy.Name = "MnuCopy";
            resources.ApplyResources(this.MnuCopy, "MnuCopy");
            this.MnuCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // MnuCut
            // 
            this.MnuCut.Image = global::ZalriTec.Properties.Resources.edit_cut;
            this.MnuCut.Name = "MnuCut";
            resources.ApplyResources(this.MnuCut, "MnuCut");
            this.MnuCut.Click += new System.EventHandler(this.BtnCut_Click);
            // 
            // MnuPaste
            // 
            this.MnuPaste.Image = global::ZalriTec.Properties.Resources.edit_paste;
            this.MnuPaste.Name = "MnuPaste";
            resources.ApplyResources(this.MnuPaste, "MnuPaste");
            this.MnuPaste.Click += new System.EventHandler(this.BtnPaste_Click);
            // 
            // TransForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Name = "TransForm";
            this.Shown += new System.EventHandler(this.TranslationspunkteForm_Shown);
            this.Enter += new System.EventHandler(this.TranslationspunkteForm_Enter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsArmOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).EndInit();
            this.CMListe.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Grid showing the Trans entries. Its DataSource is identDataBindingSource, and it selects
        /// whole rows, which the handlers read through SelectedRows.
        /// </summary>
        private System.Windows.Forms.DataGridView DgvList;
        /// <summary>
        /// Holds the IdentData objects shown in DgvList. Handlers index it with grid row indexes,
        /// so its order must match the grid's.
        /// </summary>
        private System.Windows.Forms.BindingSource identDataBindingSource;
        /// <summary>
        /// Context menu opened on right-click; its handlers act on SelRow or on the current row.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip CMListe;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Submenu items that flag the right-clicked row as tool, base or frame.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MnuToolDef;
        private System.Windows.Forms.ToolStripMenuItem MnuBaseDef;
        private System.Windows.Forms.ToolStripMenuItem MnuFrameDef;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BtnAdd;
        private System.Windows.Forms.ToolStripButton BtnRemove;
        private System.Windows.Forms.ToolStripButton BtnEdit;
        private System.Windows.Forms.ToolStripMenuItem MnuInspect;
        private System.Windows.Forms.ToolStripMenuItem MnuSearchIdent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BtnInspect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton BtnDownload;
        private System.Windows.Forms.ToolStripButton BtnUpload;
        private System.Windows.Forms.ToolStripButton BtnCurPos;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton BtnImport;
        private System.Windows.Forms.ToolStripButton BtnExport;
        private System.Windows.Forms.ToolStripButton BtnMoveTo;
        private System.Windows.Forms.ToolStripMenuItem MnuMoveTo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton BtnTab2Win;
        private System.Windows.Forms.ToolStripButton BtnWin2Tab;
        private System.Windows.Forms.ToolStripButton BtnClosePage;
        private System.Windows.Forms.ToolStripButton BtnRelPos;
        private System.Windows.Forms.ToolStripButton BtnDefAsTool;
        private System.Windows.Forms.ToolStripButton BtnDefAsBase;
        private System.Windows.Forms.ToolStripButton BtnDefAsFrame;
        /// <summary>
        /// Supplies the three ArmOptions entries that the constructor adds for the ArmNumber combo
        /// column.
        /// </summary>
        private System.Windows.Forms.BindingSource BsArmOptions;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        /// <summary>
        /// Read-only column, and the column CellMouseDown and BtnAdd_Click use as the current cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn nameArrayDataGridViewTextBoxColumn;
        /// <summary>
        /// Combo column bound to IdentData.ArmNumber; it shows ArmOptions.Text for the stored Id
        /// and is visible only for dual-arm.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ArmNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn typDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value01DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value02DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value03DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value04DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value05DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value06DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value07DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value08DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value09DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value10DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value11DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value12DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value13DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value14DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value15DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value16DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value17DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value18DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value19DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn value20DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton BtnCopy;
        private System.Windows.Forms.ToolStripButton BtnCut;
        private System.Windows.Forms.ToolStripButton BtnPaste;
        private System.Windows.Forms.ToolStripSeparator MnuSeparator;
        private System.Windows.Forms.ToolStripMenuItem MnuAdd;
        private System.Windows.Forms.ToolStripMenuItem MnuDel;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MnuCopy;
        private System.Windows.Forms.ToolStripMenuItem MnuCut;
        private System.Windows.Forms.ToolStripMenuItem MnuPaste;
        #endregion
    }
}

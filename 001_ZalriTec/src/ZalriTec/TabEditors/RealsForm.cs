/*
 * Shows every identifier of the Reals type in a grid and lets the user add, edit, remove, copy,
 * cut, paste, import, export, inspect and search them, convert them to signals or bools, and
 * upload or download their values. The grid is bound to identDataBindingSource, which holds the
 * same IdentData objects that live in MainForm.AsDatei.IdentList, so edits in the grid change the
 * shared list directly. Every change is reported back through mainForm (SetDirty, RealsChanged,
 * BoolChanged and the four Sig*Changed calls) so that other views can refresh. Context-menu
 * actions act on SelRow, which only a right-click on a cell sets; toolbar actions act on
 * DgvList.SelectedRows instead. Copy, cut, paste, upload and export all use the same text block: a
 * ".REALS" line, one ContentToString line per item, then ".END".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;

namespace ZalriTec.TabEditors
{
    public partial class RealsForm: Form
    {
        /// <summary>
        /// Owner window; it receives every change notification and handles moving this form between
        /// a tab page and a separate window.
        /// </summary>
        MainForm mainForm = null;
        /// <summary>
        /// Stays true while the constructor fills the grid, so that CellValueChanged does not mark
        /// the document dirty during that fill.
        /// </summary>
        bool PreFill = true;
        /// <summary>
        /// Row index saved by the last right-click on a cell; -1 until then. MnuSigDef, MnuBoolDef,
        /// MnuInspect and MnuSearchIdent read it and check it against the current row count before
        /// use.
        /// </summary>
        int SelRow = -1;
        /// <summary>
        /// Describes what this editor shows (node type Reals, AS type Reals, no subtype); Nd.Typ
        /// goes with every SetDirty call, and Nd.ASTyp filters paste and array lookups.
        /// </summary>
        As_Datei.NodeData Nd;
        UTF8Encoding UTF8 = new UTF8Encoding(false);
        /// <summary>
        /// Bounds and maximized state of the floating window, saved when the form leaves a window
        /// or gets focus there. BtnTab2Win and BtnWin2Tab pass them to PageToForm so the window
        /// reopens where it was; a zero width means nothing has been saved yet.
        /// </summary>
        private Point LastFormLocation = new Point(0, 0);
        private Size LastFormSize = new Size(0, 0);
        private bool LastFormMax =  false;
        //------------------------------------------------------------------------------
        public RealsForm(MainForm mf)
        {
            // Reads the Reals identifiers before the designer code runs; they go into the binding
            // source once the grid exists.
            Dictionary<int, IdentData> tempIds = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Reals, As_Datei.ASSubTypes.None, As_Datei.ASSigTypes.All);
            mainForm = mf;
            Nd = new As_Datei.NodeData();
            Nd.Typ = As_Datei.NodeDataTyp.Reals;
            Nd.ASTyp = As_Datei.ASTypes.Reals;
            Nd.ASSubTyp = As_Datei.ASSubTypes.None;
            InitializeComponent();
            DgvList.ForeColor = Color.Black;
            #region Set datasource
            // A failure while filling is shown in a message box instead of stopping construction,
            // so the form still opens, with the rows added before the failure.
            try
            {
                foreach (KeyValuePair<int, IdentData> _id in tempIds)
                {
                    identDataBindingSource.Add(_id.Value);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
            // From this point on, cell value changes count as user edits and mark the document
            // dirty.
            PreFill = false;
            // Upload and download are enabled only while the communication thread is running; the
            // same method is public so the state can be updated later.
            setRobEnDisIcons(MainForm.CommThr.Started);
            // Sets the name column's glyph to ascending, so Order called with no column index
            // sorts by NameArray until the user clicks another header.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            DgvList.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            DgvList.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
        }
        #region DGV-KontextMenü
        //------------------------------------------------------------------------------
        private void dgvRealsForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Each edit that changes a value marks the Reals node dirty, but only once the initial
            // fill is over.
            if(!PreFill)
                mainForm.SetDirty(true, Nd.Typ, "", true);
        }
        //------------------------------------------------------------------------------
        private void MnuSigDef_Click(object sender, EventArgs e)
        {
            // Turns the right-clicked Real into a signal. For an array, every member must be
            // checked, or numbered from a dialog if no member has a number yet. For a scalar, it
            // becomes a signal directly or through SignalTypeForm.
            IdentData id;
            Dictionary<int, IdentData> _OtherList;
            Dictionary<int, IdentData> sigDict;
            Dictionary<int, IdentData> arrayDict;
            bool bSigOutChanged = false;
            bool bSigInChanged = false;
            bool bSigIntChanged = false;
            bool bSigSysChanged = false;
            bool isEmpty = true;

            // SelRow comes from the last right-click; it is checked again here because the grid
            // may have been refilled since then.
            if (SelRow < 0 || SelRow >= DgvList.Rows.Count) return;
            id = (IdentData)identDataBindingSource[SelRow];
            if (id == null) return;
            if (id.Typ != As_Datei.ASTypes.Reals) return;
            if (id.IsArray)
            {
                // A copy of the current signal list, so later ContainsKey checks run against a
                // stable snapshot.
                sigDict = new Dictionary<int, IdentData>(MainForm.AsDatei.IdentList.GetSignals());
                // All members of the array that shares this item's UName, including members not
                // shown in the grid.
                arrayDict = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);
                _OtherList = new Dictionary<int, IdentData>();

                foreach (KeyValuePair<int, IdentData> member in arrayDict)
                {
                    IdentData work = member.Value;
                    // A zero is accepted only while no member with a non-zero value has been seen.
                    // Values 0,0,0 leave isEmpty true and open the numbering dialog below; 0,5,6
                    // skips the leading zero; 5,6,0 stops with signum_not_correct at the third
                    // member.
                    if (work.Value01 == 0) // all indices with zero as value
                    {
                        if (isEmpty) continue;
                        MessageBox.Show(MainForm.rm.GetString("signum_not_correct"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sigDict.Clear();
                        _OtherList.Clear();
                        arrayDict.Clear();
                        return;
                    }
                    else isEmpty = false;
                    if(work.Value01 != 0)
                    {
                        // Accepted numbers lie in one of four bands: 1–960, 1001–1960, 2001–2960
                        // or 3001–3128. For example, 1500 passes the second test, while 980 falls
                        // outside every band and gives signum_outofrange.
                        if ((work.Value01 < 1) || (work.Value01 > 960))
                        {
                            if (work.Value01 < 1001 || work.Value01 > 1960)
                            {
                                if (work.Value01 < 2001 || work.Value01 > 2960)
                                {
                                    if (work.Value01 < 3001 || work.Value01 > 3128)
                                    {
                                        MessageBox.Show(MainForm.rm.GetString("signum_outofrange"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        sigDict.Clear();
                                        _OtherList.Clear();
                                        arrayDict.Clear();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // _OtherList is keyed by signal number, so two members with the same number
                    // are caught here before either becomes a signal.
                    if (!_OtherList.ContainsKey((int)work.Value01))
                        _OtherList.Add((int)work.Value01, work);
                    else // same number twice
                    {
                        MessageBox.Show(MainForm.rm.GetString("signum_twice"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sigDict.Clear();
                        _OtherList.Clear();
                        arrayDict.Clear();
                        return;
                    }
                    // A number that the signal list already holds is refused, so no two signals
                    // end up sharing a number.
                    if(sigDict.ContainsKey((int)work.Value01)) // signal number, already defined in signal list
                    {
                        MessageBox.Show(MainForm.rm.GetString("signum_exists"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sigDict.Clear();
                        _OtherList.Clear();
                        arrayDict.Clear();
                        return;
                    }
                }
                // No member had a number. The dialog gets a copy of id, so cancelling leaves the
                // array untouched.
                if (isEmpty)
                {
                    FreeSignalsForm stf1 = new FreeSignalsForm();
                    stf1.Id = new IdentData(id);

                    DialogResult result = stf1.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        // The dialog's Value01 is the first number. The members receive
                        // consecutive numbers from it, in the order arrayDict enumerates them.
                        int startSigNo = (int)stf1.Id.Value01;
                        int cnt = arrayDict.Count;

                        int maxSigNo;
                        // The top of the band is chosen from the signal kind the dialog set. If no
                        // kind is set, maxSigNo is 0, and any positive start then fails the range
                        // test.
                        if (stf1.Id.IsSigOutput) maxSigNo = 960;
                        else if (stf1.Id.IsSigInput) maxSigNo = 1960;
                        else if (stf1.Id.IsSigIntern) maxSigNo = 2960;
                        else if (stf1.Id.IsSigSystem) maxSigNo = 3128;
                        else maxSigNo = 0;

                        // Example: an input signal starting at 1001 for 8 members gives 1009,
                        // which is not above 1960, so 1001 to 1008 are then checked against
                        // existing signals.
                        if (startSigNo + cnt > maxSigNo)
                        {
                            MessageBox.Show(MainForm.rm.GetString("signum_outofrange"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            sigDict.Clear();
                            _OtherList.Clear();
                            arrayDict.Clear();
                            return;
                        }
                        int i;
                        for (i = startSigNo; i < (startSigNo + cnt); i++)
                        {
                            if (sigDict.ContainsKey(i))
                            {
                                MessageBox.Show(MainForm.rm.GetString("signum_exists"), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sigDict.Clear();
                                _OtherList.Clear();
                                arrayDict.Clear();
                                return;
                            }
                        }
                        // Only reached when every target number is free, so the array is either
                        // numbered as a whole or not changed at all.
                        foreach (KeyValuePair<int, IdentData> member in arrayDict)
                        {
                            member.Value.Value01 = startSigNo++;
                            member.Value.IsSignal = true;
                        }
                        // Only the list for the signal kind chosen in the dialog is told to
                        // refresh, then the Reals view itself.
                        if (stf1.Id.IsSigOutput) mainForm.SigOutChanged(true);
                        else if (stf1.Id.IsSigInput) mainForm.SigInChanged(true);
                        else if (stf1.Id.IsSigIntern) mainForm.SigIntChanged(true);
                        else if (stf1.Id.IsSigSystem) mainForm.SigSysChanged(true);
                        mainForm.RealsChanged(true);
                        sigDict.Clear();
                        _OtherList.Clear();
                        arrayDict.Clear();
                        return;
                    }
                }
                // Every member had a valid, unique, unused number, so all of them become signals.
                // Cancelling the numbering dialog also reaches here, with _OtherList empty, so
                // nothing happens.
                if (_OtherList.Count > 0)
                {
                    foreach (KeyValuePair<int, IdentData> member in _OtherList)
                    {
                        member.Value.IsSignal = true;
                        if (member.Value.IsSigOutput) bSigOutChanged = true;
                        else if (member.Value.IsSigInput) bSigInChanged = true;
                        else if (member.Value.IsSigIntern) bSigIntChanged = true;
                        else if (member.Value.IsSigSystem) bSigSysChanged = true;
                    }
                    // One notification is sent, chosen in the order output, input, intern, system,
                    // even when members belong to several kinds.
                    if (bSigOutChanged == true) mainForm.SigOutChanged(true);
                    else if (bSigInChanged == true) mainForm.SigInChanged(true);
                    else if (bSigIntChanged == true) mainForm.SigIntChanged(true);
                    else if (bSigSysChanged == true) mainForm.SigSysChanged(true);
                    mainForm.RealsChanged(true);
                }
                sigDict.Clear();
                _OtherList.Clear();
                arrayDict.Clear();
                return;
            }
            // A scalar that is already a signal needs no change.
            if (id.IsSignal)
                return;
            // A scalar whose value is already a valid signal number that no other signal uses
            // becomes a signal directly. Otherwise the dialog below edits id itself.
            if (((id.Value01 > 0 && id.Value01 <= 960) || (id.Value01 > 1000 && id.Value01 <= 1960) || (id.Value01 > 2000 && id.Value01 <= 2960) || (id.Value01 > 3000 && id.Value01 <= 3128)) && !MainForm.AsDatei.SigExists(id))
            {
                // The signal kind is read from the item after IsSignal is set, and only that
                // kind's list is notified.
                id.IsSignal = true;
                if (id.IsSigOutput) mainForm.SigOutChanged(true);
                else if (id.IsSigInput) mainForm.SigInChanged(true);
                else if (id.IsSigIntern) mainForm.SigIntChanged(true);
                else if (id.IsSigSystem) mainForm.SigSysChanged(true);
                mainForm.RealsChanged(true);
                return;
            }
            // The dialog edits id in place, so the Reals view is told to refresh only when the
            // user confirms.
            SignalTypeForm stf = new SignalTypeForm();
            stf.Id = id;
            if (stf.ShowDialog(this) == DialogResult.OK)
            {
                mainForm.RealsChanged(true);
            }
        }
        //------------------------------------------------------------------------------
        private void MnuBoolDef_Click(object sender, EventArgs e)
        {
            // Marks the right-clicked Real as a bool. For an array, every member sharing its UName
            // is marked, not only the clicked one. An item that is already a bool is left alone.
            if (SelRow < 0 || SelRow >= DgvList.Rows.Count) return;
            IdentData id =(IdentData)identDataBindingSource[SelRow];
            if (id == null) return;
            if (id.Typ != As_Datei.ASTypes.Reals) return;
            if (id.IsBool) return;
            if (id.IsArray)
            {
                Dictionary<int, IdentData> dictION = MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> member in dictION)
                {
                    member.Value.IsBool = true;
                }
                // The array lookup may come back empty; in that case no change notification is
                // sent.
                if (dictION.Count > 0)
                {
                    mainForm.BoolChanged(true);
                    mainForm.RealsChanged(true);
                }
            }
            else
            {
                id.IsBool = true;
                mainForm.BoolChanged(true);
                mainForm.RealsChanged(true);
            }
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data row saves the row in SelRow, moves the current cell to the
            // value column, leaves that row as the only selected one, and opens the context menu
            // at the click point. Header clicks give a negative row index and are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int SelRow = e.RowIndex;
                if (SelRow < 0) return;
                // e.X and e.Y are relative to the cell, so the cell's display rectangle turns them
                // into grid coordinates for CMListe.Show.
                Rectangle rect = DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                this.SelRow = SelRow;
                DgvList.CurrentCell = DgvList.Rows[SelRow].Cells[1];
                if (SelRow < 0) return;
                for (int i = 0; i < DgvList.Rows.Count; i++) DgvList.Rows[i].Selected = false;
                DgvList.Rows[SelRow].Selected = true;
                this.CMListe.Show(DgvList, rect.Left + e.X, rect.Top + e.Y);
            }            
        }
        //------------------------------------------------------------------------------
        private void DgvList_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicks on the grid surface also open the context menu. Here the coordinates
            // are already relative to the grid, and SelRow is not changed.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.CMListe.Show(DgvList, e.X, e.Y);
            }
        }
        #endregion
        //------------------------------------------------------------------------------
        public void DataChanged()
        {
            // Rebuilds the grid from the shared identifier list after an outside change, then
            // sorts again by whichever column shows a sort glyph.
            Dictionary<int, IdentData> tempIds = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Reals, As_Datei.ASSubTypes.None, As_Datei.ASSigTypes.All);
            identDataBindingSource.Clear();
            foreach (KeyValuePair<int, IdentData> _id in tempIds)
            {
                identDataBindingSource.Add(_id.Value);
            }
            Order(DgvList);
        }
        //------------------------------------------------------------------------------
        public void SetActualField(As_Datei.FLocData fld)
        {
            // Selects every row whose UNameArray equals that of the given location's identifier.
            // The binding position ends on the last matching row.
            int i = -1;
            IdentData iD;
            foreach (DataGridViewRow r in DgvList.Rows)
            {
                i = r.Index;
                iD = (IdentData)identDataBindingSource[i];
                r.Selected = (iD.UNameArray == fld.Id.UNameArray);
                if (r.Selected) identDataBindingSource.Position = i;
            }
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        //------------------------------------------------------------------------------
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Opens the identifier dialog in New mode with the type fixed to Reals. Array editing
            // is allowed, so the dialog can return a single identifier or a list of new ones.
            int row;
            EditIdentDataForm EditDataForm = new EditIdentDataForm();
            IdentData _id = null;
            EditDataForm.Id = new IdentData();
            EditDataForm.Mode = IdentMode.New;
            EditDataForm.NodeTyp = Nd.Typ;
            EditDataForm.AllowTypEdit = false;
            EditDataForm.AllowSubtypeEdit = false;
            EditDataForm.AllowArrayEdit = true;
            EditDataForm.AllowArrayField = true;
            EditDataForm.Id.Typ = Nd.ASTyp;
            EditDataForm.ShowDialog();
            if (EditDataForm.DialogResult == DialogResult.OK)
            {
                _id = EditDataForm.Id;
                // A single result goes into the grid. Otherwise the dialog's NewIDs are added, and
                // the first of them is used to find the row to focus.
                if (_id != null)
                {
                    identDataBindingSource.Add(_id);
                }
                else if (EditDataForm.NewIDs.Count > 0)
                {
                    foreach (IdentData var in EditDataForm.NewIDs)
                    {
                        identDataBindingSource.Add(var);
                    }
                    _id = EditDataForm.NewIDs[0];
                }

                if (_id != null)
                {
                    // The list is sorted first, so IndexOf gives the new item's row after sorting;
                    // the value column of that row becomes current.
                    Order(DgvList);
                    row = identDataBindingSource.IndexOf(_id);
                    if( row > -1) DgvList.CurrentCell = DgvList.Rows[row].Cells[1];                    
                }
            }
        }
        //------------------------------------------------------------------------------
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            // Items are collected before any removal, because removing from the binding source
            // shifts the row indexes that DgvList.SelectedRows refers to.
            List<IdentData> rids = new List<IdentData>();
            int count = 0;
            if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), 
                MainForm.rm.GetString("delete_items"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
                return;

            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                rids.Add((IdentData)identDataBindingSource[r.Index]);
            }
            foreach (IdentData _id in rids)
            {
                // An item leaves the grid only if the shared list actually removed it; each
                // refusal is counted.
                if (MainForm.AsDatei.IdentList.Remove(_id))
                {
                    identDataBindingSource.Remove(_id);
                }
                else count++;
            }
            // Example: 3 rows selected and 1 refusal gives count 1; 3 > 1, so auto-complete is
            // synced and the node is marked dirty. If all 3 are refused, nothing is marked.
            if (rids.Count > count)
            {
                MainForm.Instance.SyncAutoComplete();
                mainForm.SetDirty(true, Nd.Typ, "", true);
            }
            rids.Clear();
            rids = null;
        }
        //------------------------------------------------------------------------------
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (DgvList.CurrentRow == null) return;
            // The dialog edits the bound object itself. On OK, ResetCurrentItem makes the grid
            // redraw that row from the changed object.
            IdentData _id = (IdentData)DgvList.CurrentRow.DataBoundItem;
            if (_id != null)
            {
                EditIdentDataForm EditDataForm = new EditIdentDataForm();
                EditDataForm.Id = _id;
                EditDataForm.Mode = IdentMode.Edit;
                EditDataForm.NodeTyp = Nd.Typ;
                EditDataForm.AllowTypEdit = false;
                EditDataForm.AllowSubtypeEdit = false;
                EditDataForm.AllowArrayEdit = true;
                if (EditDataForm.ShowDialog() == DialogResult.OK)
                {
                    identDataBindingSource.ResetCurrentItem();
                }
            }
        }
        //------------------------------------------------------------------------------
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }
        //------------------------------------------------------------------------------
        private void BtnCut_Click(object sender, EventArgs e)
        {
            Cut();
        }
        //------------------------------------------------------------------------------
        private void BtnPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }
        //------------------------------------------------------------------------------
        private void Copy()
        {
			// Puts the selected items on the clipboard as Unicode text: a ".REALS" block, ".END",
			// then a comment section that starts with the shared export header and a REALS marker.
			// Paste checks for the ".REALS" text.
			if(DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;
			IdentData id;            

            StringBuilder sb = new StringBuilder();
			StringBuilder cmnt = new StringBuilder();
            sb.AppendLine(".REALS");
            cmnt.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            cmnt.AppendLine(".* @@@ REALS @@@");
			foreach(DataGridViewRow r in DgvList.SelectedRows)
			{
				// r.Index is used directly as a binding-source index, which relies on the grid
				// rows and the binding list being in the same order.
				id = (IdentData)identDataBindingSource[r.Index];
                sb.AppendLine(id.ContentToString());
                cmnt.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
			}
            sb.AppendLine(".END");
            // The comment section goes after ".END", so it lies outside the data block.
            Clipboard.SetText(sb.Append(cmnt).ToString(), TextDataFormat.UnicodeText);

            sb.Clear();
            cmnt.Clear();

            Cursor.Current = Cursors.Default;
        }
        //------------------------------------------------------------------------------
        private void Cut()
        {
			// Same clipboard text as Copy, then the copied items are removed from the shared list
			// and the grid and disposed.
			if(DgvList.SelectedRows.Count < 1) return;

            Cursor.Current = Cursors.WaitCursor;
            IdentData id;
            StringBuilder sb = new StringBuilder();
			StringBuilder cmnt = new StringBuilder();
            // The items are gathered first and removed only after the loop, so the selection being
            // walked is not changed while it is enumerated.
            List<IdentData> _cutids = new List<IdentData>();
            sb.AppendLine(".REALS");
            cmnt.AppendLine(As_Datei.ASDatei.IDECmntExpHeader);
            cmnt.AppendLine(".* @@@ REALS @@@");
			foreach(DataGridViewRow r in DgvList.SelectedRows)
			{
				id = (IdentData)identDataBindingSource[r.Index];
                sb.AppendLine(id.ContentToString());
                cmnt.AppendLine(id.ContentToComment(As_Datei.IDECmntType.ExportCmnt));
                _cutids.Add(id);
			}
            sb.AppendLine(".END");
            Clipboard.SetText(sb.Append(cmnt).ToString(), TextDataFormat.UnicodeText);

            sb.Clear();
            cmnt.Clear();

            foreach (IdentData var in _cutids)
            {
                MainForm.AsDatei.IdentList.Remove(var);
                identDataBindingSource.Remove(var);
                // Each item is disposed after it leaves both lists; only the clipboard text still
                // holds its data.
                var.Dispose();
            }
            _cutids.Clear();

            mainForm.SetDirty(true, Nd.Typ, "", false);
            Cursor.Current = Cursors.Default;
        }
        //------------------------------------------------------------------------------
        private void Paste()
        {
            // Reads a ".REALS" block from the clipboard into a temporary ASDatei and adds copies
            // of its Reals. Copies that clash with an existing identifier get a new name, or for
            // arrays a new index.
            As_Datei.ASDatei asd;
            Dictionary<int, IdentData> pasteids;
            Dictionary<int, IdentData> existsids;
            string clipboard;
            string tmp;
            bool bChanged = false;
            bool bTooLong = false;
            int idx = 1;

            if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;
            clipboard = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (!clipboard.Contains(".REALS")) return;
            Cursor.Current = Cursors.WaitCursor;    

            asd = new As_Datei.ASDatei();
            // Parsing goes through a separate ASDatei, so the project's own identifier list is
            // untouched until items are added below.
            asd.LoadASData(clipboard, false, true, false, Nd.ASTyp);
            pasteids = asd.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
            if (pasteids.Count < 1)
            {
                asd.Dispose();
                Cursor.Current = Cursors.Default;
                return;
            }

            // existsids is looked up by id.GetHashCode(), and each added copy is stored under that
            // value, so clashes between pasted items are caught too.
            existsids = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, As_Datei.ASSubTypes.All, As_Datei.ASSigTypes.All);
            foreach (KeyValuePair<int, IdentData> member in pasteids)
            {
                // The counter starts again for each pasted item, so each renamed scalar begins at
                // suffix 1.
                idx = 1;
                if (existsids.ContainsKey(member.Key))
                {
                    // Each item is copied, so the pasted objects stay independent of asd, which is
                    // disposed at the end.
                    IdentData id = new IdentData(member.Value);
                    tmp = id.Name;

                    // Scalars, and items without a first index, get a numeric suffix. Example: if
                    // "R" exists, the copy becomes "R1"; if that exists too, "R2", and so on.
                    if (!id.IsArray || id.ArrayIndex[0] < 0)
                    {
                        id.Name = tmp + Convert.ToString(idx++);
                        while (existsids.ContainsKey(id.GetHashCode()))
                            id.Name = tmp + Convert.ToString(idx++);
                    }
                    else
                    {
                        // For array members, the highest dimension with a non-negative index is
                        // found and that index is raised. Example: ArrayIndex {3,-1,-1} gives
                        // max_id 0 and idx 3; the copy gets index 4, then 5, and so on until its
                        // hash is free.
                        int i1 = 0, max_id = 0;
                        for (i1 = 2; i1 >= 0; i1--)
                        {
                            if ((idx = id.ArrayIndex[i1]) >= 0)
                            {
                                max_id = i1;
                                break;
                            }
                        }
                        id.SetArrayIndex(max_id, idx = (idx + 1));
                        while (existsids.ContainsKey(id.GetHashCode()))
                            id.SetArrayIndex(max_id, idx = (idx + 1));
                    }

                    // Pasted copies come in as plain Reals; any signal or bool flag from the
                    // source is cleared.
                    id.IsSignal = id.IsBool = false;
                    identDataBindingSource.Add(id);
                    MainForm.AsDatei.IdentList.Add(id);

                    existsids.Add(id.GetHashCode(), id);
                    bChanged = true;

                    // Only renamed copies are checked: a suffix can push a name past 15
                    // characters, which causes one warning after the paste.
                    if (id.Name.Length > 15)
                        bTooLong = true;
                }
                else 
                {
                    IdentData _id = new IdentData(member.Value);
                    _id.IsSignal = _id.IsBool = false;

                    identDataBindingSource.Add(_id);
                    MainForm.AsDatei.IdentList.Add(_id);
                    existsids.Add(_id.GetHashCode(), _id);
                    bChanged = true;
                }
            }
            // The list is marked dirty and sorted again only if at least one item was added.
            if (bChanged)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
                Order(DgvList);
            }
            if (bTooLong)
            {
                MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            existsids.Clear();
            pasteids.Clear();
            asd.Dispose();
            Cursor.Current = Cursors.Default;
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        { 
            // A double-click opens the editor unless it lands on a header or on a cell already
            // being edited.
            if (e.RowIndex < 0) return;
            if (((DataGridView)sender).CurrentRow == null) return;
            if (((DataGridView)sender).CurrentCell.IsInEditMode) return;

            BtnEdit_Click(this, new EventArgs());
        }
        //------------------------------------------------------------------------------
        private void BtnAsSignal_Click(object sender, EventArgs e)
        {
            // Converts every selected Real into a signal, using the item's first value as the
            // signal number. Selecting any member of an array brings in the whole array.
            IdentData id;
            SortedDictionary<int, IdentData> sigDic;
            List<IdentData> idList = new List<IdentData>();
            Dictionary<string, IdentData> arrayList = new Dictionary<string, IdentData>();
            Dictionary<int, IdentData> dictION;
            bool bSameSigno = false;
            bool bWrongSigno = false;
            bool bOutChanged = false;
            bool bInChanged = false;
            bool bIntChanged = false;
            bool bSysChanged = false;
            
            // The current signals, keyed by number. Each new signal is added to this map as well,
            // so two selected items with the same number are also caught.
            sigDic = MainForm.AsDatei.IdentList.GetSignals();

            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[r.Index];
#region IsArray
                // An array is recorded once by UName; its members are collected from the shared
                // list after this loop, including those not selected.
                if (id.IsArray)
                {
                    if (!arrayList.ContainsKey(id.UName))
                    {
                        arrayList.Add(id.UName, id);
                    }
                    continue;
                }
#endregion
                if (!idList.Contains(id))
                {
                    idList.Add(id);
                }
            }
            foreach (KeyValuePair<string, IdentData> ar in arrayList)
            {
                dictION = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ar.Key, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> member in dictION)
                {
                    if (!idList.Contains(member.Value))
                        idList.Add(member.Value);
                }
                dictION.Clear();
            }
            int iD;
            foreach (IdentData item in idList)
            {
                // The first value is truncated to an int, so 12.7 is treated as signal number 12.
                iD = (int)item.Values[0];
                // Same four bands as MnuSigDef. Example: two selected items with value 12: the
                // first becomes a signal, the second finds 12 in sigDic and sets bSameSigno.
                if ((iD >= 1 && iD <= 960) || (iD >= 1001 && iD <= 1960) || (iD >= 2001 && iD <= 2960) || (iD >= 3001 && iD <= 3128))
                {
                    // Unique signals
                    if (!sigDic.ContainsKey(iD))
                    {
                        item.IsSignal = true;
                        sigDic.Add(iD, item);

                        // A converted item is removed from this grid only; it stays in the shared
                        // identifier list.
                        if (identDataBindingSource.Contains(item)) identDataBindingSource.Remove(item);
                        #region ChangeCheck
                        if (item.IsSigOutput) bOutChanged = true;
                        else if (item.IsSigInput) bInChanged = true;
                        else if (item.IsSigIntern) bIntChanged = true;
                        else if (item.IsSigSystem) bSysChanged = true;
                        #endregion
                    }
                    else // duplicated signals
                        bSameSigno = true;
                }
                else // wrong signal numbers
                    bWrongSigno = true;
            }
            // Duplicate and out-of-range numbers each give one summary message, however many items
            // were affected.
            if (bSameSigno)
                MessageBox.Show(MainForm.rm.GetString("signum_exists_txt"), MainForm.rm.GetString("signum_exists_title"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (bWrongSigno)
                MessageBox.Show(MainForm.rm.GetString("wrong_signum_txt"), MainForm.rm.GetString("wrong_signum_title"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (idList.Count > 0) // signals copied or defined
            {
                mainForm.SetDirty(true, Nd.Typ, "", true);
                // Each signal kind that received new members is notified on its own, unlike
                // MnuSigDef, which notifies one kind.
                if (bOutChanged)
                    mainForm.SigOutChanged(true);
                if (bInChanged)
                    mainForm.SigInChanged(true);
                if (bIntChanged)
                    mainForm.SigIntChanged(true);
                if (bSysChanged)
                    mainForm.SigSysChanged(true);
            }
            sigDic.Clear();
            idList.Clear();
            arrayList.Clear();
        }
        //------------------------------------------------------------------------------
        private void BtnAsBool_Click(object sender, EventArgs e)
        {
            // Marks every selected Real as a bool, widening array members to their whole array as
            // BtnAsSignal does, with no range or duplicate check, and removes each one from this
            // grid.
            IdentData id;
            List<IdentData> idList = new List<IdentData>();
            Dictionary<string, IdentData> arrayList = new Dictionary<string, IdentData>();
            Dictionary<int, IdentData> dictION = new Dictionary<int, IdentData>();

            foreach (DataGridViewRow r in DgvList.SelectedRows)
            {
                id = (IdentData)identDataBindingSource[r.Index];
                if (id.IsArray)
                {
                    if (!arrayList.ContainsKey(id.UName))
                    {
                        arrayList.Add(id.UName, id);
                    }
                    continue;
                }
                if (!idList.Contains(id))
                {
                    idList.Add(id);
                }
            }
            foreach (KeyValuePair<string, IdentData> ar in arrayList)
            {
                dictION = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, ar.Key, As_Datei.ASSubTypes.All);
                foreach (KeyValuePair<int, IdentData> member in dictION)
                {
                    if (!idList.Contains(member.Value))
                        idList.Add(member.Value);
                }
                dictION.Clear();
            }
            foreach (IdentData item in idList)
            {
                item.IsBool = true;
                if (identDataBindingSource.Contains(item)) identDataBindingSource.Remove(item);
            }
            if (idList.Count > 0) // signals copied or defined
            {
                mainForm.SetDirty(true, Nd.Typ, "", true);
                mainForm.BoolChanged(true);
            }
            idList.Clear();
            arrayList.Clear();
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard shortcuts: Delete removes, Insert adds, Return edits, and Ctrl+C/X/V copy,
            // cut and paste. Setting Handled keeps the grid from also acting on these keys.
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
        //------------------------------------------------------------------------------
        private void MnuInspect_Click(object sender, EventArgs e)
        {
            // Adds the right-clicked row (SelRow) to the inspection view.
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];
                mainForm.AddInspect(id);
            }
        }
        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            IdentData id;
            BindingSource bs = (BindingSource)DgvList.DataSource;
            if (SelRow > -1 && SelRow < DgvList.Rows.Count)
            {
                id = (IdentData)bs[SelRow];
                // Opens a search for the right-clicked identifier in a non-modal window owned by
                // this form.
                SearchIdentifierForm sif = new SearchIdentifierForm(mainForm);
                sif.Id = id;
                sif.Show(this);
            }
        }
        private void BtnInspect_Click(object sender, EventArgs e)
        {
            IdentData id;
            // Unlike MnuInspect, this adds every selected row, not only the right-clicked one.
            for (int i = 0; i < DgvList.Rows.Count; i++)
            {
                if (DgvList.Rows[i].Selected)
                {
                    id = (IdentData)(identDataBindingSource[DgvList.Rows[i].Index]);
                    mainForm.AddInspect(id);
                }
            }
        }
        //------------------------------------------------------------------------------
        // Daten - Upload / - Download
        //------------------------------------------------------------------------------
        public void setRobEnDisIcons(bool status)
        {
            // Both robot transfer buttons follow the connection state given by the caller.
            BtnUpload.Enabled = status;
            BtnDownload.Enabled = status;
        }
        //------------------------------------------------------------------------------
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            CultureInfo ci_us = new CultureInfo("en-US");
            IdentData id;
            bool DataDownloaded = false;

            // Reads the current values of the selected items from the robot. It does nothing while
            // the communication thread is stopped or when no row is selected.
            if (!MainForm.CommThr.Started) return;
            if (DgvList.SelectedRows.Count < 1)
                return;
            Cursor.Current = Cursors.WaitCursor;

            for (int i = 0; i < DgvList.SelectedRows.Count; i++)
            {
                id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
                // GetAktValues updates the item; ResetItem then redraws that row from the item.
                id.GetAktValues(true);
                identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
            }
            // Afterwards only the current row stays selected.
            foreach (DataGridViewRow r in DgvList.Rows)
            {
                if (DgvList.CurrentRow != r)
                    r.Selected = false;
            }
            if (DataDownloaded)
            {
                mainForm.SetDirty(true, Nd.Typ, "", false);
            }
            Cursor.Current = Cursors.Default;
        }
        //------------------------------------------------------------------------------
        private void BtnUpload_Click(object sender, EventArgs e)
        {
            // Sends the selected items to the robot as one ".REALS" block after a Yes/No
            // confirmation.
            IdentData id;
		    string prog = ".REALS\r\n";
           int DataCount = 0;

            if (!MainForm.CommThr.Started) return;
            DialogResult mr = MessageBox.Show(MainForm.rm.GetString("upload_value_text", MainForm.cul), MainForm.rm.GetString("upload_value_title", MainForm.cul)
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (mr == DialogResult.No) return;
            Cursor.Current = Cursors.WaitCursor;

            foreach (DataGridViewRow r in DgvList.SelectedRows)
			{
				id = (IdentData)identDataBindingSource[r.Index];
                prog += id.ContentToString() + "\r\n";
                DataCount++;
			}
		    prog += ".END\r\n";
            int _r;
            if (DataCount > 0)
            {
                // When this form floats in its own window, that window is passed as the owner for
                // the send; inside a tab page, null is passed.
                if (this.Parent is Form)
                {
                    _r = MainForm.Instance.SendToRobot(prog, (Form)this.Parent);
                }
                else
                {
                    _r = MainForm.Instance.SendToRobot(prog, null);
                }
                // A negative result is treated as a failure, and the code is inserted into the
                // error text.
                if (_r < 0)
                {
                    MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), _r), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Cursor.Current = Cursors.Default;
        }
        //------------------------------------------------------------------------------
        private void BtnImport_Click(object sender, EventArgs e)
        {
            // Imports values for the selected rows from a text file, matching each row by name and
            // parsing values with en-US rules, so "1.5" reads as one and a half.
            CultureInfo ci_us = new CultureInfo("en-US");
            IdentData id;
            List<string> data;
            char[] sep = { ' ' };
            OpenFileDialog ofd = new OpenFileDialog();
            string as_file, importData;
            int startPos, endPos;

            ofd.Title = MainForm.rm.GetString("mainform_import_reals");
            ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;
            ofd.InitialDirectory = mainForm.ProjectDir;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file is read with the same encoding that export writes with.
                    as_file = File.ReadAllText(ofd.FileName, MainForm.AsEncoding);
                }
                catch (Exception e1)
                {
                    MessageBox.Show(MainForm.rm.GetString("file_open_error") + e1.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        // Names are matched case-insensitively against the first line that starts
                        // with the name and a space. The line runs from there to the next CRLF; a
                        // match with no CRLF after it is skipped.
                        startPos = ("\r\n" + as_file.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
                        // The leading "\r\n" lets a name on the very first line match. Since the
                        // match also begins with those two characters, startPos is the name's
                        // index in as_file itself: a name at the start of the file gives 0.
                        if (startPos > -1)
                        {
                            endPos = as_file.ToUpper().IndexOf("\r\n", startPos);
                            if (endPos > -1)
                            {
                                importData = as_file.Substring(startPos, endPos - startPos);
                                data = importData.Split(sep, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                                // Lines with fewer than three space-separated fields are skipped.
                                // The third field becomes the first value, and text that cannot be
                                // parsed gives 0.
                                if (data.Count >= 3)
                                {
                                    if (!double.TryParse(data[2], NumberStyles.Number, ci_us, out id.Values[0])) id.Values[0] = 0;
                                    mainForm.SetDirty(true, Nd.Typ, "", true);
                                    identDataBindingSource.ResetItem(DgvList.Rows[i].Index);
                                    // Rows that were imported are deselected, so the rows still
                                    // selected afterwards are those not found in the file.
                                    DgvList.Rows[i].Selected = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        //------------------------------------------------------------------------------
        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Writes the selected rows as one ".REALS" block to a file chosen by the user. No file
            // is written when no row is selected.
            IdentData id;
            SaveFileDialog sfd = new SaveFileDialog();
            string exportData = ".REALS\r\n";
            int DataCount = 0;

            sfd.OverwritePrompt = true;
            sfd.InitialDirectory = mainForm.ProjectDir;
            sfd.Title = MainForm.rm.GetString("mainform_export_reals");
            sfd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < DgvList.Rows.Count; i++)
                {
                    if (DgvList.Rows[i].Selected)
                    {
                        id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                        exportData += id.ContentToString() + "\r\n";
                        DataCount++;
                    }
                }
                exportData += ".END\r\n";
                if (DataCount > 0)
                    File.WriteAllText(sfd.FileName, exportData, MainForm.AsEncoding);
            }
        }
        //------------------------------------------------------------------------------
        private int CreateArray(IdentData id, int idx1, int idx2, int idx3, Dictionary<int, IdentData> id_lst)
        {
            // A dimension is expanded only if it has a bound and the start index lies in [0,
            // bound). Example: ArrayIndex {2,-1,-1} with idx1 0 creates members 0, 1 and 2, since
            // the loop includes the bound. With idx1 equal to 2, id itself is added unchanged.
            bool bFirst = id.ArrayIndex[0] > -1 && idx1 < id.ArrayIndex[0] && idx1 > -1;
            bool bScnd = id.ArrayIndex[1] > -1 && idx2 < id.ArrayIndex[1] && idx2 > -1;
            bool bThrd = id.ArrayIndex[2] > -1 && idx3 < id.ArrayIndex[2] && idx3 > -1;
            IdentData iD;
            int i, j = -1, k = -1;
            int idx = -1;
            int insIdx;

            if (bFirst)
                for (i = idx1; i <= id.ArrayIndex[0]; i++)
                {
                    if (bScnd)
                        for (j = idx2; j <= id.ArrayIndex[1]; j++)
                        {
                            if (bThrd)
                                for (k = idx3; k <= id.ArrayIndex[2]; k++)
                                {
                                    // Each member is a copy of id with its own indexes; unused
                                    // dimensions are set to -1. The copy goes into both the shared
                                    // list and the grid.
                                    iD = new IdentData(id);
                                    iD.SetArrayIndex(0, i);
                                    iD.SetArrayIndex(1, j);
                                    iD.SetArrayIndex(2, k);
                                    MainForm.AsDatei.IdentList.Add(iD);
                                    insIdx = identDataBindingSource.Add(iD);
                                    // id_lst is keyed by the row index in the binding source; idx
                                    // keeps the first of these and becomes the return value.
                                    id_lst.Add(insIdx, iD);
                                    if (idx < 0) idx = insIdx;
                                    iD.IsArray = true;
                                }
                            else
                            {
                                iD = new IdentData(id);
                                iD.SetArrayIndex(0, i);
                                iD.SetArrayIndex(1, j);
                                iD.SetArrayIndex(2, -1);
                                MainForm.AsDatei.IdentList.Add(iD);
                                insIdx = identDataBindingSource.Add(iD);
                                id_lst.Add(insIdx, iD);
                                if (idx < 0) idx = insIdx;
                                iD.IsArray = true;
                            }
                        }
                    else
                    {
                        iD = new IdentData(id);
                        iD.SetArrayIndex(0, i);
                        iD.SetArrayIndex(1, -1);
                        iD.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(iD);
                        insIdx = identDataBindingSource.Add(iD);
                        id_lst.Add(insIdx, iD);
                        if (idx < 0) idx = insIdx;
                        iD.IsArray = true;
                    }
                }
            else
            {
                MainForm.AsDatei.IdentList.Add(id);
                insIdx = identDataBindingSource.Add(id);
                id_lst.Add(insIdx, id);
                if (idx < 0) idx = insIdx;
            }
            // Auto-complete is synced once after all members are added, not once per member.
            MainForm.Instance.SyncAutoComplete();
            return idx;
        }
        #region Buttons
        //------------------------------------------------------------------------------
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Button visibility is set from the parent before the move. From a tab page the form
            // goes into a window, reusing the saved bounds only if a width has been saved. From a
            // window the bounds are saved first, then the form goes back into a tab page.
            BtnTab2Win.Visible = (this.Parent is System.Windows.Forms.Form);
            BtnWin2Tab.Visible = (this.Parent is System.Windows.Forms.TabPage);
            if (this.Parent is System.Windows.Forms.TabPage)
                mainForm.PageToForm((System.Windows.Forms.TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y,
                            LastFormSize.Width, LastFormSize.Height, LastFormMax);
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((System.Windows.Forms.Form)this.Parent).WindowState == System.Windows.Forms.FormWindowState.Maximized;
                mainForm.FormToPage((System.Windows.Forms.Form)(this.Parent));
            }
        }
        //------------------------------------------------------------------------------
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            // Same behaviour as BtnTab2Win: the direction depends only on the current parent, not
            // on which button was clicked.
            BtnTab2Win.Visible = (this.Parent is System.Windows.Forms.Form);
            BtnWin2Tab.Visible = (this.Parent is System.Windows.Forms.TabPage);
            if (this.Parent is System.Windows.Forms.TabPage)
                mainForm.PageToForm((System.Windows.Forms.TabPage)this.Parent, LastFormSize.Width > 0, LastFormLocation.X, LastFormLocation.Y,
                            LastFormSize.Width, LastFormSize.Height, LastFormMax);
            else
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((System.Windows.Forms.Form)this.Parent).WindowState == System.Windows.Forms.FormWindowState.Maximized;
                mainForm.FormToPage((System.Windows.Forms.Form)(this.Parent));
            }
        }
        //------------------------------------------------------------------------------
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // A floating window is closed; otherwise the parent is taken to be a tab page of the
            // main tab control and is removed from it.
            if (this.Parent is System.Windows.Forms.Form)
            {
                ((System.Windows.Forms.Form)this.Parent).Close();
            }
            else
                mainForm.MainTabCntrl.TabPages.Remove((System.Windows.Forms.TabPage)this.Parent);
        }
        //------------------------------------------------------------------------------
        private void RealsForm_Enter(object sender, EventArgs e)
        {
            // Each time the form gets focus inside a window, that window's bounds are saved for
            // the next move back into a window.
            BtnWin2Tab.Visible = (this.Parent is System.Windows.Forms.Form);
            BtnTab2Win.Visible = (this.Parent is System.Windows.Forms.TabPage);
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = this.Parent.Location;
                LastFormSize = this.Parent.Size;
                LastFormMax = ((System.Windows.Forms.Form)this.Parent).WindowState == System.Windows.Forms.FormWindowState.Maximized;
            }
        }
#endregion        
        //------------------------------------------------------------------------------
        private void dgvRealsForm_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError at all stops the grid's default error dialog; for column 1, the
            // value column, the event is also marked cancelled.
            if(e.ColumnIndex == 1)
                e.Cancel = true;
        }
        //------------------------------------------------------------------------------
        private void dgvRealsForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a header clears the glyphs on all other columns, then toggles this column:
            // none or descending becomes ascending, and ascending becomes descending. The grid is
            // then sorted by it.
            DataGridView dgv = sender as DataGridView;
            DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];
            SortOrder sortOrder = dgvc.HeaderCell.SortGlyphDirection;

            foreach (DataGridViewColumn dgvc1 in dgv.Columns)
            {
                if (dgvc1.Index != e.ColumnIndex)
                    dgvc1.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            
            if (sortOrder == SortOrder.None || sortOrder == SortOrder.Descending)
            {
                sortOrder = SortOrder.Ascending;
            }
            else
            {
                sortOrder = SortOrder.Descending;
            }

            dgvc.HeaderCell.SortGlyphDirection = sortOrder;
            Order(dgv, e.ColumnIndex);
        }
        //------------------------------------------------------------------------------
        private void RealsForm_Shown(object sender, EventArgs e)
        {
            // The form starts sorted by name and with the grid focused, so the keyboard shortcuts
            // work straight away.
            DgvList.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            this.ActiveControl = DgvList;
        }
        //------------------------------------------------------------------------------
        private void Order(DataGridView dgv, Int32 idx = -1)
        {
            // Sorts the bound list by one column. When idx is -1, it uses the first column that
            // shows a sort glyph, and it does nothing if no column does.
            BindingSource bs = (BindingSource)dgv.DataSource;

            if (bs.Count < 1) return; // empty
            if (idx > dgv.Columns.Count) return;
            DataGridViewColumn dgvc = null;
            SortOrder sortOrder = SortOrder.None;

            if (idx > -1)
            {
                dgvc = dgv.Columns[idx];
                sortOrder = dgvc.HeaderCell.SortGlyphDirection;
            }
            else
            {
                foreach (DataGridViewColumn dgvc1 in dgv.Columns)
                {
                    if (dgvc1.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        dgvc = dgvc1;
                        sortOrder = dgvc.HeaderCell.SortGlyphDirection;
                        break;
                    }
                }
            }
            if (dgvc == null || sortOrder == SortOrder.None) return; // no Column at all

            // Pending messages are handled before the wait cursor is set and the sort starts.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            dgv.BeginEdit(true);
            
            // The items are copied out, sorted with IdentComparer on the column's
            // DataPropertyName, and added back; the binding source itself is never sorted in
            // place.
            List<IdentData> idL = new List<IdentData>();
            foreach (IdentData item in bs)
            {
                idL.Add(item);
            }
            idL.Sort(new IdentComparer(dgvc.DataPropertyName, sortOrder));
            bs.Clear();
            foreach (IdentData item in idL)
            {
                bs.Add(item);
            }
            idL.Clear();
            idL = null;
            dgv.EndEdit();
            Cursor.Current = Cursors.Default;
            // The glyph is set again at the end, so the sorted column still shows its direction
            // after the list is rebuilt.
            dgvc.HeaderCell.SortGlyphDirection = sortOrder;
        }
        //------------------------------------------------------------------------------
        private void ToolStripButton_MouseEnter(Object sender, EventArgs e)
        {
            // The hand cursor is set on the whole tool strip while the pointer is over a button
            // that has this handler, and reset on leave.
            if (sender is ToolStripButton)
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
        }
        //------------------------------------------------------------------------------
        private void ToolStripButton_MouseLeave(Object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
        }
        //------------------------------------------------------------------------------
        public void SetListActive()
        {
            // Lets the owner put keyboard focus back on the grid.
            this.ActiveControl = DgvList;
        }
    }
}

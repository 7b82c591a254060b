/*
 * Shows and edits the signal identifiers held in the shared MainForm.AsDatei ident list whose
 * signal number lies from 1 to 960, in a grid bound to identDataBindingSource. Toolbar buttons,
 * the context menu and keys all lead to the same handlers. Every change is made both to the global
 * ident list and to the binding source, and MainForm is told through SetDirty and its changed
 * callbacks. Clipboard and file transfer use a text block that starts with .REALS and ends with
 * .END, plus a CSV form of number, name and comment; upload and download need the communication
 * thread to be started. The sort glyph on the column headers is the only record of the sort state,
 * and Order rebuilds the binding source from it after each insert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using As_Datei;

namespace ZalriTec.TabEditors {
	public partial class SigOutDefinitionForm : Form {
		/// <summary>
		/// Owner window, used for dirty flags, inspect entries, robot transfer, and moving this
		/// form between a tab page and a floating window.
		/// </summary>
		private MainForm mainForm;
		private int old_signr;
		/// <summary>
		/// Row index captured by a right-click on a cell; every context-menu handler checks it
		/// against Rows.Count before using it as a binding-source index.
		/// </summary>
		private int SelRow;
		/// <summary>
		/// Fixed descriptor for this editor: Typ is passed to every SetDirty call, and ASTyp
		/// filters clipboard parsing and ident lookups.
		/// </summary>
		private NodeData Nd;
		/// <summary>
		/// Stays true while the constructor fills the grid, so that the initial adds do not mark
		/// the project dirty through CellValueChanged.
		/// </summary>
		private bool PreFill = true;
		/// <summary>
		/// Copy of the item taken when an edit of column 3 starts; CellEndEdit restores Values[0]
		/// from it, and null means no such edit is open.
		/// </summary>
		private IdentData OldId;
		private System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding(false);
		/// <summary>
		/// These three hold the floating window geometry; they are filled whenever the form sits in
		/// a Form and are handed to PageToForm, where a stored Width above 0 marks a saved
		/// geometry.
		/// </summary>
		private bool LastFormMax;
		private Point LastFormLocation = new Point();
		private Size LastFormSize = new Size();

		/// <summary>
		/// Nd is set up before InitializeComponent, because the designer wires handlers that read
		/// it; the list is then filled, and only afterwards is PreFill cleared.
		/// </summary>
		public SigOutDefinitionForm(MainForm main_form) {
			this.mainForm = main_form;
			Nd = new NodeData();
			Nd.Typ = NodeDataTyp.SigOut;
			Nd.ASTyp = ASTypes.Reals;
			Nd.ASSubTyp = ASSubTypes.Signal;

			this.InitializeComponent();
			this.DgvList.ForeColor = System.Drawing.Color.Black;
			try {
				SortedDictionary<int, IdentData> sig_lst = MainForm.AsDatei.IdentList.GetSignals();
				foreach (KeyValuePair<int, IdentData> kvp in sig_lst) {
					// Only keys 1 to 960 are shown here; for example, an identifier keyed 0 or 961
					// stays in the global list but never appears in this grid.
					if (kvp.Key >= 1 && kvp.Key <= 960) {
						this.identDataBindingSource.Add(kvp.Value);
					}
				}
			} catch (Exception ex) {
				// A failing fill shows the full exception, and the constructor still goes on with
				// whatever rows were added before the failure.
				MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.PreFill = false;
			// Download and upload start enabled only if the communication thread is already
			// running; setRobEnDisIcons updates them later.
			this.setRobEnDisIcons(MainForm.CommThr.Started);

			// Together with the glyph set on column 3 in the Shown handler, two columns carry a
			// glyph, and Order(-1) takes the first one it finds, which is column 1.
			this.DgvList.Columns[1].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
			this.DgvList.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.DgvList.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
		}

		/// <summary>
		/// Any cell change after construction, including changes made by the dialogs and imports
		/// below, marks the project dirty.
		/// </summary>
		private void dgvSignal_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			if (!this.PreFill) {
				this.mainForm.Changer = true;
				this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
			}
		}

		private void dgvSignal_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
			// A row index below 0 means the column header, which has no item to edit.
			if (e.RowIndex < 0) {
				return;
			}
			this.BtnEdit_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Proposes the next signal number as one more than the highest Value01 among output
		/// signals, with 1 as the minimum; for example, outputs 3 and 7 give 8. The dialog returns
		/// either one Id or, when Id is null, a list of NewIDs, all of which are added.
		/// </summary>
		private void BtnAdd_Click(object sender, EventArgs e) {
			IdentData id;
			int idx;
			int sig_nr = 1;
			EditIdentDataForm dlg = new EditIdentDataForm();

			IdentData tmp = null;
			for (int tmpIdx = 0; tmpIdx < this.identDataBindingSource.Count; tmpIdx++) {
				tmp = (IdentData)this.identDataBindingSource[tmpIdx];
				if (tmp.IsSigOutput && tmp.Value01 >= sig_nr) {
					sig_nr = (int)tmp.Value01 + 1;
				}
			}

			dlg.Id = new IdentData();
			dlg.Id.Typ = Nd.ASTyp;
			dlg.Id.IsSignal = true;
			dlg.Id.Value01 = sig_nr;
			dlg.Mode = IdentMode.New;
			dlg.NodeTyp = Nd.Typ;
			dlg.AllowTypEdit = false;
			dlg.AllowSubtypeEdit = false;
			dlg.AllowArrayEdit = true;
			dlg.AllowArrayField = true;
			dlg.ShowDialog();

			if (dlg.DialogResult == DialogResult.OK) {
				id = dlg.Id;
				if (id != null) {
					this.identDataBindingSource.Add(id);
				} else if (dlg.NewIDs.Count > 0) {
					foreach (IdentData f in dlg.NewIDs) {
						this.identDataBindingSource.Add(f);
					}
					// With several new items, the first one is the row that gets focus.
					id = dlg.NewIDs[0];
				}
				if (id != null) {
					// Sorting changes the row positions, so the index of the new item is looked up
					// only after Order.
					this.Order(this.DgvList, -1);
					idx = this.identDataBindingSource.IndexOf(id);
					if (idx > -1) {
						this.DgvList.CurrentCell = this.DgvList.Rows[idx].Cells[1];
					}
				}
			}
		}

		/// <summary>
		/// After a Yes answer, all selected items are collected first and removed afterwards, so
		/// that removing rows does not disturb the SelectedRows loop.
		/// </summary>
		private void BtnDel_Click(object sender, EventArgs e) {
			List<IdentData> id_lst = new List<IdentData>();
			int no_rem = 0;

			if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"), MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
				return;
			}

			foreach (DataGridViewRow row in this.DgvList.SelectedRows) {
				id_lst.Add((IdentData)this.identDataBindingSource[row.Index]);
			}

			foreach (IdentData id in id_lst) {
				// An item that the global list refuses to remove stays in the grid and is counted;
				// for example, with 3 selected and 1 refused, 2 rows go.
				if (MainForm.AsDatei.IdentList.Remove(id)) {
					this.identDataBindingSource.Remove(id);
				} else {
					no_rem++;
				}
			}

			// Auto-complete sync and the dirty flag run only if at least one item was really
			// removed.
			if (id_lst.Count > no_rem) {
				MainForm.Instance.SyncAutoComplete();
				this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
			}
			id_lst.Clear();
			id_lst = null;
		}

		/// <summary>
		/// Edits the bound item in place; on OK, ResetCurrentItem redraws the current row from the
		/// changed object.
		/// </summary>
		private void BtnEdit_Click(object sender, EventArgs e) {
			if (this.DgvList.CurrentRow == null) {
				return;
			}
			IdentData id = (IdentData)this.DgvList.CurrentRow.DataBoundItem;

			if (id != null) {
				EditIdentDataForm dlg = new EditIdentDataForm();
				dlg.Id = id;
				dlg.Mode = IdentMode.Edit;
				dlg.NodeTyp = Nd.Typ;
				dlg.AllowTypEdit = false;
				dlg.AllowSubtypeEdit = false;
				dlg.AllowArrayEdit = true;
				if (dlg.ShowDialog() == DialogResult.OK) {
					this.identDataBindingSource.ResetCurrentItem();
				}
			}
		}

		private void BtnCopy_Click(object sender, EventArgs e) {
			this.Copy();
		}

		private void BtnCut_Click(object sender, EventArgs e) {
			this.Cut();
		}

		private void BtnPaste_Click(object sender, EventArgs e) {
			this.Paste();
		}

		/// <summary>
		/// Builds the clipboard text as .REALS, one ContentToString line per selected row in
		/// SelectedRows order, .END, and then a comment block with the export header and a signals
		/// marker. Paste accepts only text that contains .REALS.
		/// </summary>
		private void Copy() {
			if (this.DgvList.SelectedRows.Count < 1) {
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			IdentData identData;
			StringBuilder source = new StringBuilder();
			StringBuilder comment = new StringBuilder();

			source.AppendLine(".REALS");
			comment.AppendLine(ASDatei.IDECmntExpHeader);
			comment.AppendLine(".* @@@ SIGNALS @@@");

			foreach (DataGridViewRow row in this.DgvList.SelectedRows) {
				identData = (IdentData)this.identDataBindingSource[row.Index];
				source.AppendLine(identData.ContentToString());
				comment.AppendLine(identData.ContentToComment(IDECmntType.ExportCmnt));
			}
			source.AppendLine(".END");

			Clipboard.SetText(source.Append(comment).ToString(), TextDataFormat.UnicodeText);
			source.Clear();
			comment.Clear();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Writes the same clipboard text as Copy, then removes every selected item from the global
		/// list and the grid and disposes it. No confirmation is asked, and the dirty call passes
		/// false as its last argument.
		/// </summary>
		private void Cut() {
			if (this.DgvList.SelectedRows.Count < 1) {
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			IdentData identData;
			StringBuilder source = new StringBuilder();
			StringBuilder comment = new StringBuilder();
			List<IdentData> remove_list = new List<IdentData>();

			source.AppendLine(".REALS");
			comment.AppendLine(ASDatei.IDECmntExpHeader);
			comment.AppendLine(".* @@@ SIGNALS @@@");

			foreach (DataGridViewRow row in this.DgvList.SelectedRows) {
				identData = (IdentData)this.identDataBindingSource[row.Index];
				source.AppendLine(identData.ContentToString());
				comment.AppendLine(identData.ContentToComment(IDECmntType.ExportCmnt));

				remove_list.Add(identData);
			}
			source.AppendLine(".END");

			Clipboard.SetText(source.Append(comment).ToString(), TextDataFormat.UnicodeText);
			source.Clear();
			comment.Clear();

			// Removal and Dispose come after the text is built, because the text needs the items'
			// contents.
			foreach (IdentData i in remove_list) {
				MainForm.AsDatei.IdentList.Remove(i);
				this.identDataBindingSource.Remove(i);
				i.Dispose();
			}
			remove_list.Clear();

			this.mainForm.SetDirty(true, this.Nd.Typ, "", false);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Parses the clipboard into a separate ASDatei, restricted to Nd.ASTyp. Lookup
		/// dictionaries are keyed by IdentData.GetHashCode, so a clash is judged by that key. Each
		/// pasted item is a copy marked as a non-bool signal, and it is added to the grid, the
		/// global list and id_lst.
		/// </summary>
		private void Paste() {
			ASDatei cb_asd;
			Dictionary<int, IdentData> cb_lst, id_lst;
			string name;
			bool insert = false;
			bool changed = false;
			int start_idx = 1;
			int arrayIdx = 0;

			if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) {
				return;
			}
			string cb = Clipboard.GetText(TextDataFormat.UnicodeText);
			if (!cb.Contains(".REALS")) {
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			cb_asd = new ASDatei();
			// The clipboard data is loaded into its own ASDatei, so the project data is not
			// touched until items are added below.
			cb_asd.LoadASData(cb, false, true, false, this.Nd.ASTyp);

			cb_lst = cb_asd.IdentList.FindAll(this.Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
			if (cb_lst.Count < 1) {
				cb_asd.Dispose();
				Cursor.Current = Cursors.Default;
				return;
			}

			id_lst = MainForm.AsDatei.IdentList.FindAll(this.Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
			foreach (KeyValuePair<int, IdentData> kvp in cb_lst) {
				start_idx = 1;
				// The clash test uses id_lst, which also collects items pasted earlier in this
				// loop, so two clashing clipboard entries get different new names or indexes.
				if (id_lst.ContainsKey(kvp.Key)) {
					IdentData id = new IdentData(kvp.Value);
					name = id.Name;

					// For an array element, the last index at or above 0 (the list is scanned from
					// position 2 down to 0) is raised until the key is free; for example, A[2,5]
					// becomes A[2,6], or A[2,7] if A[2,6] exists.
					if (id.IsArray && id.ArrayIndex[0] >= 0) {
						for (int i = 2; i >= 0; i--) {
							if ((start_idx = id.ArrayIndex[i]) >= 0) {
								arrayIdx = i;
								break;
							}
						}
						id.SetArrayIndex(arrayIdx, start_idx = start_idx + 1);
						while (id_lst.ContainsKey(id.GetHashCode())) {
							id.SetArrayIndex(arrayIdx, start_idx = start_idx + 1);
						}
					} else {
						// For a plain name, a number starting at 1 is appended until the key is
						// free; for example, SIG becomes SIG1, or SIG2 if SIG1 exists.
						id.Name = name + string.Format("{0}", start_idx++);
						while (id_lst.ContainsKey(id.GetHashCode())) {
							id.Name = name + string.Format("{0}", start_idx++);
						}
					}
					id.IsSignal = true;
					id.IsBool = false;
					this.identDataBindingSource.Add(id);
					MainForm.AsDatei.IdentList.Add(id);
					id_lst.Add(id.GetHashCode(), id);
					insert = true;
					// Only renamed items are checked, and a name longer than 15 characters raises
					// one warning after the loop.
					if (id.Name.Length > 15) {
						changed = true;
					}
				} else {
					IdentData id = new IdentData(kvp.Value);
					id.IsSignal = true;
					id.IsBool = false;
					this.identDataBindingSource.Add(id);
					MainForm.AsDatei.IdentList.Add(id);
					id_lst.Add(id.GetHashCode(), id);
					insert = true;
				}
			}

			if (insert) {
				this.mainForm.SetDirty(true, this.Nd.Typ, "", false);
				// The grid is sorted once after all inserts, not once per item.
				this.Order(this.DgvList, -1);
			}
			if (changed) {
				MessageBox.Show(MainForm.rm.GetString("one_name_too_long"), MainForm.rm.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			id_lst.Clear();
			cb_lst.Clear();
			cb_asd.Dispose();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Clears IsSignal on the selected items instead of deleting them, so they remain in the
		/// global list. Plain items are removed from the grid directly, while arrays are grouped by
		/// UName so that every element of a touched array loses its signal flag, including elements
		/// that were not selected.
		/// </summary>
		private void BtnUndef_Click(object sender, EventArgs e) {
			IdentData ad;
			BindingSource bs = (BindingSource)this.DgvList.DataSource;
			Dictionary<int, IdentData> idLst;
			List<IdentData> adList = new List<IdentData>();
			Dictionary<string, IdentData> arrayList = new Dictionary<string, IdentData>();
			foreach (DataGridViewRow row in this.DgvList.SelectedRows) {
				ad = (IdentData)bs[row.Index];
				if (ad.IsArray) {
					if (!arrayList.ContainsKey(ad.UName)) {
						arrayList.Add(ad.UName, ad);
					}
				} else {
					if (!adList.Contains(ad)) {
						adList.Add(ad);
					}
				}
			}

			foreach (IdentData id in adList) {
				id.IsSignal = false;
				bs.Remove(id);
			}

			foreach (KeyValuePair<string, IdentData> kvp in arrayList) {
				// Elements found in the global list but not shown in this grid still get the flag
				// cleared; only the shown ones are removed from bs.
				idLst = MainForm.AsDatei.IdentList.FindAll(Nd.ASTyp, kvp.Key, ASSubTypes.All);
				foreach (KeyValuePair<int, IdentData> kvp2 in idLst) {
					kvp2.Value.IsSignal = false;
					if (bs.Contains(kvp2.Value)) {
						bs.Remove(kvp2.Value);
					}
				}
				idLst.Clear();
			}
			// RealsChanged and SetDirty are called only when at least one item or array was
			// touched.
			if (adList.Count > 0 || arrayList.Count > 0) {
				this.mainForm.RealsChanged(true);
				this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
			}
			adList.Clear();
			arrayList.Clear();
		}

		/// <summary>
		/// Delete, Insert and Enter map to the delete, add and edit buttons, and Ctrl+C, Ctrl+X and
		/// Ctrl+V to the clipboard methods; each of these keys is marked handled.
		/// </summary>
		private void dgvSignal_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				this.BtnDel_Click(sender, e);
				e.Handled = true;
			}

			if (e.KeyCode == Keys.Insert) {
				this.BtnAdd_Click(sender, e);
				e.Handled = true;
			}

			if (e.KeyCode == Keys.Enter) {
				this.BtnEdit_Click(sender, e);
				e.Handled = true;
			}

			if (e.Control) {
				if (e.KeyCode == Keys.C) {
					this.Copy();
					e.Handled = true;
				}
				if (e.KeyCode == Keys.X) {
					this.Cut();
					e.Handled = true;
				}
				if (e.KeyCode == Keys.V) {
					this.Paste();
					e.Handled = true;
				}
			}
		}

		private void dgvSignal_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			if (e.RowIndex < 0) {
				return;
			}
			// Column 3 is bound to Value01 in the designer's column order, so only a signal-number
			// edit takes a snapshot.
			if (e.ColumnIndex == 3) {
				IdentData id = (IdentData)this.identDataBindingSource[e.RowIndex];
				this.OldId = new IdentData(id);
				this.old_signr = (int)id.Value01;
			}
		}

		private void dgvSignal_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			// The row may have left the binding source between begin and end of the edit, for
			// example after a sort, hence the bounds check.
			if (e.RowIndex < 0 || e.RowIndex >= this.identDataBindingSource.Count) {
				return;
			}
			if (this.OldId == null) {
				return;
			}
			if (e.ColumnIndex == 3) {
				IdentData id = (IdentData)this.identDataBindingSource[e.RowIndex];

				// If the item no longer counts as any kind of signal, the number from the snapshot
				// is restored.
				if (!id.IsSigOutput && !id.IsSigInput && !id.IsSigIntern && !id.IsSigSystem) {
					id.Values[0] = this.OldId.Values[0];
					this.identDataBindingSource.ResetCurrentItem();
					this.OldId = null;
					return;
				}
				// If SigExists reports the edited signal, the old number is restored and the edit
				// is discarded.
				if (MainForm.AsDatei.SigExists(id)) {
					id.Values[0] = this.OldId.Values[0];
					this.identDataBindingSource.ResetCurrentItem();
					this.OldId = null;
					return;
				}
				// An item that was an output but no longer is leaves this list, and the other
				// signal lists that now include it are told to refresh.
				if (this.OldId.IsSigOutput && !id.IsSigOutput) {
					this.identDataBindingSource.Remove(id);
					if (id.IsSigInput) {
						this.mainForm.SigInChanged(true);
					}
					if (id.IsSigIntern) {
						this.mainForm.SigIntChanged(true);
					}
					if (id.IsSigSystem) {
						this.mainForm.SigSysChanged(true);
					}
					this.mainForm.SigOutChanged(true);
				}
			}
			// The snapshot is cleared on every path, so a later edit never sees a stale one.
			this.OldId = null;
		}

		/// <summary>
		/// Adds every selected row to the inspect list, in grid row order.
		/// </summary>
		private void BtnInspect_Click(object sender, EventArgs e) {
			IdentData id;
			for (int j = 0; j < this.DgvList.Rows.Count; j++) {
				if (this.DgvList.Rows[j].Selected) {
					id = (IdentData)this.identDataBindingSource[this.DgvList.Rows[j].Index];
					this.mainForm.AddInspect(id);
				}
			}
		}

		private void BtnDownload_Click(object sender, EventArgs e) {
			CultureInfo us = new CultureInfo("en-US");
			IdentData id;
			bool change = false;

			// Without a running communication thread, or with nothing selected, nothing is
			// fetched.
			if (!MainForm.CommThr.Started) {
				return;
			}
			if (this.DgvList.SelectedRows.Count < 1) {
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			for (int i = 0; i < this.DgvList.SelectedRows.Count; i++) {
				id = (IdentData)this.identDataBindingSource[this.DgvList.SelectedRows[i].Index];
				// Each selected item reloads its current values through GetAktValues, and
				// ResetItem redraws its row.
				id.GetAktValues(true);
				this.identDataBindingSource.ResetItem(this.DgvList.SelectedRows[i].Index);
			}
			// Afterwards every row except the current row is deselected.
			foreach (DataGridViewRow row in this.DgvList.Rows) {
				if (this.DgvList.CurrentRow != row) {
					row.Selected = false;
				}
			}

			if (change) {
				this.mainForm.SetDirty(true, this.Nd.Typ, "", false);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// After a Yes answer, two blocks are built from the selected rows: .AUXDATA with
		/// ContentToSigName lines and .REALS with ContentToString lines, each ending with .END. The
		/// name block is sent first; for example, 2 rows give 4 lines plus 4 marker lines. A
		/// negative return code is shown in the error message.
		/// </summary>
		private void BtnUpload_Click(object sender, EventArgs e) {
			IdentData id;
			string ds = ".REALS\r\n";
			string namedef = ".AUXDATA\r\n";
			int sel = 0;
			int ret;

			if (!MainForm.CommThr.Started) {
				return;
			}
			DialogResult dlgr = MessageBox.Show(MainForm.rm.GetString("upload_value_text", MainForm.cul), MainForm.rm.GetString("upload_value_title", MainForm.cul),
																		MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dlgr == DialogResult.No) {
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			foreach (DataGridViewRow dgvRow in this.DgvList.SelectedRows) {
				id = (IdentData)this.identDataBindingSource[dgvRow.Index];
				ds = ds + id.ContentToString() + "\r\n";
				namedef = namedef + id.ContentToSigName() + "\r\n";
				sel++;
			}
			ds += ".END\r\n";
			namedef += ".END\r\n";
			if (sel > 0) {
				// When floating, the hosting Form is passed to SendToRobot; inside a tab page,
				// null is passed.
				if (this.Parent is Form) {
					ret = MainForm.Instance.SendToRobot(namedef + ds, (Form)this.Parent);
				} else {
					ret = MainForm.Instance.SendToRobot(namedef + ds, null);
				}
				if (ret < 0) {
					MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), ret), MainForm.rm.GetString("error"),
												MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Reads the chosen file with MainForm.AsEncoding and updates Values[0] of each selected
		/// row from the first line that begins with the row's NameArray.
		/// </summary>
		private void BtnImport_Click(object sender, EventArgs e) {
			IdentData id;
			List<string> fields;
			CultureInfo us = new CultureInfo("en-US");
			OpenFileDialog ofd = new OpenFileDialog();
			char[] split_at = new char[] { ' ' };
			string fileData, values;
			ofd.Title = MainForm.rm.GetString("mainform_import_signals");
			ofd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
			ofd.Multiselect = false;
			ofd.CheckFileExists = true;
			ofd.InitialDirectory = this.mainForm.ProjectDir;
			if (ofd.ShowDialog() == DialogResult.OK) {
				try {
					fileData = File.ReadAllText(ofd.FileName, MainForm.AsEncoding);
				} catch (Exception ex) {
					MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"),
													MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				for (int j = 0; j < this.DgvList.Rows.Count; j++) {
					if (this.DgvList.Rows[j].Selected) {
						id = (IdentData)this.identDataBindingSource[this.DgvList.Rows[j].Index];
						// The name is searched case-insensitively at line starts, followed by a
						// space, and only its first such line is used. The value is the third
						// space-separated field up to the CRLF, e.g.
						// "SIG1 = 3.5" gives 3.5.
						int pos = ("\r\n" + fileData.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
						// A matching line that is not followed by CRLF, such as an unterminated
						// last line, is skipped.
						if (pos > -1) {
							int pos2 = fileData.ToUpper().IndexOf("\r\n", pos);
							if (pos2 > -1) {
								values = fileData.Substring(pos, (pos2 - pos));
								fields = (values.Split(split_at, StringSplitOptions.RemoveEmptyEntries)).ToList<string>();
								if (fields.Count >= 3) {
									// The value is parsed with en-US rules, where
									// NumberStyles.Number allows a sign and thousands separators;
									// a value that cannot be parsed becomes 0.
									if (!Double.TryParse(fields[2], NumberStyles.Number, us, out id.Values[0])) {
										id.Values[0] = 0;
									}
									this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
									this.identDataBindingSource.ResetItem(this.DgvList.Rows[j].Index);
									// Updated rows are deselected, so the rows still selected
									// afterwards are those without a usable line in the file.
									this.DgvList.Rows[j].Selected = false;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a .REALS block of the selected rows in grid order; if nothing is selected, no
		/// file is written, even after the dialog was confirmed.
		/// </summary>
		private void BtnExport_Click(object sender, EventArgs e) {
			IdentData ad;
			SaveFileDialog sfd = new SaveFileDialog();
			string ds = ".REALS\r\n";
			int cnt = 0;

			sfd.OverwritePrompt = true;
			sfd.InitialDirectory = this.mainForm.ProjectDir;
			sfd.Title = MainForm.rm.GetString("mainform_export_signals");
			sfd.Filter = "Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
			if (sfd.ShowDialog() == DialogResult.OK) {
				for (int j = 0; j < this.DgvList.Rows.Count; j++) {
					if (this.DgvList.Rows[j].Selected) {
						ad = (IdentData)this.identDataBindingSource[this.DgvList.Rows[j].Index];
						ds = ds + ad.ContentToString() + "\r\n";
						cnt++;
					}
				}
				ds += ".END\r\n";
				if (cnt > 0) {
					File.WriteAllText(sfd.FileName, ds, MainForm.AsEncoding);
				}
			}
		}

		/// <summary>
		/// Each CRLF line is split at semicolons, and only lines with exactly three fields and an
		/// integer number from 1 to 960 are used. For example, "12;MOTOR;pump" adds MOTOR as signal
		/// 12 if number 12 is free and no Reals identifier has that upper-case name.
		/// </summary>
		private void BtnCsvImport_Click(object sender, EventArgs e) {
			CultureInfo us = new CultureInfo("en-US");
			IdentData id;
			OpenFileDialog ofd = new OpenFileDialog();
			SortedDictionary<int, IdentData> sigList;
			Dictionary<int, IdentData> idList;
			string fileData, name;
			string[] lines, fields;
			int value, pos2;
			List<string> alreadyU = new List<string>();
			List<string> tooLong = new List<string>();
			List<string> notUniqueV = new List<string>();
			bool found, change = false, warnexists, warntolong, warnnotuniq;
			warnexists = warntolong = warnnotuniq = false;

			ofd.Title = MainForm.rm.GetString("mainform_import_signals");
			ofd.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
			ofd.Multiselect = false;
			ofd.CheckFileExists = true;
			ofd.InitialDirectory = this.mainForm.ProjectDir;
			if (ofd.ShowDialog() == DialogResult.OK) {
				try {
					fileData = File.ReadAllText(ofd.FileName, MainForm.AsEncoding);
				} catch (Exception ex) {
					MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				lines = fileData.Split(new string[] { "\r\n" }, StringSplitOptions.None);

				sigList = MainForm.AsDatei.IdentList.GetSignals();
				idList = MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.All, ASSigTypes.All);
				foreach (string li in lines) {
					fields = li.Split(';');
					// A header line fails the integer parse and is ignored, and a comment that
					// contains ';' gives more than three fields, so its line is skipped.
					if (fields.Count() == 3) {
						if (int.TryParse(fields[0], out value)) {
							if (value < 1 || value > 960)
								continue;
							if (!sigList.ContainsKey(value)) {
								found = false;
								name = fields[1].ToUpper();

								foreach (KeyValuePair<int, IdentData> item in idList) {
									if (item.Value.UName == name) {
										found = true;
										// Each warning list holds at most 12 entries followed by a
										// single ':' entry, so a message box never lists more than
										// 13 lines.
										if (alreadyU.Count < 12) {
											alreadyU.Add(item.Value.NameArray + " (" + item.Value.Value01 + ")");
										} else if (alreadyU.Count == 12) {
											alreadyU.Add(":");
										}
										warnexists = true;
										break;
									}
								}
								if (!found) {
									// The length warning is raised only when the name contains '['
									// and the text before it is longer than 15 characters; the
									// item is imported either way.
									if (fields[1].Length > 15) {
										pos2 = fields[1].IndexOf('[');
										if (pos2 > -1 && fields[1].Remove(pos2).Length > 15) {
											if (tooLong.Count < 12) {
												tooLong.Add(fields[1]);
											} else if (tooLong.Count == 12) {
												tooLong.Add(":");
											}
											warntolong = true;
										}
									}
									id = new IdentData {
										Typ = ASTypes.Reals, IsSignal = true,
										Name = fields[1], UName = name, Comment = fields[2], Value01 = value
									};
									// The number is added to sigList at once, so a second line
									// with the same number in the same file counts as not unique.
									sigList.Add(value, id);
									MainForm.AsDatei.IdentList.Add(id);

									this.identDataBindingSource.Add(id);
									change = true;
								}
							} else {
								if (notUniqueV.Count < 12) {
									notUniqueV.Add(fields[1] + " (" + value + ")");
								} else if (notUniqueV.Count == 12) {
									notUniqueV.Add(":");
								}
								warnnotuniq = true;
							}
						}
					}
				}
				if (warnexists) {
					MessageBox.Show(string.Format(MainForm.rm.GetString("signalname_exists"), string.Join("\r\n", alreadyU)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				if (warntolong) {
					MessageBox.Show(string.Format(MainForm.rm.GetString("signalname_tolong"), string.Join("\r\n", tooLong)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				if (warnnotuniq) {
					MessageBox.Show(string.Format(MainForm.rm.GetString("signalno_exists"), string.Join("\r\n", notUniqueV)), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			// Auto-complete sync and the dirty flag run only if at least one line was imported.
			if (change) {
				MainForm.Instance.SyncAutoComplete();
				this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
			}
		}

		/// <summary>
		/// Exports every row in the grid, not only the selection, as number;name;comment lines in
		/// current sort order, after a header line.
		/// </summary>
		private void BtnCsvExport_Click(object sender, EventArgs e) {
			IdentData id;
			SaveFileDialog sfd = new SaveFileDialog();
			string ds = "Signal number;Signal name;Signal comment\r\n";
			int cnt = 0;

			if (this.DgvList.Rows.Count == 0) {
				return;
			}
			sfd.OverwritePrompt = true;
			sfd.InitialDirectory = this.mainForm.ProjectDir;
			sfd.Title = MainForm.rm.GetString("mainform_export_signals");
			sfd.Filter = "CSV file (*.csv)| *.csv|All files (*.*)|*.*";
			if (sfd.ShowDialog() == DialogResult.OK) {
				for (int j = 0; j < this.DgvList.Rows.Count; j++) {
					id = (IdentData)this.identDataBindingSource[this.DgvList.Rows[j].Index];
					ds = ds + id.Value01 + ";" + id.NameArray + ";" + id.Comment + "\r\n";
					cnt++;
				}
				if (cnt > 0) {
					File.WriteAllText(sfd.FileName, ds, MainForm.AsEncoding);
				}
			}
		}

		/// <summary>
		/// Moves the form between a tab page and a floating window, depending on its current
		/// parent. The button visibility is set first, for the host the form will have after the
		/// move.
		/// </summary>
		private void BtnTab2Win_Click(object sender, EventArgs e) {
			this.BtnTab2Win.Visible = this.Parent is Form;
			this.BtnWin2Tab.Visible = this.Parent is TabPage;
			if (this.Parent is TabPage) {
				// A saved geometry is reused only if a width was recorded, that is, if the form
				// was floating before.
				this.mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
			} else {
				this.LastFormLocation = this.Parent.Location;
				this.LastFormSize = this.Parent.Size;
				this.LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
				this.mainForm.FormToPage((Form)this.Parent);
			}
		}

		/// <summary>
		/// Same body as BtnTab2Win_Click: the current parent, not the button pressed, decides the
		/// direction.
		/// </summary>
		private void BtnWin2Tab_Click(object sender, EventArgs e) {
			this.BtnTab2Win.Visible = this.Parent is Form;
			this.BtnWin2Tab.Visible = this.Parent is TabPage;
			if (this.Parent is TabPage) {
				this.mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
			} else {
				this.LastFormLocation = this.Parent.Location;
				this.LastFormSize = this.Parent.Size;
				this.LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
				this.mainForm.FormToPage((Form)this.Parent);
			}
		}
		/// <summary>
		/// Closes the floating window, or removes the tab page that holds this form.
		/// </summary>
		private void BtnClosePage_Click(object sender, EventArgs e) {
			if (this.Parent is Form) {
				((Form)this.Parent).Close();
			} else {
				this.mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
			}
		}

		/// <summary>
		/// On each activation, the buttons are matched to the current host, and the geometry is
		/// recorded while floating, so that a later move to a window can restore it.
		/// </summary>
		private void SigOutDefinitionForm_Enter(object sender, EventArgs e) {
			this.BtnWin2Tab.Visible = this.Parent is Form;
			this.BtnTab2Win.Visible = this.Parent is TabPage;
			if (this.BtnWin2Tab.Visible) {
				this.LastFormLocation = this.Parent.Location;
				this.LastFormSize = this.Parent.Size;
				this.LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// Data errors in column 1 are cancelled; errors in other columns keep the grid's default
		/// handling.
		/// </summary>
		private void dgvSignal_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			if (e.ColumnIndex == 1) {
				e.Cancel = true;
			}
		}

		public void setRobEnDisIcons(bool status) {
			this.BtnDownload.Enabled = status;
			this.BtnUpload.Enabled = status;
		}

		/// <summary>
		/// Rebuilds the grid from the global signal list with the same 1 to 960 filter as the
		/// constructor, then re-sorts by the current glyph.
		/// </summary>
		public void DataChanged() {
			SortedDictionary<int, IdentData> sig_lst = MainForm.AsDatei.IdentList.GetSignals();
			this.identDataBindingSource.Clear();
			foreach (KeyValuePair<int, IdentData> kvp in sig_lst) {
				if (kvp.Key >= 1 && kvp.Key <= 960) {
					this.identDataBindingSource.Add(kvp.Value);
				}
			}
			this.Order(this.DgvList, -1);
		}

		/// <summary>
		/// Selects every row whose UNameArray matches the given field's identifier and deselects
		/// all others; the binding position ends on the last match.
		/// </summary>
		public void SetActualField(FLocData fld) {
			IdentData id;
			int idx = -1;
			foreach (DataGridViewRow row in this.DgvList.Rows) {
				idx = row.Index;
				id = (IdentData)this.identDataBindingSource[idx];
				row.Selected = id.UNameArray == fld.Id.UNameArray;
				if (row.Selected) {
					this.identDataBindingSource.Position = idx;
				}
			}
		}

		/// <summary>
		/// Expands an array template into element items: a dimension is expanded only if its bound
		/// is at least 0 and its start index lies from 0 to below the bound, and inner dimensions
		/// are looked at only when the outer one expands. For example, bounds {2,1,-1} with starts
		/// 0,0 give six items, [0,0] to [2,1]. Without expansion, id itself is added. The return
		/// value is the first binding index used.
		/// </summary>
		private int CreateArray(IdentData id, int idx1, int idx2, int idx3, BindingSource src, Dictionary<int, IdentData> id_lst) {
			bool i0 = id.ArrayIndex[0] > -1 && idx1 < id.ArrayIndex[0] && idx1 > -1;
			bool i1 = id.ArrayIndex[1] > -1 && idx2 < id.ArrayIndex[1] && idx2 > -1;
			bool i2 = id.ArrayIndex[2] > -1 && idx3 < id.ArrayIndex[2] && idx3 > -1;

			IdentData tmp;
			int i, j, k;
			int firstIdx = -1;
			int insertIdx;

			if (i0) {
				for (i = idx1; i <= id.ArrayIndex[0]; i++) {
					if (i1) {
						for (j = idx2; j <= id.ArrayIndex[1]; j++) {
							if (i2) {
								for (k = idx3; k <= id.ArrayIndex[2]; k++) {
									tmp = new IdentData(id);
									tmp.SetArrayIndex(0, i);
									tmp.SetArrayIndex(1, j);
									tmp.SetArrayIndex(2, k);
									MainForm.AsDatei.IdentList.Add(tmp);
									insertIdx = this.identDataBindingSource.Add(tmp);
									id_lst.Add(insertIdx, tmp);
									if (firstIdx < 0) {
										firstIdx = insertIdx;
									}
									tmp.IsArray = true;
								}
							} else {
								tmp = new IdentData(id);
								tmp.SetArrayIndex(0, i);
								tmp.SetArrayIndex(1, j);
								tmp.SetArrayIndex(2, -1);
								MainForm.AsDatei.IdentList.Add(tmp);
								insertIdx = this.identDataBindingSource.Add(tmp);
								id_lst.Add(insertIdx, tmp);
								if (firstIdx < 0) {
									firstIdx = insertIdx;
								}
								tmp.IsArray = true;
							}
						}
					} else {
						tmp = new IdentData(id);
						tmp.SetArrayIndex(0, i);
						tmp.SetArrayIndex(1, -1);
						tmp.SetArrayIndex(2, -1);
						MainForm.AsDatei.IdentList.Add(tmp);
						insertIdx = this.identDataBindingSource.Add(tmp);
						id_lst.Add(insertIdx, tmp);
						if (firstIdx < 0) {
							firstIdx = insertIdx;
						}
						tmp.IsArray = true;
					}
				}
			} else {
				MainForm.AsDatei.IdentList.Add(id);
				insertIdx = this.identDataBindingSource.Add(id);
				id_lst.Add(insertIdx, id);
				if (firstIdx < 0) {
					firstIdx = insertIdx;
				}
			}
			MainForm.Instance.SyncAutoComplete();
			return firstIdx;
		}

		/// <summary>
		/// A right-click on a data cell stores the row in SelRow, makes it the only selected row
		/// with column 1 current, and shows the context menu at the click point, found from the
		/// cell rectangle plus the cell-relative mouse position.
		/// </summary>
		private void dgvSignal_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			int rowIdx;

			if (e.RowIndex < 0) {
				return;
			}

			if (e.Button == MouseButtons.Right) {
				rowIdx = e.RowIndex;
				if (rowIdx < 0) {
					return;
				}
				System.Drawing.Rectangle rect = this.DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

				this.SelRow = rowIdx;
				this.DgvList.CurrentCell = this.DgvList.Rows[rowIdx].Cells[1];
				for (int i = 0; i < this.DgvList.Rows.Count; i++) {
					this.DgvList.Rows[i].Selected = false;
				}
				this.DgvList.Rows[rowIdx].Selected = true;
				this.CMListe.Show(this.DgvList, rect.Left + e.X, rect.Top + e.Y);
			}
		}

		/// <summary>
		/// A right-click anywhere on the grid shows the menu without changing SelRow, so menu
		/// actions use the row from the last right-clicked cell.
		/// </summary>
		private void DgvList_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				this.CMListe.Show(this.DgvList, e.X, e.Y);
			}
		}

		/// <summary>
		/// Does for the single SelRow item what BtnUndef_Click does for a selection; for an array,
		/// every element with the same type and UName loses its signal flag.
		/// </summary>
		private void MnuUndefSig_Click(object sender, EventArgs e) {
			IdentData ad;
			BindingSource bs = (BindingSource)this.DgvList.DataSource;

			if (this.SelRow > -1 && this.SelRow < this.DgvList.Rows.Count) {
				ad = (IdentData)bs[this.SelRow];
				if (ad.IsArray) {
					Dictionary<int, IdentData> idLst = MainForm.AsDatei.IdentList.FindAll(ad.Typ, ad.UName, ASSubTypes.All);
					foreach (KeyValuePair<int, IdentData> kvp in idLst) {
						kvp.Value.IsSignal = false;
						if (bs.Contains(kvp.Value)) {
							bs.Remove(kvp.Value);
						}
					}
					if (idLst.Count > 0) {
						this.mainForm.RealsChanged(true);
						this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
					}
				} else {
					ad.IsSignal = false;
					bs.Remove(ad);
					this.mainForm.RealsChanged(true);
					this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
				}
			}
		}

		private void MnuSearchIdent_Click(object sender, EventArgs e) {
			IdentData ad;
			BindingSource bs = this.identDataBindingSource;

			if (this.SelRow > -1 && this.SelRow < this.DgvList.Rows.Count) {
				ad = (IdentData)bs[this.SelRow];

				// The search window opens non-modal, with this form as its owner.
				SearchIdentifierForm dlg = new SearchIdentifierForm(this.mainForm);
				dlg.Id = ad;
				dlg.Show(this);
			}
		}

		private void MnuInspect_Click(object sender, EventArgs e) {
			IdentData ad;
			BindingSource bs = this.identDataBindingSource;

			if (this.SelRow > -1 && this.SelRow < this.DgvList.Rows.Count) {
				ad = (IdentData)bs[this.SelRow];
				this.mainForm.AddInspect(ad);
			}
		}

		/// <summary>
		/// The clicked column switches from None or Descending to Ascending, and from Ascending to
		/// Descending, while all other glyphs are cleared; for example, a first click on Typ sorts
		/// ascending and a second click sorts descending.
		/// </summary>
		private void dgvSignal_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			DataGridView dgv = sender as DataGridView;
			DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
			SortOrder sort = col.HeaderCell.SortGlyphDirection;

			foreach (DataGridViewColumn c in dgv.Columns) {
				if (c.Index != e.ColumnIndex) {
					c.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
				}
			}
			if (sort == System.Windows.Forms.SortOrder.None || sort == System.Windows.Forms.SortOrder.Descending) {
				sort = System.Windows.Forms.SortOrder.Ascending;
			} else {
				sort = System.Windows.Forms.SortOrder.Descending;
			}
			col.HeaderCell.SortGlyphDirection = sort;
			this.Order(dgv, e.ColumnIndex);
		}

		#region Sortierung

		/// <summary>
		/// Adds the ascending glyph on column 3 and gives the grid focus once the form is first
		/// shown.
		/// </summary>
		private void SigOutDefinitionForm_Shown(object sender, EventArgs e) {
			this.DgvList.Columns[3].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
			this.ActiveControl = this.DgvList;
		}

		/// <summary>
		/// Sorts by the column given by idx, or, for -1, by the first column with a glyph; the
		/// glyph direction is the sort order. With no items, no glyph, or an index beyond the
		/// column count, nothing happens.
		/// </summary>
		private void Order(DataGridView dgv, int idx = -1) {
			BindingSource bs = (BindingSource)dgv.DataSource;
			DataGridViewColumn col = null;
			SortOrder order = System.Windows.Forms.SortOrder.None;
			List<IdentData> idList = new List<IdentData>();
			if (bs.Count < 1) {
				return;
			}
			if (idx > dgv.Columns.Count) {
				return;
			}

			if (idx > -1) {
				col = dgv.Columns[idx];
				order = col.HeaderCell.SortGlyphDirection;
			} else {
				foreach (DataGridViewColumn tmp_col in dgv.Columns) {
					if (tmp_col.HeaderCell.SortGlyphDirection != System.Windows.Forms.SortOrder.None) {
						col = tmp_col;
						order = col.HeaderCell.SortGlyphDirection;
						break;
					}
				}
			}
			if (col == null || order == System.Windows.Forms.SortOrder.None) {
				return;
			}
			// Pending window messages are processed before the wait cursor is set.
			Application.DoEvents();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			dgv.BeginEdit(true);
			foreach (IdentData ad in bs) {
				idList.Add(ad);
			}

			// The items are copied out, sorted with IdentComparer on the column's
			// DataPropertyName, and added back, so the binding source ends up in sorted order.
			idList.Sort(new IdentComparer(col.DataPropertyName, order));
			bs.Clear();
			foreach (IdentData id in idList) {
				bs.Add(id);
			}
			idList.Clear();
			idList = null;

			dgv.EndEdit();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// The glyph is set again after the refill, so the header keeps showing the order that
			// was applied.
			col.HeaderCell.SortGlyphDirection = order;
		}
		#endregion

		/// <summary>
		/// The toolbar owning the hovered button shows a hand cursor; MouseLeave restores the
		/// default cursor.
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

		/// <summary>
		/// Gives the grid keyboard focus, so the key shortcuts in dgvSignal_KeyDown work at once.
		/// </summary>
		public void SetListActive() {
			this.ActiveControl = this.DgvList;
		}

	}
}

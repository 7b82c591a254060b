/*
 * Edits the Strings-typed identifiers of the shared MainForm.AsDatei ident list in a DataGridView
 * bound to identDataBindingSource. Toolbar, context menu and keyboard commands cover add, edit,
 * remove, cut, copy, paste, import, export and robot upload/download. Most commands turn a grid
 * row index straight into an identDataBindingSource index, and that stays valid because Order
 * sorts by rebuilding the binding source rather than sorting the grid. Clipboard, file and robot
 * text all use a block that opens with ".STRINGS" and closes with ".END". The form can sit in a
 * TabPage or a standalone Form, and the tab/window buttons move it between the two while
 * remembering the last window geometry.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace ZalriTec.TabEditors
{
  using As_Datei;

  public class StringsForm : Form
  {
    /// <summary>
    /// Owning main form instance, used for SetDirty, AddInspect, SearchIdentifierForm and moving
    /// the form between tab and window; the shared ident list and robot connection are reached
    /// through static MainForm members instead.
    /// </summary>
    private MainForm mainForm = null;
    /// <summary>
    /// Grid the context-menu handlers read from. It starts as DgvList and is set to the sender on
    /// every cell mouse-down, and MnuInspect and MnuSearchIdent cast its DataSource back to a
    /// BindingSource.
    /// </summary>
    private DataGridView Dgv = null;
    /// <summary>
    /// Describes this editor as the Strings node: Typ is passed to SetDirty and to the edit dialog,
    /// and ASTyp fixes the identifier type of new items and filters what Paste accepts.
    /// </summary>
    private NodeData Nd = null;
    /// <summary>
    /// Stays true while the constructor fills the binding source, so any CellValueChanged raised
    /// during that initial fill does not mark the project dirty.
    /// </summary>
    private bool PreFill = true;
    /// <summary>
    /// Row index of the last right-click on a data row, -1 until one happens; the context-menu
    /// handlers act on this row, not on the current selection, and range-check it against
    /// Dgv.Rows.Count first.
    /// </summary>
    private int SelRow = -1;
    private UTF8Encoding UTF8 = new UTF8Encoding(false);
    /// <summary>
    /// Position, size and maximized state of the hosting window, captured when the form leaves a
    /// window or gets focus inside one; a zero width means nothing was recorded, and PageToForm
    /// then gets false as its second argument.
    /// </summary>
    private Point LastFormLocation = new Point();
    private Size LastFormSize = new Size();
    private bool LastFormMax = false;
    /// <summary>
    /// Designer container that owns the binding source and the context menu; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds the IdentData objects shown in DgvList, in row order; identDataBindingSource[r.Index]
    /// is how most handlers turn a grid row into its item.
    /// </summary>
    private BindingSource identDataBindingSource;
    private SplitContainer splitContainer1;
    private ToolStrip toolStrip1;
    private ToolStripButton BtnAdd;
    private ToolStripButton BtnRemove;
    private ToolStripButton BtnEdit;
    /// <summary>
    /// The form's only grid. Its columns bind to IdentData properties by DataPropertyName, and
    /// Order uses that name as the sort key.
    /// </summary>
    private DataGridView DgvList;
    /// <summary>
    /// Context menu opened by both mouse-down handlers; its add, delete, edit, copy, cut and paste
    /// items reuse the toolbar click handlers.
    /// </summary>
    private ContextMenuStrip CMListe;
    private ToolStripMenuItem MnuInspect;
    private ToolStripMenuItem MnuSearchIdent;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton BtnInspect;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripButton BtnDownload;
    private ToolStripButton BtnUpload;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton BtnImport;
    private ToolStripButton BtnExport;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripButton BtnTab2Win;
    private ToolStripButton BtnWin2Tab;
    private ToolStripButton BtnClosePage;
    private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    /// <summary>
    /// NameArray column, index 1 and read-only in the grid; BtnAdd and the right-click handler make
    /// a cell of this column current.
    /// </summary>
    private DataGridViewTextBoxColumn nameArrayDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn typDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value01DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value02DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value03DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value04DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value05DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value06DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value07DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value08DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value09DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value10DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value11DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value12DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value13DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value14DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value15DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value16DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value17DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value18DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value19DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn value20DataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn valueStringDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn commentDataGridViewTextBoxColumn;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripButton BtnCopy;
    private ToolStripButton BtnCut;
    private ToolStripButton BtnPaste;
    private ToolStripSeparator MnuSeparator;
    private ToolStripMenuItem MnuAdd;
    private ToolStripMenuItem MnuDel;
    private ToolStripMenuItem bearbeitenToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripMenuItem MnuCopy;
    private ToolStripMenuItem MnuCut;
    private ToolStripMenuItem MnuPaste;

    public StringsForm(MainForm mainForm)
    {

      // The list is read before InitializeComponent, and its values are added later in the
      // dictionary's enumeration order, which need not be sorted.
      Dictionary<int, IdentData> il = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Strings, As_Datei.ASSubTypes.All, ASSigTypes.All);

      this.mainForm = mainForm;
      this.Nd = new NodeData();
      this.Nd.Typ = As_Datei.NodeDataTyp.Strings;
      this.Nd.ASTyp = As_Datei.ASTypes.Strings;
      this.Nd.ASSubTyp = As_Datei.ASSubTypes.None;

      InitializeComponent();

      this.DgvList.ForeColor = System.Drawing.Color.Black;
      // Dgv starts as the list grid so the context-menu handlers have a data source before any
      // cell has been clicked.
      this.Dgv = this.DgvList;

      // An exception while adding is shown as a message, and the items added before it stay in the
      // grid.
      try
      {
        foreach (var v in il)
          this.identDataBindingSource.Add(v.Value);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      // From here on, cell value changes count as user edits.
      PreFill = false;

      // Upload and download start enabled only if the robot communication thread is already
      // running.
      setRobEnDisIcons(MainForm.CommThr.Started);

      // Only the glyph is set here; the rows are not sorted until Order runs, for example from
      // DataChanged, BtnAdd or Paste.
      DgvList.Columns[0].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;

      // These fonts replace the Segoe UI font that InitializeComponent put in the default cell
      // style.
      DgvList.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
      DgvList.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
    }

    /// <summary>
    /// Any committed cell change after the initial fill sets Changer and marks the Strings node
    /// dirty.
    /// </summary>
    private void dgvStringForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (!PreFill)
      {
        mainForm.Changer = true;
        mainForm.SetDirty(true, Nd.Typ, "", true);
      }
    }

    /// <summary>
    /// Replaces the grid content with the current Strings items of the shared ident list, then
    /// re-applies the sort given by the header glyphs.
    /// </summary>
    public void DataChanged()
    {
      Dictionary<int, IdentData> il = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Strings, As_Datei.ASSubTypes.All, ASSigTypes.All);

      identDataBindingSource.Clear();
      foreach (var v in il)
        identDataBindingSource.Add(v.Value);

      Order(this.DgvList);
    }
    
    /// <summary>
    /// Selects each row whose item has the same UNameArray as fld.Id and deselects the rest. The
    /// binding position ends on the last matching row and stays where it was when nothing matches.
    /// </summary>
    public void SetActualField(FLocData fld)
    {
      IdentData id;
      int i = -1;

      foreach (DataGridViewRow r in this.DgvList.Rows)
      {
        i = r.Index;
        id = (IdentData)identDataBindingSource[i];
        r.Selected = (id.UNameArray == fld.Id.UNameArray);
        if (r.Selected)
          this.identDataBindingSource.Position = i;
      }
    }

    private void DgvStringForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
    }

    private void DgvStringForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
    }

    /// <summary>
    /// Opens the identifier dialog in New mode with the type fixed to this node's ASTyp and array
    /// editing allowed. A returned Id is added on its own; when Id is null, every item in NewIDs is
    /// added and the first of them is used to place the cursor. This method adds them to the
    /// binding source only and does not call IdentList.Add itself.
    /// </summary>
    private void BtnAdd_Click(object sender, EventArgs e)
    {
      int ilIdx;
      EditIdentDataForm dlg = new EditIdentDataForm();
      IdentData pId = null;

      dlg.Id = new IdentData();
      dlg.Mode = IdentMode.New;
      dlg.NodeTyp = Nd.Typ;
      dlg.AllowTypEdit = false;
      dlg.AllowSubtypeEdit = false;
      dlg.AllowArrayEdit = true;
      dlg.AllowArrayField = true;
      dlg.Id.Typ = Nd.ASTyp;

      dlg.ShowDialog();
      if (dlg.DialogResult == DialogResult.OK)
      {
        pId = dlg.Id;
        if (pId != null)
        {
          identDataBindingSource.Add(pId);
        }
        else if (dlg.NewIDs.Count > 0)
        {
          foreach (IdentData t in dlg.NewIDs)
            identDataBindingSource.Add(t);
          pId = dlg.NewIDs[0];
        }
        if (pId != null)
        {
          // Sorting first means the index found next is the item's final row, whose NameArray cell
          // then becomes current.
          Order(DgvList);
          ilIdx = identDataBindingSource.IndexOf(pId);
          if (ilIdx > -1)
            DgvList.CurrentCell = DgvList.Rows[ilIdx].Cells[1];
        }
      }
    }

    /// <summary>
    /// Asks for confirmation, then collects the selected items before removing any, because
    /// removing rows while walking SelectedRows would change the collection being walked. An item
    /// leaves the grid only when IdentList.Remove succeeds, and del counts refusals. Auto-complete
    /// sync and the dirty flag run only if at least one removal worked, e.g. 3 selected with 1
    /// refused gives 3 &gt; 1.
    /// </summary>
    private void BtnRemove_Click(object sender, EventArgs e)
    {
      List<IdentData> ids = new List<IdentData>();
      int del = 0;

      if (MessageBox.Show(MainForm.rm.GetString("delete_items_body"),
                          MainForm.rm.GetString("delete_items"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
        return;

      foreach (DataGridViewRow r in DgvList.SelectedRows)
        ids.Add((IdentData)identDataBindingSource[r.Index]);
      foreach (IdentData id in ids)
      {
        if (!MainForm.AsDatei.IdentList.Remove(id))
          del++;
        else
          identDataBindingSource.Remove(id);
      }

      if (ids.Count > del)
      {
        MainForm.Instance.SyncAutoComplete();
        mainForm.SetDirty(true, Nd.Typ, "", true);
      }
      ids.Clear();
      ids = null;
    }

    /// <summary>
    /// Edits the item bound to the current row in place; on OK only that item's row is refreshed
    /// through ResetCurrentItem. Nothing happens when no row is current.
    /// </summary>
    private void BtnEdit_Click(object sender, EventArgs e)
    {
      if (DgvList.CurrentRow == null)
        return;

      IdentData pId = (IdentData)DgvList.CurrentRow.DataBoundItem;
      if (pId != null)
      {
        EditIdentDataForm dlg = new EditIdentDataForm();
        dlg.Id = pId;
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
    /// Puts the selected rows on the clipboard as Unicode text. The text is a ".STRINGS" line, one
    /// ContentToString line per row and ".END", followed by a second section made of the IDE export
    /// header, a marker line and one ContentToComment line per row. Rows come in SelectedRows
    /// order, which can differ from grid order, and nothing happens without a selection.
    /// </summary>
    private void Copy()
    {
      if (DgvList.SelectedRows.Count < 1) return;

      Cursor.Current = Cursors.WaitCursor;

      IdentData id;
      StringBuilder asCom = new StringBuilder();
      StringBuilder sb = new StringBuilder();


      asCom.AppendLine(".STRINGS");
      sb.AppendLine(ASDatei.IDECmntExpHeader);
      sb.AppendLine(".* @@@ STRINGS @@@");

      foreach (DataGridViewRow r in DgvList.SelectedRows)
      {
        id = (IdentData)identDataBindingSource[r.Index];
        asCom.AppendLine(id.ContentToString());
        sb.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
      }
      asCom.AppendLine(".END");
      // Appending sb to asCom puts the data block before the comment section in one clipboard
      // string.
      Clipboard.SetText(asCom.Append(sb).ToString(), TextDataFormat.UnicodeText);
      asCom.Clear();
      sb.Clear();

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Builds the same clipboard text as Copy, then removes each cut item from the shared ident
    /// list and the binding source and disposes it. Items are gathered during the text loop and
    /// removed afterwards, so the selected rows are not changed while they are being read.
    /// </summary>
    private void Cut()
    {
      if (DgvList.SelectedRows.Count < 1) return;

      Cursor.Current = Cursors.WaitCursor;

      IdentData id;
      StringBuilder asCom = new StringBuilder();
      StringBuilder sb = new StringBuilder();
      List<IdentData> ids = new List<IdentData>();


      asCom.AppendLine(".STRINGS");
      sb.AppendLine(ASDatei.IDECmntExpHeader);
      sb.AppendLine(".* @@@ STRINGS @@@");

      foreach (DataGridViewRow r in DgvList.SelectedRows)
      {
        id = (IdentData)identDataBindingSource[r.Index];
        asCom.AppendLine(id.ContentToString());
        sb.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
        ids.Add(id);
      }
      asCom.AppendLine(".END");
      Clipboard.SetText(asCom.Append(sb).ToString(), TextDataFormat.UnicodeText);
      asCom.Clear();
      sb.Clear();

      foreach (IdentData v in ids)
      {
        MainForm.AsDatei.IdentList.Remove(v);
        identDataBindingSource.Remove(v);
        v.Dispose();
      }
      ids.Clear();
      mainForm.SetDirty(true, Nd.Typ, "", false);

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Accepts clipboard text only if it contains ".STRINGS" anywhere. The text is parsed into a
    /// temporary ASDatei, and only that file's items of this node's ASTyp are kept. Each is added
    /// as a new IdentData built from the parsed one, and the temporary file is disposed at the end.
    /// newList starts as the shared list's items of this type and grows as items are added, so
    /// later pasted items are also checked against earlier ones.
    /// </summary>
    private void Paste()
    {
      if (!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;

      string asCom = Clipboard.GetText(TextDataFormat.UnicodeText);
      if (!asCom.Contains(".STRINGS")) return;

      Cursor.Current = Cursors.WaitCursor;

      ASDatei addAsd = new ASDatei();
      addAsd.LoadASData(asCom, false, true, false, this.Nd.ASTyp);

      Dictionary<int, IdentData> addList = addAsd.IdentList.FindAll(this.Nd.ASTyp, As_Datei.ASSubTypes.All, ASSigTypes.All);
      if (addList.Count < 1)
      {
        addAsd.Dispose();
        Cursor.Current = Cursors.Default;
        return;
      }

      Dictionary<int, IdentData> newList = MainForm.AsDatei.IdentList.FindAll(this.Nd.ASTyp, As_Datei.ASSubTypes.All, ASSigTypes.All);

      string name;
      int c = 1, x = 0;
      bool added = false;
      bool nameTooLong = false;
 
      foreach (KeyValuePair<int, IdentData> v in addList)
      {
        c = 1;
        // A clash is found by key; renamed items are checked with GetHashCode, the same value used
        // as their key when they are added to newList.
        if (newList.ContainsKey(v.Key))
        {
          IdentData id = new IdentData(v.Value);
          name = id.Name;
          // Plain names, and items whose first index is negative, get a numeric suffix starting at
          // 1: abc becomes abc1, or abc2 if abc1 is taken, and so on.
          if (!id.IsArray || id.ArrayIndex[0] < 0)
          {
            id.Name = name + String.Format("{0}", c++);
            while (newList.ContainsKey(id.GetHashCode()))
              id.Name = name + String.Format("{0}", c++);
          }
          else
          {
            // For array items, the last dimension with an index of 0 or more is raised by one
            // until the key is free. Indices {3,-1,-1} skip dimensions 2 and 1, set x to 0, and
            // try index 4, then 5, and so on. This branch runs only when ArrayIndex[0] is 0 or
            // more, so the loop always finds a dimension.
            for (int i = 2; i >= 0; i--)
            {
              if ((c = id.ArrayIndex[i]) >= 0)
              {
                x = i;
                break;
              }
            }
            id.SetArrayIndex(x, ++c);
            while (newList.ContainsKey(id.GetHashCode()))
              id.SetArrayIndex(x, ++c);
          }
          identDataBindingSource.Add(id);
          MainForm.AsDatei.IdentList.Add(id);
          newList.Add(id.GetHashCode(), id);
          added = true;
          // Only renamed names are checked, and a single warning is shown after the loop however
          // many exceed 15 characters.
          if (id.Name.Length > 15)
            nameTooLong = true;
        }
        else
        {
          // Without a clash the item is added under its parsed key.
          IdentData id = new IdentData(v.Value);
          identDataBindingSource.Add(id);
          MainForm.AsDatei.IdentList.Add(id);
          newList.Add(v.Key, id);
          added = true;
        }

      }
      // The dirty flag and the re-sort happen once for the whole paste.
      if (added)
      {
        mainForm.SetDirty(true, Nd.Typ, "", false);
        Order(DgvList);
      }
      if (nameTooLong)
      {
        MessageBox.Show(
          MainForm.rm.GetString("one_name_too_long"),
          MainForm.rm.GetString("warning"),
          MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation);

      }


      newList.Clear();
      addList.Clear();
      addAsd.Dispose();
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// A double-click on a data row opens the edit dialog; header clicks (row -1) and clicks in a
    /// cell being edited are ignored.
    /// </summary>
    private void dgvStringForm_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.RowIndex < 0 || ((DataGridView)sender).CurrentRow == null || ((DataGridView)sender).CurrentCell.IsInEditMode) return;
      BtnEdit_Click(this, new EventArgs());
    }

    /// <summary>
    /// Delete, Insert and Enter map to remove, add and edit, and Ctrl+C, Ctrl+X and Ctrl+V to copy,
    /// cut and paste. Each handled key is marked Handled so the grid's own key processing skips it.
    /// </summary>
    private void dgvStringForm_KeyDown(object sender, KeyEventArgs e)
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
    /// On a right-click over a data row, that row becomes the only selected row and its NameArray
    /// cell becomes current. SelRow records it, and the context menu opens at the click point. Dgv
    /// is updated for every mouse button.
    /// </summary>
    private void dgvStringForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      Dgv = (DataGridView)sender;
      if (e.Button == MouseButtons.Right)
      {
        int i = e.RowIndex;
        if (i < 0)
          return;
        // The cell rectangle is relative to the grid and e.X/e.Y are relative to the cell, so
        // their sums give the menu position in grid coordinates.
        Rectangle r = Dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
        SelRow = i;
        Dgv.CurrentCell = Dgv.Rows[i].Cells[1];
        for (int t = 0; t < Dgv.Rows.Count; t++)
          Dgv.Rows[t].Selected = false;
        Dgv.Rows[i].Selected = true;
        CMListe.Show(Dgv, r.Left + e.X, r.Top + e.Y);
      }
    }

    /// <summary>
    /// Opens the context menu for any right-click on the grid surface, including empty space below
    /// the rows; SelRow is not changed here.
    /// </summary>
    private void DgvList_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
        CMListe.Show(DgvList, e.X, e.Y);
    }

    /// <summary>
    /// Acts on SelRow from the last right-click, not on the current selection.
    /// </summary>
    private void MnuInspect_Click(object sender, EventArgs e)
    {
      IdentData id;
      BindingSource bs = (BindingSource)Dgv.DataSource;
      if (SelRow > -1 && SelRow < Dgv.Rows.Count)
      {
        id = (IdentData)bs[SelRow];
        mainForm.AddInspect(id);
      }
    }

    private void MnuSearchIdent_Click(object sender, EventArgs e)
    {
      IdentData id;
      BindingSource bs = (BindingSource)Dgv.DataSource;
      if (SelRow > -1 && SelRow < Dgv.Rows.Count)
      {
        id = (IdentData)bs[SelRow];

        // The search window is non-modal and owned by this form.
        SearchIdentifierForm SearchIdentifierForm = new SearchIdentifierForm(mainForm);
        SearchIdentifierForm.Id = id;
        SearchIdentifierForm.Show(this);
      }
    }

    /// <summary>
    /// Adds every selected row to the inspect view, in grid order.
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
    /// Enables upload and download together, following the given connection state.
    /// </summary>
    public void setRobEnDisIcons(bool status)
    {
      BtnUpload.Enabled = status;
      BtnDownload.Enabled = status;
    }

    /// <summary>
    /// Needs a running connection and a selection. Each selected item reloads its values through
    /// GetAktValues(true), and its row is redrawn with ResetItem; afterwards every row except the
    /// current one is deselected.
    /// </summary>
    private void BtnDownload_Click(object sender, EventArgs e)
    {
      IdentData id;
      bool dirty = false;
      if (!MainForm.CommThr.Started)
        return;
      if (this.DgvList.SelectedRows.Count < 1)
        return;

      Cursor.Current = Cursors.WaitCursor;
      for (int i = 0; i < DgvList.SelectedRows.Count; i++)
      {
        id = (IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
        id.GetAktValues(true);
        identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
      }
      foreach (DataGridViewRow r in this.DgvList.Rows)
      {
        if (this.DgvList.CurrentRow != r)
          r.Selected = false;
      }
      if (dirty)
        mainForm.SetDirty(true, Nd.Typ, "", false);
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Asks for confirmation, then sends the selected rows to the robot as one block. Two rows, for
    /// example, give ".STRINGS", two ContentToString lines and ".END", each ending in CRLF. Nothing
    /// is sent when no row is selected.
    /// </summary>
    private void BtnUpload_Click(object sender, EventArgs e)
    {
      IdentData id;
      string vals = ".STRINGS\r\n";
      int n = 0;
      DialogResult result;
      int erCode;

      if (!MainForm.CommThr.Started)
        return;

      result = MessageBox.Show(MainForm.rm.GetString("upload_position_text", MainForm.cul),
                               MainForm.rm.GetString("upload_position_title", MainForm.cul),
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (result == System.Windows.Forms.DialogResult.No)
        return;

      Cursor.Current = Cursors.WaitCursor;
      foreach (DataGridViewRow r in DgvList.SelectedRows)
      {
        id = (IdentData)identDataBindingSource[r.Index];
        vals = vals + id.ContentToString() + "\r\n";
        n++;
      }
      vals += ".END\r\n";

      if (n > 0)
      {
        // SendToRobot gets the hosting window as owner when the form sits in one, otherwise null;
        // a negative return is shown as an error with its code.
        if (Parent is Form)
          erCode = MainForm.Instance.SendToRobot(vals, (Form)Parent);
        else
          erCode = MainForm.Instance.SendToRobot(vals, null);

        if (erCode < 0)
        {
          MessageBox.Show(String.Format(MainForm.rm.GetString("error_send_data"), erCode),
              MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Reads the chosen file with MainForm.AsEncoding and fills ValueString for each selected row
    /// whose name is found in it. Each updated row marks the node dirty and is deselected, so rows
    /// still selected afterwards are those that were not found.
    /// </summary>
    private void BtnImport_Click(object sender, EventArgs e)
    {
      CultureInfo ci = new CultureInfo("en-US");
      IdentData id;
      OpenFileDialog dlg = new OpenFileDialog();
      string vals;
      string val = "";
      int a, b;

      dlg.Title = MainForm.rm.GetString("mainform_import_strings");
      dlg.Filter = "Strings file (*.st)| *.st|AS file (*.as)|*.as|All files (*.*)|*.*";
      dlg.Multiselect = false;
      dlg.CheckFileExists = true;
      dlg.InitialDirectory = mainForm.ProjectDir;

      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // Try to open the chosen file.
        try
        {
          vals = File.ReadAllText(dlg.FileName, MainForm.AsEncoding);
        }
        catch (Exception ex)
        {
          MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message,
                          MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        for (int i = 0; i < DgvList.Rows.Count; i++)
        {
          if (DgvList.Rows[i].Selected)
          {
            id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
            // The search is case-insensitive and takes the first line of the file that starts with
            // the element name and a space. The value is the first double-quoted text between there and
            // the next CRLF. For example, the line abc[2] "hello" gives hello. If no CRLF follows
            // the name, the row is skipped.
            a = ("\r\n" + vals.ToUpper()).IndexOf("\r\n" + id.NameArray.ToUpper() + " ");
            // Because of the prepended CRLF, a is the start of the name in vals itself: a name on
            // the first line gives a = 0, and the search for the line end starts from there.
            if (a > -1)
            {
              b = vals.ToUpper().IndexOf("\r\n", a);
              if (b > -1)
              {
                val = vals.Substring(a, b - a);
                a = val.IndexOf("\"");
                if (a > -1)
                {
                  b = val.IndexOf("\"", a + 1);
                  if (b > -1)
                  {
                    id.ValueString = val.Substring(a + 1, b - a - 1);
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
    }

    /// <summary>
    /// Writes the selected rows, in grid order, as a ".STRINGS" ... ".END" block with CRLF line
    /// ends using MainForm.AsEncoding, and unlike Copy it adds no comment section. When no row is
    /// selected, no file is written even though the dialog was confirmed.
    /// </summary>
    private void BtnExport_Click(object sender, EventArgs e)
    {
      IdentData id;
      SaveFileDialog dlg = new SaveFileDialog();
      string val = ".STRINGS\r\n";
      int rows = 0;

      dlg.OverwritePrompt = true;
      dlg.InitialDirectory = mainForm.ProjectDir;
      dlg.Title = MainForm.rm.GetString("mainform_export_strings");
      dlg.Filter = "Strings file (*.st)| *.st|AS file (*.as)|*.as|All files (*.*)|*.*";

      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        for (int i = 0; i < DgvList.Rows.Count; i++)
        {
          if (DgvList.Rows[i].Selected)
          {
            id = (IdentData)identDataBindingSource[DgvList.Rows[i].Index];
            val = val + id.ContentToString() + "\r\n";
            ++rows;
          }
        }
        val += ".END\r\n";

        if (rows > 0)
          File.WriteAllText(dlg.FileName, val, MainForm.AsEncoding);
      }
    }

    private int CreateArray(IdentData id, int idx1, int idx2, int idx3, Dictionary<int, IdentData> id_lst)
    {
      bool idx1Use = (id.ArrayIndex[0] > -1 && idx1 < id.ArrayIndex[0] && idx1 > -1);
      bool idx2Use = (id.ArrayIndex[1] > -1 && idx2 < id.ArrayIndex[1] && idx2 > -1);
      bool idx3Use = (id.ArrayIndex[2] > -1 && idx3 < id.ArrayIndex[2] && idx3 > -1);
      IdentData newId;
      int i, j, k;
      int ret = -1;
      int name;
      if (idx1Use)
      {
        for (i = idx1; i <= id.ArrayIndex[0]; i++)
        {
          if (idx2Use)
          {
            for (j = idx2; j <= id.ArrayIndex[1]; j++)
            {
              if (idx3Use)
              {
                for (k = idx3; k <= id.ArrayIndex[2]; k++)
                {
                  newId = new IdentData(id);
                  newId.SetArrayIndex(0, i);
                  newId.SetArrayIndex(1, j);
                  newId.SetArrayIndex(2, k);
                  MainForm.AsDatei.IdentList.Add(newId);
                  name = identDataBindingSource.Add(newId);
                  id_lst.Add(name, newId);
                  if (ret < 0)
                    ret = name;
                  newId.IsArray = true;
                }
              }
              else
              {
                newId = new IdentData(id);
                newId.SetArrayIndex(0, i);
                newId.SetArrayIndex(1, j);
                newId.SetArrayIndex(2, -1);
                MainForm.AsDatei.IdentList.Add(newId);
                name = identDataBindingSource.Add(newId);
                id_lst.Add(name, newId);
                if (ret < 0)
                  ret = name;
                newId.IsArray = true;
              }
            }
          }
          else
          {
            newId = new IdentData(id);
            newId.SetArrayIndex(0, i);
            newId.SetArrayIndex(1, -1);
            newId.SetArrayIndex(2, -1);
            MainForm.AsDatei.IdentList.Add(newId);
            name = identDataBindingSource.Add(newId);
            id_lst.Add(name, newId);
            if (ret < 0)
              ret = name;
            newId.IsArray = true;
          }
        }
      }
      else
      {
        MainForm.AsDatei.IdentList.Add(id);
        name = identDataBindingSource.Add(id);
        id_lst.Add(name, id);
        if (ret < 0)
          ret = name;
      }
      MainForm.Instance.SyncAutoComplete();
      return ret;
    }

    /// <summary>
    /// Moves the form between a tab page and a standalone window. From a tab page, PageToForm gets
    /// the remembered geometry, with true only if a width was recorded. From a window, the geometry
    /// is saved first and FormToPage then puts the form back in a tab.
    /// </summary>
    private void BtnTab2Win_Click(object sender, EventArgs e)
    {
      BtnTab2Win.Visible = (this.Parent is Form);
      BtnWin2Tab.Visible = (this.Parent is TabPage);

      if (this.Parent is TabPage)
      {
        mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y,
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
    /// Same body as BtnTab2Win_Click, so either button moves the form in whichever direction
    /// applies to its current host.
    /// </summary>
    private void BtnWin2Tab_Click(object sender, EventArgs e)
    {
      BtnTab2Win.Visible = (this.Parent is Form);
      BtnWin2Tab.Visible = (this.Parent is TabPage);

      if (this.Parent is TabPage)
      {
        mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y,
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
    /// Closes the hosting window, or removes the hosting tab page from the main tab control.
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
    /// Refreshes the remembered geometry each time the form gets focus inside a window, so the next
    /// PageToForm call gets the latest values.
    /// </summary>
    private void ZeichenkettenForm_Enter(object sender, EventArgs e)
    {
      BtnWin2Tab.Visible = (this.Parent is Form);
      BtnTab2Win.Visible = (this.Parent is TabPage);
      if (BtnWin2Tab.Visible)
      {
        LastFormLocation = this.Parent.Location;
        LastFormSize = this.Parent.Size;
        LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
      }
    }

    /// <summary>
    /// For example, the first click on a header sorts by that column ascending and the next click
    /// sorts it descending. Clicking a different column starts again at ascending because its glyph
    /// was None.
    /// </summary>
    private void dgvStringForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      DataGridView dgv = sender as DataGridView;
      DataGridViewColumn cl = dgv.Columns[e.ColumnIndex];
      SortOrder so = cl.HeaderCell.SortGlyphDirection;

      //setzt die Sortierung aller anderen Columns auf None
      foreach (DataGridViewColumn c in dgv.Columns)
        if (c.Index != e.ColumnIndex)
          c.HeaderCell.SortGlyphDirection = SortOrder.None;

      //invertiert die Sortierung der geklickten Column
      if ((so == SortOrder.None) || (so == SortOrder.Descending))
        so = SortOrder.Ascending;
      else
        so = SortOrder.Descending;
      cl.HeaderCell.SortGlyphDirection = so;

      Order(dgv, e.ColumnIndex);
    }

    private void ZeichenkettenForm_Shown(object sender, EventArgs e)
    {
      // With the constructor's setting, both Name and NameArray now show an ascending glyph. Order
      // without an index takes the first of them in column order, so Name stays the sort key until
      // a header click clears the others.
      DgvList.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
      this.ActiveControl = DgvList;
    }

    /// <summary>
    /// Sorts the binding source itself: its items are copied to a list, sorted with IdentComparer
    /// on the column's DataPropertyName and direction, and the binding source is cleared and
    /// refilled. This keeps grid row i and identDataBindingSource[i] on the same item, which the
    /// handlers rely on. With idx -1, the first column by collection index that shows a glyph is
    /// used.
    /// </summary>
    private void Order(DataGridView dgv, int idx = -1)
    {
      BindingSource bs = (BindingSource)dgv.DataSource;
      DataGridViewColumn clm = null;
      SortOrder so = SortOrder.None;
      List<IdentData> temp = new List<IdentData>();

      // no data
      if (bs.Count < 1) return;

      // wrong index
      if (idx > dgv.Columns.Count) return;

      // use given column
      if (idx > -1)
      {
        clm = dgv.Columns[idx];
        so = clm.HeaderCell.SortGlyphDirection;
      }
      // find selected column
      else
      {
        foreach (DataGridViewColumn c in dgv.Columns)
        {
          if (c.HeaderCell.SortGlyphDirection != SortOrder.None)
          {
            clm = c;
            so = clm.HeaderCell.SortGlyphDirection;
            break;
          }
        }

      }

      // no column specified
      if (clm == null || so == SortOrder.None) return;

      foreach (IdentData id in bs)
        temp.Add(id);

      temp.Sort(new IdentComparer(clm.DataPropertyName, so));

      bs.Clear();
      foreach (IdentData id in temp)
        bs.Add(id);

      clm.HeaderCell.SortGlyphDirection = so;
    }

    /// <summary>
    /// Shows a hand cursor on the toolbar while the pointer is over a button; MouseLeave restores
    /// the default.
    /// </summary>
    private void ToolStripButton_MouseEnter(object sender, EventArgs e)
    {
      if (sender is ToolStripButton)
        ((ToolStripButton)sender).Owner.Cursor = Cursors.Hand;
    }

    private void ToolStripButton_MouseLeave(object sender, EventArgs e)
    {
      if (sender is ToolStripButton)
        ((ToolStripButton)sender).Owner.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Gives keyboard focus to the grid so its key shortcuts apply.
    /// </summary>
    public void SetListActive()
    {
      this.ActiveControl = this.DgvList;
    }

    /// <summary>
    /// Releases the designer container, together with the binding source and context menu created
    /// in it, before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringsForm));
      this.components = new System.ComponentModel.Container();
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
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.BtnImport = new System.Windows.Forms.ToolStripButton();
      this.BtnExport = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.BtnDownload = new System.Windows.Forms.ToolStripButton();
      this.BtnUpload = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.BtnTab2Win = new System.Windows.Forms.ToolStripButton();
      this.BtnWin2Tab = new System.Windows.Forms.ToolStripButton();
      this.BtnClosePage = new System.Windows.Forms.ToolStripButton();
      this.DgvList = new System.Windows.Forms.DataGridView();
      this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nameArrayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
      this.MnuSearchIdent = new System.Windows.Forms.ToolStripMenuItem();
      this.MnuInspect = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripSeparator2,
            this.BtnImport,
            this.BtnExport,
            this.toolStripSeparator7,
            this.BtnDownload,
            this.BtnUpload,
            this.toolStripSeparator3,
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
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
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
      this.DgvList.AllowUserToOrderColumns = true;
      this.DgvList.AllowUserToResizeRows = false;
      this.DgvList.AutoGenerateColumns = false;
      this.DgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.nameArrayDataGridViewTextBoxColumn,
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
      this.DgvList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgvStringForm_CellBeginEdit);
      this.DgvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvStringForm_CellEndEdit);
      this.DgvList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStringForm_CellMouseDoubleClick);
      this.DgvList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStringForm_CellMouseDown);
      this.DgvList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStringForm_CellValueChanged);
      this.DgvList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStringForm_ColumnHeaderMouseClick);
      this.DgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvStringForm_KeyDown);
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
      // typDataGridViewTextBoxColumn
      // 
      this.typDataGridViewTextBoxColumn.DataPropertyName = "Typ";
      resources.ApplyResources(this.typDataGridViewTextBoxColumn, "typDataGridViewTextBoxColumn");
      this.typDataGridViewTextBoxColumn.Name = "typDataGridViewTextBoxColumn";
      // 
      // value01DataGridViewTextBoxColumn
      // 
      this.value01DataGridViewTextBoxColumn.DataPropertyName = "Value01";
      resources.ApplyResources(this.value01DataGridViewTextBoxColumn, "value01DataGridViewTextBoxColumn");
      this.value01DataGridViewTextBoxColumn.Name = "value01DataGridViewTextBoxColumn";
      // 
      // value02DataGridViewTextBoxColumn
      // 
      this.value02DataGridViewTextBoxColumn.DataPropertyName = "Value02";
      resources.ApplyResources(this.value02DataGridViewTextBoxColumn, "value02DataGridViewTextBoxColumn");
      this.value02DataGridViewTextBoxColumn.Name = "value02DataGridViewTextBoxColumn";
      // 
      // value03DataGridViewTextBoxColumn
      // 
      this.value03DataGridViewTextBoxColumn.DataPropertyName = "Value03";
      resources.ApplyResources(this.value03DataGridViewTextBoxColumn, "value03DataGridViewTextBoxColumn");
      this.value03DataGridViewTextBoxColumn.Name = "value03DataGridViewTextBoxColumn";
      // 
      // value04DataGridViewTextBoxColumn
      // 
      this.value04DataGridViewTextBoxColumn.DataPropertyName = "Value04";
      resources.ApplyResources(this.value04DataGridViewTextBoxColumn, "value04DataGridViewTextBoxColumn");
      this.value04DataGridViewTextBoxColumn.Name = "value04DataGridViewTextBoxColumn";
      // 
      // value05DataGridViewTextBoxColumn
      // 
      this.value05DataGridViewTextBoxColumn.DataPropertyName = "Value05";
      resources.ApplyResources(this.value05DataGridViewTextBoxColumn, "value05DataGridViewTextBoxColumn");
      this.value05DataGridViewTextBoxColumn.Name = "value05DataGridViewTextBoxColumn";
      // 
      // value06DataGridViewTextBoxColumn
      // 
      this.value06DataGridViewTextBoxColumn.DataPropertyName = "Value06";
      resources.ApplyResources(this.value06DataGridViewTextBoxColumn, "value06DataGridViewTextBoxColumn");
      this.value06DataGridViewTextBoxColumn.Name = "value06DataGridViewTextBoxColumn";
      // 
      // value07DataGridViewTextBoxColumn
      // 
      this.value07DataGridViewTextBoxColumn.DataPropertyName = "Value07";
      resources.ApplyResources(this.value07DataGridViewTextBoxColumn, "value07DataGridViewTextBoxColumn");
      this.value07DataGridViewTextBoxColumn.Name = "value07DataGridViewTextBoxColumn";
      // 
      // value08DataGridViewTextBoxColumn
      // 
      this.value08DataGridViewTextBoxColumn.DataPropertyName = "Value08";
      resources.ApplyResources(this.value08DataGridViewTextBoxColumn, "value08DataGridViewTextBoxColumn");
      this.value08DataGridViewTextBoxColumn.Name = "value08DataGridViewTextBoxColumn";
      // 
      // value09DataGridViewTextBoxColumn
      // 
      this.value09DataGridViewTextBoxColumn.DataPropertyName = "Value09";
      resources.ApplyResources(this.value09DataGridViewTextBoxColumn, "value09DataGridViewTextBoxColumn");
      this.value09DataGridViewTextBoxColumn.Name = "value09DataGridViewTextBoxColumn";
      // 
      // value10DataGridViewTextBoxColumn
      // 
      this.value10DataGridViewTextBoxColumn.DataPropertyName = "Value10";
      resources.ApplyResources(this.value10DataGridViewTextBoxColumn, "value10DataGridViewTextBoxColumn");
      this.value10DataGridViewTextBoxColumn.Name = "value10DataGridViewTextBoxColumn";
      // 
      // value11DataGridViewTextBoxColumn
      // 
      this.value11DataGridViewTextBoxColumn.DataPropertyName = "Value11";
      resources.ApplyResources(this.value11DataGridViewTextBoxColumn, "value11DataGridViewTextBoxColumn");
      this.value11DataGridViewTextBoxColumn.Name = "value11DataGridViewTextBoxColumn";
      // 
      // value12DataGridViewTextBoxColumn
      // 
      this.value12DataGridViewTextBoxColumn.DataPropertyName = "Value12";
      resources.ApplyResources(this.value12DataGridViewTextBoxColumn, "value12DataGridViewTextBoxColumn");
      this.value12DataGridViewTextBoxColumn.Name = "value12DataGridViewTextBoxColumn";
      // 
      // value13DataGridViewTextBoxColumn
      // 
      this.value13DataGridViewTextBoxColumn.DataPropertyName = "Value13";
      resources.ApplyResources(this.value13DataGridViewTextBoxColumn, "value13DataGridViewTextBoxColumn");
      this.value13DataGridViewTextBoxColumn.Name = "value13DataGridViewTextBoxColumn";
      // 
      // value14DataGridViewTextBoxColumn
      // 
      this.value14DataGridViewTextBoxColumn.DataPropertyName = "Value14";
      resources.ApplyResources(this.value14DataGridViewTextBoxColumn, "value14DataGridViewTextBoxColumn");
      this.value14DataGridViewTextBoxColumn.Name = "value14DataGridViewTextBoxColumn";
      // 
      // value15DataGridViewTextBoxColumn
      // 
      this.value15DataGridViewTextBoxColumn.DataPropertyName = "Value15";
      resources.ApplyResources(this.value15DataGridViewTextBoxColumn, "value15DataGridViewTextBoxColumn");
      this.value15DataGridViewTextBoxColumn.Name = "value15DataGridViewTextBoxColumn";
      // 
      // value16DataGridViewTextBoxColumn
      // 
      this.value16DataGridViewTextBoxColumn.DataPropertyName = "Value16";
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
            this.MnuSearchIdent,
            this.MnuInspect,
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
      // StringsForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.splitContainer1);
      this.Name = "StringsForm";
      this.Shown += new System.EventHandler(this.ZeichenkettenForm_Shown);
      this.Enter += new System.EventHandler(this.ZeichenkettenForm_Enter);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DgvList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).EndInit();
      this.CMListe.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}

/*
 * Shows, edits and moves the Reals identifiers of subtype Bool held in MainForm.AsDatei.IdentList,
 * in a grid bound to identDataBindingSource. Every change goes to both the shared IdentList and
 * the binding source, then main form state is updated through SetDirty, RealsChanged or
 * SyncAutoComplete. Copy, cut, paste, export and upload all use the same text block: ".REALS", one
 * ContentToString line per identifier, ".END". Paste and import read such text back, and download
 * reads current values through the communication thread. The view can be docked in a tab page or
 * float in its own window, and it remembers the window geometry between moves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.IO;
using IPAddressControlLib;
using FastColoredTextBoxNS;
using ZalriTec.Properties;
using As_Datei;

namespace ZalriTec.TabEditors
{
   public partial class BoolForm : System.Windows.Forms.Form
   {
      /// <summary>
      /// Main window that owns the tab control, the dirty state and the inspect list; every edit
      /// here is reported to it.
      /// </summary>
      private MainForm mainForm;

      /// <summary>
      /// Stays true while the constructor fills the list, so the bulk adds are not reported as user
      /// edits in dgvToolsForm_CellValueChanged.
      /// </summary>
      private bool PreFill=true;

      /// <summary>
      /// Describes what this editor holds (node type Bool, AS type Reals, subtype Bool); it is
      /// passed to SetDirty and the edit dialog and filters pasted data.
      /// </summary>
      private NodeData Nd;

      /// <summary>
      /// Row index under the last right-click, or -1; the context menu actions read it instead of
      /// the current selection.
      /// </summary>
      private int SelRow=-1;

      private System.Text.UTF8Encoding UTF8=new System.Text.UTF8Encoding(false);

      /// <summary>
      /// Location of the floating window when it was last seen, so the view can come back to the
      /// same place when undocked again.
      /// </summary>
      private Point LastFormLocation=new Point();

      /// <summary>
      /// Size of the floating window when it was last seen; a width of 0 means none was recorded,
      /// and PageToForm then gets false for using it.
      /// </summary>
      private Size LastFormSize=new Size();

      /// <summary>
      /// Whether the floating window was maximized when last seen.
      /// </summary>
      private bool LastFormMax;


      /// <summary>
      /// Builds the grid, fills it with the current Bool reals and enables the robot buttons to
      /// match the communication thread state.
      /// </summary>
      public BoolForm(MainForm mainForm)
      {
         // The lookup runs before InitializeComponent, but its result is only used once the
         // binding source exists.
         Dictionary<int,IdentData> il=MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Bool, ASSigTypes.All);
         this.mainForm=mainForm;

         // The descriptor is fixed for the lifetime of this editor.
         this.Nd=new NodeData();
         this.Nd.Typ=NodeDataTyp.Bool;
         this.Nd.ASTyp=ASTypes.Reals;
         this.Nd.ASSubTyp=ASSubTypes.Bool;

         InitializeComponent();
         // Mono's check box cell takes only bool values, so there the column gets a cell that does the designer's
         // TrueValue and FalseValue itself.
         if(Globals.OnMono)
            value01DataGridViewTextBoxColumn.CellTemplate=new MonoBoolCell { TrueValue=value01DataGridViewTextBoxColumn.TrueValue, FalseValue=value01DataGridViewTextBoxColumn.FalseValue };
         // Black text keeps cells readable whatever the system theme sets.
         DgvList.ForeColor=Color.Black;

         // befülle Listview mit User-Variablen
         try
         {
            // A failure here is shown in a message box and does not stop the form from opening, so
            // the list may be partly filled.
            foreach(KeyValuePair<int,IdentData> kvp in il) this.identDataBindingSource.Add(kvp.Value);
         }
         catch(Exception e)
         {
            MessageBox.Show(e.ToString(),
            MainForm.rm.GetString("error"),
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
         }
         // From here on, cell changes count as user edits.
         this.PreFill=false;

         // Upload and download only work while the communication thread is running; MainForm can
         // call setRobEnDisIcons again when that changes.
         setRobEnDisIcons(MainForm.CommThr.Started);
         // These fonts override the Segoe UI font set in the designer.
         DgvList.ColumnHeadersDefaultCellStyle.Font=new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
         DgvList.DefaultCellStyle.Font=new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
      }


      /// <summary>
      /// Any cell change after the initial fill flags the main form as changed and marks the Bool
      /// node dirty.
      /// </summary>
      private void dgvToolsForm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
          if(!this.PreFill)
          {
             this.mainForm.Changer=true;
             this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
          }
      }


      /// <summary>
      /// Reloads the list from IdentList after the data changed elsewhere, then sorts again by the
      /// column whose header shows a sort glyph.
      /// </summary>
      public void DataChanged()
      {
         Dictionary<int,IdentData> il=MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, ASSubTypes.Bool, ASSigTypes.All);

         this.identDataBindingSource.Clear();

         // befülle Listview mit User-Variablen
         foreach(KeyValuePair<int,IdentData> kvp in il)
         {
            this.identDataBindingSource.Add(kvp.Value);
         }
         this.Order(DgvList);
      }


      /// <summary>
      /// Selects the row whose identifier has the same UNameArray as the given field and moves the
      /// binding position to it; every other row is deselected.
      /// </summary>
      public void SetActualField(FLocData fld)
      {
         IdentData id;
         int idx=-1;

         foreach(DataGridViewRow row in DgvList.Rows)
         {
            idx=row.Index;
            id=(IdentData)identDataBindingSource[idx];
            // If several rows match, each is selected, and the binding position ends on the last
            // match.
            row.Selected=(id.UNameArray==fld.Id.UNameArray);
            if(row.Selected)
            {
               identDataBindingSource.Position=idx;
            }
         }
      }


      /// <summary>
      /// On right-click over a data row, makes it the only selected row and the current row,
      /// records it in SelRow, then opens the context menu there.
      /// </summary>
      private void dgvToolsForm_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
      {
         if(e.Button==MouseButtons.Right)
         {
            int currentMouseOverRow=e.RowIndex;
            // A row index below 0 is the header row, which gets no menu.
            if(currentMouseOverRow<0) return;
            // The event gives X and Y relative to the cell, so the cell rectangle turns them into
            // grid coordinates for the menu.
            Rectangle cdr=DgvList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            SelRow=currentMouseOverRow;

            // Column 1 is used because setting CurrentCell needs a cell in that row.
            DgvList.CurrentCell=DgvList.Rows[currentMouseOverRow].Cells[1];
            for(int i=0; i<DgvList.Rows.Count; i++) DgvList.Rows[i].Selected=false;
            DgvList.Rows[currentMouseOverRow].Selected=true;

            CMListe.Show(DgvList, cdr.Left+e.X, cdr.Top+e.Y);
         }
      }


      /// <summary>
      /// Opens the context menu on any right-click in the grid, at the mouse point in grid
      /// coordinates, without changing SelRow.
      /// </summary>
      private void DgvList_MouseDown(object sender, MouseEventArgs e)
      {
         if(e.Button==MouseButtons.Right) this.CMListe.Show(this.DgvList, e.X, e.Y);
      }


      /// <summary>
      /// Drops the Bool flag from the identifier under the last right-click and removes it from
      /// this list.
      /// </summary>
      private void MnuUndef_Click(object sender, EventArgs e)
      {
         IdentData id;
         BindingSource bs=(BindingSource)DgvList.DataSource;

         if(SelRow>-1&&SelRow<DgvList.Rows.Count)
         {
            id=(IdentData)bs[SelRow];
            // For an array, every element with the same type and name loses the flag, not only the
            // clicked one, so the whole array leaves the list.
            if(id.IsArray)
            {
               Dictionary<int, IdentData> id_lst=MainForm.AsDatei.IdentList.FindAll(id.Typ, id.UName, ASSubTypes.All);
               foreach(KeyValuePair<int, IdentData> kvp in id_lst)
               {
                  kvp.Value.IsBool=false;
                  if(bs.Contains(kvp.Value)) bs.Remove(kvp.Value);
               }
               // RealsChanged and SetDirty run only if the lookup found at least one element.
               if(id_lst.Count>0)
               {
                  this.mainForm.RealsChanged(true);
                  this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
               }
            }
            else
            {
               id.IsBool=false;
               bs.Remove(id);
               this.mainForm.RealsChanged(true);
               this.mainForm.SetDirty(true, this.Nd.Typ, "", true);
            }
         }
      }


      private void dgvToolsForm_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
      {
      }


      private void dgvToolsForm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
      }


      /// <summary>
      /// Opens the identifier dialog for a new Bool real, with type and subtype locked and array
      /// fields allowed.
      /// </summary>
      private void BtnAdd_Click(object sender, EventArgs e)
      {
         int idx;
         EditIdentDataForm f=new EditIdentDataForm();
         IdentData id=null;

         f.Id=new IdentData();
         f.Mode=IdentMode.New;
         f.NodeTyp=Nd.Typ;
         f.AllowTypEdit=false;
         f.AllowSubtypeEdit=false;
         f.AllowArrayEdit=true;
         f.AllowArrayField=true;
         f.Id.Typ=Nd.ASTyp;
         f.Id.IsBool=true;

         f.ShowDialog();
         if(f.DialogResult==DialogResult.OK)
         {
            // The dialog either returns one identifier in Id or, with Id left null, a list in
            // NewIDs; in that case all of them are shown and the first is selected.
            id=f.Id;
            if(id!=null)
            {
               this.identDataBindingSource.Add(id);
            }
            else if(f.NewIDs.Count>0)
            {
               foreach(IdentData id2 in f.NewIDs)
               {
                  this.identDataBindingSource.Add(id2);
               }
               id=f.NewIDs[0];
            }
            if(id!=null)
            {
               // After sorting, the new item's row is looked up again, because sorting changes row
               // positions.
               Order(DgvList);
               idx=identDataBindingSource.IndexOf(id);
               if(idx>-1) DgvList.CurrentCell=DgvList.Rows[idx].Cells[1];
            }
         }
      }


      /// <summary>
      /// Removes the selected identifiers from IdentList and from the grid after the user confirms.
      /// </summary>
      private void BtnRemove_Click(object sender, EventArgs e)
      {
         List<IdentData> id_lst=new List<IdentData>();
         int err=0;

         if(MessageBox.Show(MainForm.rm.GetString("delete_items_body"),
            MainForm.rm.GetString("delete_items"),
            System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question)==DialogResult.No) return;

         // The items are collected first because removing them from the binding source while
         // looping over SelectedRows would change that collection.
         foreach(DataGridViewRow row in DgvList.SelectedRows)
         {
            id_lst.Add((IdentData)identDataBindingSource[row.Index]);
         }
         foreach(IdentData id in id_lst)
         {
            // An item is removed from the grid only when IdentList reports that it removed it; err
            // counts the others.
            if(MainForm.AsDatei.IdentList.Remove(id))
            {
               this.identDataBindingSource.Remove(id);
            }
            else
            {
               err++;
            }
         }
         // Example: 3 selected and 1 failure gives 3>1, so autocomplete is synced and the node is
         // marked dirty; if every removal fails nothing is updated.
         if(id_lst.Count>err)
         {
            MainForm.Instance.SyncAutoComplete();
            this.mainForm.SetDirty(true, Nd.Typ, "", true);
         }

         id_lst.Clear();
         id_lst=null;
      }


      /// <summary>
      /// Edits the current row's identifier in place with the dialog and refreshes that row on OK.
      /// </summary>
      private void BtnEdit_Click(object sender, EventArgs e)
      {
         if(DgvList.CurrentRow==null) return;
         IdentData id=(IdentData)DgvList.CurrentRow.DataBoundItem;
         if(id!=null)
         {
            EditIdentDataForm f=new EditIdentDataForm();
            f.Id=id;
            f.Mode=IdentMode.Edit;
            f.NodeTyp=Nd.Typ;
            f.AllowTypEdit=false;
            f.AllowSubtypeEdit=false;
            f.AllowArrayEdit=true;

            if(f.ShowDialog()==DialogResult.OK)
            {
               this.identDataBindingSource.ResetCurrentItem();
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
      /// Puts the selected identifiers on the clipboard as a .REALS block, followed by a comment
      /// section with the export header and a BOOL marker.
      /// </summary>
      private void Copy()
      {
         if(DgvList.SelectedRows.Count<1) return;

         Cursor.Current=Cursors.WaitCursor;

         IdentData id;
         StringBuilder val=new StringBuilder();
         StringBuilder cmnt=new StringBuilder();
         val.AppendLine(".REALS");
         cmnt.AppendLine(ASDatei.IDECmntExpHeader);
         cmnt.AppendLine(".* @@@ BOOL @@@");
         // Lines follow the order of SelectedRows, not the order of the grid.
         foreach(DataGridViewRow row in DgvList.SelectedRows)
         {
            id=(IdentData)identDataBindingSource[row.Index];
            val.AppendLine(id.ContentToString());
            cmnt.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
         }

         val.AppendLine(".END");
         // The comment section is appended after ".END", so the values block stays complete on its
         // own.
         Clipboard.SetText(val.Append(cmnt).ToString(), TextDataFormat.UnicodeText);
         val.Clear();
         cmnt.Clear();

         Cursor.Current=Cursors.Default;
      }


      /// <summary>
      /// Copies the selection like Copy, then removes each item from IdentList and the grid and
      /// disposes it.
      /// </summary>
      private void Cut()
      {
         if(DgvList.SelectedRows.Count<1) return;

         Cursor.Current=Cursors.WaitCursor;

         IdentData id;
         StringBuilder val=new StringBuilder();
         StringBuilder cmnt=new StringBuilder();
         List<IdentData> id_lst=new List<IdentData>();
         val.AppendLine(".REALS");
         cmnt.AppendLine(ASDatei.IDECmntExpHeader);
         cmnt.AppendLine(".* @@@ BOOL @@@");
         foreach(DataGridViewRow row in DgvList.SelectedRows)
         {
            id=(IdentData)identDataBindingSource[row.Index];
            val.AppendLine(id.ContentToString());
            cmnt.AppendLine(id.ContentToComment(IDECmntType.ExportCmnt));
            id_lst.Add(id);
         }

         val.AppendLine(".END");
         Clipboard.SetText(val.Append(cmnt).ToString(), TextDataFormat.UnicodeText);
         val.Clear();
         cmnt.Clear();

         // Removal comes after the clipboard text is built, because the text is made from the same
         // objects that are disposed here.
         foreach(IdentData i in id_lst)
         {
            MainForm.AsDatei.IdentList.Remove(i);
            this.identDataBindingSource.Remove(i);
            i.Dispose();
         }
         id_lst.Clear();

         // The last argument here is false, while edits and removes pass true.
         this.mainForm.SetDirty(true, Nd.Typ, "", false);

         Cursor.Current=Cursors.Default;
      }


      /// <summary>
      /// Adds the identifiers found in clipboard text that holds a .REALS block, renaming any that
      /// clash with an existing identifier.
      /// </summary>
      private void Paste()
      {
         if(!Clipboard.ContainsText(TextDataFormat.UnicodeText)) return;
         string val=Clipboard.GetText(TextDataFormat.UnicodeText);
         if(!val.Contains(".REALS")) return;

         Cursor.Current=Cursors.WaitCursor;

         bool chg=false;
         bool str=false;
         ASDatei ad=new ASDatei();
         // The text is parsed into a separate ASDatei, so IdentList is not touched until each item
         // is copied in below.
         ad.LoadASData(val, false, true, false, this.Nd.ASTyp);
         Dictionary<int, IdentData> id_lst=ad.IdentList.FindAll(this.Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
         int indx=1;

         if(id_lst.Count<1)
         {
            ad.Dispose();
            Cursor.Current=Cursors.Default;
            return;
         }

         // Holds every existing identifier of this type; each pasted item is added to it, so later
         // pasted items are checked against earlier ones too.
         Dictionary<int, IdentData> tmp_lst=MainForm.AsDatei.IdentList.FindAll(this.Nd.ASTyp, ASSubTypes.All, ASSigTypes.All);
         int id_idx=1;
         foreach(KeyValuePair<int, IdentData> kvp in id_lst)
         {
            indx=1;
            // A clash is found by key, and the keys compared below are identifier hash codes.
            if(tmp_lst.ContainsKey(kvp.Key))
            {
               IdentData id=new IdentData(kvp.Value);
               string tmp=id.Name;
               // A plain name, or an array without a first index, gets a number appended: "flag"
               // clashes, so "flag1" is tried, then "flag2", until a free one is found.
               if(!id.IsArray||id.ArrayIndex[0]<0)
               {
                  id.Name=tmp+string.Format("{0}", indx++);
                  while(tmp_lst.ContainsKey(id.GetHashCode()))
                  {
                     id.Name=tmp+string.Format("{0}", indx++);
                  }
               }
               else
               {
                  // For an array element, the last dimension with an index of 0 or more is raised:
                  // with indexes {3,5,-1} dimension 1 goes 5→6, 7, and so on until free.
                  for(id_idx=2; id_idx>=0; id_idx--)
                  {
                     if((indx=id.ArrayIndex[id_idx])>-1) break;
                  }
                  id.SetArrayIndex(id_idx, indx=indx+1);
                  while(tmp_lst.ContainsKey(id.GetHashCode()))
                  {
                     id.SetArrayIndex(id_idx, indx=indx+1);
                  }
               }
               // Each pasted copy becomes a Bool and not a signal, whatever its source had.
               id.IsBool=true;
               id.IsSignal=false;

               this.identDataBindingSource.Add(id);
               MainForm.AsDatei.IdentList.Add(id);
               tmp_lst.Add(id.GetHashCode(), id);
               chg=true;
               // The length warning is only checked for names made longer by renaming.
               if(id.Name.Length>15) str=true;
            }
            else
            {
               IdentData id=new IdentData(kvp.Value);
               id.IsBool=true;
               id.IsSignal=false;
               this.identDataBindingSource.Add(id);
               MainForm.AsDatei.IdentList.Add(id);
               // The indexer is used here so that an existing key is replaced instead of raising
               // an exception.
               tmp_lst[id.GetHashCode()]=id;
               chg=true;
            }
         }
         if(chg)
         {
            this.mainForm.SetDirty(true, Nd.Typ, "", false);
            Order(DgvList);
         }
         if(str)
         {
            System.Windows.Forms.MessageBox.Show(MainForm.rm.GetString("one_name_too_long"),
            MainForm.rm.GetString("warning"),
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
         }

         tmp_lst.Clear();
         id_lst.Clear();
         ad.Dispose();

         Cursor.Current=Cursors.Default;
      }


      /// <summary>
      /// Double-clicking a data row that is not being edited opens the edit dialog.
      /// </summary>
      private void dgvToolsForm_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
      {
         if(e.RowIndex<0||((DataGridView)sender).CurrentRow==null||((DataGridView)sender).CurrentCell.IsInEditMode) return;
         this.BtnEdit_Click(this, new EventArgs());
      }


      /// <summary>
      /// Keyboard shortcuts: Delete removes (with confirmation), Insert adds, Enter edits, and
      /// Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste.
      /// </summary>
      private void dgvToolsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if(e.KeyCode==Keys.Delete)
         {
            this.BtnRemove_Click(sender, e);
            e.Handled=true;
         }
         if(e.KeyCode==Keys.Insert)
         {
            this.BtnAdd_Click(sender, e);
            e.Handled=true;
         }
         if(e.KeyCode==Keys.Enter)
         {
            this.BtnEdit_Click(sender, e);
            e.Handled=true;
         }
         if(e.Control)
         {
            if(e.KeyCode==Keys.C)
            {
               Copy();
               e.Handled=true;
            }
            if(e.KeyCode==Keys.X)
            {
               Cut();
               e.Handled=true;
            }
            if(e.KeyCode==Keys.V)
            {
               Paste();
               e.Handled=true;
            }
         }
      }


      /// <summary>
      /// Adds the identifier under the last right-click to the main form's inspect list.
      /// </summary>
      private void MnuInspect_Click(object sender, EventArgs e)
      {
         IdentData id;
         BindingSource bs=(BindingSource)DgvList.DataSource;

         if(SelRow>-1&&SelRow<DgvList.Rows.Count)
         {
            id=(IdentData)bs[SelRow];
            this.mainForm.AddInspect(id);
         }
      }


      /// <summary>
      /// Opens a non-modal search window for the identifier under the last right-click, owned by
      /// this form.
      /// </summary>
      private void MnuSearchIdent_Click(object sender, EventArgs e)
      {
         IdentData id;
         BindingSource bs=(BindingSource)DgvList.DataSource;

         if(SelRow>-1&&SelRow<DgvList.Rows.Count)
         {
            id=(IdentData)bs[SelRow];
            SearchIdentifierForm sif=new SearchIdentifierForm(mainForm);
            sif.Id=id;
            sif.Show(this);
         }
      }


      /// <summary>
      /// Adds every selected identifier to the inspect list, in grid order.
      /// </summary>
      private void BtnInspect_Click(object sender, EventArgs e)
      {
         IdentData id;

         for(int i=0; i<DgvList.Rows.Count; i++)
         {
            if(DgvList.Rows[i].Selected)
            {
               id=(IdentData)identDataBindingSource[DgvList.Rows[i].Index];
               this.mainForm.AddInspect(id);
            }
         }
      }


      /// <summary>
      /// Enables or disables the upload and download buttons together.
      /// </summary>
      public void setRobEnDisIcons(bool status)
      {
         BtnUpload.Enabled=status;
         BtnDownload.Enabled=status;
      }


      /// <summary>
      /// Reads the current values of the selected identifiers through the communication thread and
      /// refreshes their rows.
      /// </summary>
      private void BtnDownload_Click(object sender, EventArgs e)
      {
         IdentData id;

         if(!MainForm.CommThr.Started) return;

         Cursor.Current=Cursors.WaitCursor;

         // hole Robot-Variablen
         for(int i=0; i<DgvList.SelectedRows.Count; i++)
         {
            id=(IdentData)identDataBindingSource[DgvList.SelectedRows[i].Index];
            id.GetAktValues(true);
            identDataBindingSource.ResetItem(DgvList.SelectedRows[i].Index);
         }
         // Afterwards only the current row stays selected.
         foreach(DataGridViewRow row in DgvList.Rows)
         {
            if(DgvList.CurrentRow!=row)
               row.Selected=false;
         }

         Cursor.Current=Cursors.Default;
      }


      /// <summary>
      /// Sends the selected identifiers as a .REALS block to the robot after the user confirms.
      /// </summary>
      private void BtnUpload_Click(object sender, EventArgs e)
      {
         IdentData idd;
         string txt=".REALS\r\n";
         int cnt=0;

         if(!MainForm.CommThr.Started) return;

         DialogResult dr=MessageBox.Show(MainForm.rm.GetString("upload_value_text", MainForm.cul),
            MainForm.rm.GetString("upload_value_title", MainForm.cul), MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
         if(dr==DialogResult.No) return;

         Cursor.Current=Cursors.WaitCursor;

         foreach(DataGridViewRow row in DgvList.SelectedRows)
         {
            idd=(IdentData)identDataBindingSource[row.Index];
            txt=txt+idd.ContentToString()+"\r\n";
            cnt++;
         }

         txt+=".END\r\n";

         // Nothing is sent when no row is selected; the block would only hold ".REALS" and ".END".
         if(cnt>0)
         {
            int err;
            // When floating, the host window is passed to SendToRobot; when docked, null is
            // passed.
            if(this.Parent is Form) err=MainForm.Instance.SendToRobot(txt, (Form)this.Parent);
            else err=MainForm.Instance.SendToRobot(txt, null);
            // A negative return is an error code and is shown in the message.
            if(err<0)
            {
               MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), err),
                  MainForm.rm.GetString("error"),
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
         }

         Cursor.Current=Cursors.Default;
      }


      /// <summary>
      /// Sets the first value of each selected identifier from a text file, taking it from the line
      /// that starts with the identifier's NameArray.
      /// </summary>
      private void BtnImport_Click(object sender, EventArgs e)
      {
         // Numbers are parsed with en-US rules, so the decimal separator is a dot whatever the
         // system culture.
         CultureInfo ci=new CultureInfo("en-US");
         IdentData idd;
         char[] bt={' '};

         OpenFileDialog dlg=new OpenFileDialog();

         dlg.Title=MainForm.rm.GetString("mainform_import_tools");
         dlg.Filter="Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";
         dlg.Multiselect=false;
         dlg.CheckFileExists=true;
         dlg.InitialDirectory=mainForm.ProjectDir;

         if(dlg.ShowDialog()==DialogResult.OK)
         {
            string tmp="";
            string fileContent="";
            List<string> tools13l=new List<string>();

            try
            {
               fileContent=File.ReadAllText(dlg.FileName, MainForm.AsEncoding);
            }
            catch(Exception ex)
            {
               MessageBox.Show(MainForm.rm.GetString("file_open_error")+ex.Message, MainForm.rm.GetString("error"),
                  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
               return;
            }

            int i, ai, bi;

            for(i=0; i<DgvList.Rows.Count; i++)
            {
               if(DgvList.Rows[i].Selected)
               {
                  idd=(IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                  // The search ignores case and uses the first line that begins with the name. The
                  // line runs up to the next CRLF, so the last line of a file with no trailing CRLF
                  // is never read.
                  string upc=fileContent.ToUpper();
                  string unm=idd.NameArray.ToUpper();
                  ai=upc.IndexOf(unm);
                  while(ai>-1&&!IsLineStartToken(upc, ai, unm.Length)) ai=upc.IndexOf(unm, ai+1);
                  if(ai>-1)
                  {
                     bi=fileContent.IndexOf("\r\n", ai);
                     if(bi>-1)
                     {
                        tmp=fileContent.Substring(ai, bi-ai);
                        tools13l=tmp.Split(bt, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                        // The value is the third space-separated token of the line; for "FLAG a
                        // -1" Values[0] becomes -1, and text that does not parse gives 0.
                        if(tools13l.Count>=3)
                        {
                           if(!double.TryParse(tools13l[2], NumberStyles.Number, ci, out idd.Values[0])) idd.Values[0]=0;

                           this.mainForm.SetDirty(true, Nd.Typ, "", true);
                           this.identDataBindingSource.ResetItem(DgvList.Rows[i].Index);
                           // Updated rows are deselected, so rows left selected are those the file
                           // had no usable line for.
                           DgvList.Rows[i].Selected=false;
                        }
                     }
                  }
               }
            }
         }
      }


      /// <summary>
      /// Tells whether the match at pos is a whole token at the start of its line: followed by
      /// whitespace or end of text, and preceded only by whitespace back to the previous '\n'.
      /// </summary>
      private static bool IsLineStartToken(string s, int pos, int len)
      {
         int end=pos+len;
         // Example: for "FLAG2 0" a match of "FLAG" fails here, because s[4] is '2'.
         if(end<s.Length&&!char.IsWhiteSpace(s[end])) return false;
         // Example: in "\n  FLAG 0" the match at 3 passes, because only spaces lie before it on
         // its line; in "XFLAG" it fails on 'X'.
         for(int p=pos-1; p>=0&&s[p]!='\n'; p--)
         {
            if(!char.IsWhiteSpace(s[p])) return false;
         }
         return true;
      }


      /// <summary>
      /// Writes the selected identifiers as a .REALS block to a chosen file in the AS encoding.
      /// </summary>
      private void BtnExport_Click(object sender, EventArgs e)
      {
         IdentData idd;

         SaveFileDialog dlg=new SaveFileDialog();
         string w="";
         int cnt=0;

         dlg.OverwritePrompt=true;
         dlg.InitialDirectory=mainForm.ProjectDir;
         dlg.Title=MainForm.rm.GetString("mainform_export_tools");
         dlg.Filter="Reals file (*.rv)| *.rv|AS file (*.as)|*.as|All files (*.*)|*.*";

         if(dlg.ShowDialog()==DialogResult.OK)
         {
            w=".REALS\r\n";
            for(int i=0; i<DgvList.Rows.Count; i++)
            {
               if(DgvList.Rows[i].Selected)
               {
                  idd=(IdentData)identDataBindingSource[DgvList.Rows[i].Index];
                  w=w+idd.ContentToString()+"\r\n";
                  cnt++;
               }
            }
            w+=".END\r\n";

            // No file is written when no row is selected.
            if(cnt>0)
            {
               File.WriteAllText(dlg.FileName, w, MainForm.AsEncoding);
            }
         }
      }


      /// <summary>
      /// Expands an array identifier into one element per index, from the given start up to the
      /// identifier's ArrayIndex bound inclusive, adding each to IdentList and the grid; returns
      /// the binding index of the first one added.
      /// </summary>
      private int CreateArray(IdentData id, int idx1, int idx2, int idx3, Dictionary<int, IdentData> id_lst)
      {
         // A dimension is expanded only if its bound is 0 or more and its start lies in
         // 0..bound-1; example: bounds {2,-1,-1} with idx1=0 gives elements [0], [1], [2].
         bool i1=id.ArrayIndex[0]>-1&&idx1<id.ArrayIndex[0]&&idx1>-1;
         bool i2=id.ArrayIndex[1]>-1&&idx2<id.ArrayIndex[1]&&idx2>-1;
         bool i3=id.ArrayIndex[2]>-1&&idx3<id.ArrayIndex[2]&&idx3>-1;
         IdentData id_tmp;
         int i, j, k;
         int ret_idx=-1, in_idx;

         if(i1)
         {
            for(i=idx1; i<=id.ArrayIndex[0]; i++)
            {
               if(i2)
               {
                  for(j=idx2; j<=id.ArrayIndex[1]; j++)
                  {
                     if(i3)
                     {
                        for(k=idx3; k<=id.ArrayIndex[2]; k++)
                        {
                           id_tmp=new IdentData(id);
                           id_tmp.SetArrayIndex(0, i);
                           id_tmp.SetArrayIndex(1, j);
                           id_tmp.SetArrayIndex(2, k);
                           MainForm.AsDatei.IdentList.Add(id_tmp);
                           in_idx=this.identDataBindingSource.Add(id_tmp);
                           id_lst.Add(in_idx, id_tmp);
                           if(ret_idx<0) ret_idx=in_idx;
                           id_tmp.IsArray=true;
                        }
                     }
                     else
                     {
                        id_tmp=new IdentData(id);
                        id_tmp.SetArrayIndex(0, i);
                        id_tmp.SetArrayIndex(1, j);
                        id_tmp.SetArrayIndex(2, -1);
                        MainForm.AsDatei.IdentList.Add(id_tmp);
                        in_idx=this.identDataBindingSource.Add(id_tmp);
                        id_lst.Add(in_idx, id_tmp);
                        if(ret_idx<0) ret_idx=in_idx;
                        id_tmp.IsArray=true;
                     }
                  }
               }
               else
               {
                  id_tmp=new IdentData(id);
                  id_tmp.SetArrayIndex(0, i);
                  id_tmp.SetArrayIndex(1, -1);
                  id_tmp.SetArrayIndex(2, -1);
                  MainForm.AsDatei.IdentList.Add(id_tmp);
                  in_idx=this.identDataBindingSource.Add(id_tmp);
                  id_lst.Add(in_idx, id_tmp);
                  if(ret_idx<0) ret_idx=in_idx;
                  id_tmp.IsArray=true;
               }
            }
         }
         else
         {
            // If the first dimension is not expanded, the identifier itself is added unchanged.
            MainForm.AsDatei.IdentList.Add(id);
            in_idx=this.identDataBindingSource.Add(id);
            id_lst.Add(in_idx, id);
            if(ret_idx<0) ret_idx=in_idx;
         }
         MainForm.Instance.SyncAutoComplete();

         return ret_idx;
      }


      /// <summary>
      /// Moves the view between a tab page and its own window; the buttons are set for the state
      /// after the move.
      /// </summary>
      private void BtnTab2Win_Click(object sender, EventArgs e)
      {
         BtnTab2Win.Visible=(this.Parent is Form)?true:false;
         BtnWin2Tab.Visible=(this.Parent is TabPage)?true:false;

         if(this.Parent is TabPage)
         {
            // When docked, the view becomes a window, using the stored geometry if a width was
            // recorded.
            mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width>0, LastFormLocation.X,
               LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
         }
         else
         {
            // When floating, the window geometry is stored before the view goes back into a tab,
            // so a later undock can restore it.
            LastFormLocation=this.Parent.Location;
            LastFormSize=this.Parent.Size;
            LastFormMax=((Form)this.Parent).WindowState==FormWindowState.Maximized?true:false;
            mainForm.FormToPage((Form)this.Parent);
         }
      }


      /// <summary>
      /// Does the same move as BtnTab2Win_Click; which button shows depends on where the view is.
      /// </summary>
      private void BtnWin2Tab_Click(object sender, EventArgs e)
      {
         BtnTab2Win.Visible=(this.Parent is Form)?true:false;
         BtnWin2Tab.Visible=(this.Parent is TabPage)?true:false;

         if(this.Parent is TabPage)
         {
            mainForm.PageToForm((TabPage)this.Parent, LastFormSize.Width>0, LastFormLocation.X,
               LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
         }
         else
         {
            LastFormLocation=this.Parent.Location;
            LastFormSize=this.Parent.Size;
            LastFormMax=((Form)this.Parent).WindowState==FormWindowState.Maximized?true:false;
            mainForm.FormToPage((Form)this.Parent);
         }
      }

      /// <summary>
      /// Closes the host window when floating, or removes the tab page from the main tab control
      /// when docked.
      /// </summary>
      private void BtnClosePage_Click(object sender, EventArgs e)
      {
         if(this.Parent is Form)
         {
            ((Form)this.Parent).Close();
         }
         else
         {
            mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
         }
      }

      /// <summary>
      /// Shows the button that fits the current host and, when floating, stores the window geometry
      /// for the next move.
      /// </summary>
      private void ToolsForm_Enter(object sender, EventArgs e)
      {
         BtnWin2Tab.Visible=(this.Parent is Form)?true:false;
         BtnTab2Win.Visible=(this.Parent is TabPage)?true:false;

         if(BtnWin2Tab.Visible)
         {
            LastFormLocation=this.Parent.Location;
            LastFormSize=this.Parent.Size;
            LastFormMax=((Form)this.Parent).WindowState==FormWindowState.Maximized?true:false;
         }
      }

      /// <summary>
      /// Drops the Bool flag from the selected identifiers and removes them from the list; an array
      /// is handled once by name, and all its elements go.
      /// </summary>
      private void BtnUndef_Click(object sender, EventArgs e)
      {
         IdentData id;
         BindingSource bs=(BindingSource)DgvList.DataSource;
         List<IdentData> id_lst_sing=new List<IdentData>();
         Dictionary<string, IdentData> id_lst_arr=new Dictionary<string, IdentData>();

         foreach(DataGridViewRow row in DgvList.SelectedRows)
         {
            id=(IdentData)bs[row.Index];
            if(id.IsArray)
            {
               // Array elements are kept by UName, so selecting several elements of one array
               // leads to a single lookup.
               if(!id_lst_arr.ContainsKey(id.UName))
               {
                  id_lst_arr.Add(id.UName, id);
               }
            }
            else if(!id_lst_sing.Contains(id))
            {
               id_lst_sing.Add(id);
            }
         }

         foreach(IdentData id2 in id_lst_sing)
         {
            id2.IsBool=false;
            bs.Remove(id2);
         }
         foreach(KeyValuePair<string, IdentData> kvp in id_lst_arr)
         {
            Dictionary<int, IdentData> id_lst=MainForm.AsDatei.IdentList.FindAll(this.Nd.ASTyp, kvp.Key, ASSubTypes.All);
            foreach(KeyValuePair<int, IdentData> kvp2 in id_lst)
            {
               kvp2.Value.IsBool=false;
               if(bs.Contains(kvp2.Value)) bs.Remove(kvp2.Value);
            }
            id_lst.Clear();
         }
         // The main form is only notified if at least one identifier was affected.
         if(id_lst_sing.Count>0||id_lst_arr.Count>0)
         {
            this.mainForm.RealsChanged(true);
            this.mainForm.SetDirty(true, Nd.Typ, "", true);
         }
         id_lst_sing.Clear();
         id_lst_arr.Clear();
      }


      /// <summary>
      /// Makes the clicked column the only one with a sort glyph and switches it: none or
      /// descending becomes ascending, ascending becomes descending, then sorts.
      /// </summary>
      private void dgvBoolForm_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         DataGridView dgv=sender as DataGridView;
         DataGridViewColumn dgc=dgv.Columns[e.ColumnIndex];
         SortOrder so=dgc.HeaderCell.SortGlyphDirection;

         foreach(DataGridViewColumn c in dgv.Columns)
         {
            if(c.Index!=e.ColumnIndex)
            {
               c.HeaderCell.SortGlyphDirection=SortOrder.None;
            }
         }
         if(so==SortOrder.None||so==SortOrder.Descending)
         {
            so=SortOrder.Ascending;
         }
         else
         {
            so=SortOrder.Descending;
         }
         dgc.HeaderCell.SortGlyphDirection=so;

         Order(dgv, e.ColumnIndex);
      }


      /// <summary>
      /// Marks column 1 as sorted ascending, so later calls to Order without a column sort by it.
      /// </summary>
      private void BoolForm_Shown(object sender, EventArgs e)
      {
         DgvList.Columns[1].HeaderCell.SortGlyphDirection=SortOrder.Ascending;
         this.ActiveControl=DgvList;
      }


      /// <summary>
      /// Sorts the bound list by a column: the given index or, with -1, the first column that shows
      /// a sort glyph; it does nothing if the list is empty or no direction is set.
      /// </summary>
      private void Order(DataGridView dgv, int idx=-1)
      {
         BindingSource bs=(BindingSource)dgv.DataSource;
         DataGridViewColumn lastSortCol=null;
         SortOrder lastSortDir=SortOrder.None;
         List<IdentData> idl=new List<IdentData>();

         if(bs.Count<1) return;
         if(idx>dgv.Columns.Count) return;

         if(idx>-1)
         {
            lastSortCol=dgv.Columns[idx];
            lastSortDir=lastSortCol.HeaderCell.SortGlyphDirection;
         }
         else
         {
            foreach(DataGridViewColumn dgc in dgv.Columns)
            {
               if(dgc.HeaderCell.SortGlyphDirection!=SortOrder.None)
               {
                  lastSortCol=dgc;
                  lastSortDir=lastSortCol.HeaderCell.SortGlyphDirection;
                  break;
               }
            }
         }
         if(lastSortCol==null||lastSortDir==SortOrder.None) return;

         Application.DoEvents();
         Cursor.Current=Cursors.WaitCursor;
         dgv.BeginEdit(true);
         foreach(IdentData id in bs)
         {
            idl.Add(id);
         }
         // Items are sorted in a separate list with IdentComparer on the column's
         // DataPropertyName, then the binding source is cleared and refilled in that order.
         idl.Sort(new IdentComparer(lastSortCol.DataPropertyName, lastSortDir));
         bs.Clear();
         foreach(IdentData id in idl)
         {
            bs.Add(id);
         }
         idl.Clear();
         idl=null;
         dgv.EndEdit();
         Cursor.Current=Cursors.Default;
         // The glyph is set again after the refill, because later calls to Order without an index
         // find the sort column by it.
         lastSortCol.HeaderCell.SortGlyphDirection=lastSortDir;
      }


      /// <summary>
      /// Shows a hand cursor over the whole strip while the mouse is on a toolbar button.
      /// </summary>
      private void ToolStripButton_MouseEnter(object sender, EventArgs e)
      {
         if(sender is ToolStripButton)
         {
            ((ToolStripButton)sender).Owner.Cursor=Cursors.Hand;
         }
      }


      private void ToolStripButton_MouseLeave(object sender, EventArgs e)
      {
         if(sender is ToolStripButton)
         {
            ((ToolStripButton)sender).Owner.Cursor=Cursors.Default;
         }
      }


      /// <summary>
      /// Gives the grid the keyboard focus, for example when the main form brings this view to the
      /// front.
      /// </summary>
      public void SetListActive()
      {
         this.ActiveControl=DgvList;
      }


      /// <summary>
      /// The check box cell under Mono: it shows the double Value01 ticked when it equals TrueValue and stores a tick
      /// as TrueValue, no tick as FalseValue (Mono's own cell leaves both unused).
      /// </summary>
      internal class MonoBoolCell : DataGridViewCheckBoxCell
      {
         /// <summary>
         /// A stored double becomes true only when it equals TrueValue as a number: with TrueValue
         /// "-1", -1.0 shows ticked, while 0 and 1 show unticked.
         /// </summary>
         protected override object GetValue(int rowIndex)
         {
            object v=base.GetValue(rowIndex);
            return v is double ? (object)((double)v==Convert.ToDouble(TrueValue, CultureInfo.InvariantCulture)) : v;
         }

         protected override bool SetValue(int rowIndex, object value)
         {
            // A tick is stored as the number from TrueValue (-1.0), no tick as the number from
            // FalseValue (0.0); values that are not bool pass through unchanged.
            return base.SetValue(rowIndex, value is bool ? Convert.ToDouble((bool)value ? TrueValue : FalseValue, CultureInfo.InvariantCulture) : value);
         }
      }
   }
}

/*
 * Shows identifier data fetched through MainForm.Instance.RecieveFromRobot in a read-only grid and
 * lets the user copy rows into the offline list MainForm.AsDatei.IdentList. The fetched text is
 * parsed into the form's own AsDatei. Each toolbar type button sets Typ and STyp, then
 * SetCheckState, SetLayout and SetList run in that order: they mark the button, choose the visible
 * columns and refill the binding source. SetList also takes a snapshot of the offline list for the
 * same type into OfflList. CellPainting, the download button and the popup menu compare against
 * that snapshot by hash code, to tint rows missing offline and to add only those. Closing only
 * hides the window, so the instance and its loaded data live on and are reloaded when it becomes
 * visible again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalriTec
{
  public class IdentifierOnlineForm : Form
  {
    /// <summary>
    /// Holds the controller's data. It is created when the window is first shown and reused, so each later load
    /// goes into the same object.
    /// </summary>
    private As_Datei.ASDatei AsDatei;
    /// <summary>
    /// Identifier type the grid shows. The toolbar handlers set it together with STyp, and Refresh
    /// and both download paths reuse the pair. Signals and Bools use Reals, and Tools, Base and
    /// Frames use Trans, so only STyp tells those apart.
    /// </summary>
    private As_Datei.ASTypes Typ = As_Datei.ASTypes.Joints;
    private As_Datei.ASSubTypes STyp = As_Datei.ASSubTypes.None;
    /// <summary>
    /// Offline entries for the current Typ and STyp, replaced by each SetList. Only its keys are
    /// read: a grid item counts as present offline when one key equals that item's GetHashCode().
    /// </summary>
    private Dictionary<int, IdentData> OfflList;
    /// <summary>
    /// Binding-source index of the row last right-clicked, read by MnuDownload_Click. It starts at
    /// 0 and is bounds-checked there against the current row count.
    /// </summary>
    private int SelRow;
    /// <summary>
    /// Toolbar cursor saved on MouseEnter of a toolbar button. Null means no hover is in progress.
    /// </summary>
    private Cursor SavedCursor;

    /// <summary>
    /// Owns the binding source and the popup menu, which are created with it in InitializeComponent
    /// and released through it in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ToolStrip Toolbar;
    private System.Windows.Forms.ToolStripButton BtnDownload;
    private System.Windows.Forms.ToolStripButton BtnUpload;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton BtnJoints;
    private System.Windows.Forms.ToolStripButton BtnTrans;
    private System.Windows.Forms.ToolStripButton BtnReals;
    private System.Windows.Forms.ToolStripButton BtnInteger;
    private System.Windows.Forms.ToolStripButton BtnStrings;
    private System.Windows.Forms.ToolStripButton BtnSignals;
    private System.Windows.Forms.ToolStripButton BtnBools;
    private System.Windows.Forms.ToolStripButton BtnTools;
    private System.Windows.Forms.ToolStripButton BtnBase;
    private System.Windows.Forms.ToolStripButton BtnFrames;
    private System.Windows.Forms.DataGridView DgvIdent;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripLabel TsLbIdentType;
    /// <summary>
    /// Data source of DgvIdent. Grid row indices are used directly as indices into it, so its item
    /// order must match the order the grid shows.
    /// </summary>
    private System.Windows.Forms.BindingSource identDataBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameArrayDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn typDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn value01DataGridViewTextBoxColumn;
    /// <summary>
    /// Bound to Value01 like the text column beside it. SetLayout shows this one instead of the
    /// text column only for Reals or Integer with the Bool subtype.
    /// </summary>
    private System.Windows.Forms.DataGridViewCheckBoxColumn value01DataGridViewCheckBoxColumn;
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
    private System.Windows.Forms.DataGridViewCheckBoxColumn isSigOutputDataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn isSigInputDataGridViewCheckBoxColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn isSigInternDataGridViewCheckBoxColumn;
    private System.Windows.Forms.ToolStripButton BtnRefresh;
    private System.Windows.Forms.ContextMenuStrip PopupMenu;
    private System.Windows.Forms.ToolStripMenuItem MnuDownload;
    private System.Windows.Forms.ToolStripMenuItem MnuCompare;

    public IdentifierOnlineForm()
    {
      // The designer creates the columns here, so the Mono cell template below can only be swapped
      // in afterwards.
      InitializeComponent();
      // Mono's check box cell takes only bool values, so there the Bool column shows TRUE (-1) through BoolForm's cell.
      if (Globals.OnMono)
        value01DataGridViewCheckBoxColumn.CellTemplate = new TabEditors.BoolForm.MonoBoolCell { TrueValue = "-1", FalseValue = "0" };
    }

    /// <summary>
    /// alle toolstrip-Buttons loeschen ausser dem uebergebenen
    /// </summary>
    /// <param name="btn"></param>
    /// <description>Achtung - tritt hier der Fall ein, dass nicht alle Buttons
    /// angezeigt werden (koennen), wird numaxis nicht beruecksichtigt!
    /// welcher Button zu welchem Typ gehoert muss also explizit und statisch 
    /// abgefragt werden und darf nicht von einer Enumeration uebernommen werden</description>
    private void SetCheckState(object btn)
    {
      // Only items whose exact type is ToolStripButton and that are visible are unchecked.
      // Separators and the label are skipped, while Refresh, Download and Upload also pass the
      // test.
      foreach (ToolStripItem b in Toolbar.Items)
      {
        if (b.GetType().Equals(typeof(ToolStripButton)) &&
            b.Visible && b != (ToolStripItem)btn)
        {
          ((ToolStripButton)b).Checked = false;
        }
      }

      // btn must be a ToolStripButton; its text becomes the label naming the shown type. The
      // button passed in is never checked here, so callers that need it checked set that
      // themselves.
      TsLbIdentType.Text = ((ToolStripButton)btn).Text;
    }

    /// <summary>
    /// formatiert das Datagridview
    /// </summary>
    /// <param name="typ">identtype</param>
    private void SetLayout(As_Datei.ASTypes typ, As_Datei.ASSubTypes styp = As_Datei.ASSubTypes.None)
    {
      // Takes the larger axis count of the offline data and the connection. Example: 6 offline and
      // 8 online gives 8, so value07 and value08 appear while value09 to value16 stay hidden,
      // since column n shows only when numAxis >= n.
      int numAxis = MainForm.AsDatei.NumAxis;
      if (numAxis < MainForm.CommThr.NumAxis)
      {
        numAxis = MainForm.CommThr.NumAxis;
      }

      // Columns value17 to value20 are never touched here and keep the visibility set in
      // InitializeComponent and the resources. Any type not listed below leaves every column as it
      // was.
      switch (typ)
      {
        case As_Datei.ASTypes.Joints:

          value01DataGridViewCheckBoxColumn.Visible = false;
          value01DataGridViewTextBoxColumn.Visible = true;
          // Only the first six headers are renamed; value07 and up keep their resource headers.
          value01DataGridViewTextBoxColumn.HeaderText = "JT1";

          value02DataGridViewTextBoxColumn.Visible = true;
          value02DataGridViewTextBoxColumn.HeaderText = "JT2";

          value03DataGridViewTextBoxColumn.Visible = true;
          value03DataGridViewTextBoxColumn.HeaderText = "JT3";

          value04DataGridViewTextBoxColumn.Visible = true;
          value04DataGridViewTextBoxColumn.HeaderText = "JT4";

          value05DataGridViewTextBoxColumn.Visible = true;
          value05DataGridViewTextBoxColumn.HeaderText = "JT5";

          value06DataGridViewTextBoxColumn.Visible = true;
          value06DataGridViewTextBoxColumn.HeaderText = "JT6";

          value07DataGridViewTextBoxColumn.Visible = numAxis >= 7;

          value08DataGridViewTextBoxColumn.Visible = numAxis >= 8;

          value09DataGridViewTextBoxColumn.Visible = numAxis >= 9;

          value10DataGridViewTextBoxColumn.Visible = numAxis >= 10;

          value11DataGridViewTextBoxColumn.Visible = numAxis >= 11;

          value12DataGridViewTextBoxColumn.Visible = numAxis >= 12;

          value13DataGridViewTextBoxColumn.Visible = numAxis >= 13;

          value14DataGridViewTextBoxColumn.Visible = numAxis >= 14;

          value15DataGridViewTextBoxColumn.Visible = numAxis >= 15;
          value16DataGridViewTextBoxColumn.Visible = numAxis >= 16;

          valueStringDataGridViewTextBoxColumn.Visible = false;
          break;

        // Tools, Base and Frames also arrive here because their handlers pass Trans; their subtype
        // only changes which entries SetList loads.
        case As_Datei.ASTypes.Trans:
          value01DataGridViewCheckBoxColumn.Visible = false;
          value01DataGridViewTextBoxColumn.Visible = true;
          value01DataGridViewTextBoxColumn.HeaderText = "X";

          value02DataGridViewTextBoxColumn.Visible = true;
          value02DataGridViewTextBoxColumn.HeaderText = "Y";

          value03DataGridViewTextBoxColumn.Visible = true;
          value03DataGridViewTextBoxColumn.HeaderText = "Z";

          value04DataGridViewTextBoxColumn.Visible = true;
          value04DataGridViewTextBoxColumn.HeaderText = "O";

          value05DataGridViewTextBoxColumn.Visible = true;
          value05DataGridViewTextBoxColumn.HeaderText = "A";

          value06DataGridViewTextBoxColumn.Visible = true;
          value06DataGridViewTextBoxColumn.HeaderText = "T";

          value07DataGridViewTextBoxColumn.Visible = numAxis >= 7;

          value08DataGridViewTextBoxColumn.Visible = numAxis >= 8;

          value09DataGridViewTextBoxColumn.Visible = numAxis >= 9;

          value10DataGridViewTextBoxColumn.Visible = numAxis >= 10;

          value11DataGridViewTextBoxColumn.Visible = numAxis >= 11;

          value12DataGridViewTextBoxColumn.Visible = numAxis >= 12;

          value13DataGridViewTextBoxColumn.Visible = numAxis >= 13;

          value14DataGridViewTextBoxColumn.Visible = numAxis >= 14;

          value15DataGridViewTextBoxColumn.Visible = numAxis >= 15;
          value16DataGridViewTextBoxColumn.Visible = numAxis >= 16;

          valueStringDataGridViewTextBoxColumn.Visible = false;
          break;

        // Signals reach this case with the Signal subtype and get the plain numeric layout. Only
        // the Bool subtype swaps in the check box column below.
        case As_Datei.ASTypes.Reals:
        case As_Datei.ASTypes.Integer:
          value01DataGridViewCheckBoxColumn.Visible = false;
          value01DataGridViewTextBoxColumn.Visible = true;
          value01DataGridViewTextBoxColumn.HeaderText = MainForm.rmNames.GetString("wert");

          value02DataGridViewTextBoxColumn.Visible = false;

          value03DataGridViewTextBoxColumn.Visible = false;

          value04DataGridViewTextBoxColumn.Visible = false;

          value05DataGridViewTextBoxColumn.Visible = false;

          value06DataGridViewTextBoxColumn.Visible = false;

          value07DataGridViewTextBoxColumn.Visible = false;

          value08DataGridViewTextBoxColumn.Visible = false;

          value09DataGridViewTextBoxColumn.Visible = false;

          value10DataGridViewTextBoxColumn.Visible = false;

          value11DataGridViewTextBoxColumn.Visible = false;

          value12DataGridViewTextBoxColumn.Visible = false;

          value13DataGridViewTextBoxColumn.Visible = false;

          value14DataGridViewTextBoxColumn.Visible = false;

          value15DataGridViewTextBoxColumn.Visible = false;
          value16DataGridViewTextBoxColumn.Visible = false;

          valueStringDataGridViewTextBoxColumn.Visible = false;
          // The check box column is bound to the same Value01 property, so only which of the two
          // columns is visible changes.
          if (styp == As_Datei.ASSubTypes.Bool)
          {
            value01DataGridViewCheckBoxColumn.Visible = true;
            value01DataGridViewTextBoxColumn.Visible = false;
          }
          break;

        // ValueString is the only value column left visible for strings.
        case As_Datei.ASTypes.Strings:
          value01DataGridViewCheckBoxColumn.Visible = false;
          value01DataGridViewTextBoxColumn.Visible = false;

          value02DataGridViewTextBoxColumn.Visible = false;

          value03DataGridViewTextBoxColumn.Visible = false;

          value04DataGridViewTextBoxColumn.Visible = false;

          value05DataGridViewTextBoxColumn.Visible = false;

          value06DataGridViewTextBoxColumn.Visible = false;

          value07DataGridViewTextBoxColumn.Visible = false;

          value08DataGridViewTextBoxColumn.Visible = false;

          value09DataGridViewTextBoxColumn.Visible = false;

          value10DataGridViewTextBoxColumn.Visible = false;

          value11DataGridViewTextBoxColumn.Visible = false;

          value12DataGridViewTextBoxColumn.Visible = false;

          value13DataGridViewTextBoxColumn.Visible = false;

          value14DataGridViewTextBoxColumn.Visible = false;

          value15DataGridViewTextBoxColumn.Visible = false;
          value16DataGridViewTextBoxColumn.Visible = false;

          valueStringDataGridViewTextBoxColumn.Visible = true;
          break;
      }
    }

    /// <summary>
    /// fuellt das Datagridview mit dem Datensatz
    /// </summary>
    /// <param name="typ"></param>
    private void SetList(As_Datei.ASTypes typ, As_Datei.ASSubTypes styp = As_Datei.ASSubTypes.None)
    {
      Dictionary<int, IdentData> myList;
      int ind = 0;
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      // Online entries come from this form's AsDatei, filled by LoadASData in Shown or Refresh. It
      // must not be null here, since FindAll runs outside the try block.
      myList = AsDatei.IdentList.FindAll(typ, styp, As_Datei.ASSigTypes.All);
      // Clearing first keeps rows of the previously shown type out of the grid.
      identDataBindingSource.Clear();

      // merke die echte offline-Liste - fuer Vergleich und Download
      OfflList = MainForm.AsDatei.IdentList.FindAll(typ, styp, As_Datei.ASSigTypes.All);

      // wenn applicationdaten geaendert wurden waehrend der IdentForm aufgerufen ist
      // muessen sich Index ueberlappen - koennen aber in der Online einen anderen beinhalten
      // der alter ist
      try
      {
        // OfflList is assigned before the loop, so any paint that Application.DoEvents lets
        // through during the fill already compares against the matching offline list.
        foreach (KeyValuePair<int, IdentData> p in myList)
        {
          identDataBindingSource.Add(p.Value);

          // ind is tested before it is incremented, so DoEvents runs right after adding the 1st,
          // 101st, 201st item and so on. For 250 entries that is three times, keeping the window
          // responsive during long fills.
          if ((ind++ % 100) == 0)
          {
            Application.DoEvents();
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception while filling is shown in full, and the rows added so far stay in the
        // grid.
        MessageBox.Show(ex.ToString(),
                        MainForm.rm.GetString("error"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
      }

      // Selektion loeschen
      foreach (DataGridViewRow r in DgvIdent.SelectedRows)
      {
        // Leaves no row selected, so BtnDownload adds nothing until the user picks rows.
        r.Selected = false;
      }

      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    #region ********  Events  ********

    /// <summary>
    /// Each type handler stores Typ and STyp first. SetLayout and SetList read only their
    /// arguments, but Refresh, both download paths and the popup later read the fields.
    /// </summary>
    private void BtnTrans_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Trans;
      STyp = As_Datei.ASSubTypes.None;
      SetCheckState(sender);
      SetLayout(Typ);
      SetList(Typ);
    }

    private void BtnJoints_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Joints;
      STyp = As_Datei.ASSubTypes.None;
      SetCheckState(sender);
      SetLayout(Typ);
      SetList(Typ);
    }

    private void BtnReals_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Reals;
      STyp = As_Datei.ASSubTypes.None;
      SetCheckState(sender);
      SetLayout(Typ);
      SetList(Typ);
    }

    private void BtnInteger_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Integer;
      STyp = As_Datei.ASSubTypes.None;
      SetCheckState(sender);
      SetLayout(Typ);
      SetList(Typ);
    }

    private void BtnStrings_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Strings;
      STyp = As_Datei.ASSubTypes.None;
      SetCheckState(sender);
      SetLayout(Typ);
      SetList(Typ);
    }

    private void BtnSignals_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Reals;
      STyp = As_Datei.ASSubTypes.Signal;
      SetCheckState(sender);
      SetLayout(Typ, STyp);
      SetList(Typ, STyp);
    }

    /// <summary>
    /// Bools share the Reals type; the Bool subtype is what makes SetLayout show the check box
    /// column.
    /// </summary>
    private void BtnBools_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Reals;
      STyp = As_Datei.ASSubTypes.Bool;
      SetCheckState(sender);
      SetLayout(Typ, STyp);
      SetList(Typ, STyp);
    }

    private void BtnTools_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Trans;
      STyp = As_Datei.ASSubTypes.Tool;
      SetCheckState(sender);
      SetLayout(Typ, STyp);
      SetList(Typ, STyp);
    }

    private void BtnBase_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Trans;
      STyp = As_Datei.ASSubTypes.Base;
      SetCheckState(sender);
      SetLayout(Typ, STyp);
      SetList(Typ, STyp);
    }

    private void BtnFrames_Click(object sender, EventArgs e)
    {
      Typ = As_Datei.ASTypes.Trans;
      STyp = As_Datei.ASSubTypes.Frame;
      SetCheckState(sender);
      SetLayout(Typ, STyp);
      SetList(Typ, STyp);
    }

    /// <summary>
    /// download aller Daten (KRLDaten) und Anzeige
    /// </summary>
    private void IdentifierOnlineForm_Shown(object sender, EventArgs e)
    {
      // verlangt aktive Datenverbindung!
      Typ = As_Datei.ASTypes.Joints;
      STyp = As_Datei.ASSubTypes.None;

      // Created once and kept across later shows, since closing only hides the window.
      if (AsDatei == null)
      {
        AsDatei = new As_Datei.ASDatei();
      }

      // Daten holen
      if (MainForm.CommThr.Started == true)
      {
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

        string buff;
        // RecieveFromRobot fills buff with the received text. A negative result is an error code,
        // which is put into the error_load_data message, and AsDatei then keeps its previous
        // content.
        int ret = MainForm.Instance.RecieveFromRobot(out buff, "", "", this, false);
        if (ret < 0)
        {
          MessageBox.Show(String.Format(MainForm.rm.GetString("error_load_data"), ret),
                          MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          // Parses the received text into this form's AsDatei for all types at once, so later type
          // switches need no further fetch.
          AsDatei.LoadASData(buff, true, true, true, As_Datei.ASTypes.All);
          buff = "";
        }
        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }

      // Reached with or without a connection. Without one, the grid shows what AsDatei already
      // holds, which is nothing on the first show.
      BtnJoints.Checked = true;
      SetLayout(Typ);
      OfflList = MainForm.AsDatei.IdentList.FindAll(Typ, STyp, As_Datei.ASSigTypes.All);
      SetList(Typ, STyp);

      // Column 1 is the NameArray column. Only its sort arrow is set here and the rows are not
      // reordered; a later header click on it turns the arrow to Descending.
      DgvIdent.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
    }

    private void IdentifierOnlineForm_VisibleChanged(object sender, EventArgs e)
    {
      // AsDatei is null until Shown, so this only acts when the window is shown
      // again after Hide. Typ and STyp are reset to Joints, so Refresh and the next two calls
      // redraw the grid as Joints.
      if ((this.Visible == true) && (AsDatei != null))
      {
        Typ = As_Datei.ASTypes.Joints;
        STyp = As_Datei.ASSubTypes.None;
        // SetCheckState unchecks the other type buttons and renames the label, and BtnJoints is
        // then checked explicitly because SetCheckState never checks the button it is given.
        SetCheckState(BtnJoints);
        BtnJoints.Checked = true;
        BtnRefresh_Click(this, new EventArgs());
        SetLayout(As_Datei.ASTypes.Joints);
        SetList(As_Datei.ASTypes.Joints);
      }
    }

    //********************************
    //**** Form-Events
    //********************************
    private void IdentifierOnlineForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Cancelling the close and hiding instead keeps this instance, its AsDatei and its grid for
      // the next show, which VisibleChanged then reloads.
      e.Cancel = true;
      this.Hide();
      MainForm.Instance.Focus();
    }

    //********************************
    //**** Toolbar-Events
    //********************************
    /// <summary>
    /// akkumulierte Daten aktualisieren
    /// </summary>
    private void BtnRefresh_Click(object sender, EventArgs e)
    {
      // Daten holen
      if (MainForm.CommThr.Started == true)
      {
        // Only runs when the connection is started; otherwise the click changes nothing and the
        // grid keeps its rows.
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        string buff;
        int ret = MainForm.Instance.RecieveFromRobot(out buff, "", "", this, false);
        if (ret < 0)
        {
          MessageBox.Show(String.Format(MainForm.rm.GetString("error_load_data"), ret),
                          MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (AsDatei == null)
          {
            AsDatei = new As_Datei.ASDatei();
          }
          // LoadASData disposes the identifiers the grid still shows, so the grid lets go of them first.
          identDataBindingSource.Clear();
          AsDatei.LoadASData(buff, true, true, true, As_Datei.ASTypes.All);
          buff = "";
          // Layout and list use the current Typ and STyp, so the chosen type stays shown after the
          // reload.
          SetLayout(Typ, STyp);
          SetList(Typ, STyp);
        }
        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Einfaerben in Rot wenn noch nicht vorhanden
    /// (siehe nur auf letzte Datenreihe)
    /// </summary>
    private void DgvIdent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      IdentData datum;
      Boolean found = false;

      // Row -1 is the header row and column 0 holds the name, so neither is tinted. Every other
      // cell of a row gets the same colour from the offline lookup.
      if ((e.RowIndex >= 0) && (e.ColumnIndex > 0))
      {
        // Relies on grid rows and the binding source sharing one order, which holds because Order
        // rebuilds the source instead of sorting the grid.
        datum = (IdentData)identDataBindingSource[e.RowIndex];

        // The offline lookup is a linear scan over OfflList, repeated for every painted cell.
        foreach (KeyValuePair<int, IdentData> p in OfflList)
        {
          if (p.Key == datum.GetHashCode())
          {
            found = true;
            break;
          }
        }

        // LightSalmon marks entries with no offline counterpart; White marks those already
        // present.
        if (found == false)
        {
          e.CellStyle.BackColor = System.Drawing.Color.LightSalmon;
        }
        else
        {
          e.CellStyle.BackColor = System.Drawing.Color.White;
        }

        // Option - zusaetzlich Rot wenn Daten nicht verwendet werden koennen
        // weil sie nicht zum Achsenformat passen
        if ((datum.Typ == As_Datei.ASTypes.Joints) ||
            (datum.Typ == As_Datei.ASTypes.Trans))
        {
          // Column indices are 0 Name, 1 NameArray, 2 Typ, 3 Value01 text, 4 Value01 check box, 5
          // to 9 Value02 to Value06 and 10 Value07. Indices above 9 are therefore the extra axis
          // columns, followed by ValueString, the comment column and the signal columns.
          if ((e.ColumnIndex > 9) &&
              (DgvIdent.Columns[e.ColumnIndex] != commentDataGridViewTextBoxColumn))
          {
            // index in den Daten == colindex - 3
            if ((MainForm.AsDatei.NumAxis < e.ColumnIndex - 3) ||
                (MainForm.CommThr.NumAxis < e.ColumnIndex - 3))
            {
              // Example: column 10 gives 10 - 3 = 7, so Value07 is tinted when either the offline
              // data or the connection reports fewer than 7 axes. This overrides the White set
              // above, and unlike SetLayout, which takes the larger count, it reacts to either
              // count being low.
              e.CellStyle.BackColor = System.Drawing.Color.LightSalmon;
            }
          }
        }
      }
    }

    /// <summary>
    /// alle markierten Datensaetze hinzufuegen
    /// (eigentlich diese, die noch nicht in OfflList sind)
    /// </summary>
    /// <remarks>die Sortierung ist blockweise aufsteigend
    /// da nacheinander hinzugefuegt und dann rows.selected
    /// liefert sonst falsche Werte</remarks>
    private void BtnDownload_Click(object sender, EventArgs e)
    {
      IdentData datum;
      Boolean found = false;
      Boolean changed = false;

      foreach (DataGridViewRow r in DgvIdent.SelectedRows)
      {
        // DataBoundItem is the IdentData instance in the binding source, so the lookup uses the
        // online entry itself.
        datum = (IdentData)r.DataBoundItem;

        // hat das Element mit den genauen Werten bereits in
        // die Offline-liste an Position sel.Row ?
        found = false;
        // OfflList stays unchanged during this loop, so each selected row is checked against the
        // offline list as it was before this click.
        foreach (KeyValuePair<int, IdentData> p in OfflList)
        {
          if (p.Key == datum.GetHashCode())
          {
            found = true;
            break;
          }
        }

        if (found == false)
        {
          // A new IdentData built from the online entry goes into the offline list; the grid's
          // instance itself is not added.
          MainForm.AsDatei.IdentList.Add(new IdentData(datum));
          changed = true;
        }
      }

      // The three MainForm calls run only when something was added. SetList then takes a fresh
      // OfflList snapshot, so the added rows repaint White and lose the popup's download item.
      if (changed == true)
      {
        MainForm.Instance.SetDirty(true, Typ, STyp);
        MainForm.Instance.DataChanged(Typ, STyp);
        MainForm.Instance.SyncAutoComplete();

        // wiederholen da ja eigentlich die Differenzliste dargestellt werden muesste
        SetList(Typ, STyp);
      }

      // doch wieder alle Selektierungen checken
      for (int rIdx = 0; rIdx < DgvIdent.Rows.Count; rIdx++)
      {
        // Clears the selection in both cases, also when nothing was added.
        DgvIdent.Rows[rIdx].Selected = false;
      }
    }

    private void DgvIdent_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      int rowIndex = e.RowIndex;
      Boolean found = false;

      //*** Popupmenu oeffnen ***
      if (e.Button == MouseButtons.Right)
      {
        // Clicks on the column header row, index -1, open no menu.
        if (rowIndex < 0)
        {
          return;
        }

        // bounding rectangle der gesamten Zeile
        System.Drawing.Rectangle r = DgvIdent.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

        // merken
        SelRow = rowIndex;
        // alle Selektierungen loeschen
        for (int rIdx = 0; rIdx < DgvIdent.Rows.Count; rIdx++)
        {
          // Clearing every row first leaves exactly the clicked row selected.
          DgvIdent.Rows[rIdx].Selected = false;
        }
        // hier nur eine Zeile auswaehlen
        DgvIdent.Rows[rowIndex].Selected = true;

        // SelRow indexes the binding source directly, matching grid rows as in CellPainting.
        IdentData datum = (IdentData)identDataBindingSource[SelRow];
        found = false;

        foreach (KeyValuePair<int, IdentData> p in OfflList)
        {
          if (p.Key == datum.GetHashCode())
          {
            found = true;
            break;
          }
        }

        // buttons enablen
        MnuDownload.Visible = (found == false);
        // The download item is offered only for entries missing offline, and the compare item is
        // always hidden here.
        MnuCompare.Visible = false;

        // e.X and e.Y are relative to the clicked cell. Adding the origin of the cell's display
        // rectangle therefore places the menu at the mouse position inside the grid.
        PopupMenu.Show(DgvIdent, r.Left + e.X, r.Top + e.Y);
      }
    }
    #endregion

    #region ********  Events  ********
    #region ********  PopupMenu  ********
    private void MnuDownload_Click(object sender, EventArgs e)
    {
      IdentData datum;
      Boolean found = false;
      Boolean changed = false;

      // SelRow can point past the end if the list was refilled with fewer rows since the
      // right-click; out-of-range values return without changes.
      if ((SelRow < 0) || (SelRow >= DgvIdent.RowCount))
      {
        return;
      }

      datum = (IdentData)identDataBindingSource[SelRow];

      // hat das/ein Element mit den genauen Werten bereits in
      // die Offline-liste an Position sel.Row ?
      found = false;
      foreach (KeyValuePair<int, IdentData> p in OfflList)
      {
        if (p.Key == datum.GetHashCode())
        {
          found = true;
          break;
        }
      }

      if (found == false)
      {
        // Same single-entry add as in BtnDownload_Click, followed below by the same MainForm calls
        // and refill.
        MainForm.AsDatei.IdentList.Add(new IdentData(datum));
        changed = true;
      }

      if (changed == true)
      {
        MainForm.Instance.SetDirty(true, Typ, STyp);
        MainForm.Instance.DataChanged(Typ, STyp);
        MainForm.Instance.SyncAutoComplete();

        // wiederholen da ja eigentlich die Differenzliste dargestellt werden muesste
        SetList(Typ, STyp);
      }

      // doch wieder alle Selektierungen checken
      DgvIdent.Rows[SelRow].Selected = false;
    }

    private void MnuCompare_Click(object sender, EventArgs e)
    {
      return;
    }
    #endregion

    /// <summary>
    /// sortieren
    /// </summary>
    private void DgvIdent_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      // sender is DgvIdent, the only grid wired to this handler.
      DataGridView grid = sender as DataGridView;
      DataGridViewColumn newColumn = grid.Columns[e.ColumnIndex];
      SortOrder oldSort;
      oldSort = newColumn.HeaderCell.SortGlyphDirection;

      // andere loeschen
      foreach (DataGridViewColumn col in grid.Columns)
      {
        // Only one column carries a sort arrow at a time, which Order relies on when it searches
        // for the arrowed column.
        if (col.Index != e.ColumnIndex)
        {
          col.HeaderCell.SortGlyphDirection = SortOrder.None;
        }
      }

      // wechseln
      // initial und wenn None geklickt aufsteigend
      // byte Enumeration 0, 1, 2
      if ((oldSort == SortOrder.None) ||
          (oldSort == SortOrder.Descending))
      {
        // The arrow cycles: None or Descending becomes Ascending, and Ascending becomes
        // Descending. Example: first click Ascending, second Descending, third Ascending again.
        oldSort = SortOrder.Ascending;
      }
      else
      {
        oldSort = SortOrder.Descending;
      }
      newColumn.HeaderCell.SortGlyphDirection = oldSort;

      // setze aktuelle Spalte
      Order(grid, e.ColumnIndex);
    }

    /// <summary>
    /// update - sortiertes binding Data im grid
    /// </summary>
    private void Order(DataGridView dgv, int idx = -1)
    {
      // The cast holds for DgvIdent, whose DataSource is identDataBindingSource. Sorting happens
      // only here; SetList refills in FindAll order without calling this method.
      System.Windows.Forms.BindingSource data = (System.Windows.Forms.BindingSource)dgv.DataSource;
      DataGridViewColumn sortColumn = null;
      SortOrder sortOrder = SortOrder.None;
      List<IdentData> sortedData = new List<IdentData>();

      // ungueltige Idx
      if (idx > dgv.Columns.Count)
      {
        // Indices above the column count return at once; idx -1 means the arrowed column is
        // searched for below.
        return;
      }

      // update nur der gerade aktiven Spalte - Sortierung
      // durch click
      if (idx > -1)
      {
        sortColumn = dgv.Columns[idx];
        sortOrder = sortColumn.HeaderCell.SortGlyphDirection;
      }
      else
      {
        // ist ansonsten aus Daten ableitbar
        foreach (DataGridViewColumn col in dgv.Columns)
        {
          // The first column with an arrow is used. If no column has one, the check below returns
          // without sorting.
          if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
          {
            sortColumn = col;
            sortOrder = sortColumn.HeaderCell.SortGlyphDirection;
            break;
          }
        }
      }

      // Abbruch
      if ((sortColumn == null) ||
          (sortOrder == SortOrder.None))
      {
        return;
      }

      // sortiere datacontainer entspr. der Spaltensortierung
      foreach (IdentData data_item in data)
      {
        // Items are copied out so IdentComparer can sort them by the column's DataPropertyName,
        // such as Name or Value03.
        sortedData.Add(data_item);
      }

      // idx nur in DLL public - deshalb bind-order verwenden
      sortedData.Sort(new IdentComparer(sortColumn.DataPropertyName, sortOrder));

      // update Anzeige - links unten wird gecleart
      data.Clear();
      // Re-adding the sorted items rebuilds the binding source, so grid rows and binding indices
      // stay aligned for CellPainting and the popup.
      foreach (IdentData item in sortedData)
      {
        data.Add(item);
      }

      // update Sortierpfeil der Spaltenueberschrift
      sortColumn.HeaderCell.SortGlyphDirection = sortOrder;
    }

    #endregion

    #region ********* Effekt fuer Maus **********
    private void ToolStripButton_MouseEnter(object sender, EventArgs e)
    {
      // Only the first enter saves the cursor; a second enter before a leave would otherwise save
      // Hand and lose the original.
      if (SavedCursor == null)
      {
        if (sender is ToolStripButton)
        {
          ToolStrip m = ((ToolStripButton)sender).Owner;
          SavedCursor = m.Cursor;
          m.Cursor = Cursors.Hand;
        }
      }
    }

    private void ToolStripButton_MouseLeave(object sender, EventArgs e)
    {
      // Restores only what MouseEnter saved and resets the field, so the next enter saves again.
      if (SavedCursor != null)
      {
        if (sender is ToolStripButton)
        {
          ToolStrip m = ((ToolStripButton)sender).Owner;
          m.Cursor = SavedCursor;
          SavedCursor = null;
        }
      }
    }
    #endregion

    private void IdentifierOnlineForm_Load(object sender, EventArgs e)
    {
      // The window takes the main window's icon when it loads.
      this.Icon = MainForm.Instance.Icon;
    }

    protected override void Dispose(bool disposing)
    {
      // components is released only on explicit disposal, and the base class then disposes the
      // controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls, wires the event handlers and loads texts, images and sizes from the
    /// form's resources. The order in which columns are added to DgvIdent fixes the indices that
    /// CellPainting and Shown use, so reordering columns requires changing those too. Every cell is
    /// read-only and rows are selected whole.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentifierOnlineForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.Toolbar = new System.Windows.Forms.ToolStrip();
      this.BtnRefresh = new System.Windows.Forms.ToolStripButton();
      this.BtnDownload = new System.Windows.Forms.ToolStripButton();
      this.BtnUpload = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.BtnJoints = new System.Windows.Forms.ToolStripButton();
      this.BtnTrans = new System.Windows.Forms.ToolStripButton();
      this.BtnReals = new System.Windows.Forms.ToolStripButton();
      this.BtnInteger = new System.Windows.Forms.ToolStripButton();
      this.BtnStrings = new System.Windows.Forms.ToolStripButton();
      this.BtnSignals = new System.Windows.Forms.ToolStripButton();
      this.BtnBools = new System.Windows.Forms.ToolStripButton();
      this.BtnTools = new System.Windows.Forms.ToolStripButton();
      this.BtnBase = new System.Windows.Forms.ToolStripButton();
      this.BtnFrames = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.TsLbIdentType = new System.Windows.Forms.ToolStripLabel();
      this.DgvIdent = new System.Windows.Forms.DataGridView();
      this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nameArrayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.typDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.value01DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.value01DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
      this.isSigOutputDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.isSigInputDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.isSigInternDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.identDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.PopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.MnuDownload = new System.Windows.Forms.ToolStripMenuItem();
      this.MnuCompare = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.Toolbar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DgvIdent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).BeginInit();
      this.PopupMenu.SuspendLayout();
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
      this.splitContainer1.Panel1.Controls.Add(this.Toolbar);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.DgvIdent);
      // 
      // Toolbar
      // 
      resources.ApplyResources(this.Toolbar, "Toolbar");
      this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.Toolbar.ImageScalingSize = new System.Drawing.Size(22, 22);
      this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnRefresh,
            this.BtnDownload,
            this.BtnUpload,
            this.toolStripSeparator2,
            this.BtnJoints,
            this.BtnTrans,
            this.BtnReals,
            this.BtnInteger,
            this.BtnStrings,
            this.BtnSignals,
            this.BtnBools,
            this.BtnTools,
            this.BtnBase,
            this.BtnFrames,
            this.toolStripSeparator5,
            this.TsLbIdentType});
      this.Toolbar.Name = "Toolbar";
      // 
      // BtnRefresh
      // 
      this.BtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.BtnRefresh, "BtnRefresh");
      this.BtnRefresh.Name = "BtnRefresh";
      this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
      this.BtnRefresh.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnRefresh.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnDownload
      // 
      this.BtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.BtnDownload, "BtnDownload");
      this.BtnDownload.Name = "BtnDownload";
      this.BtnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
      this.BtnDownload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnDownload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnUpload
      // 
      this.BtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.BtnUpload, "BtnUpload");
      this.BtnUpload.Name = "BtnUpload";
      this.BtnUpload.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnUpload.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // BtnJoints
      // 
      this.BtnJoints.CheckOnClick = true;
      resources.ApplyResources(this.BtnJoints, "BtnJoints");
      this.BtnJoints.Name = "BtnJoints";
      this.BtnJoints.Click += new System.EventHandler(this.BtnJoints_Click);
      this.BtnJoints.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnJoints.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnTrans
      // 
      this.BtnTrans.CheckOnClick = true;
      resources.ApplyResources(this.BtnTrans, "BtnTrans");
      this.BtnTrans.Name = "BtnTrans";
      this.BtnTrans.Click += new System.EventHandler(this.BtnTrans_Click);
      this.BtnTrans.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnTrans.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnReals
      // 
      this.BtnReals.CheckOnClick = true;
      resources.ApplyResources(this.BtnReals, "BtnReals");
      this.BtnReals.Name = "BtnReals";
      this.BtnReals.Click += new System.EventHandler(this.BtnReals_Click);
      this.BtnReals.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnReals.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnInteger
      // 
      this.BtnInteger.CheckOnClick = true;
      resources.ApplyResources(this.BtnInteger, "BtnInteger");
      this.BtnInteger.Name = "BtnInteger";
      this.BtnInteger.Click += new System.EventHandler(this.BtnInteger_Click);
      this.BtnInteger.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnInteger.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnStrings
      // 
      this.BtnStrings.CheckOnClick = true;
      resources.ApplyResources(this.BtnStrings, "BtnStrings");
      this.BtnStrings.Name = "BtnStrings";
      this.BtnStrings.Click += new System.EventHandler(this.BtnStrings_Click);
      this.BtnStrings.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnStrings.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnSignals
      // 
      this.BtnSignals.CheckOnClick = true;
      resources.ApplyResources(this.BtnSignals, "BtnSignals");
      this.BtnSignals.Name = "BtnSignals";
      this.BtnSignals.Click += new System.EventHandler(this.BtnSignals_Click);
      this.BtnSignals.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnSignals.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnBools
      // 
      this.BtnBools.CheckOnClick = true;
      resources.ApplyResources(this.BtnBools, "BtnBools");
      this.BtnBools.Name = "BtnBools";
      this.BtnBools.Click += new System.EventHandler(this.BtnBools_Click);
      this.BtnBools.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnBools.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnTools
      // 
      this.BtnTools.CheckOnClick = true;
      resources.ApplyResources(this.BtnTools, "BtnTools");
      this.BtnTools.Name = "BtnTools";
      this.BtnTools.Click += new System.EventHandler(this.BtnTools_Click);
      this.BtnTools.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnTools.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnBase
      // 
      this.BtnBase.CheckOnClick = true;
      resources.ApplyResources(this.BtnBase, "BtnBase");
      this.BtnBase.Name = "BtnBase";
      this.BtnBase.Click += new System.EventHandler(this.BtnBase_Click);
      this.BtnBase.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnBase.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // BtnFrames
      // 
      this.BtnFrames.CheckOnClick = true;
      resources.ApplyResources(this.BtnFrames, "BtnFrames");
      this.BtnFrames.Name = "BtnFrames";
      this.BtnFrames.Click += new System.EventHandler(this.BtnFrames_Click);
      this.BtnFrames.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
      this.BtnFrames.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // TsLbIdentType
      // 
      resources.ApplyResources(this.TsLbIdentType, "TsLbIdentType");
      this.TsLbIdentType.ForeColor = System.Drawing.Color.Blue;
      this.TsLbIdentType.Name = "TsLbIdentType";
      // 
      // DgvIdent
      // 
      this.DgvIdent.AllowUserToAddRows = false;
      this.DgvIdent.AllowUserToDeleteRows = false;
      this.DgvIdent.AllowUserToResizeRows = false;
      this.DgvIdent.AutoGenerateColumns = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.DgvIdent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.DgvIdent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DgvIdent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.nameArrayDataGridViewTextBoxColumn,
            this.typDataGridViewTextBoxColumn,
            this.value01DataGridViewTextBoxColumn,
            this.value01DataGridViewCheckBoxColumn,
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
            this.commentDataGridViewTextBoxColumn,
            this.isSigOutputDataGridViewCheckBoxColumn,
            this.isSigInputDataGridViewCheckBoxColumn,
            this.isSigInternDataGridViewCheckBoxColumn});
      this.DgvIdent.DataSource = this.identDataBindingSource;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.DgvIdent.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.DgvIdent, "DgvIdent");
      this.DgvIdent.Name = "DgvIdent";
      this.DgvIdent.ReadOnly = true;
      this.DgvIdent.RowTemplate.Height = 18;
      this.DgvIdent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.DgvIdent.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvIdent_CellMouseDown);
      this.DgvIdent.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgvIdent_CellPainting);
      this.DgvIdent.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvIdent_ColumnHeaderMouseClick);
      // 
      // nameDataGridViewTextBoxColumn
      // 
      this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
      resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
      this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
      this.nameDataGridViewTextBoxColumn.ReadOnly = true;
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
      this.typDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value01DataGridViewTextBoxColumn
      // 
      this.value01DataGridViewTextBoxColumn.DataPropertyName = "Value01";
      resources.ApplyResources(this.value01DataGridViewTextBoxColumn, "value01DataGridViewTextBoxColumn");
      this.value01DataGridViewTextBoxColumn.Name = "value01DataGridViewTextBoxColumn";
      this.value01DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value01DataGridViewCheckBoxColumn
      // 
      this.value01DataGridViewCheckBoxColumn.DataPropertyName = "Value01";
      resources.ApplyResources(this.value01DataGridViewCheckBoxColumn, "value01DataGridViewCheckBoxColumn");
      this.value01DataGridViewCheckBoxColumn.Name = "value01DataGridViewCheckBoxColumn";
      this.value01DataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // value02DataGridViewTextBoxColumn
      // 
      this.value02DataGridViewTextBoxColumn.DataPropertyName = "Value02";
      resources.ApplyResources(this.value02DataGridViewTextBoxColumn, "value02DataGridViewTextBoxColumn");
      this.value02DataGridViewTextBoxColumn.Name = "value02DataGridViewTextBoxColumn";
      this.value02DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value03DataGridViewTextBoxColumn
      // 
      this.value03DataGridViewTextBoxColumn.DataPropertyName = "Value03";
      resources.ApplyResources(this.value03DataGridViewTextBoxColumn, "value03DataGridViewTextBoxColumn");
      this.value03DataGridViewTextBoxColumn.Name = "value03DataGridViewTextBoxColumn";
      this.value03DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value04DataGridViewTextBoxColumn
      // 
      this.value04DataGridViewTextBoxColumn.DataPropertyName = "Value04";
      resources.ApplyResources(this.value04DataGridViewTextBoxColumn, "value04DataGridViewTextBoxColumn");
      this.value04DataGridViewTextBoxColumn.Name = "value04DataGridViewTextBoxColumn";
      this.value04DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value05DataGridViewTextBoxColumn
      // 
      this.value05DataGridViewTextBoxColumn.DataPropertyName = "Value05";
      resources.ApplyResources(this.value05DataGridViewTextBoxColumn, "value05DataGridViewTextBoxColumn");
      this.value05DataGridViewTextBoxColumn.Name = "value05DataGridViewTextBoxColumn";
      this.value05DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value06DataGridViewTextBoxColumn
      // 
      this.value06DataGridViewTextBoxColumn.DataPropertyName = "Value06";
      resources.ApplyResources(this.value06DataGridViewTextBoxColumn, "value06DataGridViewTextBoxColumn");
      this.value06DataGridViewTextBoxColumn.Name = "value06DataGridViewTextBoxColumn";
      this.value06DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value07DataGridViewTextBoxColumn
      // 
      this.value07DataGridViewTextBoxColumn.DataPropertyName = "Value07";
      resources.ApplyResources(this.value07DataGridViewTextBoxColumn, "value07DataGridViewTextBoxColumn");
      this.value07DataGridViewTextBoxColumn.Name = "value07DataGridViewTextBoxColumn";
      this.value07DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value08DataGridViewTextBoxColumn
      // 
      this.value08DataGridViewTextBoxColumn.DataPropertyName = "Value08";
      resources.ApplyResources(this.value08DataGridViewTextBoxColumn, "value08DataGridViewTextBoxColumn");
      this.value08DataGridViewTextBoxColumn.Name = "value08DataGridViewTextBoxColumn";
      this.value08DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value09DataGridViewTextBoxColumn
      // 
      this.value09DataGridViewTextBoxColumn.DataPropertyName = "Value09";
      resources.ApplyResources(this.value09DataGridViewTextBoxColumn, "value09DataGridViewTextBoxColumn");
      this.value09DataGridViewTextBoxColumn.Name = "value09DataGridViewTextBoxColumn";
      this.value09DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value10DataGridViewTextBoxColumn
      // 
      this.value10DataGridViewTextBoxColumn.DataPropertyName = "Value10";
      resources.ApplyResources(this.value10DataGridViewTextBoxColumn, "value10DataGridViewTextBoxColumn");
      this.value10DataGridViewTextBoxColumn.Name = "value10DataGridViewTextBoxColumn";
      this.value10DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value11DataGridViewTextBoxColumn
      // 
      this.value11DataGridViewTextBoxColumn.DataPropertyName = "Value11";
      resources.ApplyResources(this.value11DataGridViewTextBoxColumn, "value11DataGridViewTextBoxColumn");
      this.value11DataGridViewTextBoxColumn.Name = "value11DataGridViewTextBoxColumn";
      this.value11DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value12DataGridViewTextBoxColumn
      // 
      this.value12DataGridViewTextBoxColumn.DataPropertyName = "Value12";
      resources.ApplyResources(this.value12DataGridViewTextBoxColumn, "value12DataGridViewTextBoxColumn");
      this.value12DataGridViewTextBoxColumn.Name = "value12DataGridViewTextBoxColumn";
      this.value12DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value13DataGridViewTextBoxColumn
      // 
      this.value13DataGridViewTextBoxColumn.DataPropertyName = "Value13";
      resources.ApplyResources(this.value13DataGridViewTextBoxColumn, "value13DataGridViewTextBoxColumn");
      this.value13DataGridViewTextBoxColumn.Name = "value13DataGridViewTextBoxColumn";
      this.value13DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value14DataGridViewTextBoxColumn
      // 
      this.value14DataGridViewTextBoxColumn.DataPropertyName = "Value14";
      resources.ApplyResources(this.value14DataGridViewTextBoxColumn, "value14DataGridViewTextBoxColumn");
      this.value14DataGridViewTextBoxColumn.Name = "value14DataGridViewTextBoxColumn";
      this.value14DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value15DataGridViewTextBoxColumn
      // 
      this.value15DataGridViewTextBoxColumn.DataPropertyName = "Value15";
      resources.ApplyResources(this.value15DataGridViewTextBoxColumn, "value15DataGridViewTextBoxColumn");
      this.value15DataGridViewTextBoxColumn.Name = "value15DataGridViewTextBoxColumn";
      this.value15DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value16DataGridViewTextBoxColumn
      // 
      this.value16DataGridViewTextBoxColumn.DataPropertyName = "Value16";
      resources.ApplyResources(this.value16DataGridViewTextBoxColumn, "value16DataGridViewTextBoxColumn");
      this.value16DataGridViewTextBoxColumn.Name = "value16DataGridViewTextBoxColumn";
      this.value16DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value17DataGridViewTextBoxColumn
      // 
      this.value17DataGridViewTextBoxColumn.DataPropertyName = "Value17";
      resources.ApplyResources(this.value17DataGridViewTextBoxColumn, "value17DataGridViewTextBoxColumn");
      this.value17DataGridViewTextBoxColumn.Name = "value17DataGridViewTextBoxColumn";
      this.value17DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value18DataGridViewTextBoxColumn
      // 
      this.value18DataGridViewTextBoxColumn.DataPropertyName = "Value18";
      resources.ApplyResources(this.value18DataGridViewTextBoxColumn, "value18DataGridViewTextBoxColumn");
      this.value18DataGridViewTextBoxColumn.Name = "value18DataGridViewTextBoxColumn";
      this.value18DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value19DataGridViewTextBoxColumn
      // 
      this.value19DataGridViewTextBoxColumn.DataPropertyName = "Value19";
      resources.ApplyResources(this.value19DataGridViewTextBoxColumn, "value19DataGridViewTextBoxColumn");
      this.value19DataGridViewTextBoxColumn.Name = "value19DataGridViewTextBoxColumn";
      this.value19DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // value20DataGridViewTextBoxColumn
      // 
      this.value20DataGridViewTextBoxColumn.DataPropertyName = "Value20";
      resources.ApplyResources(this.value20DataGridViewTextBoxColumn, "value20DataGridViewTextBoxColumn");
      this.value20DataGridViewTextBoxColumn.Name = "value20DataGridViewTextBoxColumn";
      this.value20DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // valueStringDataGridViewTextBoxColumn
      // 
      this.valueStringDataGridViewTextBoxColumn.DataPropertyName = "ValueString";
      resources.ApplyResources(this.valueStringDataGridViewTextBoxColumn, "valueStringDataGridViewTextBoxColumn");
      this.valueStringDataGridViewTextBoxColumn.Name = "valueStringDataGridViewTextBoxColumn";
      this.valueStringDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // commentDataGridViewTextBoxColumn
      // 
      this.commentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
      resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
      this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
      this.commentDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // isSigOutputDataGridViewCheckBoxColumn
      // 
      this.isSigOutputDataGridViewCheckBoxColumn.DataPropertyName = "IsSigOutput";
      resources.ApplyResources(this.isSigOutputDataGridViewCheckBoxColumn, "isSigOutputDataGridViewCheckBoxColumn");
      this.isSigOutputDataGridViewCheckBoxColumn.Name = "isSigOutputDataGridViewCheckBoxColumn";
      this.isSigOutputDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // isSigInputDataGridViewCheckBoxColumn
      // 
      this.isSigInputDataGridViewCheckBoxColumn.DataPropertyName = "IsSigInput";
      resources.ApplyResources(this.isSigInputDataGridViewCheckBoxColumn, "isSigInputDataGridViewCheckBoxColumn");
      this.isSigInputDataGridViewCheckBoxColumn.Name = "isSigInputDataGridViewCheckBoxColumn";
      this.isSigInputDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // isSigInternDataGridViewCheckBoxColumn
      // 
      this.isSigInternDataGridViewCheckBoxColumn.DataPropertyName = "IsSigIntern";
      resources.ApplyResources(this.isSigInternDataGridViewCheckBoxColumn, "isSigInternDataGridViewCheckBoxColumn");
      this.isSigInternDataGridViewCheckBoxColumn.Name = "isSigInternDataGridViewCheckBoxColumn";
      this.isSigInternDataGridViewCheckBoxColumn.ReadOnly = true;
      // 
      // identDataBindingSource
      // 
      this.identDataBindingSource.DataSource = typeof(IdentData);
      // 
      // PopupMenu
      // 
      this.PopupMenu.ImageScalingSize = new System.Drawing.Size(22, 22);
      this.PopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuDownload,
            this.MnuCompare});
      this.PopupMenu.Name = "PopupMenu";
      resources.ApplyResources(this.PopupMenu, "PopupMenu");
      // 
      // MnuDownload
      // 
      resources.ApplyResources(this.MnuDownload, "MnuDownload");
      this.MnuDownload.Name = "MnuDownload";
      this.MnuDownload.Click += new System.EventHandler(this.MnuDownload_Click);
      // 
      // MnuCompare
      // 
      this.MnuCompare.Name = "MnuCompare";
      resources.ApplyResources(this.MnuCompare, "MnuCompare");
      this.MnuCompare.Click += new System.EventHandler(this.MnuCompare_Click);
      // 
      // IdentifierOnlineForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer1);
      this.Name = "IdentifierOnlineForm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IdentifierOnlineForm_FormClosing);
      this.Load += new System.EventHandler(this.IdentifierOnlineForm_Load);
      this.Shown += new System.EventHandler(this.IdentifierOnlineForm_Shown);
      this.VisibleChanged += new System.EventHandler(this.IdentifierOnlineForm_VisibleChanged);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.Toolbar.ResumeLayout(false);
      this.Toolbar.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DgvIdent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.identDataBindingSource)).EndInit();
      this.PopupMenu.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}

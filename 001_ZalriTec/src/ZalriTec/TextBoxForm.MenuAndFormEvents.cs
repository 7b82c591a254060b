/*
 * Handles the context-menu and button actions of a program editor window, together with its
 * hosting and selection events. Most menu handlers start from the identifier under the
 * right-click, read from the text field NeuBezeich or from the IdentData or string stored in
 * CmRechtsKlick.Tag. They create new string, joint or trans identifiers through EditIdentDataForm,
 * maintain keyword help in InitManager's HelpList, manage the program's local variables, or send
 * text commands through MainForm.Instance.SendCommandsToRobot. The form events move the editor
 * between a tab page and a stand-alone window and remember the last window geometry. They also
 * keep the line, column and same-word labels current as the selection moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using As_Datei;
using AsAutocomplete;
using AsConfig;
using FastColoredTextBoxNS;
using ZalriTec.TabEditors;
using ZalriTec.TextBoxTools;

namespace ZalriTec
{
  public partial class TextBoxForm : Form
  {
    #region Textbox Menu Events

    /// <summary>
    /// Variablen als String ins Programm uebernehmen
    /// </summary>
    private void MnuAddAsString_Click(object sender, EventArgs e)
    {
      // Builds a string identifier from NeuBezeich, checks its name and length, then opens
      // EditIdentDataForm in New mode. Any failed check returns before the dialog is created.
      IdentData Id = new IdentData();
      int StPos, EdPos;
      bool isArray = false;
      string s;
      string[] tmp;
      int[] idx = { -1, -1, -1 };                       // maximal 3D

      // Kennung 
      Id.Typ = ASTypes.Strings;

      // The text in brackets holds up to three comma-separated indices. For example, "$A[2,5]"
      // gives idx {2,5,-1} and the name "$A". A part that does not parse as a number, or lies
      // outside the Int16 range, becomes 0, parts after the third are ignored, and -1 marks an
      // unused dimension.
      StPos = NeuBezeich.IndexOf("[");                  // Feld? 
      if (StPos > -1)                                   // Ja!
      {
        EdPos = NeuBezeich.IndexOf("]");

        if (EdPos > -1)
        {
          // Takes the text strictly between the first "[" and the first "]", so "$A[2,5]" gives
          // "2,5".
          s = NeuBezeich.Substring(StPos + 1, EdPos - StPos - 1);
          tmp = s.Split(',');
          decimal dec;
          for (int i = 0; (i < tmp.Count()) && (i < 3); i++)
          {

            // The range test uses Math.Round, so Convert.ToInt16 cannot overflow. Both round to
            // the nearest integer with ties to even, so "2.7" gives 3 and "2.5" gives 2.
            if (Decimal.TryParse(tmp[i], out dec) && Math.Round(dec) >= Int16.MinValue && Math.Round(dec) <= Int16.MaxValue)
              idx[i] = Convert.ToInt16(dec);
            else
              idx[i] = 0;
          }
        }

        // Cuts everything from the first "[" even when no "]" follows. For "$A[" the name becomes
        // "$A", isArray is true and all three indices stay -1.
        NeuBezeich = NeuBezeich.Remove(StPos);
        isArray = true;
      }


      Id.Name = NeuBezeich;
      // A string name needs "$", then a letter, then any letters, digits, "_" or ".". "$A1"
      // passes, while "$1A" and "A1" fail, show a warning and end the handler.
      if (!Regex.IsMatch(Id.Name, @"^\$[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
      {
        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // The length limit counts the "$". Answering Yes keeps the longer name, and only No aborts.
      if (Id.Name.Length > 16)
      {
        DialogResult dr = MessageBox.Show(MainForm.rm.GetString("name_to_long_question"), MainForm.rm.GetString("warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (dr == DialogResult.No)
          return;
      }

      Id.IsArray = isArray;

      // All three slots are written, so unused dimensions reach Id as -1.
      for (int i = 0; i < 3; i++)
      {
        Id.SetArrayIndex(i, idx[i]);
      }

      EditIdentDataForm EId = new EditIdentDataForm();
      EId.Id = Id;
      EId.Mode = IdentMode.New;
      EId.NodeTyp = NodeDataTyp.Strings;
      // Array fields in the dialog are editable only for bracketed names, and AllowTypEdit false
      // keeps the type fixed to Strings.
      EId.AllowArrayEdit = isArray;
      EId.AllowArrayField = isArray;
      EId.AllowTypEdit = false;
      DialogResult Ok = EId.ShowDialog();
      // StrChanged receives the negation of the dialog's SendOk flag and is skipped entirely when
      // the dialog is cancelled.
      if (Ok == DialogResult.OK)
        mainForm.StrChanged(!EId.SendOk);

      // let's the event-function of identform-EditIdent do the work
      
    }

    /// <summary>
    /// Punkt als Joint ins Programm uebernehmen
    /// </summary>
    private void MnuAddAsJoint_Click(object sender, EventArgs e)
    {
      // Same flow as the string handler, but it builds a Joints identifier and uses its own name
      // pattern.
      IdentData Id = new IdentData();
      int StPos, EdPos;
      bool isArray = false;
      string s;
      string[] tmp;
      int[] idx = { -1, -1, -1 };                       // maximal 3D

      // Kennung 
      Id.Typ = ASTypes.Joints;

      StPos = NeuBezeich.IndexOf("[");                  // Feld? 
      if (StPos > -1)                                   // Ja!
      {
        EdPos = NeuBezeich.IndexOf("]");

        if (EdPos > -1)
        {
          s = NeuBezeich.Substring(StPos + 1, EdPos - StPos - 1);
          tmp = s.Split(',');
          decimal dec;
          for (int i = 0; (i < tmp.Count()) && (i < 3); i++)
          {

            if (Decimal.TryParse(tmp[i], out dec) && Math.Round(dec) >= Int16.MinValue && Math.Round(dec) <= Int16.MaxValue)
              idx[i] = Convert.ToInt16(dec);
            else
              idx[i] = 0;
          }
        }

        NeuBezeich = NeuBezeich.Remove(StPos);
        isArray = true;
      }


      Id.Name = NeuBezeich;
      // Joint names start with "#" and then a letter, so "#P1" passes and "$P1" fails.
      if (!Regex.IsMatch(Id.Name, @"^#[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
      {
        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (Id.Name.Length > 16)
      {
        DialogResult dr = MessageBox.Show(MainForm.rm.GetString("name_to_long_question"), MainForm.rm.GetString("warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (dr == DialogResult.No)
          return;
      }

      Id.IsArray = isArray;

      for (int i = 0; i < 3; i++)
      {
        Id.SetArrayIndex(i, idx[i]);
      }

      EditIdentDataForm EId = new EditIdentDataForm();
      EId.Id = Id;
      EId.Mode = IdentMode.New;
      EId.NodeTyp = NodeDataTyp.Joints;
      EId.AllowArrayEdit = isArray;
      EId.AllowArrayField = isArray;
      EId.AllowTypEdit = false;
      DialogResult Ok = EId.ShowDialog();
      if (Ok == DialogResult.OK)
        mainForm.JointsChanged(!EId.SendOk);

      // let's the event-function of identform-EditIdent do the work
    }

    /// <summary>
    /// Punkt als Trans ins Programm uebernehmen
    /// </summary>
    private void MnuAddAsTrans_Click(object sender, EventArgs e)
    {
      // Same flow again for Trans identifiers. The name has no prefix character, and the length
      // limit is 15 instead of 16.
      IdentData Id = new IdentData();
      int StPos, EdPos;
      bool isArray = false;
      string s;
      string[] tmp;
      int[] idx = { -1, -1, -1 };                       // maximal 3D

      // Kennung 
      Id.Typ = ASTypes.Trans;

      StPos = NeuBezeich.IndexOf("[");                  // Feld? 
      if (StPos > -1)                                   // Ja!
      {
        EdPos = NeuBezeich.IndexOf("]");

        if (EdPos > -1)
        {
          s = NeuBezeich.Substring(StPos + 1, EdPos - StPos - 1);
          tmp = s.Split(',');
          decimal dec;
          for (int i = 0; (i < tmp.Count()) && (i < 3); i++)
          {

            if (Decimal.TryParse(tmp[i], out dec) && Math.Round(dec) >= Int16.MinValue && Math.Round(dec) <= Int16.MaxValue)
              idx[i] = Convert.ToInt16(dec);
            else
              idx[i] = 0;
          }
        }

        NeuBezeich = NeuBezeich.Remove(StPos);
        isArray = true;
      }


      Id.Name = NeuBezeich;
      // A trans name starts directly with a letter, so "P1" passes while "#P1" fails.
      if (!Regex.IsMatch(Id.Name, @"^[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
      {
        MessageBox.Show(MainForm.rm.GetString("identform_wrong_name"), MainForm.rm.GetString("warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (Id.Name.Length > 15)
      {
        DialogResult dr = MessageBox.Show(MainForm.rm.GetString("name_to_long_question"), MainForm.rm.GetString("warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (dr == DialogResult.No)
          return;
      }
      Id.IsArray = isArray;

      for (int i = 0; i < 3; i++)
      {
        Id.SetArrayIndex(i, idx[i]);
      }

      EditIdentDataForm EId = new EditIdentDataForm();
      EId.Id = Id;
      EId.Mode = IdentMode.New;
      EId.NodeTyp = NodeDataTyp.Trans;
      EId.AllowArrayEdit = isArray;
      EId.AllowArrayField = isArray;
      EId.AllowTypEdit = false;
      DialogResult Ok = EId.ShowDialog();
      if (Ok == DialogResult.OK)
      {
        // The flags are read after the dialog has closed and are tested in the order tool, base,
        // frame. Exactly one list refresh runs, and a plain trans goes to TransChanged.
        if (Id.IsTool) mainForm.ToolsChanged(!EId.SendOk);
        else if (Id.IsBase) mainForm.BaseChanged(!EId.SendOk);
        else if (Id.IsFrame) mainForm.FramesChanged(!EId.SendOk);
        else mainForm.TransChanged(!EId.SendOk);
      }

      // let's the event-function of identform-EditIdent do the work
    }

    /// <summary>
    /// Variable in anderen Programmen suchen
    /// </summary>
    private void MnuSearchIdent_Click(object sender, EventArgs e)
    {
      // Anything other than an IdentData in the tag leaves the menu item without effect. The
      // search form opens modeless, owned by this window.
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        SearchIdentifierForm Sif = new SearchIdentifierForm(mainForm);
        Sif.Id = Id;
        Sif.Show(this);
      }
    }
    private void MnuKwHelpAdd_Click(object sender, EventArgs e)
    {
      // The dialog is created before the duplicate check. The lookup uses NeuBezeich as typed,
      // while the new entry is stored under the upper-cased keyword.
      AddOrEditKwHelpForm Ke = new AddOrEditKwHelpForm();
      if (InitManager.Instance.HelpList.ContainsKey(NeuBezeich))
        return;

      Ke.Mode = KwModus.Add;
      Ke.Keyword = NeuBezeich;
      Ke.Helptext = "";

      Ke.ShowDialog();

      if (Ke.DialogResult == System.Windows.Forms.DialogResult.OK)
      {
        // WriteKeywordHelp runs after every change to the list, so each accepted edit is written
        // out at once.
        InitManager.Instance.HelpList.Add(Ke.Keyword.ToUpper(), Ke.Helptext);
        InitManager.Instance.WriteKeywordHelp();
      }
    }
    private void MnuKwHelpEdit_Click(object sender, EventArgs e)
    {
      AddOrEditKwHelpForm Ke = new AddOrEditKwHelpForm();
      if (!InitManager.Instance.HelpList.ContainsKey(NeuBezeich))
        return;

      String Tx;
      // The current help text is passed into the dialog so it opens pre-filled.
      InitManager.Instance.HelpList.TryGetValue(NeuBezeich, out Tx);

      Ke.Mode = KwModus.Edit;
      Ke.Keyword = NeuBezeich;
      Ke.Helptext = Tx;

      Ke.ShowDialog();

      if (Ke.DialogResult == System.Windows.Forms.DialogResult.OK)
      {
        // The old key is removed before the new one is added, so a keyword renamed in the dialog
        // replaces its entry rather than sitting beside it.
        InitManager.Instance.HelpList.Remove(NeuBezeich);
        InitManager.Instance.HelpList.Add(Ke.Keyword.ToUpper(), Ke.Helptext);
        InitManager.Instance.WriteKeywordHelp();
      }
    }
    private void MnuKwHelpDelete_Click(object sender, EventArgs e)
    {
      if (!InitManager.Instance.HelpList.ContainsKey(NeuBezeich))
        return;

      // Deletion happens only after an explicit Yes, and the list is written out again afterwards.
      DialogResult Ok = MessageBox.Show(MainForm.rm.GetString("delete_keyword_help"), MainForm.rm.GetString("Question"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (Ok == System.Windows.Forms.DialogResult.Yes)
      {
        InitManager.Instance.HelpList.Remove(NeuBezeich);
        InitManager.Instance.WriteKeywordHelp();
      }
    }
    /// <summary>
    /// Variable zur Ueberwaschung hizu fuegen
    /// </summary>
    private void MnuInspectionAdd_Click(object sender, EventArgs e)
    {
      // Hands the right-clicked identifier to mainForm.AddInspect. A tag of any other type does
      // nothing.
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        if (Id != null)
          mainForm.AddInspect(Id);
      }
    }
    public void SetCursor(int line, int col, int len)
    {
      // Converts a line and column into a selection, clamping every value to the text. Each tab
      // among the first col characters of the line adds one to the column.
      int realcol = col;
      int col2 = 0;

      // A line past the end is moved to the last line.
      if (line >= TextBox.Lines.Count)
        line = TextBox.Lines.Count - 1;

      TextBox.Navigate(line);

      int linelen = TextBox.Lines[line].Length;
 
      // faked col for tabulator chars
      col2 = 0;
      // For example, on the line "\t\tX" with col 2, both tabs are counted, so realcol becomes 4.
      // It is then clamped to the line length of 3, and len is reduced to 0.
      while ((col2 < col) && (col2 < linelen))
      {
        if (TextBox.Lines[line][col2] == '\t')
          realcol= realcol+1;
        col2++;
      }
      col = realcol;

      if (col > linelen) col = linelen;

      // The selection is cut so it never runs past the end of the line, and len never goes
      // negative.
      if ((col + len) > linelen) len = linelen - col;
      if (len < 0) len = 0;

      // PlaceToPosition turns the (column, line) pair into an absolute text offset for
      // SelectionStart.
      TextBox.SelectionStart =TextBox.PlaceToPosition(new Place(col, line)); 
      TextBox.SelectionLength = len;

      // Focusing the editor makes the new selection visible to the user.
      ActiveControl = TextBox;
    }
    /// <summary>
    /// Variable zu Signal machen
    /// </summary>
    private void MnuSigSet_Click(object sender, EventArgs e)
    {
      // Like the other command items, this sends nothing unless MainForm.CommThr has started.
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        if (Id != null)
          if (MainForm.CommThr.Started)
          {
            // Application.DoEvents lets pending window messages run, so the wait cursor is drawn
            // before the command is sent.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            List<string> sc = new List<string>();
            List<string> sl = new List<string>();

            // The command is "SIGNAL " followed by Id.NameArray. A matching log line is built from
            // a resource format string.
            sc.Add(String.Format("SIGNAL {0}", Id.NameArray));
            sl.Add(String.Format(MainForm.rm.GetString("log_sig_set"), Id.NameArray));

            MainForm.Instance.SendCommandsToRobot(sc, sl, this);

            // The command and log lists are local and are cleared right after the send.
            sc.Clear(); sl.Clear();
            Cursor.Current = Cursors.Default;
          }
      }
    }
    /// <summary>
    /// Signal zuruecknehmen
    /// </summary>
    private void MnuSigReset_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        if (Id != null)
          if (MainForm.CommThr.Started)
          {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            List<string> sc = new List<string>();
            List<string> sl = new List<string>();

            // The same command with a "-" before the name, used for the reset.
            sc.Add(String.Format("SIGNAL -{0}", Id.NameArray));
            sl.Add(String.Format(MainForm.rm.GetString("log_sig_unset"), Id.NameArray));

            MainForm.Instance.SendCommandsToRobot(sc, sl, this);
            sc.Clear(); sl.Clear();
            Cursor.Current = Cursors.Default;
          }
      }
    }
    /// <summary>
    /// Variable auf TRUE setzen
    /// </summary>
    private void MnuSetTrue_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        if (Id != null)
          if (MainForm.CommThr.Started)
          {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            List<string> sc = new List<string>();
            List<string> sl = new List<string>();

            // Sends a plain assignment of TRUE to the identifier.
            sc.Add(String.Format("{0} = TRUE", Id.NameArray));
            sl.Add(String.Format(MainForm.rm.GetString("log_true"), Id.NameArray));

            MainForm.Instance.SendCommandsToRobot(sc, sl, this);
            sc.Clear(); sl.Clear();
            Cursor.Current = Cursors.Default;
          }
      }
    }
    /// <summary>
    /// Variable auf FALSE setzen
    /// </summary>
    private void MnuSetFalse_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        if (Id != null)
          if (MainForm.CommThr.Started)
          {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            List<string> sc = new List<string>();
            List<string> sl = new List<string>();

            // Sends a plain assignment of FALSE to the identifier.
            sc.Add(String.Format("{0} = FALSE", Id.NameArray));
            sl.Add(String.Format(MainForm.rm.GetString("log_false"), Id.NameArray));

            MainForm.Instance.SendCommandsToRobot(sc, sl, this);
            sc.Clear(); sl.Clear();
            Cursor.Current = Cursors.Default;
          }
      }
    }
    /// <summary>
    /// Variablenwert manuell aendern
    /// </summary>
    private void MnuChangeVal_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is IdentData)
      {
        IdentData Id = (IdentData)CmRechtsKlick.Tag;
        if (Id != null)
          if (MainForm.CommThr.Started)
          {
            // Reals and Strings open the variable-value dialog, and Joints and Trans open the
            // point-value dialog. Any other type opens nothing.
            if ((Id.Typ == ASTypes.Reals) || (Id.Typ == ASTypes.Strings))
            {
              ChangeVarValueForm cval = new ChangeVarValueForm(mainForm);
              cval.Id = Id;
              cval.ShowDialog();
            }
            if ((Id.Typ == ASTypes.Joints) || (Id.Typ == ASTypes.Trans))
            {
              ChangePointValueForm cvalp = new ChangePointValueForm(mainForm);
              cvalp.Id = Id;
              cvalp.ShowDialog();
            }
          }
      }
    }
    /// <summary>
    /// aktuelle Position in Punkt uebernehmen
    /// arme == 2 --> Leer->2, Archs
    /// </summary>
    private void MnuCurPos_Click(object sender, EventArgs e)
    {
      IdentData Id;
      if (!(CmRechtsKlick.Tag is IdentData))
        return;
      Id = (IdentData)CmRechtsKlick.Tag;

      if ((Id.Typ != ASTypes.Joints) && (Id.Typ != ASTypes.Trans))
        return;

      // -1 means no arm was chosen, which leads to the plain HERE command below.
      int arms = -1;
      // Without IsDuAro the user only confirms. With it, GetArmNrForm, seeded with Id.ArmNumber,
      // picks the arm, and Cancel aborts.
      if (!MainForm.CommThr.IsDuAro)
      {
        DialogResult Ok = MessageBox.Show(MainForm.rm.GetString("write_actual_position_text", MainForm.cul),
                                          MainForm.rm.GetString("write_actual_position_title", MainForm.cul),
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (Ok == DialogResult.No)
          return;
      }
      else
      {
        GetArmNrForm gf = new GetArmNrForm();
        gf.ArmNr = Id.ArmNumber;
        if (gf.ShowDialog(this) == DialogResult.OK)
          arms = gf.ArmNr;
        else
          return;
      }

      List<string> sc = new List<string>();
      List<string> sl = new List<string>();
      // Only arm 2 gets the "2:" prefix, giving "HERE 2:" plus the name. Arm 1, or no arm choice,
      // sends "HERE" plus the name.
      if (arms != 2)
      {
        sc.Add(String.Format("HERE {0}", Id.NameArray));
        sl.Add(String.Format(MainForm.rm.GetString("log_teach"), Id.NameArray));
      }
      else
      {
        sc.Add(String.Format("HERE 2:{0}", Id.NameArray));
        sl.Add(String.Format(MainForm.rm.GetString("log_teach"), Id.NameArray));
      }

      MainForm.Instance.SendCommandsToRobot(sc, sl, this);

      sc.Clear(); sl.Clear();

      // After the command has been sent, Id.GetAktPosValues(true, "") is called on the same
      // identifier.
      Id.GetAktPosValues(true, "");
    }
    /// <summary>
    /// aktuelle Position (relativ zu einem anderem Punkt) in Punkt uebernehmen
    /// </summary>
    private void MnuCurRelPos_Click(object sender, EventArgs e)
    {
      IdentData Id;
      IdentData Id2 = null;
      if (!(CmRechtsKlick.Tag is IdentData))
        return;
      // Unlike the plain teach item, this one checks that the communication thread has started,
      // and it only works for Trans identifiers.
      if (!MainForm.CommThr.Started)
        return;
      Id = (IdentData)CmRechtsKlick.Tag;
      if (Id == null)
        return;
      if (Id.Typ != ASTypes.Trans)
        return;


      // The dialog starts with the identifier's arm number. The arm number it returns, not
      // Id.ArmNumber, is passed on with the chosen reference point.
      SelectReferencePointForm selref = new SelectReferencePointForm();
      selref.Mode = SelRefPosMode.TeachPos;
      selref.ArmNr = Id.ArmNumber;
      if (selref.ShowDialog() == DialogResult.OK)
      {
        Id2 = selref.Id;
        Id.GetAktPosValueRelative(Id2, selref.ArmNr);

        // Only an accepted dialog marks the Trans data dirty.
        mainForm.SetDirty(true, NodeDataTyp.Trans, "", false);
      }
    }
    private void MnuMoveToPoint_Click(object sender, EventArgs e)
    {
      // The form is created before the tag is checked. It receives the identifier and the main
      // form's current MoveSetting.
      MoveToPointForm rpform = new MoveToPointForm(mainForm);
      if (!(CmRechtsKlick.Tag is IdentData))
        return;
      IdentData Id = (IdentData)CmRechtsKlick.Tag;
      if (Id == null)
        return;
      rpform.Id = Id;
      rpform.MoveSetting = mainForm.MoveSetting;
      rpform.ShowDialog();
    }

    private void MnuAddLocal_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is String)
      {
        // Local variable tags are strings. They are lower-cased before every lookup, so "Cnt" and
        // "cnt" refer to the same entry.
        String SecTxt = ((String)CmRechtsKlick.Tag).ToLower();
        if (!Nd.Ident.LocalVars.ContainsKey(SecTxt))
        {
          EditLocalVarForm f = new EditLocalVarForm();
          f.VarName = SecTxt;
          f.VarComment = "";
          f.ProgName = Nd.Name;
          f.IsNew = true;

          if (f.ShowDialog(this) == DialogResult.OK)
          {
            LocalVar lv = new LocalVar(SecTxt, f.VarComment);
            // The new variable is stored under its LName. The node is then marked dirty, and
            // autocomplete is re-synced so it lists the new name.
            Nd.Ident.LocalVars.Add(lv.LName,lv);
            mainForm.SetDirty(true, Node, true);
            AutoComplete.ForceToSync();
          }
        }
      }
    }

    private void MnuEditLocal_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is String)
      {
        String SecTxt = ((String)CmRechtsKlick.Tag).ToLower();
        if (Nd.Ident.LocalVars.ContainsKey(SecTxt))
        {
          LocalVar lv;
          // The existing entry supplies the comment shown in the dialog.
          Nd.Ident.LocalVars.TryGetValue(SecTxt, out lv);
          EditLocalVarForm f = new EditLocalVarForm();
          f.VarName = SecTxt;
          f.VarComment = lv.Comment;
          f.ProgName = Nd.Name;
          f.IsNew = false;

          if (f.ShowDialog(this) == DialogResult.OK)
          {
            lv.Comment = f.VarComment;
            // The entry is removed under the lower-cased tag and re-added under lv.LName after its
            // comment changes.
            Nd.Ident.LocalVars.Remove(SecTxt);
            Nd.Ident.LocalVars.Add(lv.LName,lv);
            mainForm.SetDirty(true, Node, true);
            AutoComplete.ForceToSync();
          }

        }
      }
    }

    private void MnuDelLocal_Click(object sender, EventArgs e)
    {
      if (CmRechtsKlick.Tag is String)
      {
        String SecTxt = ((String)CmRechtsKlick.Tag).ToLower();
        if (Nd.Ident.LocalVars.ContainsKey(SecTxt))
        {
          DialogResult Ok = MessageBox.Show((String.Format(MainForm.rm.GetString("textboxform_delete_local_var"), SecTxt)),
                                            MainForm.rm.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (Ok == System.Windows.Forms.DialogResult.Yes)
          {
            // Deletion needs a Yes. Afterwards it marks the node dirty and re-syncs autocomplete
            // like the add and edit items.
            Nd.Ident.LocalVars.Remove(SecTxt);
            mainForm.SetDirty(true, Node, true);
            AutoComplete.ForceToSync();
          }
        }
      }
    }

    private void BtnLocalVars_Click(object sender, EventArgs e)
    {
      // The local-variables dialog gets the program ident, the node and the shared AutoComplete,
      // so it can work on the same data as these menu items.
      LocalVarsForm l = new LocalVarsForm();
      l.ProgId = Nd.Ident;
      l.Node = Node;
      l.AutoComplete = AutoComplete;
      l.ShowDialog(this);
    }
    private void BtnAddLocalVars_Click(object sender, EventArgs e)
    {
      List<string> lvars;
      bool WasChanged = false;

      // Source nodes are skipped. For other nodes every local variable found in the program code
      // is collected.
      if (Nd.Typ == NodeDataTyp.Source)
        return;
      
      lvars = MainForm.AsDatei.GetAllLocalVars(Nd.Ident.PrgCode);

      foreach (string s in lvars)
      {
        // Only names missing from the list, compared in lower case, are added with an empty
        // comment, and existing comments are kept.
        if (!Nd.Ident.LocalVars.ContainsKey(s.ToLower()))
        {
          LocalVar lv = new LocalVar(s,"");
          Nd.Ident.LocalVars.Add(lv.LName, lv);
          WasChanged = true;
        }
      }
      // The dirty mark and autocomplete sync happen only when at least one variable was added.
      if (WasChanged)
      {
        mainForm.SetDirty(true, Node, true);
        AutoComplete.ForceToSync();
      }
      lvars.Clear();
    }
    #endregion
    private void BtnRegenerate_Click(object sender, EventArgs e)
    {
      // Any answer other than Yes leaves the source untouched.
      DialogResult dr = MessageBox.Show(MainForm.rm.GetString("regenerate_source_text"), MainForm.rm.GetString("regenerate_source_title")
                                      , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (dr != System.Windows.Forms.DialogResult.Yes)
        return;

      Cursor.Current = Cursors.WaitCursor;
      try
      {
        // Closes the generated source and reloads the editor's current text through LoadInGUI.
        mainForm.CloseSourceGenerate();
        mainForm.LoadInGUI(TextBox.Text, false);
      }
      catch (Exception ex)
      {
        // Any exception is shown as a warning message. The cursor is reset on both the error path
        // and the normal path.
        Cursor.Current = Cursors.Default;
        MessageBox.Show(ex.Message, MainForm.rm.GetString("warning"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      Cursor.Current = Cursors.Default;
    }

    #region Forms Events
    private void BtnTab2Win_Click(object sender, EventArgs e)
    {
      // The flags are set for the host the editor will have after the move. A form that becomes a
      // tab page shows Tab2Win, and a tab page that becomes a form shows Win2Tab.
      BtnTab2Win.Visible = this.Parent is Form;
      BtnWin2Tab.Visible = this.Parent is TabPage;
      // Leaving a tab page restores the saved geometry, and saved values are used only if a width
      // above zero was recorded. Leaving a window first saves its location, size and maximized
      // state.
      if (this.Parent is TabPage)
        mainForm.PageToForm((TabPage)this.Parent, 
                            (LastFormSize.Width > 0), 
                            LastFormLocation.X, LastFormLocation.Y, 
                            LastFormSize.Width, LastFormSize.Height, 
                            LastFormMax);
      else
      {
        LastFormLocation = this.Parent.Location;
        LastFormSize = this.Parent.Size;
        LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;

        mainForm.FormToPage((Form)this.Parent);
      }
    }
    private void TextBoxForm_Shown(object sender, EventArgs e)
    {
      // right-top-corner
      BtnWin2Tab.Visible = this.Parent is Form;
      BtnTab2Win.Visible = this.Parent is TabPage;

      // Keeps the lower pane of splitContainer2 at 20 pixels below the splitter.
      splitContainer2.SplitterDistance = splitContainer2.Size.Height - splitContainer2.SplitterWidth - 20;

      // Doc-Map (ASTextbox) ausblenden
      if (!ConfigManager.Instance.UseDocMap)
        splitContainer3.SplitterDistance = splitContainer3.Width;
      else
      {
        if (splitContainer3.Width > 300)
          splitContainer3.SplitterDistance = splitContainer3.Width - 250;
      }

      // A transparent current-line color turns off the highlight of the caret line.
      TextBox.CurrentLineColor = Color.Transparent;

    }
    private void BtnWin2Tab_Click(object sender, EventArgs e)
    {
      // Same body as BtnTab2Win_Click, so either button toggles the host.
      BtnTab2Win.Visible = this.Parent is Form;
      BtnWin2Tab.Visible = this.Parent is TabPage;
      if (this.Parent is TabPage)
        mainForm.PageToForm((TabPage)this.Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
      else
      {
        LastFormLocation = this.Parent.Location;
        LastFormSize = this.Parent.Size;
        LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;

        mainForm.FormToPage((Form)this.Parent);
      }
    }
    private void BtnClosePage_Click(object sender, EventArgs e)
    {
      // A window is closed, while a tab page is removed from the main tab control. ChkSaveText
      // runs afterwards in both cases.
      if (this.Parent is Form)
        ((Form)this.Parent).Close();
      else
      {
        mainForm.MainTabCntrl.TabPages.Remove((TabPage)this.Parent);
      }

      ChkSaveText();
    }
    private void TextBoxForm_Enter(object sender, EventArgs e)
    {
      // While hosted in a window, its geometry is recorded on every entry, so a later move into a
      // tab and back out restores it.
      BtnWin2Tab.Visible = this.Parent is Form;
      BtnTab2Win.Visible = this.Parent is TabPage;
      if (BtnWin2Tab.Visible)
      {
        LastFormLocation = this.Parent.Location;
        LastFormSize = this.Parent.Size;
        LastFormMax = ((Form)this.Parent).WindowState == FormWindowState.Maximized;
      }
    }
    private void TextBox_SelectionChanged(object sender, EventArgs e)
    {
      Range r = TextBox.Selection;
      Place start = TextBox.PositionToPlace(TextBox.SelectionStart);

      // Line and column come from the FastColoredTextBox Place and are zero-based.
      LbLineNo.Text = String.Format("{0:D}", start.iLine);
      LbColNo.Text = String.Format("{0:D}", start.iChar);
      if (TextBox.SelectionLength > 0)
      {
        LbSelLines.Text = String.Format("{0:D}", (r.ToLine - r.FromLine + 1));
        LbSelCount.Text = String.Format("{0:D}", TextBox.SelectionLength);
      }
      else
      {
        LbSelLines.Text = "0";
        LbSelCount.Text = "0";
      }
    }
    private void TextBox_SelectionChangedDelayed(object sender, EventArgs e)
    {
      FastColoredTextBox tb = sender as FastColoredTextBox;
      string word;

      String PreKeyChars = @"(?<![a-zA-Z_$.0-9])";
      String SuffixKeyChars = @"(?![a-zA-Z_$.0-9])";
      String PreChars = @"(?![a-zA-Z_$.0-9/])";

      // Same-word highlighting runs only for Progs, Tasks and NumPgs nodes.
      if (Nd == null)
        return;

      if (Nd.Typ != NodeDataTyp.Progs &&
          Nd.Typ != NodeDataTyp.Tasks &&
          Nd.Typ != NodeDataTyp.NumPgs)
        return;

      //remember last visit time
      if (tb.Selection.IsEmpty && tb.Selection.Start.iLine < tb.LinesCount)
        if (lastNavigatedDateTime != tb[tb.Selection.Start.iLine].LastVisit)
        {
          tb[tb.Selection.Start.iLine].LastVisit = DateTime.Now;
          lastNavigatedDateTime = tb[tb.Selection.Start.iLine].LastVisit;
        }

      LbSameWords.Text = "0";
      // Old highlights are cleared over the whole text before the new search.
      tb.GetRange(0, tb.Text.Length).ClearStyle(SameWordsStyle);
      word = GetWordAtPlace(tb, tb.PositionToPlace(tb.SelectionStart), false, true);

      if (word.Length == 0)
        return;

      LbSameWords.Text = "1";

      // Only "." and "$" are escaped for the regex, so "$a.b" becomes "\$a\.b".
      string pattern = "";
      foreach (char c in word)
      {
        if (c == '.' || c == '$')
          pattern += @"\" + c;
        else
          pattern += c;
      }
      word = pattern;

      string wup = word.ToUpper();
      Range[] ranges;
      // The lookbehind rejects matches preceded by identifier characters. For these keywords the
      // lookahead also rejects a following "/", so "POINT/X" is not counted as POINT.
      if (wup.Equals("POINT") ||
          wup.Equals("LOAD") ||
          wup.Equals("SAVE") ||
          wup.Equals("USB_LOAD") ||
          wup.Equals("HELP") ||
          wup.Equals("SYSINIT")
        )
        ranges = tb.GetRanges(PreKeyChars + word + PreChars).ToArray(); // wegen Return-Parm '/'
      else
        ranges = tb.GetRanges(PreKeyChars + word + SuffixKeyChars).ToArray();

      // Highlighting and the count appear only when the word occurs more than once. Otherwise the
      // label stays at "1".
      if (ranges.Length > 1)
      {
        foreach (var r in ranges)
          r.SetStyle(SameWordsStyle);
        LbSameWords.Text = String.Format("{0:D}", ranges.Length);
      }
    }
    #endregion
  }
}

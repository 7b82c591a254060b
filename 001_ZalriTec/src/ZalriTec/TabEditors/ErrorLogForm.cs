/*
 * Displays the error log held in MainForm.AsDatei.ErrorLog, in a tab or in a window. Load and
 * DataChanged fill the error list, derive the date span and a distinct error-number filter, and
 * Load also lists the help PDFs. Every filter control leads to ShowData, which rebuilds the list;
 * selecting an error fills its details and program list, and selecting a program fills the program
 * fields. Visible doubles as a guard: while the form is hidden, filter events skip ShowData, so
 * bulk fills do not trigger rebuilds. Other buttons download a fresh log, move the page between
 * tab and window, open a help PDF, or jump to a program line.
 */
#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;


#endregion

namespace ZalriTec.TabEditors
{
    public partial class ErrorLogForm : Form
    {
        /// <summary>
        /// Special entry in CBoxErrorDoc that stands for the troubleshooting manual. BtnErrorHelp
        /// compares the selected text against it, so no derived document name may equal it.
        /// </summary>
        private const string _TSM = "*Troubleshooting Manual*";
        /// <summary>
        /// Window geometry remembered while the form is hosted in a Form and passed back to
        /// PageToForm. A width of zero means nothing has been recorded yet.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size  LastFormSize     = new Size();
        /// <summary>
        /// Earliest and latest log dates widened to whole days, from midnight to 23:59:59.999.
        /// BtnAll restores them.
        /// </summary>
        private DateTime DtFirst;
        private DateTime DtLast;
        private bool     LastFormMax;
        /// <summary>
        /// Toolbar cursor saved on mouse enter. A non-null value also marks that the hand cursor is
        /// currently shown.
        /// </summary>
        private Cursor   SavedCursor;

        public ErrorLogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close button
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // When hosted as a window, closing the parent form is enough. Otherwise the parent is
            // taken to be a TabPage of the main tab control and removed from it.
            if (Parent is Form) ((Form)Parent).Close();
            else                MainForm.Instance.MainTabCntrl.TabPages.Remove((TabPage)Parent);
        }


        private void ErrorLogForm_Load(object sender, EventArgs e)
        {
            int    cnt = 0;
            string DocNames;
            string Id = "F";
            string ffn;
            string filter;

            // Mono's lists take the fore colour of their container (Control, in a tab of the main window); .NET's keep
            // WindowText.
            if (Globals.OnMono)
                LBoxErrors.ForeColor = LBoxProgs.ForeColor = LBoxOperation.ForeColor = SystemColors.WindowText;

            // filter setzen:
            CBoxErrorNo.Items.Add("All");
            // "All" at index 0 is the no-filter value that ShowData checks for.
            CBoxErrorNo.SelectedIndex = 0;

            CBoxErrorDoc.Items.Clear();
            

            // While the form is hidden, the SelectedIndexChanged and ValueChanged events raised by
            // the fills below see Visible as false and skip ShowData.
            Visible = false;       // nur verstecken wegen div Idents

            // Prüfe Controller Type, lade e-Doc Filenames
            if (MainForm.CommThr.IsConnected)
            {
                // The controller type of a live connection takes precedence over the one stored in
                // the loaded file.
                Id = MainForm.CommThr.ControllerType;
            }
            else
            {
                Id = MainForm.AsDatei.ControllerType;
            }
            // Controller-specific documents are looked up only for types D, E and F, and only when
            // the document directory exists. Every other path falls back to GetAllEDoc.
            if (!string.IsNullOrEmpty(Id) && Directory.Exists(AsConfig.ConfigManager.Instance.DocDir))
            {
                if (Id.Equals("D") || Id.Equals("E") || Id.Equals("F"))
                {
                    filter   = string.Format("EDOC_{0}*.pdf", Id);
                    ffn      = AsConfig.ConfigManager.Instance.DocDir + filter;
                    var FileArr = Directory.GetFiles(AsConfig.ConfigManager.Instance.DocDir, filter);
                    if (FileArr.Count() > 0)
                    {   // docs für den Controller vorhanden
                        foreach (var filefound in FileArr)
                        {   // erstelle filter
                            // Maps a file name to a display name. EDOC_F_0.pdf becomes F_0 and
                            // then "F generic"; EDOC_F_12.pdf becomes "F 12". BtnErrorHelp
                            // reverses this mapping to rebuild the path.
                            DocNames = Regex.Replace(filefound, @".*\\EDOC_", "");
                            DocNames = Regex.Replace(DocNames,  @"\.pdf", "");
                            if (DocNames.EndsWith("_0")) { DocNames = DocNames.Remove(DocNames.Length - 2) + " generic"; }
                            else                         DocNames = DocNames.Replace("_", " ");
                            if (!string.IsNullOrEmpty(DocNames))CBoxErrorDoc.Items.Add(DocNames);
                        }
                        // If every derived name came out empty, the full document list is used
                        // instead. This branch adds no troubleshooting-manual entry.
                        if (CBoxErrorDoc.Items.Count > 0) CBoxErrorDoc.SelectedIndex= 0;
                        else                              GetAllEDoc();
                    }
                    else                         GetAllEDoc();
                }
                else                             GetAllEDoc();
            }
            else                                 GetAllEDoc();


            // One pass does three jobs: it fills the list, tracks the earliest and latest entry
            // dates in the pickers, and collects distinct "ErrorNo-ErrorText" strings for the
            // filter combo.
            foreach (KeyValuePair<int, As_Datei.ErrorLogItem> kvp in MainForm.AsDatei.ErrorLog)
            {
                // The Generated flag ensures Generate runs only for entries not yet processed, and
                // before any of their fields are read.
                if (!kvp.Value.Generated) kvp.Value.Generate();
                LBoxErrors.Items.Add(kvp.Value);

                if (cnt++ == 0)
                {
                    // The first entry sets both bounds; later entries can only widen them.
                    DtVon.Value = DtBis.Value = kvp.Value.Date;
                }
                else
                {
                    if (kvp.Value.Date < DtVon.Value) DtVon.Value = kvp.Value.Date;
                    if (kvp.Value.Date > DtBis.Value) DtBis.Value = kvp.Value.Date;
                }

                // Entries without an error number still appear in the list but add no filter
                // choice.
                if (string.IsNullOrEmpty(kvp.Value.ErrorNo)) continue;
                filter = string.Format("{0}-{1}", kvp.Value.ErrorNo, kvp.Value.ErrorText);
                if (!CBoxErrorNo.Items.Contains(filter)) CBoxErrorNo.Items.Add(filter);
            }
            // Selecting the first entry fills the detail panel through
            // LBoxErrors_SelectedIndexChanged.
            if (LBoxErrors.Items.Count > 0) LBoxErrors.SelectedIndex = 0;

            DtFirst = DtVon.Value;
            DtLast  = DtBis.Value;

            // Rounds the span out to whole days. An earliest time of 14:37:12.250 becomes
            // 00:00:00.000 on that day, and a latest time of 08:05:00.000 becomes 23:59:59.999 on
            // its day, so the inclusive comparison in ShowData keeps every entry.
            DtFirst = DtFirst.AddHours(-DtFirst.Hour).AddMinutes(-DtFirst.Minute).AddSeconds(-DtFirst.Second).AddMilliseconds(-DtFirst.Millisecond);
            DtLast  = DtLast.AddHours(23-DtLast.Hour).AddMinutes(59-DtLast.Minute).AddSeconds(59-DtLast.Second).AddMilliseconds(999-DtLast.Millisecond);

            DtVon.Value = DtFirst;
            DtBis.Value = DtLast;

            // The lists use the font family and style of the active colour scheme's editor font,
            // at a fixed size of 9 points.
            LBoxErrors.Font    = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont.FontFamily, 9f, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            LBoxProgs.Font     = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont.FontFamily, 9f, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            LBoxOperation.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont.FontFamily, 9f, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            // Mono keeps the form hidden after Load, its lists not laid out and its filters idle, where .NET shows it.
            if (Globals.OnMono)
                Visible = true;
        }


        private void ErrorLogForm_Shown(object sender, EventArgs e)
        {
            // Downloading needs a running communication thread. setRobEnDisIcons changes this
            // state later.
            BtnDownload.Enabled = MainForm.CommThr.Started;
        }

        /// <summary>
        /// Rebuilds LBoxErrors from the full log, keeping the entries that match the error-number
        /// filter and fall within DtVon to DtBis, both ends inclusive.
        /// </summary>
        private void ShowData()
        {
            int       cnt     = 0;
            string    filter  = (string)CBoxErrorNo.SelectedItem;
            string    ErrorNo = "";
            DateTime  von     = DtVon.Value;
            DateTime  bis     = DtBis.Value;

            LBoxErrors.Items.Clear();

            // Filter strings have the form "ErrorNo-ErrorText" and are split at the first hyphen:
            // "12-Overrun" gives ErrorNo "12" and the text "Overrun". "All" has no hyphen and
            // stays whole; a hyphen at index 0 is not split either.
            cnt = filter.IndexOf('-');
            if (cnt > 0)
            {
                ErrorNo = filter.Remove(cnt);
                filter = filter.Remove(0, cnt+1);
            }

            foreach (KeyValuePair<int, As_Datei.ErrorLogItem> kvp in MainForm.AsDatei.ErrorLog)
            {
                if (!kvp.Value.Generated) kvp.Value.Generate();

                // Both number and text must match, so entries that share a number but have
                // different texts stay apart.
                if ( filter == "All" || (ErrorNo.Equals(kvp.Value.ErrorNo) && filter.Equals(kvp.Value.ErrorText)))
                {
                    if (kvp.Value.Date >= von && kvp.Value.Date <= bis)  LBoxErrors.Items.Add(kvp.Value);
                }
            }
            if (LBoxErrors.Items.Count > 0) LBoxErrors.SelectedIndex = 0;
        }



        // alle edocs holen, einer Filenamenliste hinzufügen
        private void GetAllEDoc()
        {
            // Fallback document list: the troubleshooting-manual entry first, then every
            // EDOC_*.pdf in the document directory, named the same way as in ErrorLogForm_Load.
            string filter = string.Format("EDOC_*.pdf");
            string ffn    = AsConfig.ConfigManager.Instance.DocDir + filter;

            CBoxErrorDoc.Items.Add(_TSM);

            // With no EDOC files the combo is disabled, and BtnErrorHelp then opens the
            // troubleshooting manual directly.
            var FileArr = Directory.Exists(AsConfig.ConfigManager.Instance.DocDir)
                        ? Directory.GetFiles(AsConfig.ConfigManager.Instance.DocDir, filter)
                        : new string[0];
            if (FileArr.Count() > 0)
            {   // docs vorhanden
                foreach (var filefound in FileArr)
                {   // erstelle filter
                    ffn = Regex.Replace(filefound, @".*\\EDOC_", "");
                    ffn = Regex.Replace(ffn,  @"\.pdf", "");
                    if (ffn.EndsWith("_0")) { ffn = ffn.Remove(ffn.Length - 2) + " generic"; }
                    else                    ffn = ffn.Replace("_", " ");
                    if (!string.IsNullOrEmpty(ffn))CBoxErrorDoc.Items.Add(ffn);
                }
                if (CBoxErrorDoc.Items.Count > 0) CBoxErrorDoc.SelectedIndex= 0;
                else                              CBoxErrorDoc.Enabled     = false;
            }
            else                         CBoxErrorDoc.Enabled = false;
        }


        /// <summary>
        /// All three filter handlers share the Visible guard, so changes made in code while the
        /// form is hidden do not rebuild the list.
        /// </summary>
        private void CBoxErrorNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible) ShowData();
        }

        
        private void DtVon_ValueChanged(object sender, EventArgs e)
        {
            if (Visible) ShowData();
        }


        private void DtBis_ValueChanged(object sender, EventArgs e)
        {
            if (Visible) ShowData();
        }


        private void LBoxErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every detail field is cleared first, so a null selection, such as an emptied list,
            // leaves the panel blank.
            As_Datei.ErrorLogItem item = (As_Datei.ErrorLogItem)LBoxErrors.SelectedItem;

            LBoxProgs.Items.Clear();
            LBoxOperation.Items.Clear();
            TbSignal.Text     = "";
            TbSpeed.Text      = "";
            TbMode.Text       = "";
            TbErrortext.Text  = "";
            TbCurrentPos.Text = "";
            TbCommandPos.Text = "";
            TbEndPos.Text     = "";

            if (item == null) return;

            TbErrortext.Text = string.Format("({0})  {1}", item.ErrorNo, item.ErrorText);
            TbSignal.Text    = string.Format("{0}", item.Signal);
            TbSpeed.Text     = string.Format("{0}", item.MonSpeed);
            TbMode.Text      = item.Mode;
            TbCurrentPos.Text= item.CurrentPos;
            TbCommandPos.Text= item.CommandPos;
            TbEndPos.Text    = item.EndPos;

            // Programs and tasks go into one list, programs first. Selecting the first entry
            // raises LBoxProgs_SelectedIndexChanged, which fills the program fields.
            foreach (KeyValuePair<int, As_Datei.ErrorLogProgItem> kvp in item.Progs)
            {
                LBoxProgs.Items.Add(kvp.Value);
            }
            foreach (KeyValuePair<int, As_Datei.ErrorLogProgItem> kvp in item.Tasks)
            {
                LBoxProgs.Items.Add(kvp.Value);
            }
            if (LBoxProgs.Items.Count > 0) LBoxProgs.SelectedIndex = 0;

            // Befehle
            foreach (KeyValuePair<int, string> kvp in item.Operation)
            {
                LBoxOperation.Items.Add(kvp.Value);
            }
        }


        /// <summary>
        /// Prg changed
        /// </summary>
        private void LBoxProgs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does the same one level down: clears the fields, then fills them from the selected
            // program or task entry.
            As_Datei.ErrorLogProgItem item = (As_Datei.ErrorLogProgItem)LBoxProgs.SelectedItem;

            TbProgOwner.Text = "";
            TbProgName.Text  = "";
            TbProgMode.Text  = "";
            TbStepNo.Text    = "";
            TbStep.Text      = "";
            TbInterpol.Text  = "";
            TbSParam.Text    = "";

            if (item == null) return;

            TbProgOwner.Text = item.Owner;
            TbProgName.Text  = item.Name;
            TbProgMode.Text  = item.State;
            TbStepNo.Text    = string.Format("{0}", item.StepNo);
            TbStep.Text      = string.Format("{0}", item.Step);
            TbInterpol.Text  = item.Interpol;
            TbSParam.Text    = string.Format("{0}", item.SParam);
        }


        /// <summary>
        /// Controller State changed
        /// </summary>
        public void DataChanged()
        {
            // Rebuilds every list and field from MainForm.AsDatei.ErrorLog after the log has been
            // reloaded. It repeats the log pass of ErrorLogForm_Load but leaves the document combo
            // as it is.
            int  cnt  = 0;

            // laden verstecken wg Ident Changed Events
            Visible = false;

            CBoxErrorNo.Items.Clear();
            LBoxErrors.Items.Clear();
            LBoxProgs.Items.Clear();
            LBoxOperation.Items.Clear();
            TbSignal.Text     = "";
            TbSpeed.Text      = "";
            TbMode.Text       = "";
            TbErrortext.Text  = "";
            TbCurrentPos.Text = "";
            TbCommandPos.Text = "";
            TbEndPos.Text     = "";

            TbProgOwner.Text = "";
            TbProgName.Text  = "";
            TbProgMode.Text  = "";
            TbStepNo.Text    = "";
            TbStep.Text      = "";
            TbInterpol.Text  = "";
            TbSParam.Text    = "";

            // filter setzen:
            CBoxErrorNo.Items.Add("All");
            CBoxErrorNo.SelectedIndex = 0;

            foreach (KeyValuePair<int, As_Datei.ErrorLogItem> kvp in MainForm.AsDatei.ErrorLog)
            {
                if (!kvp.Value.Generated) kvp.Value.Generate();
                LBoxErrors.Items.Add(kvp.Value);

                if (cnt++ == 0)
                {
                    DtVon.Value = DtBis.Value = kvp.Value.Date;
                }
                else
                {
                    if (kvp.Value.Date < DtVon.Value) DtVon.Value = kvp.Value.Date;
                    if (kvp.Value.Date > DtBis.Value) DtBis.Value = kvp.Value.Date;
                }

                if (string.IsNullOrEmpty(kvp.Value.ErrorNo)) continue;
                string filter = string.Format("{0}-{1}", kvp.Value.ErrorNo, kvp.Value.ErrorText);
                if (!CBoxErrorNo.Items.Contains(filter)) CBoxErrorNo.Items.Add(filter);
            }
            if (LBoxErrors.Items.Count > 0) LBoxErrors.SelectedIndex = 0;

            // Visible is restored before the pickers receive the whole-day bounds. Each assignment
            // that changes a value then raises ValueChanged, and ShowData reapplies the filter
            // over the full span.
            Visible = true;   // jetzt wieder einblenden

            DtFirst = DtVon.Value;
            DtLast  = DtBis.Value;

            DtFirst = DtFirst.AddHours(-DtFirst.Hour).AddMinutes(-DtFirst.Minute).AddSeconds(-DtFirst.Second).AddMilliseconds(-DtFirst.Millisecond);
            DtLast  = DtLast.AddHours(23-DtLast.Hour).AddMinutes(59-DtLast.Minute).AddSeconds(59-DtLast.Second).AddMilliseconds(999-DtLast.Millisecond);

            DtVon.Value = DtFirst;
            DtBis.Value = DtLast;
        }


        public void setRobEnDisIcons(bool status)
        {
            // Lets callers enable or disable the download button.
            BtnDownload.Enabled = status;
        }


        /// <summary>
        /// Go window
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Visibility is set from the parent before the move, which matches the host after it:
            // leaving a TabPage shows BtnWin2Tab, and leaving a Form shows BtnTab2Win, as
            // ErrorLogForm_Enter also sets.
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;

            if(Parent is TabPage)
            {
                // The reuse flag is true only once a window geometry has been recorded, since a
                // default Size has width 0. PageToForm can then restore the last position, size
                // and maximized state.
                MainForm.Instance.PageToForm((TabPage)Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                // merke fenster aktuelle pos.
                LastFormLocation = Parent.Location;
                // The geometry is recorded before the form is turned back into a page, so the next
                // PageToForm can reopen the window where it was.
                LastFormSize     = Parent.Size;
                LastFormMax      = ((Form)Parent).WindowState == FormWindowState.Maximized;

                MainForm.Instance.FormToPage((Form)Parent);
            }
        }


        /// <summary>
        /// Go tab
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            // Same logic as BtnTab2Win_Click; either button switches the host based on the current
            // parent.
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;

            if (Parent is TabPage)
            {
                MainForm.Instance.PageToForm((TabPage)Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                // merke fenster aktuelle pos.
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;

                MainForm.Instance.FormToPage((Form)Parent);
            }
        }


        /// <summary>
        /// Read logdata from robot
        /// </summary>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            // Without a running communication thread there is nothing to request.
            if (!MainForm.CommThr.Started) return;

            Cursor.Current = Cursors.WaitCursor;

            string WholeLogData;
            int    fileLength;

            // In window mode the hosting form is passed to RecieveFromRobot; as a tab page, null
            // is passed instead.
            if (Parent is Form)   // Dialog im Fenster
                fileLength = MainForm.Instance.RecieveFromRobot(out WholeLogData, "", "/ELOG", (Form)Parent, false);
            else                  // Normales Panel
                fileLength = MainForm.Instance.RecieveFromRobot(out WholeLogData, "", "/ELOG", null, false);
            // A negative length signals a failed transfer, and its value is included in the error
            // message.
            if (fileLength < 0)
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_load_data"), fileLength), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
                return;
            }

            // jetzt datei laden einlesen, oberflächen neu füllen
            MainForm.AsDatei.LoadErrorLog(WholeLogData);
            // DataChanged fills the view again from the newly parsed log.
            DataChanged();

            // The file is marked dirty only when the download produced entries.
            if (MainForm.AsDatei.ErrorLog.Count > 0) MainForm.Instance.SetDirty(true, As_Datei.NodeDataTyp.Errorlog, "", true);

            Cursor.Current = Cursors.Default;
        }




        private void BtnErrorHelp_Click(object sender, EventArgs e)
        {
            As_Datei.ErrorLogItem item = (As_Datei.ErrorLogItem)LBoxErrors.SelectedItem;
            if (item == null) return;

            string arguments;
            string editordocname;
            string DocName;

            // CBoxErrorDoc ausgewählt?
            if (CBoxErrorDoc.Enabled && CBoxErrorDoc.SelectedIndex > -1)
            {
                // Maps the display name back to a file: "F generic" becomes F_0 and "F 12" becomes
                // F_12, giving DocDir plus EDOC_F_12.pdf. DocDir is joined directly, so it must
                // end with a separator.
                DocName = CBoxErrorDoc.Items[CBoxErrorDoc.SelectedIndex].ToString();
                if (DocName.Equals(_TSM))
                {   // troubleshooting manual öffnen
                    editordocname = AsConfig.ConfigManager.Instance.Troubleshooting;
                }
                else
                {   // den ausgewählten edoc öffnen
                    DocName       = DocName.Replace("generic", "0").Replace(" ", "_");
                    editordocname = string.Format("{0}EDOC_{1}.pdf", AsConfig.ConfigManager.Instance.DocDir, DocName);
                }
            }
            else
            {   // troubleshooting manual öffnen
                editordocname = AsConfig.ConfigManager.Instance.Troubleshooting;
            }
            if (!File.Exists(editordocname))
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("pdf_not_exists"), "\"Trouble Shooting Manual\""), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Acrobat Reader's /A open parameters search the document for the error number. Quotes
            // are removed from both values so they cannot break the command-line quoting, and a
            // null number becomes an empty search.
            arguments = "/A \"search=" + (item.ErrorNo ?? "").Replace("\"", "") + "\" \"" + editordocname.Replace("\"", "") + "\"";
            try
            {
                Process.Start("AcroRd32.exe", arguments);
            }
            catch (Exception)
            {
            }
        }

        private void BtnToday_Click(object sender, EventArgs e)
        {
            DateTime von;
            DateTime bis;

            von = DateTime.Today;
            // bis is the last second of today; the quick-range buttons differ only in their start.
            bis = DateTime.Today.AddDays(1).AddSeconds(-1);
   
            DtVon.Value = von;
            DtBis.Value = bis;
        }


        private void BtnYesterday_Click(object sender, EventArgs e)
        {
            DateTime von;
            DateTime bis;

            von = DateTime.Today.AddDays(-1);
            bis = DateTime.Today.AddDays(1).AddSeconds(-1);
   
            DtVon.Value = von;
            DtBis.Value = bis;
        }

        private void BtnWeek_Click(object sender, EventArgs e)
        {
            DateTime von;
            DateTime bis;

            // Six days back plus today makes a seven-day window.
            von = DateTime.Today.AddDays(-6);
            bis = DateTime.Today.AddDays(1).AddSeconds(-1);

            DtVon.Value = von;
            DtBis.Value = bis;
        }

        private void BtnMonth_Click(object sender, EventArgs e)
        {
            DateTime von;
            DateTime bis;

            // The start is the same day one calendar month earlier.
            von = DateTime.Today.AddMonths(-1);
            bis = DateTime.Today.AddDays(1).AddSeconds(-1);

            DtVon.Value = von;
            DtBis.Value = bis;
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {
            // Restores the whole-day span of the loaded log.
            DtVon.Value = DtFirst;
            DtBis.Value = DtLast;

        }

        private void ErrorLogForm_Enter(object sender, EventArgs e)
        {
            // Runs each time the form is entered. It keeps the move buttons in step with the
            // current host and records the window geometry while hosted in a Form.
            BtnWin2Tab.Visible = Parent is Form;
            BtnTab2Win.Visible = Parent is TabPage;

            if (BtnWin2Tab.Visible) 
            {   // merke fenster aktuelle pos.
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
            }
        }

        private void BtnGoto_Click(object sender, EventArgs e)
        {
            As_Datei.FLocData FLoc = new As_Datei.FLocData();

            string       ProgName = TbProgName.Text;
            int          ProgLine;
            string       ProgCode;

            IdentData Ident = null;


            // programm öffnen
            if (ProgName == "") return;

            FLoc.Typ  = As_Datei.FLocDataTyp.Program;
            FLoc.Name = ProgName;

            // If parsing fails, ProgLine is 0 and the length lookup below is skipped; LineNr then
            // keeps the value set by FLocData.
            if (int.TryParse(TbStepNo.Text, out ProgLine)) FLoc.LineNr = ProgLine;

            if (ProgLine > 0)
            {
                foreach (KeyValuePair<int, IdentData> kvp in MainForm.AsDatei.PrgList)
                {
                    if (kvp.Value.IsProgGrp) continue;

                    // Names match without regard to case. Program groups are skipped, and a later
                    // match replaces an earlier one.
                    if (kvp.Value.Name.ToUpper() == FLoc.Name.ToUpper()) Ident = kvp.Value;
                }

                if (Ident != null)
                {
                    // Carriage returns are removed so that splitting on newlines gives one entry
                    // per line for both CRLF and LF text. Length is set only when ProgLine is
                    // below the line count.
                    ProgCode = Ident.PrgCode.Replace("\r", "");
                    List<string> list = ProgCode.Split('\n').ToList<string>();
                    if (ProgLine < list.Count) FLoc.Length = list[ProgLine].Length;
                }
            }

            // da es das LogWin mit dem focus "verwendet" muss der focus
            // hart auf MainForm gesetzt werden bevor er von TabPageAdded geholt wird
            MainForm.Instance.Focus();

            MainForm.Instance.OpenLocation(FLoc);
        }

        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // A saved cursor means the hand is already showing. Returning here keeps a second
            // enter from saving the hand as the original cursor.
            if (SavedCursor != null) return;
            // Only ToolStripButtons change the cursor. CBoxErrorDoc, a ToolStripComboBox, is wired
            // to these handlers but is passed over.
            if (!(sender is ToolStripButton)) return;
            ToolStrip ts = ((ToolStripButton)sender).Owner;

            SavedCursor = ts.Cursor;
            ts.Cursor   = Cursors.Hand;

            return;
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            // Leave restores the cursor only when enter saved one, then clears the saved value.
            if (SavedCursor == null) return;
            if (!(sender is ToolStripButton)) return;
            ToolStrip ts = ((ToolStripButton)sender).Owner;

            ts.Cursor = SavedCursor;
            SavedCursor = null;

            return;
        }
    }
}

/*
 * Shows a program execution log: a drop-down of log entries, a list of the steps recorded for the
 * chosen entry, and a read-only view of the program's source with the executed line selected and
 * its name, step, date and duration shown. Data flows from MainForm.AsDatei.ProgExLog into
 * CBoxTasks; ShowData fills LBoxHistory from the chosen entry, and ShowProg looks the program up
 * in PrgList and selects the step's line. Both selection handlers act only while the form is
 * Visible, so Load and DataChanged hide it while filling the lists and then call ShowData and
 * ShowProg themselves, in that order. Tooltips and right-clicks resolve the word under the mouse
 * against the identifier list, the help list and the keywords, offering text or identifier search,
 * opening a program or adding an inspection. The toolbar moves the form between a tab page and a
 * separate window, keeping the window's geometry, and downloads a fresh log from the robot.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using As_Datei;
using AsConfig;
using AsSyntax;
using FastColoredTextBoxNS;
using ZalriTec.TabEditors;

namespace ZalriTec.TabEditors
{
    public partial class ProgExecutionForm : Form
    {
        /// <summary>
        /// Colours the source on each text change once Load subscribes it, so every reload done by
        /// ShowProg is highlighted.
        /// </summary>
        private SyntaxHighlighter Highlighter = new SyntaxHighlighter();
        /// <summary>
        /// Geometry of the floating window, recorded in Enter and before docking, and handed to
        /// PageToForm when the form is undocked again; an empty size (Width 0) tells PageToForm
        /// that nothing has been stored yet.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();

        /// <summary>
        /// Upper-cased name of the program ShowProg last set up; a history entry of the same
        /// program only moves the selection instead of reloading the text. It is set before the
        /// lookup in PrgList, so it holds the requested name even when that lookup finds nothing.
        /// </summary>
        private string ProgName;
        /// <summary>
        /// Text handed to the text search dialog: either the selected text or the word under a
        /// right-click, set in TextBox_MouseClick.
        /// </summary>
        private string NeuBezeich;

        /// <summary>
        /// Folding and indentation helpers bound to TextBox in Load; CodeFolder also follows every
        /// text change.
        /// </summary>
        private CodeFolder CodeFolder;
        private TextIndent TextIndent;

        /// <summary>
        /// Whether the floating window was maximized when its geometry was last stored.
        /// </summary>
        private Boolean LastFormMax = false;

        //Declare cursor variable
        private Cursor SavedCursor = null;

        public ProgExecutionForm()
        {
            InitializeComponent();
        }

        private void ProgExecutionForm_Load(object sender, EventArgs e)
        {
            // The IME mode follows the configured language: Katakana input for ja, IME switched on
            // for zh, otherwise left to the system.
            string lang = ConfigManager.Instance.GetLanguage();
            if (lang == "ja") TextBox.ImeMode = ImeMode.Katakana;
            else if (lang == "zh") TextBox.ImeMode = ImeMode.On;
            else TextBox.ImeMode = ImeMode.NoControl;
            
            // Hidden while the lists are filled: both selection handlers do nothing unless
            // Visible, so setting SelectedIndex below does not run ShowData; the explicit ShowData
            // and ShowProg at the end do that work once.
            Visible = false;
            // Mono's list takes the fore colour of its container (Control, in a tab of the main window); .NET's keeps
            // WindowText.
            if (Globals.OnMono)
                LBoxHistory.ForeColor = SystemColors.WindowText;
            // Colours and font come from the active syntax colour scheme, overriding the designer
            // values.
            TextBox.ForeColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            TextBox.BackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;
            TextBox.FoldingIndicatorColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            TextBox.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            TextIndent = new TextIndent(TextBox);
            TextBox.TabIndex = 0;

            CodeFolder = new CodeFolder(TextBox);

            // Subscribed after both helpers exist, so every later assignment to TextBox.Text is
            // highlighted and folded.
            TextBox.TextChanged += new EventHandler<TextChangedEventArgs>(Highlighter.textChanged);
            TextBox.TextChanged += new EventHandler<TextChangedEventArgs>(CodeFolder.textChanged);
            
            // Entries not yet generated are generated once before being listed; entries already
            // generated are added as they are.
            foreach (KeyValuePair<int, ProgExecLogItem> de in MainForm.AsDatei.ProgExLog)
            {
                if (!de.Value.Generated) de.Value.Generate();
                CBoxTasks.Items.Add(de.Value);
            }
            // The first entry is preselected; with an empty log nothing is selected, and ShowData
            // then clears the history list and returns.
            if (CBoxTasks.Items.Count > 0) CBoxTasks.SelectedIndex = 0;

            // Both lists use the editor's font family and style at a fixed 9 pt size.
            CBoxTasks.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont.FontFamily, 9.0F, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            LBoxHistory.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont.FontFamily, 9.0F, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);            

            // ShowData must run first, because ShowProg reads the history selection that ShowData
            // makes.
            ShowData();
            ShowProg();
            // Mono keeps the form hidden after Load, its lists not laid out and its task choice idle, where .NET shows it.
            if (Globals.OnMono)
                Visible = true;
        }

        private void ProgExecutionForm_Shown(object sender, EventArgs e)
        {
            // Enable the robot download button only when connected to robot.
            BtnDownload.Enabled = MainForm.CommThr.Started;
        }

        /// <summary>
        /// Lets the owner enable or disable the download button when the robot connection changes
        /// after the form is shown.
        /// </summary>
        public void setRobEnDisIcons(bool status)
        {
            BtnDownload.Enabled = status;
        }

        /// <summary>
        /// The form sits either in a separate window or in a tab page of the main window; closing
        /// removes whichever host holds it.
        /// </summary>
        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            if (Parent is Form) ((Form) Parent).Close();
            else MainForm.Instance.MainTabCntrl.TabPages.Remove((TabPage)Parent);
        }

        /// <summary>
        /// Tab2Win and Win2Tab run the same toggle: what happens depends on the current host, not
        /// on which button was pressed.
        /// </summary>
        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            // Visibility is taken from the host before the move, which is the state wanted after
            // it: leaving a tab page hides Tab2Win and shows Win2Tab, and docking does the
            // reverse.
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;

            // The second argument says whether geometry has been stored: LastFormSize.Width stays
            // 0 until the form has been in a window, so a first undocking passes false with 0, 0,
            // 0, 0.
            if (Parent is TabPage)
              MainForm.Instance.PageToForm((TabPage)Parent, LastFormSize.Width > 0, LastFormLocation.X,
				   LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            else
            {
              // Geometry is taken before FormToPage so the next undocking can restore it.
              LastFormLocation = Parent.Location;
              LastFormSize = Parent.Size;
              LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;

              MainForm.Instance.FormToPage((Form)Parent);
            }
        }

        /// <summary>
        /// Same toggle as BtnTab2Win_Click, including setting visibility from the host before the
        /// move.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = Parent is Form;
            BtnWin2Tab.Visible = Parent is TabPage;

            if (Parent is TabPage)
              MainForm.Instance.PageToForm((TabPage)Parent, LastFormSize.Width > 0, LastFormLocation.X,
                   LastFormLocation.Y, LastFormSize.Width, LastFormSize.Height, LastFormMax);
            else
            {
              LastFormLocation = Parent.Location;
              LastFormSize = Parent.Size;
              LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;

              MainForm.Instance.FormToPage((Form)Parent);
            }
        }

        /// <summary>
        /// Fills the history list for the log entry chosen in CBoxTasks. Inserting each task at
        /// index 0 lists them in the reverse of the order pel.Tasks enumerates them, so the last
        /// one enumerated appears first and is selected.
        /// </summary>
        private void ShowData()
        {
            ProgExecLogItem pel = (ProgExecLogItem)CBoxTasks.SelectedItem;
            // Cleared before the null check, so having no chosen entry leaves an empty list.
            LBoxHistory.Items.Clear();

            if (pel == null) return;

            foreach (KeyValuePair<int, ProgExecLogTaskItem> pelt in pel.Tasks)
                LBoxHistory.Items.Insert(0, pelt.Value);

            // Selecting an entry raises LBoxHistory_SelectedIndexChanged, which calls ShowProg
            // only while the form is visible.
            if (LBoxHistory.Items.Count > 0) LBoxHistory.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the program of the chosen history entry with its step line selected. StepNo is
        /// used as a zero-based line index, matching the designer's LineNumberStartValue of 0:
        /// StepNo 5 selects from Place(0, 5) for the length of Lines[5]. A step at or beyond
        /// LinesCount leaves the selection as it is.
        /// </summary>
        private void ShowProg()
        {
            ProgExecLogTaskItem pelt = (ProgExecLogTaskItem)LBoxHistory.SelectedItem;
            IdentData id = null;

            if (pelt == null) return;

            // Same program as already loaded: only the selection and labels change, keeping the
            // text, folding and scroll position.
            if (pelt.ProgName.ToUpper() == ProgName)
            {
                if (pelt.StepNo < TextBox.LinesCount)
                {
                    TextBox.Navigate(pelt.StepNo);
                    TextBox.SelectionStart = TextBox.PlaceToPosition(new Place(0, pelt.StepNo));
                    TextBox.SelectionLength = TextBox.Lines[pelt.StepNo].Length;
                }
                LbProgName.Text = pelt.ProgName;
                LbStepNo.Text = String.Format("{0}", pelt.StepNo);
                LbDatum.Text = pelt.Date.ToString();
                LbDauer.Text = String.Format("{0}", pelt.Dauer);
                return;
            }

            // A different program: the text is cleared and the code is looked up by name, ignoring
            // case and skipping group entries; the first match wins.
            ProgName = pelt.ProgName.ToUpper();
            
            TextBox.Clear();

            foreach (KeyValuePair<int, IdentData> idi in MainForm.AsDatei.PrgList)
            {
                if (!idi.Value.IsProgGrp && idi.Value.Name.ToUpper() == ProgName)
                {
                    id = idi.Value;
                    break;
                }
            }

						// With no matching program the text box stays empty and the labels keep
						// their previous values.
						if (id == null) return;

            // The loaded text is marked unchanged and its undo history dropped, so the read-only
            // view starts with no pending edits.
            TextBox.Text = MainForm.AsDatei.FormatText(id.PrgCode);
            TextBox.IsChanged = false;
            TextBox.ClearUndo();
            // In this branch the labels are updated only when the step lies within the loaded
            // text.
            if (pelt.StepNo < TextBox.LinesCount)
            {
                TextBox.Navigate(pelt.StepNo);
                TextBox.SelectionStart = TextBox.PlaceToPosition(new Place(0, pelt.StepNo));
                TextBox.SelectionLength = TextBox.Lines[pelt.StepNo].Length;

                LbProgName.Text = pelt.ProgName;
                LbStepNo.Text = String.Format("{0}", pelt.StepNo);
                LbDatum.Text = pelt.Date.ToString();
                LbDauer.Text = String.Format("{0}", pelt.Dauer);
            }
        }

        /// <summary>
        /// Ignored while hidden so Load and DataChanged can fill the list without a refresh per
        /// change; otherwise the history is refilled and focus moves to it.
        /// </summary>
        private void CBoxTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ShowData();
                ActiveControl = LBoxHistory;
            }
        }

        /// <summary>
        /// While visible, each new history selection shows its program and step.
        /// </summary>
        private void LBoxHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ShowProg();
            }
        }

        /// <summary>
        /// Tooltip for the word under the mouse: a known identifier shows its name with indices and
        /// its content; otherwise a help-list entry, keyed by the upper-cased word, supplies the
        /// help text; otherwise a keyword is labelled just as a keyword. Any other word sets no
        /// title or text.
        /// </summary>
        private void TextBox_ToolTipNeeded(object sender, ToolTipNeededEventArgs e)
        {
            FastColoredTextBox tb = (FastColoredTextBox)sender;
            IdentData id;
            List<string> kws;
            bool HLPrsnt = false;

            string txt = GetWordAtPlace(tb, e.Place);
            id = GetIdentifierCpy(txt);
            if (id != null)
            {
                e.ToolTipTitle = id.NameArray;
                e.ToolTipText = id.ContentToTooltip();
            }
            else
            {
                if (InitManager.Instance.HelpList.ContainsKey(txt.ToUpper()))
                {
                    HLPrsnt = true;
                    e.ToolTipTitle = "Keyword " + txt.ToUpper();
                    string helptext;
                    InitManager.Instance.HelpList.TryGetValue(txt.ToUpper(), out helptext);
                    e.ToolTipText = helptext;
                }

                if (!HLPrsnt)
                {
                    kws = SyntaxManager.Instance.GetAllKeywords();
                    if (kws.IndexOf(txt.ToUpper()) > -1)
                    {
                        e.ToolTipTitle = txt.ToUpper();
                        e.ToolTipText = "Keyword";
                    }
                }
            }
        }

        /// <summary>
        /// Looks up an identifier by name and optional array index and returns a new IdentData
        /// built from the stored one. Names are compared ignoring case and must agree on being an
        /// array. Up to three comma-separated indices are parsed: "P1[2,3]" gives {2,3,-1}, which
        /// must equal the entry's ArrayIndex in all three places.
        /// </summary>
        private IdentData GetIdentifierCpy(string txt)
        {
            IdentData id = null;
            Dictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.FindAll();
            List<string> inx = new List<string>();
            int a, e, i;
            bool fnd;
            // Index slots not given stay -1, so "P1[2]" is compared as {2,-1,-1}.
            int[] ixcmp = new int[3] { -1, -1, -1 };
            bool arr2 = false;
            bool isarr = txt.IndexOf('[') > -1;
            string acontent = "";

            if (isarr)
            {
                a = txt.IndexOf('[');
                e = txt.IndexOf(']');
                // Without a closing bracket no indices are parsed, but the name is still cut at
                // '['.
                if (a > -1 && e > -1)
                {
                    acontent = txt.Substring(a + 1, e - a - 1);
                    inx.AddRange(acontent.Split(',').ToList());
                    // A non-numeric index such as "P1[i]", or an empty "P1[]", throws
                    // FormatException; arr2 then stays false and any element of that array
                    // matches.
                    try
                    {
                        // Werte parsen und vergleichen
                        for (i = 0; i < inx.Count && i < 3; i++) ixcmp[i] = Convert.ToInt16(inx[i]);
                        arr2 = true;
                    }
                    catch (FormatException)
                    {
                        for (i = 0; i < 3; i++) ixcmp[i] = -1;
                        arr2 = false;
                    }
                }

                // Drops the bracket part so only the bare name is compared.
                txt = txt.Remove(a);
            }

            foreach (KeyValuePair<int, IdentData> idi in ids)
            {
                if (txt.ToUpper() == idi.Value.Name.ToUpper() && idi.Value.IsArray == isarr)
                {
                    fnd = true;
                    if (isarr)
                    {
                        if (arr2)
                            for (i = 0; i < 3; i++)
                                if (ixcmp[i] != idi.Value.ArrayIndex[i]) fnd = false;
                    }

                    if (fnd)
                    {
                        id = new IdentData(idi.Value);
                        // For an array named without usable indices, the copy of the first
                        // matching element gets all indices reset to -1, so the result stands for
                        // the array rather than that element.
                        if (!isarr || arr2) break;
                        for (i = 0; i < 3; i++) id.SetArrayIndex(i, -1);
                        break;
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// Extracts the identifier at a character position, appending a following closed [...]
        /// index when array is true. Quoted strings are blanked with spaces of the same length so
        /// columns stay aligned, and text from ';' or '.*' on is dropped. A word may start with #,
        /// $ or @ but extends rightward only over letters, digits, '_' and '.'. Example: in LMOVE
        /// P1 [2,3] with the place on '1', the left scan stops at 'P', the right scan at '1',
        /// giving "P1", then "[2,3]" is appended: "P1[2,3]".
        /// </summary>
        private string GetWordAtPlace(FastColoredTextBox tb, Place mp, Boolean array = true)
        {
            Place place = mp;
            string line = tb.Lines[place.iLine];
            string r, ix = "";
            int a, e, i;
            int p = 0;

            // Anführungszeichenstrings rausfiltern
            i = line.IndexOf("\"");
            // Ends when no quote is left or the last quote has no partner (p becomes -1); each
            // pass searches from the start again because matched pairs are already overwritten.
            while (i > -1 && p > -1)
            {
                p = line.IndexOf("\"", i + 1);
                if (p > i)
                {
                    e = p - i + 1;
                    r = "";
                    r = r.PadLeft(e);
                    line = line.Remove(i, e);
                    line = line.Insert(i, r);
                }

                i = line.IndexOf("\"");
            }

            a = line.IndexOf(';');
            if (a > -1) line = line.Remove(a);

            a = line.IndexOf(".*");
            if (a > -1) line = line.Remove(a);

            // A place past the end of the trimmed line, or on a space, yields no word.
            if (line.Length == 0 || line.Length <= place.iChar) return ("");
            if (line[place.iChar] == ' ') return ("");

            char[] ch = line.ToCharArray();
            for (i = place.iChar; i >= 0; i--)
            {
                // Stops one character after the first non-word character to the left; if none is
                // found, i ends at -1 and is set to 0 below.
                if (!char.IsLetterOrDigit(ch[i]) && ch[i]!='#' && ch[i] != '.' && ch[i] != '$' && ch[i] != '@' && ch[i] != '_') { i++; break; }
            }
            // A start beyond the place means the character at the place is not part of a word.
            if (i > place.iChar)
            {
                return ("");
            }
            if (i < 0) i = 0;
            e = i;
            for (i = place.iChar; i < ch.Length; i++)
            {
                if (!char.IsLetterOrDigit(ch[i]) && ch[i] != '_' && ch[i] != '.') { i--; break; }
            }
            // The place holds a prefix character (#, $ or @), which the rightward scan does not
            // accept, so no word is returned.
            if (i < place.iChar) return ("");
            a = i;
            // Scanning to the line's end leaves i at ch.Length, which is clamped to the last
            // character.
            if (a >= ch.Length) a = ch.Length - 1;
            // A one-character word gives e == a and returns "", so single characters never count
            // as words.
            if (e == a)
                return ("");
            else
                line = line.Substring(e, a - e + 1);

            // Spaces or tabs may sit between the name and '['; the appended part starts at '[', so
            // the result contains none of them.
            for (i = a + 1; i < ch.Length; i++)
            {
                if (ch[i] != ' ' && ch[i] != '\t') break;
            }
            if (i < ch.Length && ch[i] == '[')
            {
                if (array)
                {
                    for (; i < ch.Length; i++)
                    {
                        ix = ix + ch[i];
                        if (ch[i] == ']') break;
                    }
                    // An index with no closing bracket is not appended.
                    if (ix.IndexOf(']') > -1)
                        line = line + ix;
                }
            }

            return (line);
        }

        /// <summary>
        /// Builds the context menu on a right-click. A click inside the current selection offers
        /// only a text search for the selected text. Otherwise the word under the pointer is
        /// resolved: a known identifier gets a title and actions by type and is kept in
        /// cmRechtsKlick.Tag; a non-keyword that looks like a name, or a keyword, gets only a text
        /// search.
        /// </summary>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Every item starts hidden so only the ones chosen below appear.
                MnuIdentName.Visible = false;
                MnuTrenn1.Visible = false;

                MnuSearchIdent.Visible = false;
                MnuSearchText.Visible = false;

                MnuProgOpen.Visible = false;
                MnuInspectionAdd.Visible = false;

                if (TextBox.SelectionLength > 0)
                {
                    Place mp = TextBox.PointToPlace(new Point(e.X, e.Y));
                    Place mps = TextBox.PositionToPlace(TextBox.SelectionStart);
                    Place mpe = TextBox.PositionToPlace(TextBox.SelectionStart + TextBox.SelectionLength);
                    // Uses Place ordering (line, then character), so a click at the selection's
                    // end position still counts as inside it.
                    if (mp >= mps && mp <= mpe)
                    {
                        NeuBezeich = TextBox.SelectedText;
                        MnuSearchText.Visible = true;

                        cmRechtsKlick.Show(this.TextBox, e.Location);
                        return;
                    }
                }

                string wrd = GetWordAtPoint((FastColoredTextBox)sender, new Point(e.X, e.Y));
                // GetIdentifier returns the stored entry itself, not a copy; it is handed to the
                // menu handlers through Tag.
                IdentData id = GetIdentifier(wrd);
                if (id != null)
                {
                    MnuIdentName.Visible = true;
                    MnuTrenn1.Visible = true;
                    MnuIdentName.Text = id.NameArray;
                    NeuBezeich = wrd;
                    // Types without a case here show only the title and separator.
                    switch (id.Typ)
                    {
                        case ASTypes.Reals:
                            MnuSearchIdent.Visible = true;
                            MnuSearchText.Visible = true;
                            MnuInspectionAdd.Visible = true;

                            if (id.IsSignal) MnuIdentName.Text = "Signal \"" + id.NameArray + "\"";
                            else if (id.IsBool) MnuIdentName.Text = "Boolean \"" + id.NameArray + "\"";
                            else MnuIdentName.Text = "Reals \"" + id.NameArray + "\"";
                            break;
                        case ASTypes.Integer:
                            MnuIdentName.Text = "Integer \"" + id.NameArray + "\"";
                            MnuSearchIdent.Visible = true;
                            MnuInspectionAdd.Visible = true;
                            break;
                        case ASTypes.Strings:
                            MnuIdentName.Text = "String \"" + id.NameArray + "\"";
                            MnuSearchIdent.Visible = true;
                            MnuSearchText.Visible = true;
                            MnuInspectionAdd.Visible = true;
                            break;
                        case ASTypes.Joints:
                            MnuIdentName.Text = "Joint \"" + id.NameArray + "\"";
                            MnuSearchIdent.Visible = true;
                            MnuSearchText.Visible = true;
                            MnuInspectionAdd.Visible = true;
                            break;
                        case ASTypes.Trans:
                            MnuSearchIdent.Visible = true;
                            MnuSearchText.Visible = true;
                            MnuInspectionAdd.Visible = true;
                            if (id.IsTool || id.IsBase || id.IsFrame)
                            {
                                if (id.IsTool) MnuIdentName.Text = "Tool definition \"" + id.NameArray + "\"";
                                if (id.IsBase) MnuIdentName.Text = "Base definition \"" + id.NameArray + "\"";
                                if (id.IsFrame) MnuIdentName.Text = "Frame definition \"" + id.NameArray + "\"";
                            }
                            else
                                MnuIdentName.Text = "Translation point \"" + id.NameArray + "\"";
                            break;
                        case ASTypes.Program:
                            MnuIdentName.Text = "Program \"" + id.Name + "\"";
                            MnuProgOpen.Visible = true;
                            MnuSearchIdent.Visible = true;
                            MnuSearchText.Visible = true;
                            break;
                    }
                    // Tag is set on this path, the only one that makes the items reading it
                    // visible (identifier search, open program, add inspection), so those handlers
                    // get the identifier of this click.
                    cmRechtsKlick.Tag = id;
                    cmRechtsKlick.Show(TextBox, e.Location);
                }
                else
                {
                    // The index part is removed only for the name-pattern check; the keyword
                    // lookup and search text use the full word.
                    string clrd = wrd;
                    int idx = wrd.IndexOf("[");
                    if (idx > -1) clrd = wrd.Remove(idx);

                    // Name pattern: optional #, $ or @, then a letter, then letters, digits, '_'
                    // or '.'; "#abc.x" qualifies, while "1abc" or a bare "$" does not.
                    if (wrd.Length > 0 && Regex.IsMatch(clrd, "^[#$@]?[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
                    {
                        List<string> kws = SyntaxManager.Instance.GetAllKeywords();
                        if (kws.IndexOf(wrd.ToUpper()) == -1)
                        {
                            MnuIdentName.Text = "Bezeichner \"" + wrd + "\"";
                            MnuIdentName.Visible = true;
                            MnuTrenn1.Visible = true;
                            MnuSearchText.Visible = true;
                            NeuBezeich = wrd;

                            cmRechtsKlick.Show(TextBox, e.Location);
                        }
                        else
                        {
                            // A keyword gets only a text search for itself.
                            bool HLPresent = false;
                            HLPresent = InitManager.Instance.HelpList.ContainsKey(wrd.ToUpper());
                            MnuSearchText.Visible = true;
                            NeuBezeich = wrd;
                            cmRechtsKlick.Show(TextBox, e.Location);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same word extraction as GetWordAtPlace, starting from a pixel position and always
        /// appending a closed [...] index.
        /// </summary>
        private string GetWordAtPoint(FastColoredTextBox tb, Point mp)
        {
            Place place = tb.PointToPlace(mp);
            string line = tb.Lines[place.iLine];
            string r, ix = "";
            int a, e, i;
            int p = 0;

            // Anführungszeichenstrings rausfiltern
            i = line.IndexOf("\"");
            while (i > -1 && p > -1)
            {
                p = line.IndexOf("\"", i + 1);
                if (p > i)
                {
                    e = p - i + 1;
                    r = "";
                    r = r.PadLeft(e);
                    line = line.Remove(i, e);
                    line = line.Insert(i, r);
                }

                i = line.IndexOf("\"");
            }

            a = line.IndexOf(';');
            if (a > -1) line = line.Remove(a);

            a = line.IndexOf(".*");
            if (a > -1) line = line.Remove(a);

            if (line.Length == 0 || line.Length <= place.iChar) return ("");
            if (line[place.iChar] == ' ') return ("");

            char[] ch = line.ToCharArray();
            for (i = place.iChar; i >= 0; i--)
            {
                if (!char.IsLetterOrDigit(ch[i]) && ch[i] != '#' && ch[i] != '.' && ch[i] != '$' && ch[i] != '@' && ch[i] != '_') { i++; break; }
            }
            if (i > place.iChar)
            {
                return ("");
            }
            if (i < 0) i = 0;
            e = i;
            for (i = place.iChar; i < ch.Length; i++)
            {
                if (!char.IsLetterOrDigit(ch[i]) && ch[i] != '_' && ch[i] != '.') { i--; break; }
            }
            if (i < place.iChar) return ("");
            a = i;
            if (a >= ch.Length) a = ch.Length - 1;
            if (e == a)
                return ("");
            else
                line = line.Substring(e, a - e + 1);

            for (i = a + 1; i < ch.Length; i++)
            {
                if (ch[i] != ' ' && ch[i] != '\t') break;
            }
            if (i < ch.Length && ch[i] == '[')
            {
                for (; i < ch.Length; i++)
                {
                    ix = ix + ch[i];
                    if (ch[i] == ']') break;
                }
                if (ix.IndexOf(']') > -1)
                    line = line + ix;
            }

            return (line);
        }

        /// <summary>
        /// Same matching as GetIdentifierCpy, but returns the entry from the identifier list
        /// itself, with its array indices unchanged even when no usable index was given.
        /// </summary>
        private IdentData GetIdentifier(string txt)
        {
            IdentData id = null;
            Dictionary<int, IdentData> ids = MainForm.AsDatei.IdentList.FindAll();
            List<string> inx = new List<string>();
            int a, e, i;
            bool fnd;
            int[] ixcmp = new int[3] { -1, -1, -1 };
            bool arr2 = false;
            bool isarr = txt.IndexOf('[') > -1;
            string acontent = "";

            if (isarr)
            {
                a = txt.IndexOf('[');
                e = txt.IndexOf(']');
                if (a > -1 && e > -1)
                {
                    acontent = txt.Substring(a + 1, e - a - 1);
                    inx.AddRange(acontent.Split(',').ToList());
                    try
                    {
                        // Werte parsen und vergleichen
                        for (i = 0; i < inx.Count && i < 3; i++) ixcmp[i] = Convert.ToInt16(inx[i]);
                        arr2 = true;
                    }
                    catch (FormatException)
                    {
                        for (i = 0; i < 3; i++) ixcmp[i] = -1;
                        arr2 = false;
                    }
                }

                txt = txt.Remove(a);
            }

            foreach (KeyValuePair<int, IdentData> idi in ids)
            {
                if (txt.ToUpper() == idi.Value.Name.ToUpper() && idi.Value.IsArray == isarr)
                {
                    fnd = true;
                    if (isarr)
                    {
                        if (arr2)
                            for (i = 0; i < 3; i++)
                                if (ixcmp[i] != idi.Value.ArrayIndex[i]) fnd = false;
                    }

                    if (fnd)
                    {
                        id = idi.Value;
                        break;
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// Opens the program named by the identifier in Tag: its tree node is searched among
        /// programs, then tasks, then NumPgs; an open tab is selected, else an open editor window
        /// is focused, else the node is opened as a double-click would open it. With no node, or a
        /// node without a tag, nothing happens.
        /// </summary>
        private void MnuProgOpen_Click(object sender, EventArgs e)
        {
            NodeData lastnd;
            Form editorform;
            TabPage tabpage;
            IdentData id = (IdentData)cmRechtsKlick.Tag;

            // Ist das Datenobjekt erst in der Member-Liste?
            TreeNode n = MainForm.Instance.FindNode(NodeDataTyp.Progs, id.Name);
            if (n == null) n = MainForm.Instance.FindNode(NodeDataTyp.Tasks, id.Name);
            if (n == null) n = MainForm.Instance.FindNode(NodeDataTyp.NumPgs, id.Name);

            if (n != null && n.Tag != null)
            {
                lastnd = ((NodeData)n.Tag);

                tabpage = MainForm.Instance.FindTab(lastnd.Typ, lastnd.Name);
                if (tabpage != null)
                {
                    MainForm.Instance.MainTabCntrl.SelectedTab = tabpage;
                }
                else
                {
                    editorform = MainForm.Instance.FindForm(lastnd.Typ, lastnd.Name);
                    if (editorform != null)
                    {
                        editorform.Focus();
                    }
                    else
                    {
                        MainForm.Instance.ProgsDblClick(n);
                    }
                }
            }
        }

        private void MnuSearchIdent_Click(object sender, EventArgs e)
        {
            // Opens the identifier search as a modeless window owned by this form.
            IdentData id = (IdentData)cmRechtsKlick.Tag;
            SearchIdentifierForm pf = new SearchIdentifierForm(MainForm.Instance);
            pf.Id = id;
            pf.Show(this);

        }

        private void MnuInspectionAdd_Click(object sender, EventArgs e)
        {
            IdentData id = (IdentData)cmRechtsKlick.Tag;
            if (id != null)
                MainForm.Instance.AddInspect(id);
        }

        private void MnuSearchText_Click(object sender, EventArgs e)
        {
            // Modal text search prefilled with NeuBezeich.
            SearchTextForm pf = new SearchTextForm(MainForm.Instance, NeuBezeich);
            pf.ShowDialog();
        }

        /// <summary>
        /// Call this method if the data gets changed from the robot
        /// </summary>
        public void DataChanged()
        {
            // Hidden while the task list is rebuilt so the selection handler does nothing; unlike
            // Load, entries are added here without calling Generate.
            Visible = false;
            CBoxTasks.Items.Clear();
            
            foreach (KeyValuePair<int, ProgExecLogItem> de in MainForm.AsDatei.ProgExLog)
                CBoxTasks.Items.Add(de.Value);
            if (CBoxTasks.Items.Count > 0) CBoxTasks.SelectedIndex = 0;
            
            // Shown again before ShowData, so selecting the first history entry already runs
            // ShowProg through its handler; the explicit ShowProg afterwards finds that program
            // name already set and only refreshes the selection and labels.
            Visible = true;

            ShowData();
            ShowProg();
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            // Without a running robot connection the click does nothing.
            if (!MainForm.CommThr.Started)
                return;

            Cursor.Current = Cursors.WaitCursor;

            string neuInh;
            int stat;
            // The floating window, if the form is in one, is passed as owner for the transfer;
            // inside a tab page null is passed.
            if (Parent is Form)
                stat = MainForm.Instance.RecieveFromRobot(out neuInh, "", "/FULL", (Form)Parent, false);
            else
                stat = MainForm.Instance.RecieveFromRobot(out neuInh, "", "/FULL", null, false);

            // A negative status is an error, and its value is shown in the localized message.
            if (stat < 0)
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_load_data"), stat), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MainForm.AsDatei.LoadProgExLog(neuInh);
                // Entries added here are removed again by DataChanged, which clears and refills
                // the list; what this loop leaves behind is that each entry is generated, which
                // DataChanged does not do.
                foreach (KeyValuePair<int, ProgExecLogItem> de in MainForm.AsDatei.ProgExLog)
                {
                    if (!de.Value.Generated) de.Value.Generate();
                    CBoxTasks.Items.Add(de.Value);
                }

                DataChanged();
                
                // Only a non-empty log marks the project as changed.
                if (MainForm.AsDatei.ProgExLog.Count > 0)
                    MainForm.Instance.SetDirty(true, NodeDataTyp.ProgExLog, "", true);
            }

            Cursor.Current = Cursors.Default;
        }

        public void SetListActive()
        {
            ActiveControl = LBoxHistory;
        }

        //Change the cursor when the mouse pointer is over button
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // Saves the strip's cursor only once, so a second Enter without a Leave cannot store
            // the hand cursor as the one to restore.
            if (SavedCursor == null)
            {
                ToolStripButton tmp = sender as ToolStripButton;
                if (tmp == null) return;
                
                ToolStrip ts = tmp.Owner;
                SavedCursor = ts.Cursor;
                ts.Cursor = Cursors.Hand;
            }
        }

        //Restore the cursor when not over button anymore
        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            // Restores only after a save, so a Leave without a matching Enter leaves the cursor
            // alone.
            if (SavedCursor != null)
            {
                ToolStripButton tmp = sender as ToolStripButton;
                if (tmp == null) return;

                ToolStrip ts = tmp.Owner;
                ts.Cursor = SavedCursor;
                SavedCursor = null;
            }
        }

        private void ProgExecutionForm_Enter(object sender, EventArgs e)
        {
            // Change window/tab button states.
            BtnWin2Tab.Visible = Parent is Form;
            // Shows only the button for the move that is possible from the current host.
            BtnTab2Win.Visible = Parent is TabPage;

            // Store last position if window (no need if parent is tabPage)
            if (BtnWin2Tab.Visible)
            {
                // Geometry is refreshed each time the floating form gains focus, so the latest
                // placement is what PageToForm restores after docking and undocking again.
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
            }
        }
    }
}

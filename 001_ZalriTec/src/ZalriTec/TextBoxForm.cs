/*
 * Hosts one editor window for a node's program text, built on two FastColoredTextBox controls
 * (TextBox and SlaveTextBox) that share colours, font, key and mouse handlers and a highlight
 * style. The constructor stores the node and main form first, then wires the syntax highlighter,
 * code folder, indenter and autocompletion to the editor, after pruning the node's local variables
 * against its program text. A right click resolves the word under the mouse into a local variable,
 * a single known identifier, an unknown identifier or a keyword, and shows the context menu with
 * only the items that fit that case. Hovering builds a tooltip from the same kinds of lookups. The
 * identifier lookups search the main form's identifier list by upper-cased name, using the full
 * index text when every index is numeric and the base name otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using As_Datei;
using AsConfig;
using AsSyntax;
using FastColoredTextBoxNS;

namespace ZalriTec
{
    /// <summary>
    ///  Fensterklasse im MDI mit TextEditor
    /// </summary>
    public partial class TextBoxForm : Form
    {
        /// <summary>
        /// Subscribed to TextBox.TextChanged in InitFastColoredTextBox, so it recolours the text on
        /// every edit before CodeFolder and this form's own handler run.
        /// </summary>
        private SyntaxHighlighter highlighter = new SyntaxHighlighter();
        /// <summary>
        /// Created in InitFastColoredTextBox for TextBox only; the slave box gets no folding
        /// handler.
        /// </summary>
        private CodeFolder CodeFolder;
        private TextIndent TextIndent;
        /// <summary>
        /// Receives the node's pruned local variables so completion can offer them, and handles
        /// KeyDown for both editor boxes ahead of this form's own key handler.
        /// </summary>
        private AsAutocomplete.AutoComplete AutoComplete;

        bool syntax_okay;
        Boolean Set_text;
        Boolean ChangedText;
        public MainForm mainForm;

        public NodeData Nd;
        public TreeNode Node;
        /// <summary>
        /// Set by the right-click handler to the selected text or the clicked word, so the chosen
        /// menu action has the text it should work on.
        /// </summary>
        string NeuBezeich;
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        bool LastFormMax = false;
        bool isRecoding = false;

        /// <summary>
        /// Alpha 128 of 255 makes the silver marker half transparent, so text under a marked word
        /// stays readable; the style is registered with both editor boxes.
        /// </summary>
        MarkerStyle SameWordsStyle = new MarkerStyle(new SolidBrush(Color.FromArgb(128, Color.Silver)));

        /// Liefert für das Fenster die Einstellungen
        public TextBoxForm(NodeData nd, MainForm mainForm)
        {
            InitializeComponent();
            // Nd must be assigned before InitFastColoredTextBox runs, because that method reads
            // Nd.Typ and Nd.Ident.LocalVars.
            Nd = nd;
            this.mainForm = mainForm;
            syntax_okay = false;
            InitShortcuts();
            InitFastColoredTextBox();
            Set_text = false;

            if (!mainForm.Changer)
            {
                mainForm.Changer = false;
            }

            // Gives keyboard focus to the main editor box when the window opens.
            ActiveControl = TextBox;
        }

        //Initialisiert Syntaxhightlighting
        void InitFastColoredTextBox()
        {
            // The language code picks the IME mode: Katakana for "ja", IME on for "zh", and no IME
            // control for every other value.
            string InitLanguage = ConfigManager.Instance.GetLanguage();
            // Collects keys to drop; removing them inside the foreach over the same dictionary
            // would make the enumerator throw InvalidOperationException.
            List<string> DelKeys = new List<string>();
            if (InitLanguage == "ja")
            {
                TextBox.ImeMode = SlaveTextBox.ImeMode = ImeMode.Katakana;
            }
            else if (InitLanguage == "zh")
            {
                TextBox.ImeMode = SlaveTextBox.ImeMode = ImeMode.On;
            }
            else
            {
                TextBox.ImeMode = SlaveTextBox.ImeMode = ImeMode.NoControl;
            }

            // Every colour comes from the active colour scheme and is applied to both boxes, so
            // the slave view looks the same as the main one.
            TextBox.ForeColor = SlaveTextBox.ForeColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            TextBox.LineNumberColor = SlaveTextBox.LineNumberColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            TextBox.CaretColor = SlaveTextBox.CaretColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            TextBox.BackColor = SlaveTextBox.BackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;
            TextBox.IndentBackColor = SlaveTextBox.IndentBackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;
            DocumentMap.BackColor = SyntaxManager.Instance.ActualColorScheme.BackColor;
            TextBox.FoldingIndicatorColor = SlaveTextBox.FoldingIndicatorColor = SyntaxManager.Instance.ActualColorScheme.ForeColor;
            // A transparent current-line colour means the caret line gets no highlight bar.
            TextBox.CurrentLineColor = SlaveTextBox.CurrentLineColor = System.Drawing.Color.Transparent;

            // Builds a new Font from the scheme font and its style and shares that one instance
            // across both boxes and the document map.
            TextBox.Font = SlaveTextBox.Font = DocumentMap.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont,
                                                                             SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            TextIndent = new TextIndent(TextBox);

            TextBox.TabIndex = SlaveTextBox.TabIndex = 0;

            CodeFolder = new CodeFolder(TextBox);
            AutoComplete = new AsAutocomplete.AutoComplete(TextBox);

            // Source nodes have no Ident with local variables, so only other node types take part
            // in local-variable pruning and completion.
            if (Nd.Typ != NodeDataTyp.Source)
            {
                foreach (KeyValuePair<string, LocalVar> kvp in Nd.Ident.LocalVars)
                {
                    // A case-insensitive substring test: a key ".cnt" stays if the code contains
                    // ".CNT" anywhere, even inside a longer name such as ".cntmax", and is dropped
                    // only if it appears nowhere.
                    if (!Nd.Ident.PrgCode.ToUpper().Contains(kvp.Key.ToUpper()))
                        DelKeys.Add(kvp.Key);
                }
                foreach(string key in DelKeys)
                {
                  Nd.Ident.LocalVars.Remove(key);
                }
                // AutoComplete gets the same dictionary instance after pruning; a sync is forced
                // only when at least one local variable is left.
                AutoComplete.LocalVars = Nd.Ident.LocalVars;
                if (Nd.Ident.LocalVars.Count > 0)
                    AutoComplete.ForceToSync();
            }
            
            // Handlers run in subscription order, so highlighting and folding are updated before
            // TextBox_TextChanged sees the change.
            TextBox.TextChanged += highlighter.textChanged;
            TextBox.TextChanged += CodeFolder.textChanged;
            TextBox.TextChanged += TextBox_TextChanged;
            TextBox.AutoIndentNeeded += TextIndent.autoIndentNeeded;
            // AutoComplete.KeyDown is added before the form's handler, so completion sees each key
            // first in both boxes.
            TextBox.KeyDown += AutoComplete.KeyDown;
            TextBox.KeyDown += TextBoxForm_KeyDown;

            SlaveTextBox.KeyDown += AutoComplete.KeyDown;
            SlaveTextBox.KeyDown += TextBoxForm_KeyDown;

            TextBox.MouseClick += TextBox_MouseClick;
            SlaveTextBox.MouseClick += TextBox_MouseClick;

            // The slave box starts with zero height, so only the main box is visible when the
            // window opens.
            SlaveTextBox.Height = 0;

            TextBox.AddStyle(SameWordsStyle);
            SlaveTextBox.AddStyle(SameWordsStyle);
        }

        /// TextEditor mit rechts Klick Menü
        void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Stays null unless the identifier lookup returns exactly one match.
            IdentData ident = null;
            // Only right clicks build a menu; every item is hidden first, so each case below turns
            // on just the items it needs.
            if (e.Button == MouseButtons.Right)
            {
                MnuIdentName.Visible = false;
                MnuTrenn1.Visible = false;
                MnuIdentEdit.Visible = false;
                MnuSearchIdent.Visible = false;
                MnuSearchText.Visible = false;
                MnuCaseSensitive.Visible = false;
                MnuProgOpen.Visible = false;
                MnuDefineAs.Visible = false;
                MnuSigDef.Visible = false;
                MnuBoolDef.Visible = false;
                MnuToolDef.Visible = false;
                MnuBaseDef.Visible = false;
                MnuFrameDef.Visible = false;
                MnuUndef.Visible = false;
                MnuSigTyp.Visible = false;
                MnuAddAs.Visible = false;
                MnuAddAsReal.Visible = false;
                MnuAddAsInt.Visible = false;
                MnuAddAsString.Visible = false;
                MnuAddAsJoint.Visible = false;
                MnuAddAsTrans.Visible = false;
                MnuInspectionAdd.Visible = false;
                MnuKwHelpAdd.Visible = false;
                MnuKwHelpEdit.Visible = false;
                MnuKwHelpDelete.Visible = false;
                MnuCurPos.Visible = false;
                MnuCurRelPos.Visible = false;
                MnuMoveToPoint.Visible = false;
                MnuSteuern.Visible = false;
                MnuSigSet.Visible = false;
                MnuSigReset.Visible = false;
                MnuSetTrue.Visible = false;
                MnuSetFalse.Visible = false;
                MnuChangeVal.Visible = false;
                MnuAddLocal.Visible = false;
                MnuDelLocal.Visible = false;
                MnuEditLocal.Visible = false;

                List<string> keys = new List<string>();
                Dictionary<int, IdentData> rByteList = new Dictionary<int, IdentData>();

                #region prüfe auf markierten Textbereich
                // When text is selected and the click falls inside the selection (bounds
                // included), the menu offers only a text search for the selected text.
                if (TextBox.SelectionLength > 0)
                {
                    Place mpos = TextBox.PointToPlace(new Point(e.X, e.Y));
                    Place spos = TextBox.PositionToPlace(TextBox.SelectionStart);
                    Place epos = TextBox.PositionToPlace(TextBox.SelectionStart + TextBox.SelectionLength);

                    if (mpos >= spos && mpos <= epos)
                    {
                        NeuBezeich = TextBox.SelectedText;
                        MnuSearchText.Visible = true;
                        CmRechtsKlick.Show(TextBox, e.Location);
                        return;
                    }
                }
                #endregion

                #region standard Fälle

                // Otherwise the caret moves to the clicked place and any selection is cleared, so
                // later actions refer to the clicked word.
                TextBox.SelectionStart = TextBox.PlaceToPosition(TextBox.PointToPlace(new Point(e.X, e.Y)));
                TextBox.SelectionLength = 0;


                string txt = GetWordAtPoint((FastColoredTextBox)sender, new Point(e.X, e.Y));

                // Lokale Variable
                if (txt.StartsWith(".") && Nd.Typ != NodeDataTyp.Source)
                {
                    MnuIdentName.Visible = true;
                    MnuTrenn1.Visible = true;
                    MnuIdentName.Text = MainForm.rmNames.GetString("local_var") + " " + txt;
                    // A known local variable can be edited or deleted; an unknown one can only be
                    // added.
                    if (Nd.Ident.LocalVars.ContainsKey(txt.ToLower()))
                    {
                        MnuEditLocal.Visible = true;
                        MnuDelLocal.Visible = true;
                    }
                    else
                    {
                        MnuAddLocal.Visible = true;
                    }
                    // The menu tag carries the raw word string here, while the identifier case
                    // below stores an IdentData in the tag.
                    CmRechtsKlick.Tag = txt;

                    CmRechtsKlick.Show(TextBox, e.Location);
                    return;
                }

                rByteList = GetIdentifiers(txt);

                // A null result means no menu is shown at all.
                if (rByteList == null)
                    return;

                // Zero or several matches leave ident null, and the click falls through to the
                // unknown-identifier and keyword handling below.
                if (rByteList.Count == 1)
                    ident = rByteList.First().Value;

                #region Quelle = Programm im AS-Editor
                if (ident != null)
                {
                    MnuIdentName.Visible = true;
                    MnuTrenn1.Visible = true;
                    MnuIdentName.Text = ident.NameArray;
                    NeuBezeich = txt;

                    // The case-sensitivity item appears when the clicked spelling differs from the
                    // stored array name, for example "abc" clicked for stored "ABC", except for
                    // programs.
                    if (ident.NameArray != txt && ident.Typ != ASTypes.Program)
                    {
                        MnuCaseSensitive.Visible = true;
                    }

                    // The identifier type picks the menu items; items that control the controller
                    // are enabled only while MainForm.CommThr.Started is true.
                    switch (ident.Typ)
                    {
                        case ASTypes.Reals:
                            {
                                MnuIdentEdit.Visible = true;
                                MnuSearchIdent.Visible = true;
                                MnuSearchText.Visible = true;
                                MnuInspectionAdd.Visible = true;

                                // A real can be a signal, a boolean or a plain real; each gets its
                                // own title, and a plain real can be defined as a signal or a
                                // boolean.
                                if (ident.IsSignal)
                                {
                                    MnuIdentName.Text = "Signal \"" + ident.NameArray + "\"";
                                    MnuUndef.Visible = true;
                                    MnuSigTyp.Visible = true;

                                    // Only output or internal signals can be set or reset from the
                                    // menu; other signals show just undefine and signal type.
                                    if (ident.IsSigOutput || ident.IsSigIntern)
                                    {
                                        MnuSteuern.Visible = true;
                                        MnuSigSet.Visible = true;
                                        MnuSigReset.Visible = true;
                                        MnuSteuern.Enabled = MainForm.CommThr.Started;
                                    }
                                }
                                else if (ident.IsBool)
                                {
                                    MnuIdentName.Text = "Boolean \"" + ident.NameArray + "\"";
                                    MnuUndef.Visible = true;
                                    MnuSteuern.Visible = true;
                                    MnuSetTrue.Visible = true;
                                    MnuSetFalse.Visible = true;
                                    MnuSteuern.Enabled = MainForm.CommThr.Started;
                                }
                                else
                                {
                                    MnuIdentName.Text = "Reals \"" + ident.NameArray + "\"";
                                    MnuDefineAs.Visible = true;
                                    MnuSigDef.Visible = true;
                                    MnuBoolDef.Visible = true;
                                    MnuSteuern.Visible = true;
                                    MnuChangeVal.Visible = true;
                                    MnuSteuern.Enabled = MainForm.CommThr.Started;
                                }
                            }
                            break;
                        case ASTypes.Integer:
                            MnuIdentName.Text = "Integer \"" + ident.NameArray + "\"";
                            MnuIdentEdit.Visible = true;
                            MnuSearchIdent.Visible = true;
                            MnuInspectionAdd.Visible = true;
                            break;
                        case ASTypes.Strings:
                            {
                                MnuIdentName.Text = "String \"" + ident.NameArray + "\"";
                                MnuIdentEdit.Visible = true;
                                MnuSearchIdent.Visible = true;
                                MnuSearchText.Visible = true;
                                MnuInspectionAdd.Visible = true;
                                MnuSteuern.Visible = true;
                                MnuChangeVal.Visible = true;
                                MnuSteuern.Enabled = MainForm.CommThr.Started;
                            }
                            break;
                        case ASTypes.Joints:
                            {
                                MnuIdentName.Text = "Joint \"" + ident.NameArray + "\"";
                                MnuIdentEdit.Visible = true;
                                MnuSearchIdent.Visible = true;
                                MnuSearchText.Visible = true;
                                MnuInspectionAdd.Visible = true;
                                MnuCurPos.Visible = true;
                                MnuCurPos.Enabled = MainForm.CommThr.Started;
                                MnuMoveToPoint.Visible = true;
                                MnuMoveToPoint.Enabled = MainForm.CommThr.Started;
                                MnuSteuern.Visible = true;
                                MnuChangeVal.Visible = true;
                                MnuSteuern.Enabled = MainForm.CommThr.Started;
                            }
                            break;
                        case ASTypes.Trans:
                            {
                                MnuIdentEdit.Visible = true;
                                MnuSearchIdent.Visible = true;
                                MnuSearchText.Visible = true;
                                MnuInspectionAdd.Visible = true;

                                // If several of the tool, base and frame flags are set, the later
                                // check wins the title, so frame beats base and base beats tool.
                                if (ident.IsTool || ident.IsBase || ident.IsFrame)
                                {
                                    if (ident.IsTool)
                                    {
                                        MnuIdentName.Text = "Tool definition \"" + ident.NameArray + "\"";
                                    }

                                    if (ident.IsBase)
                                    {
                                        MnuIdentName.Text = "Base definition \"" + ident.NameArray + "\"";
                                    }

                                    if (ident.IsFrame)
                                    {
                                        MnuIdentName.Text = "Frame definition \"" + ident.NameArray + "\"";
                                    }

                                    MnuUndef.Visible = true;
                                }
                                else
                                {
                                    MnuIdentName.Text = "Translation point \"" + ident.NameArray + "\"";
                                    MnuDefineAs.Visible = true;
                                    MnuToolDef.Visible = true;
                                    MnuBaseDef.Visible = true;
                                    MnuFrameDef.Visible = true;
                                    MnuCurPos.Visible = true;
                                    MnuCurPos.Enabled = MainForm.CommThr.Started;
                                    MnuCurRelPos.Visible = true;
                                    MnuCurRelPos.Enabled = MainForm.CommThr.Started;
                                    MnuMoveToPoint.Visible = true;
                                    MnuMoveToPoint.Enabled = MainForm.CommThr.Started;
                                }
                                MnuSteuern.Visible = true;
                                MnuChangeVal.Visible = true;
                                MnuSteuern.Enabled = MainForm.CommThr.Started;
                            }
                            break;
                        case ASTypes.Program:
                            {
                                // Programs use Name rather than NameArray in the title and only
                                // offer opening and searching.
                                MnuIdentName.Text = "Program \"" + ident.Name + "\"";
                                MnuProgOpen.Visible = true;
                                MnuSearchIdent.Visible = true;
                                MnuSearchText.Visible = true;
                            }
                            break;
                    }

                    CmRechtsKlick.Tag = ident;

                    CmRechtsKlick.Show(TextBox, e.Location);
                    return;
                }
                #endregion

                // The part from the first "[" on is cut off so an indexed word such as "P1[2]" is
                // checked by its base name "P1".
                string TempTxt = txt;
                int tSpacer = txt.IndexOf("[");
                if (tSpacer > -1)
                    TempTxt = txt.Remove(tSpacer);

                // Nur id und keine Kawa-Instruktion oder Datentyp
                if (TempTxt.Length > 0 && Regex.IsMatch(TempTxt, @"^[#$@]?[a-zA-Z]([a-zA-Z0-9_.]?)+$"))
                {
                    // The keyword test uses the whole upper-cased word, including any bracket
                    // part.
                    keys = SyntaxManager.Instance.GetAllKeywords();

                    if (keys.IndexOf(txt.ToUpper()) == -1)
                    {
                        MnuIdentName.Text = "Bezeichner \"" + txt + "\"";
                        MnuIdentName.Visible = true;
                        MnuTrenn1.Visible = true;
                        MnuSearchText.Visible = true;
                        NeuBezeich = txt;

                        // With no prefix the word can be added as a real or a translation point;
                        // "$" offers a string, "@" an integer and "#" a joint.
                        if (txt.IndexOf("$") != 0 && txt.IndexOf("#") != 0 && txt.IndexOf("@") != 0 && txt.IndexOf(".") != 0)
                        {
                            MnuAddAs.Visible = true;
                            MnuAddAsReal.Visible = true;
                            MnuAddAsTrans.Visible = true;
                        }
                        if (txt.IndexOf("$") == 0)
                        {
                            MnuAddAs.Visible = true;
                            MnuAddAsString.Visible = true;
                        }
                        if (txt.IndexOf("@") == 0)
                        {
                            MnuAddAs.Visible = true;
                            MnuAddAsInt.Visible = true;
                        }
                        if (txt.IndexOf("#") == 0)
                        {
                            MnuAddAs.Visible = true;
                            MnuAddAsJoint.Visible = true;
                        }

                        CmRechtsKlick.Show(TextBox, e.Location);
                        return;
                    }
                    else
                    {
                        bool res = false;
                        // The help list is keyed by upper-cased keyword; an existing entry can be
                        // edited or deleted, and a missing one added.
                        res = InitManager.Instance.HelpList.ContainsKey(txt.ToUpper());

                        MnuSearchText.Visible = true;

                        if (!res)
                        {
                            MnuKwHelpAdd.Visible = true;
                        }
                        else
                        {
                            MnuKwHelpEdit.Visible = true;
                            MnuKwHelpDelete.Visible = true;
                        }

                        NeuBezeich = txt;
                        CmRechtsKlick.Show(TextBox, e.Location);
                    }
                }
                #endregion standard Fälle
            }
        }
        
        // Ist Tooltip der bei Hover über Variablen angezeigt wird im Editor
        void TextBox_ToolTipNeeded(object sender, ToolTipNeededEventArgs e)
        {
            FastColoredTextBox fb = (FastColoredTextBox)sender;
            IdentData ident;
         
            List<string> keys;
            string ress;

            string word;
            bool res = false;

            // Priority order for the tooltip: a known identifier, then a help-list entry, then a
            // plain keyword, then a local variable of this node.
            word = GetWordAtPlace(fb, e.Place, true, false);

            // Uses the copying lookup, so the tooltip is built from a new IdentData created from
            // the list entry.
            ident = GetIdentifierCpy(word);
            
            if (ident != null)
            {
                e.ToolTipTitle = ident.NameArray;
                e.ToolTipText = ident.ContentToTooltip();
                return;
            }
            if (InitManager.Instance.HelpList.ContainsKey(word.ToUpper()))
            {
                res = true;
                e.ToolTipTitle = "Keyword " + word.ToUpper();
                // The ContainsKey check above guarantees that TryGetValue finds the help text
                // here.
                InitManager.Instance.HelpList.TryGetValue(word.ToUpper(), out ress);
                e.ToolTipText = ress;
            }

            if (!res)
            {
                keys = SyntaxManager.Instance.GetAllKeywords();
                if (keys.Contains(word.ToUpper()))
                {
                    e.ToolTipTitle = word.ToUpper();
                    e.ToolTipText = "Keyword";
                    res = true;
                }
            }

            if (!res && Nd.Typ != NodeDataTyp.Source && Nd != null && Nd.Ident != null)
            {
                // Local variables are looked up by the lower-cased word, while the title keeps the
                // spelling under the mouse.
                string LocVarKey = word.ToLower();
                if (Nd.Ident.LocalVars.ContainsKey(LocVarKey))
                {
                    e.ToolTipTitle = word;
                    LocalVar tLocVar;
                    if (Nd.Ident.LocalVars.TryGetValue(LocVarKey, out tLocVar))
                    {
                        e.ToolTipText = MainForm.rmNames.GetString("local_var") + "\r\n" + tLocVar.Comment;
                    }
                    
                }
            }
        }

        /// Holt sich Infos über Bezeichner
        private IdentData GetIdentifierCpy(string txt)
        {
            IdentData found = null;
            Dictionary<int, IdentData> item = null;
            List<string> Arguments = new List<string>();

            // hasArg marks an indexed word; isIndex stays true unless one of the first three
            // comma-separated parts fails to parse as an integer.
            bool hasArg = txt.IndexOf('[') > -1;
            bool isIndex = true;
            string Args = "";

            int idx1;
            int idx2;

            int[] Arg = { -1, -1, -1 };

            // Both branches search the full identifier dictionary returned by FindAll.
            item = MainForm.AsDatei.IdentList.FindAll();

            if (hasArg)
            {
                idx1 = txt.IndexOf('[');
                idx2 = txt.IndexOf(']');

                // Without a closing "]" no arguments are parsed, isIndex stays true and the word
                // is matched unchanged.
                if (idx1 > -1 && idx2 > -1)
                {
                    Args = txt.Substring(idx1 + 1, idx2 - idx1 - 1);
                    Arguments.AddRange(Args.Split(',').ToList());

                    // Only the first three arguments are parsed; int.TryParse with default styles
                    // accepts surrounding spaces, so "P[1, 2]" counts as numeric.
                    for (int i = 0; i < Arguments.Count && i < 3; i++)
                    {
                        if (!int.TryParse(Arguments[i], out Arg[i]))
                        {
                            isIndex = false;
                        }
                    }

                    if (!isIndex)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            Arg[i] = -1;
                        }
                    }
                }

                // For a non-numeric index such as "P[i]" the word is cut to "P", so it can match
                // an identifier's base name.
                if (!isIndex)
                {
                    txt = txt.Remove(idx1);
                }
            }

            txt = txt.ToUpper();

            foreach (KeyValuePair<int, IdentData> ss in item)
            {
                // "P[1,2]" is matched as "P[1,2]" against UNameArray only; "p[i]" becomes "P" and
                // may match UNameArray or UName; the first match in dictionary order wins.
                if (txt == ss.Value.UNameArray ||
                    hasArg && !isIndex && txt == ss.Value.UName)
                {
                    // Builds a new IdentData from the found entry, so the caller gets its own
                    // object rather than the dictionary's value.
                    found = new IdentData(ss.Value);
                    break;
                }
            }

            item.Clear();
            item = null;
            
            return found;
        }

        /// Holt sich Infos über Bezeichner
        private IdentData GetIdentifier(string txt)
        {
            IdentData found = null;
            Dictionary<int, IdentData> item = null;
            List<string> Arguments = new List<string>();

            bool hasArg = txt.IndexOf('[') > -1;
            bool isIndex = true;
            string Args = "";

            int idx1;
            int idx2;

            int[] Arg = { -1, -1, -1 };

            // The hasArg branch and the else branch both call FindAll, so the search set is the
            // same either way; only the index parsing differs.
            if (hasArg)
            {
                item = MainForm.AsDatei.IdentList.FindAll();

                idx1 = txt.IndexOf('[');
                idx2 = txt.IndexOf(']');

                if (idx1 > -1 && idx2 > -1)
                {
                    Args = txt.Substring(idx1 + 1, idx2 - idx1 - 1);
                    Arguments.AddRange(Args.Split(',').ToList());

                    for (int i = 0; i < Arguments.Count && i < 3; i++)
                    {
                        if (!int.TryParse(Arguments[i], out Arg[i]))
                        {
                            isIndex = false;
                        }
                    }

                    if (!isIndex)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            Arg[i] = -1;
                        }
                    }
                }

                // A numeric index keeps the full text such as "P[3]" for matching UNameArray; a
                // non-numeric one leaves just the base name.
                if (!isIndex)
                {
                    txt = txt.Remove(idx1);
                }
            }
            else
            {
                item = MainForm.AsDatei.IdentList.FindAll();
            }

            txt = txt.ToUpper();

            foreach (KeyValuePair<int, IdentData> ss in item)
            {
                // A linear scan; the first entry whose upper-cased array name, or base name for
                // non-numeric indices, equals the word is returned, or null if none does.
                if (txt == ss.Value.UNameArray ||
                    hasArg && !isIndex && txt == ss.Value.UName)
                {
                    found = ss.Value;
                    break;
                }
            }

            item.Clear();
            item = null;

            return found;
        }
    }
}

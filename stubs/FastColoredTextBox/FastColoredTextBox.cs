// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. Written from ZalriTec's calls, not from the original: a UserControl that holds the text in lines and
// paints it itself (styles, line numbers, folding markers, caret and selection), with the editing keys, undo, find and
// replace, tooltips, hotkeys and the delayed events that the program's editors use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : UserControl, ISupportInitialize
    {
        internal Document Doc;
        private readonly Document ownDoc;
        private FastColoredTextBox sourceTextBox;
        private readonly Range selection;
        private readonly VScrollBar vbar = new VScrollBar();
        private readonly HScrollBar hbar = new HScrollBar();
        private readonly Timer textDelayTimer = new Timer();
        private readonly Timer selectionDelayTimer = new Timer();
        private readonly Timer hoverTimer = new Timer { Interval = 500 };
        private readonly ToolTip toolTip = new ToolTip();
        private readonly TextStyle defaultStyle = new TextStyle(null, null, FontStyle.Regular);
        private readonly Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();
        private List<int> visible = new List<int> { 0 };
        private int delayedFrom = int.MaxValue, delayedTo = -1;
        private Dictionary<Keys, FCTBAction> hotkeys = new Dictionary<Keys, FCTBAction>();
        private string hotkeysText;
        private bool initializing;
        private int preferredColumn = -1;
        private bool keepColumn;
        private bool mouseSelecting;
        private Point lastMouse;
        private List<object> macro = new List<object>();
        private bool recording;
        private FindReplaceForm findForm;
        private int charWidth = 8, charHeight = 15, zoom = 100;
        private Color caretColor = Color.Black, selectionColor = Color.FromArgb(60, Color.Blue), currentLineColor = Color.Transparent;
        private Color lineNumberColor = Color.Teal, indentBackColor = Color.WhiteSmoke, foldingIndicatorColor = Color.Green;
        private Color changedLineColor = Color.Transparent, disabledColor = Color.FromArgb(100, 180, 180, 180);
        private ServiceColors serviceColors = new ServiceColors();
        private Padding paddings;

        /// <summary>Raised after a scroll, a fold or a text change, for the document map.</summary>
        internal event EventHandler ViewChanged;
        /// <summary>Raised after the user typed a character or deleted one, for the autocomplete menu.</summary>
        internal event EventHandler UserTyped;

        public new event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<TextChangedEventArgs> TextChangedDelayed;
        public event EventHandler<TextChangingEventArgs> TextChanging;
        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangedDelayed;
        public event EventHandler<ToolTipNeededEventArgs> ToolTipNeeded;
        public event EventHandler<CustomActionEventArgs> CustomAction;
        public event EventHandler<AutoIndentEventArgs> AutoIndentNeeded;

        public FastColoredTextBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            ownDoc = Doc = new Document();
            Doc.Views.Add(this);
            selection = new Range(this) { IsSelection = true };
            vbar.Dock = DockStyle.Right;
            hbar.Dock = DockStyle.Bottom;
            vbar.Scroll += (s, e) => { Invalidate(); OnViewChanged(); };
            hbar.Scroll += (s, e) => Invalidate();
            Controls.Add(vbar);
            Controls.Add(hbar);
            BackColor = Color.White;
            Cursor = Cursors.IBeam;
            TabLength = 4;
            CommentPrefix = "//";
            DelayedEventsInterval = 100;
            DelayedTextChangedInterval = 100;
            AutoCompleteBracketsList = new char[0];
            textDelayTimer.Tick += TextDelayTimer_Tick;
            selectionDelayTimer.Tick += (s, e) => { selectionDelayTimer.Stop(); SelectionChangedDelayed?.Invoke(this, EventArgs.Empty); };
            hoverTimer.Tick += HoverTimer_Tick;
            RecalcFont();
        }

        #region Text and lines

        public Line this[int iLine] { get { return Doc.Lines[iLine]; } }

        public IList<string> Lines { get { return Doc.LineTexts; } }

        public int LinesCount { get { return Doc.Lines.Count; } }

        public string GetLineText(int iLine) { return Doc.Lines[iLine].Text; }

        /// <summary>The lines joined by "\r\n"; positions (SelectionStart, PlaceToPosition) count in this string.</summary>
        public override string Text
        {
            get { return Doc.Text; }
            set
            {
                Doc.Replace(new Place(0, 0), LastPlace, value ?? "", true);
                Line first = Doc.Lines[0];
                first.Collapsed = false;
                first.ClearFoldingMarkers();
                NotifyChanged(0, Doc.Lines.Count - 1);
                selection.Set(new Place(0, 0), new Place(0, 0));
            }
        }

        public void Clear() { Text = ""; }

        public bool IsChanged
        {
            get { return Doc.IsChanged; }
            set
            {
                Doc.IsChanged = value;
                if (!value)
                    foreach (Line l in Doc.Lines) l.Changed = false;
                Invalidate();
            }
        }

        public bool ReadOnly { get; set; }

        public void ClearUndo() { Doc.ClearUndo(); }

        internal Place LastPlace { get { return new Place(Doc.Lines[Doc.Lines.Count - 1].Text.Length, Doc.Lines.Count - 1); } }

        internal Place ClampPlace(Place p) { return Doc.Clamp(p); }

        public int PlaceToPosition(Place place) { return Doc.ToPosition(place); }

        public Place PositionToPlace(int pos) { return Doc.ToPlace(pos); }

        public Range GetRange(int fromPos, int toPos) { return new Range(this, PositionToPlace(fromPos), PositionToPlace(toPos)); }

        public Range GetRange(Place fromPlace, Place toPlace) { return new Range(this, ClampPlace(fromPlace), ClampPlace(toPlace)); }

        /// <summary>Every match of the pattern in the whole text.</summary>
        public IEnumerable<Range> GetRanges(string regexPattern)
        {
            return new Range(this, new Place(0, 0), LastPlace).GetRanges(new Regex(regexPattern));
        }

        /// <summary>Replaces a stretch as the user's edit: refused when read-only or when a TextChanging handler cancels.</summary>
        private bool UserReplace(Place from, Place to, string text)
        {
            if (ReadOnly || (text.Length == 0 && Place.Compare(ClampPlace(from), ClampPlace(to)) == 0)) return false;
            var args = new TextChangingEventArgs();
            TextChanging?.Invoke(this, args);
            if (args.Cancel) return false;
            Replace(from, to, text);
            return true;
        }

        private void Replace(Place from, Place to, string text)
        {
            Place end = Doc.Replace(from, to, text, true);
            NotifyChanged(from.iLine, end.iLine);
            selection.Set(end, end);
        }

        private void NotifyChanged(int fromLine, int toLine)
        {
            foreach (FastColoredTextBox view in Doc.Views.ToArray())
                view.OnDocumentChanged(fromLine, toLine);
        }

        private void OnDocumentChanged(int fromLine, int toLine)
        {
            selection.Clamp();
            RebuildVisible();
            toLine = Math.Min(toLine, LinesCount - 1);
            TextChanged?.Invoke(this, new TextChangedEventArgs(WholeLines(fromLine, toLine)));
            delayedFrom = Math.Min(delayedFrom, fromLine);
            delayedTo = Math.Max(delayedTo, toLine);
            Restart(textDelayTimer);
            Invalidate();
            OnViewChanged();
        }

        private Range WholeLines(int fromLine, int toLine)
        {
            return new Range(this, new Place(0, fromLine), new Place(Doc.Lines[toLine].Text.Length, toLine));
        }

        private void TextDelayTimer_Tick(object sender, EventArgs e)
        {
            textDelayTimer.Stop();
            int from = Math.Min(delayedFrom, LinesCount - 1), to = Math.Min(delayedTo, LinesCount - 1);
            delayedFrom = int.MaxValue;
            delayedTo = -1;
            if (to >= from)
                TextChangedDelayed?.Invoke(this, new TextChangedEventArgs(WholeLines(from, to)));
        }

        private static void Restart(Timer timer)
        {
            timer.Stop();
            timer.Start();
        }

        private void OnViewChanged() { ViewChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>A second view of another text box's text: both show and edit the same lines, styles and undo.</summary>
        public FastColoredTextBox SourceTextBox
        {
            get { return sourceTextBox; }
            set
            {
                Doc.Views.Remove(this);
                sourceTextBox = value;
                Doc = value == null ? ownDoc : value.Doc;
                Doc.Views.Add(this);
                selection.Set(new Place(0, 0), new Place(0, 0));
                RebuildVisible();
                Invalidate();
            }
        }

        #endregion

        #region Selection

        public Range Selection
        {
            get { return selection; }
            set { selection.Set(value.Start, value.End); }
        }

        public int SelectionStart
        {
            get { return PlaceToPosition(selection.From); }
            set
            {
                Place p = PositionToPlace(value);
                selection.Set(p, p);
            }
        }

        public int SelectionLength
        {
            get { return PlaceToPosition(selection.To) - PlaceToPosition(selection.From); }
            set
            {
                Place from = selection.From;
                selection.Set(from, PositionToPlace(PlaceToPosition(from) + Math.Max(0, value)));
            }
        }

        public string SelectedText
        {
            get { return selection.Text; }
            set { Replace(selection.From, selection.To, value ?? ""); }
        }

        private Place Caret { get { return selection.End; } }

        internal void InvalidateViews()
        {
            foreach (FastColoredTextBox view in Doc.Views) view.Invalidate();
        }

        internal void OnSelectionMoved()
        {
            if (!keepColumn) preferredColumn = -1;
            ExpandHiding(Caret.iLine);
            ScrollToCaret();
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            Restart(selectionDelayTimer);
        }

        private void SetCaret(Place p, bool extend)
        {
            selection.Set(extend ? selection.Start : p, p);
        }

        /// <summary>Shows the line (opening folds that hide it), puts the caret at its start and scrolls it to the middle.</summary>
        public void Navigate(int iLine)
        {
            if (iLine < 0 || iLine >= LinesCount) return;
            ExpandHiding(iLine);
            SetFirstRow(visible.IndexOf(iLine) - VisibleRows / 2);
            selection.Set(new Place(0, iLine), new Place(0, iLine));
        }

        #endregion

        #region Styles

        public int AddStyle(Style style)
        {
            StyleBit(style, true);
            return Doc.Styles.IndexOf(style);
        }

        /// <summary>The style's bit in the character masks; a new style joins the table when add is set.</summary>
        internal ulong StyleBit(Style style, bool add)
        {
            int i = Doc.Styles.IndexOf(style);
            if (i < 0 && add)
            {
                if (Doc.Styles.Count == 64)
                    throw new InvalidOperationException("A text box holds at most 64 styles; ClearStylesBuffer empties the table.");
                Doc.Styles.Add(style);
                i = Doc.Styles.Count - 1;
            }
            return i < 0 ? 0 : 1UL << i;
        }

        /// <summary>Empties the style table and takes every style off the text.</summary>
        public void ClearStylesBuffer()
        {
            Doc.Styles.Clear();
            foreach (Line l in Doc.Lines)
                Array.Clear(l.Masks, 0, l.Masks.Length);
            Invalidate();
        }

        internal Font FontFor(FontStyle style)
        {
            Font f;
            if (!fonts.TryGetValue(style, out f))
            {
                f = new Font(Font.FontFamily, Font.Size * zoom / 100f, style);
                fonts[style] = f;
            }
            return f;
        }

        #endregion

        #region Folding

        /// <summary>The line where the fold starting at iLine ends, or -1 when it has none.</summary>
        private int BlockEnd(int iLine)
        {
            string marker = Doc.Lines[iLine].FoldingStartMarker;
            if (marker == null) return -1;
            if (Doc.Lines[iLine].FoldingEndMarker == marker) return iLine;
            int depth = 1;
            for (int j = iLine + 1; j < Doc.Lines.Count; j++)
            {
                Line l = Doc.Lines[j];
                if (l.FoldingEndMarker == marker && --depth == 0) return j;
                if (l.FoldingStartMarker == marker && FindEndOfFoldingBlockStrategy == FindEndOfFoldingBlockStrategy.Strategy2) depth++;
            }
            return -1;
        }

        private void RebuildVisible()
        {
            var list = new List<int>(Doc.Lines.Count);
            int hideUntil = -1;
            for (int i = 0; i < Doc.Lines.Count; i++)
            {
                if (i <= hideUntil) continue;
                list.Add(i);
                if (Doc.Lines[i].Collapsed)
                    hideUntil = Math.Max(hideUntil, BlockEnd(i));
            }
            visible = list;
            UpdateScrollbars();
        }

        /// <summary>Opens the folds that hide the line.</summary>
        private void ExpandHiding(int iLine)
        {
            if (visible.BinarySearch(iLine) >= 0) return;
            for (int s = 0; s < iLine; s++)
                if (Doc.Lines[s].Collapsed && BlockEnd(s) >= iLine)
                    Doc.Lines[s].Collapsed = false;
            FoldsChanged();
        }

        private void FoldsChanged()
        {
            foreach (FastColoredTextBox view in Doc.Views)
            {
                view.RebuildVisible();
                view.Invalidate();
                view.OnViewChanged();
            }
        }

        private void SetCollapsed(bool collapsed)
        {
            for (int i = 0; i < Doc.Lines.Count; i++)
                Doc.Lines[i].Collapsed = collapsed && BlockEnd(i) > i;
            FoldsChanged();
            if (collapsed && visible.BinarySearch(Caret.iLine) < 0)
            {
                int k = visible.BinarySearch(Caret.iLine);
                Place p = new Place(0, visible[Math.Max(0, ~k - 1)]);
                selection.Set(p, p);
            }
        }

        public void CollapseAllFoldingBlocks() { SetCollapsed(true); }

        public void ExpandAllFoldingBlocks() { SetCollapsed(false); }

        public bool ShowFoldingLines { get; set; }

        public FindEndOfFoldingBlockStrategy FindEndOfFoldingBlockStrategy { get; set; }

        /// <summary>Colours of the folding markers; null means the default colours.</summary>
        public ServiceColors ServiceColors
        {
            get { return serviceColors; }
            set { serviceColors = value ?? new ServiceColors(); Invalidate(); }
        }

        #endregion

        #region Editing commands

        public string CommentPrefix { get; set; }

        /// <summary>Comments the selected lines with CommentPrefix, or takes it off when all of them carry it.</summary>
        public void CommentSelected()
        {
            if (string.IsNullOrEmpty(CommentPrefix)) return;
            int a = selection.FromLine, b = selection.ToLine;
            bool all = true;
            int indent = int.MaxValue;
            for (int i = a; i <= b; i++)
            {
                string t = Doc.Lines[i].Text;
                if (t.Trim().Length == 0) continue;
                all &= t.TrimStart().StartsWith(CommentPrefix);
                indent = Math.Min(indent, t.Length - t.TrimStart().Length);
            }
            if (indent == int.MaxValue) return;
            var sb = new StringBuilder();
            for (int i = a; i <= b; i++)
            {
                string t = Doc.Lines[i].Text;
                if (t.Trim().Length > 0)
                {
                    int k = t.Length - t.TrimStart().Length;
                    t = all ? t.Remove(k, CommentPrefix.Length) : t.Insert(indent, CommentPrefix);
                }
                sb.Append(i > a ? Document.NewLine : "").Append(t);
            }
            if (UserReplace(new Place(0, a), new Place(Doc.Lines[b].Text.Length, b), sb.ToString()))
                selection.Set(new Place(0, a), new Place(Doc.Lines[b].Text.Length, b));
        }

        public void Copy()
        {
            if (!selection.IsEmpty)
                Clipboard.SetText(selection.Text);
        }

        public void Cut()
        {
            if (selection.IsEmpty || ReadOnly) return;
            Copy();
            UserReplace(selection.From, selection.To, "");
        }

        public void Paste()
        {
            if (Clipboard.ContainsText())
                UserReplace(selection.From, selection.To, Clipboard.GetText());
        }

        private void Undo(bool back)
        {
            int fromLine, toLine;
            Place caret;
            if (!ReadOnly && Doc.Step(back, out fromLine, out toLine, out caret))
            {
                NotifyChanged(fromLine, toLine);
                selection.Set(caret, caret);
            }
        }

        public void ShowFindDialog() { ShowFindReplace(false); }

        public void ShowReplaceDialog() { ShowFindReplace(true); }

        private void ShowFindReplace(bool replace)
        {
            if (findForm == null || findForm.IsDisposed)
                findForm = new FindReplaceForm(this);
            string seed = selection.FromLine == selection.ToLine && !selection.IsEmpty ? selection.Text : null;
            findForm.ShowFor(replace, seed);
        }

        /// <summary>Selects the next match after the caret, from the top again at the end; false when there is none.</summary>
        internal bool FindNext(Regex regex)
        {
            var all = new List<Range>(new Range(this, new Place(0, 0), LastPlace).GetRanges(regex));
            if (all.Count == 0) return false;
            Range next = all.Find(r => Place.Compare(r.From, selection.To) >= 0 && !(Place.Compare(r.From, selection.From) == 0 && Place.Compare(r.To, selection.To) == 0)) ?? all[0];
            selection.Set(next.From, next.To);
            return true;
        }

        internal bool SelectionMatches(Regex regex)
        {
            Match m = regex.Match(selection.Text);
            return !selection.IsEmpty && m.Success && m.Index == 0 && m.Length == selection.Text.Length;
        }

        internal void ReplaceSelection(string text) { UserReplace(selection.From, selection.To, text); }

        /// <summary>Replaces every match in one edit (one undo step) and returns their count.</summary>
        internal int ReplaceAll(Regex regex, string replacement)
        {
            var all = new List<Range>(new Range(this, new Place(0, 0), LastPlace).GetRanges(regex));
            if (all.Count == 0) return 0;
            Place from = all[0].From, to = all[all.Count - 1].To;
            string text = Doc.GetText(from, to, "\n");
            string replaced = regex.Replace(text, replacement).Replace("\n", Document.NewLine);
            return UserReplace(from, to, replaced) ? all.Count : 0;
        }

        #endregion

        #region Keys

        /// <summary>
        /// Custom keys: comma-separated entries "keys=action", keys being modifiers (Ctrl, Shift, Alt) and a
        /// System.Windows.Forms.Keys name joined by '+', action an FCTBAction name, e.g. "Ctrl+Shift+T=AddAsTrans".
        /// Pressing such a key raises CustomAction. Null or empty: none.
        /// </summary>
        public string Hotkeys
        {
            get { return hotkeysText; }
            set
            {
                var map = new Dictionary<Keys, FCTBAction>();
                foreach (string entry in (value ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (entry.Trim().Length == 0) continue;
                    string[] kv = entry.Split('=');
                    if (kv.Length != 2)
                        throw new ArgumentException("Hotkey entry '" + entry.Trim() + "' is not keys=action.");
                    Keys keys = Keys.None;
                    foreach (string part in kv[0].Split('+'))
                    {
                        string p = part.Trim();
                        if (p.Equals("Ctrl", StringComparison.OrdinalIgnoreCase)) keys |= Keys.Control;
                        else if (p.Equals("Shift", StringComparison.OrdinalIgnoreCase)) keys |= Keys.Shift;
                        else if (p.Equals("Alt", StringComparison.OrdinalIgnoreCase)) keys |= Keys.Alt;
                        else keys |= (Keys)Enum.Parse(typeof(Keys), p, true);
                    }
                    map[keys] = (FCTBAction)Enum.Parse(typeof(FCTBAction), kv[1].Trim(), true);
                }
                hotkeys = map;
                hotkeysText = value;
            }
        }

        public int TabLength { get; set; }

        public bool IsReplaceMode { get; set; }

        public bool AutoCompleteBrackets { get; set; }

        /// <summary>Pairs of opening and closing characters, e.g. '(' ')' '[' ']'.</summary>
        public char[] AutoCompleteBracketsList { get; set; }

        /// <summary>When set, every line left by Enter is indented anew; else only one whose own Shift is not 0.</summary>
        public bool AutoIndentExistingLines { get; set; }

        /// <summary>Kept for the designers; characters are not aligned by patterns here.</summary>
        public bool AutoIndentChars { get; set; }

        public string AutoIndentCharsPatterns { get; set; }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown:
                case Keys.Home: case Keys.End: case Keys.Enter: case Keys.Escape: case Keys.Back: case Keys.Delete:
                    return true;
                case Keys.Tab:
                    return (keyData & (Keys.Control | Keys.Alt)) == 0;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>Every typed character is text: none goes on to the menu mnemonics of the form.</summary>
        protected override bool IsInputChar(char charCode)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            toolTip.Hide(this);
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (ProcessKey(e.KeyData))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || e.KeyChar < ' ' || e.KeyChar == '\x7f') return;
            if ((ModifierKeys & (Keys.Control | Keys.Alt)) == Keys.Control) return;
            if (recording) macro.Add(e.KeyChar);
            TypeChar(e.KeyChar);
            e.Handled = true;
        }

        private void TypeChar(char c)
        {
            if (ReadOnly) return;
            Place caret = Caret;
            string line = Doc.Lines[caret.iLine].Text;
            char next = caret.iChar < line.Length ? line[caret.iChar] : '\0';
            char[] pairs = AutoCompleteBracketsList ?? new char[0];
            if (AutoCompleteBrackets && selection.IsEmpty)
            {
                for (int i = 0; i + 1 < pairs.Length; i += 2)
                    if (c == pairs[i + 1] && next == c)
                    {
                        SetCaret(new Place(caret.iChar + 1, caret.iLine), false);
                        return;
                    }
                for (int i = 0; i + 1 < pairs.Length; i += 2)
                    if (c == pairs[i])
                    {
                        if (UserReplace(caret, caret, c.ToString() + pairs[i + 1]))
                            SetCaret(new Place(caret.iChar + 1, caret.iLine), false);
                        UserTyped?.Invoke(this, EventArgs.Empty);
                        return;
                    }
            }
            Place to = IsReplaceMode && selection.IsEmpty && next != '\0' ? new Place(caret.iChar + 1, caret.iLine) : selection.To;
            if (UserReplace(selection.From, to, c.ToString()))
                UserTyped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Runs a key as the editor's own command; false when it is none.</summary>
        private bool ProcessKey(Keys keyData)
        {
            FCTBAction action;
            if (hotkeys.TryGetValue(keyData, out action))
            {
                CustomAction?.Invoke(this, new CustomActionEventArgs(action));
                return true;
            }
            Keys key = keyData & Keys.KeyCode;
            bool shift = (keyData & Keys.Shift) != 0, ctrl = (keyData & Keys.Control) != 0, alt = (keyData & Keys.Alt) != 0;
            if (alt) return false;
            if (ctrl && key == Keys.M)
            {
                if (!recording) macro = new List<object>();
                recording = !recording;
                return true;
            }
            if (ctrl && key == Keys.E)
            {
                recording = false;
                foreach (object step in macro.ToArray())
                {
                    if (step is char) TypeChar((char)step);
                    else ProcessKey((Keys)step);
                }
                return true;
            }
            if (!RunKey(key, shift, ctrl)) return false;
            if (recording) macro.Add(keyData);
            return true;
        }

        private bool RunKey(Keys key, bool shift, bool ctrl)
        {
            Place caret = Caret;
            int row = visible.BinarySearch(caret.iLine);
            if (row < 0) row = Math.Max(0, ~row - 1);
            switch (key)
            {
                case Keys.C: if (!ctrl) return false; Copy(); break;
                case Keys.Insert:
                    if (ctrl) Copy(); else if (shift) Paste(); else IsReplaceMode = !IsReplaceMode;
                    break;
                case Keys.X: if (!ctrl) return false; Cut(); break;
                case Keys.V: if (!ctrl) return false; Paste(); break;
                case Keys.Z: if (!ctrl) return false; Undo(true); break;
                case Keys.Y: case Keys.R: if (!ctrl) return false; Undo(false); break;
                case Keys.A: if (!ctrl) return false; selection.Set(new Place(0, 0), LastPlace); break;
                case Keys.F: if (!ctrl) return false; ShowFindDialog(); break;
                case Keys.H: if (!ctrl) return false; ShowReplaceDialog(); break;
                case Keys.F3: if (findForm != null && !findForm.IsDisposed) findForm.FindNextFromKey(); break;
                case Keys.Left:
                    if (!shift && !selection.IsEmpty) SetCaret(selection.From, false);
                    else SetCaret(ctrl ? WordStep(caret, -1) : caret.iChar > 0 ? new Place(caret.iChar - 1, caret.iLine)
                                  : row > 0 ? new Place(int.MaxValue, visible[row - 1]) : caret, shift);
                    break;
                case Keys.Right:
                    if (!shift && !selection.IsEmpty) SetCaret(selection.To, false);
                    else SetCaret(ctrl ? WordStep(caret, 1) : caret.iChar < Doc.Lines[caret.iLine].Text.Length ? new Place(caret.iChar + 1, caret.iLine)
                                  : row + 1 < visible.Count ? new Place(0, visible[row + 1]) : caret, shift);
                    break;
                case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown:
                    if (preferredColumn < 0) preferredColumn = caret.iChar;
                    int step = key == Keys.Up ? -1 : key == Keys.Down ? 1 : key == Keys.PageUp ? -VisibleRows : VisibleRows;
                    int target = visible[Math.Max(0, Math.Min(visible.Count - 1, row + step))];
                    keepColumn = true;
                    SetCaret(new Place(preferredColumn, target), shift);
                    keepColumn = false;
                    break;
                case Keys.Home:
                    if (ctrl) { SetCaret(new Place(0, 0), shift); break; }
                    string text = Doc.Lines[caret.iLine].Text;
                    int indent = text.Length - text.TrimStart().Length;
                    SetCaret(new Place(caret.iChar == indent ? 0 : indent, caret.iLine), shift);
                    break;
                case Keys.End:
                    SetCaret(ctrl ? LastPlace : new Place(int.MaxValue, caret.iLine), shift);
                    break;
                case Keys.Back:
                    if (!selection.IsEmpty) UserReplace(selection.From, selection.To, "");
                    else if (caret.iChar > 0 || caret.iLine > 0)
                        UserReplace(ctrl ? WordStep(caret, -1) : caret.iChar > 0 ? new Place(caret.iChar - 1, caret.iLine)
                                    : new Place(Doc.Lines[caret.iLine - 1].Text.Length, caret.iLine - 1), caret, "");
                    UserTyped?.Invoke(this, EventArgs.Empty);
                    break;
                case Keys.Delete:
                    if (shift) { Cut(); break; }
                    if (!selection.IsEmpty) UserReplace(selection.From, selection.To, "");
                    else if (caret.iChar < Doc.Lines[caret.iLine].Text.Length || caret.iLine + 1 < LinesCount)
                        UserReplace(caret, ctrl ? WordStep(caret, 1) : caret.iChar < Doc.Lines[caret.iLine].Text.Length
                                    ? new Place(caret.iChar + 1, caret.iLine) : new Place(0, caret.iLine + 1), "");
                    break;
                case Keys.Enter:
                    NewLine();
                    break;
                case Keys.Tab:
                    if (ctrl) return false;
                    Indent(shift);
                    break;
                default:
                    return false;
            }
            return true;
        }

        private Place WordStep(Place p, int dir)
        {
            string s = Doc.Lines[p.iLine].Text;
            int i = p.iChar;
            if (dir < 0)
            {
                if (i == 0) return p.iLine > 0 ? new Place(Doc.Lines[p.iLine - 1].Text.Length, p.iLine - 1) : p;
                while (i > 0 && char.IsWhiteSpace(s[i - 1])) i--;
                bool w = i > 0 && IsWordChar(s[i - 1]);
                while (i > 0 && !char.IsWhiteSpace(s[i - 1]) && IsWordChar(s[i - 1]) == w) i--;
            }
            else
            {
                if (i >= s.Length) return p.iLine + 1 < LinesCount ? new Place(0, p.iLine + 1) : p;
                bool w = IsWordChar(s[i]);
                while (i < s.Length && !char.IsWhiteSpace(s[i]) && IsWordChar(s[i]) == w) i++;
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            }
            return new Place(i, p.iLine);
        }

        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }

        private static int IndentOf(string s)
        {
            int n = 0;
            foreach (char c in s)
            {
                if (c == ' ') n++;
                else if (c == '\t') n += 4;
                else break;
            }
            return n;
        }

        /// <summary>Splits the line at the caret; with AutoIndentNeeded handlers the line left and the new line are indented by their rules.</summary>
        private void NewLine()
        {
            int undoCount = Doc.UndoCount;
            if (!UserReplace(selection.From, selection.To, Document.NewLine)) return;
            int cur = Caret.iLine, left = cur - 1;
            int leftShift;
            int need = NeededIndent(left, out leftShift);
            if (AutoIndentExistingLines || leftShift != 0) SetIndent(left, need);
            SetIndent(cur, NeededIndent(cur, out leftShift));
            Place p = new Place(IndentOf(Doc.Lines[cur].Text), cur);
            selection.Set(p, p);
            Doc.JoinUndo(undoCount, p);
        }

        /// <summary>
        /// The indentation a line needs: the block level of the nearest non-empty line above (its indentation less its
        /// own Shift, plus its ShiftNextLines), plus the line's own Shift.
        /// </summary>
        private int NeededIndent(int iLine, out int shift)
        {
            AutoIndentEventArgs own = RaiseAutoIndent(iLine);
            shift = own.Shift;
            int p = iLine - 1;
            while (p >= 0 && Doc.Lines[p].Text.Trim().Length == 0) p--;
            if (p < 0) return Math.Max(0, own.Shift);
            AutoIndentEventArgs above = RaiseAutoIndent(p);
            return Math.Max(0, IndentOf(Doc.Lines[p].Text) - above.Shift + above.ShiftNextLines + own.Shift);
        }

        private AutoIndentEventArgs RaiseAutoIndent(int iLine)
        {
            var args = new AutoIndentEventArgs(Doc.Lines[iLine].Text, TabLength);
            AutoIndentNeeded?.Invoke(this, args);
            return args;
        }

        private void SetIndent(int iLine, int indent)
        {
            string s = Doc.Lines[iLine].Text;
            int old = s.Length - s.TrimStart().Length;
            if (IndentOf(s) == indent && s.IndexOf('\t', 0, old) < 0) return;
            Doc.Replace(new Place(0, iLine), new Place(old, iLine), new string(' ', indent), true);
            NotifyChanged(iLine, iLine);
        }

        /// <summary>Tab: spaces up to the next tab stop, or one level more (Shift: less) on every selected line.</summary>
        private void Indent(bool back)
        {
            int tab = Math.Max(1, TabLength);
            if (!back && selection.FromLine == selection.ToLine)
            {
                UserReplace(selection.From, selection.To, new string(' ', tab - selection.From.iChar % tab));
                return;
            }
            int a = selection.FromLine, b = selection.ToLine;
            var sb = new StringBuilder();
            for (int i = a; i <= b; i++)
            {
                string s = Doc.Lines[i].Text;
                int lead = s.Length - s.TrimStart().Length;
                s = back ? s.Substring(Math.Min(lead, tab)) : (s.Length > 0 ? new string(' ', tab) + s : s);
                sb.Append(i > a ? Document.NewLine : "").Append(s);
            }
            if (UserReplace(new Place(0, a), new Place(Doc.Lines[b].Text.Length, b), sb.ToString()))
                selection.Set(new Place(0, a), new Place(Doc.Lines[b].Text.Length, b));
        }

        #endregion

        #region Layout and scrolling

        public int CharWidth
        {
            get { return charWidth; }
            set { charWidth = Math.Max(1, value); UpdateScrollbars(); Invalidate(); }
        }

        public int CharHeight
        {
            get { return charHeight; }
            set { charHeight = Math.Max(1, value); UpdateScrollbars(); Invalidate(); }
        }

        /// <summary>Text size in percent of Font.</summary>
        public int Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(10, value); RecalcFont(); }
        }

        public Padding Paddings
        {
            get { return paddings; }
            set { paddings = value; UpdateScrollbars(); Invalidate(); }
        }

        /// <summary>Column of a thin guide line; 0 draws none.</summary>
        public int PreferredLineWidth { get; set; }

        public int ReservedCountOfLineNumberChars { get; set; }

        public uint LineNumberStartValue { get; set; }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RecalcFont();
        }

        private void RecalcFont()
        {
            if (Doc == null) return;
            foreach (Font f in fonts.Values) f.Dispose();
            fonts.Clear();
            Font font = FontFor(FontStyle.Regular);
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
                charWidth = Math.Max(1, (int)Math.Round(g.MeasureString("M", font, PointF.Empty, StringFormat.GenericTypographic).Width));
            charHeight = Math.Max(1, font.Height);
            UpdateScrollbars();
            Invalidate();
            OnViewChanged();
        }

        private int FoldWidth { get { return 12; } }

        private int NumberWidth
        {
            get
            {
                int digits = (LinesCount - 1 + (long)LineNumberStartValue).ToString().Length;
                return (Math.Max(ReservedCountOfLineNumberChars, digits) + 1) * charWidth;
            }
        }

        private int GutterWidth { get { return NumberWidth + FoldWidth; } }

        private int TextLeft { get { return GutterWidth + paddings.Left; } }

        private Rectangle TextArea { get { return new Rectangle(0, 0, Math.Max(0, ClientSize.Width - vbar.Width), Math.Max(0, ClientSize.Height - hbar.Height)); } }

        internal int VisibleRows { get { return Math.Max(1, (TextArea.Height - paddings.Top) / charHeight); } }

        internal int FirstVisibleLine { get { return visible[Math.Min(vbar.Value, visible.Count - 1)]; } }

        internal int LastVisibleLine { get { return visible[Math.Min(vbar.Value + VisibleRows - 1, visible.Count - 1)]; } }

        private void UpdateScrollbars()
        {
            if (initializing || Doc == null) return;
            int rows = VisibleRows;
            vbar.Minimum = 0;
            vbar.LargeChange = rows;
            vbar.Maximum = Math.Max(0, visible.Count - 1);
            vbar.Value = Math.Min(vbar.Value, Math.Max(0, visible.Count - rows));
            int widest = 0;
            foreach (Line l in Doc.Lines) widest = Math.Max(widest, l.Text.Length);
            int width = Math.Max(1, TextArea.Width - TextLeft);
            hbar.Minimum = 0;
            hbar.LargeChange = width;
            hbar.SmallChange = charWidth;
            hbar.Maximum = Math.Max(0, (widest + 2) * charWidth);
            hbar.Value = Math.Min(hbar.Value, Math.Max(0, hbar.Maximum - width + 1));
        }

        private void SetFirstRow(int row)
        {
            vbar.Value = Math.Max(0, Math.Min(row, Math.Max(0, visible.Count - VisibleRows)));
            Invalidate();
            OnViewChanged();
        }

        internal void ScrollToLine(int iLine)
        {
            ExpandHiding(iLine);
            SetFirstRow(visible.BinarySearch(iLine) - VisibleRows / 2);
        }

        private void ScrollToCaret()
        {
            int row = visible.BinarySearch(Caret.iLine);
            if (row < 0) return;
            if (row < vbar.Value) SetFirstRow(row);
            else if (row >= vbar.Value + VisibleRows) SetFirstRow(row - VisibleRows + 1);
            int x = Caret.iChar * charWidth, width = Math.Max(charWidth, TextArea.Width - TextLeft - charWidth);
            if (x < hbar.Value) hbar.Value = Math.Max(0, x);
            else if (x > hbar.Value + width) hbar.Value = Math.Min(hbar.Maximum, x - width);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollbars();
            OnViewChanged();
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            RebuildVisible();
            Invalidate();
        }

        /// <summary>The place of the character under the point (its left part, for the caret, with round).</summary>
        private Place PlaceAt(Point point, bool round)
        {
            int row = Math.Max(0, (point.Y - paddings.Top) / charHeight);
            int iLine = visible[Math.Min(vbar.Value + row, visible.Count - 1)];
            int x = point.X - TextLeft + hbar.Value + (round ? charWidth / 2 : 0);
            return ClampPlace(new Place(x < 0 ? 0 : x / charWidth, iLine));
        }

        public Place PointToPlace(Point point) { return PlaceAt(point, false); }

        private Point PlaceToPoint(Place p)
        {
            int row = visible.BinarySearch(p.iLine) - vbar.Value;
            return new Point(TextLeft - hbar.Value + p.iChar * charWidth, paddings.Top + row * charHeight);
        }

        /// <summary>Puts an autocomplete text in place of the fragment from start to the caret; later lines get the caret line's indentation.</summary>
        internal bool InsertCompletion(Place start, string text, int caretOffset)
        {
            string line = Doc.Lines[start.iLine].Text;
            string indent = line.Substring(0, line.Length - line.TrimStart().Length);
            Func<string, string> indented = s => string.Join(Document.NewLine + indent, Document.SplitLines(s));
            if (!UserReplace(start, Caret, indented(text))) return false;
            if (caretOffset >= 0)
            {
                Place p = Document.EndOf(start, indented(text.Substring(0, caretOffset)));
                selection.Set(p, p);
            }
            return true;
        }

        internal Point CaretScreenBottom()
        {
            Point p = PlaceToPoint(Caret);
            return PointToScreen(new Point(p.X, p.Y + charHeight));
        }

        #endregion

        #region Mouse, tooltips and delayed events

        public int DelayedEventsInterval
        {
            get { return selectionDelayTimer.Interval; }
            set { selectionDelayTimer.Interval = Math.Max(1, value); }
        }

        public int DelayedTextChangedInterval
        {
            get { return textDelayTimer.Interval; }
            set { textDelayTimer.Interval = Math.Max(1, value); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left) return;
            if (e.X >= NumberWidth && e.X < GutterWidth)
            {
                int iLine = PlaceAt(e.Location, false).iLine;
                if (BlockEnd(iLine) > iLine)
                {
                    Doc.Lines[iLine].Collapsed = !Doc.Lines[iLine].Collapsed;
                    FoldsChanged();
                    return;
                }
            }
            SetCaret(PlaceAt(e.Location, true), (ModifierKeys & Keys.Shift) != 0);
            mouseSelecting = true;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left || e.X < GutterWidth) return;
            Place p = PointToPlace(e.Location);
            string s = Doc.Lines[p.iLine].Text;
            int a = p.iChar, b = p.iChar;
            while (a > 0 && IsWordChar(s[a - 1])) a--;
            while (b < s.Length && IsWordChar(s[b])) b++;
            selection.Set(new Place(a, p.iLine), new Place(b, p.iLine));
            mouseSelecting = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mouseSelecting && e.Button == MouseButtons.Left)
                SetCaret(PlaceAt(e.Location, true), true);
            if (Math.Abs(e.X - lastMouse.X) + Math.Abs(e.Y - lastMouse.Y) > 2)
            {
                toolTip.Hide(this);
                lastMouse = e.Location;
                Restart(hoverTimer);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseSelecting = false;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverTimer.Stop();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetFirstRow(vbar.Value - e.Delta / 120 * 3);
        }

        private void HoverTimer_Tick(object sender, EventArgs e)
        {
            hoverTimer.Stop();
            if (ToolTipNeeded == null || lastMouse.X < TextLeft) return;
            Place p = PointToPlace(lastMouse);
            string s = Doc.Lines[p.iLine].Text;
            if (p.iChar >= s.Length || !IsWordChar(s[p.iChar])) return;
            int a = p.iChar, b = p.iChar;
            while (a > 0 && IsWordChar(s[a - 1])) a--;
            while (b < s.Length && IsWordChar(s[b])) b++;
            var args = new ToolTipNeededEventArgs(p, s.Substring(a, b - a));
            ToolTipNeeded(this, args);
            bool hasText = !string.IsNullOrEmpty(args.ToolTipText);
            if (!hasText && string.IsNullOrEmpty(args.ToolTipTitle)) return;
            toolTip.ToolTipTitle = hasText ? args.ToolTipTitle ?? "" : "";
            toolTip.Show(hasText ? args.ToolTipText : args.ToolTipTitle, this, lastMouse.X, lastMouse.Y + charHeight);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        #endregion

        #region Painting

        public Brush BackBrush { get; set; }

        public Color CaretColor { get { return caretColor; } set { caretColor = value; Invalidate(); } }

        public bool ShowCaretWhenInactive { get; set; }

        public Color SelectionColor { get { return selectionColor; } set { selectionColor = value; Invalidate(); } }

        public Color CurrentLineColor { get { return currentLineColor; } set { currentLineColor = value; Invalidate(); } }

        public Color LineNumberColor { get { return lineNumberColor; } set { lineNumberColor = value; Invalidate(); } }

        /// <summary>Back colour of the margin with the line numbers and folding markers.</summary>
        public Color IndentBackColor { get { return indentBackColor; } set { indentBackColor = value; Invalidate(); } }

        /// <summary>Colour of the line that shows the fold around the caret (with ShowFoldingLines).</summary>
        public Color FoldingIndicatorColor { get { return foldingIndicatorColor; } set { foldingIndicatorColor = value; Invalidate(); } }

        /// <summary>Mark in the margin of lines changed since IsChanged was last cleared.</summary>
        public Color ChangedLineColor { get { return changedLineColor; } set { changedLineColor = value; Invalidate(); } }

        /// <summary>Laid over the text while the control is disabled.</summary>
        public Color DisabledColor { get { return disabledColor; } set { disabledColor = value; Invalidate(); } }

        public BracketsHighlightStrategy BracketsHighlightStrategy { get; set; }

        public char LeftBracket { get; set; }

        public char RightBracket { get; set; }

        public char LeftBracket2 { get; set; }

        public char RightBracket2 { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = TextArea;
            using (var back = new SolidBrush(BackColor))
                g.FillRectangle(BackBrush ?? back, area);
            int left = TextLeft - hbar.Value, rows = VisibleRows + 1, first = vbar.Value;
            Place from = selection.From, to = selection.To;
            g.SetClip(new Rectangle(GutterWidth, 0, Math.Max(0, area.Width - GutterWidth), area.Height));
            for (int r = 0; r < rows && first + r < visible.Count; r++)
            {
                int li = visible[first + r];
                Line line = Doc.Lines[li];
                int y = paddings.Top + r * charHeight;
                if (li == Caret.iLine && currentLineColor.A > 0)
                    using (var b = new SolidBrush(currentLineColor)) g.FillRectangle(b, GutterWidth, y, area.Width, charHeight);
                DrawLine(g, li, left, y, area.Width);
                if (!selection.IsEmpty && li >= from.iLine && li <= to.iLine)
                {
                    int a = li == from.iLine ? from.iChar : 0, b = li == to.iLine ? to.iChar : line.Text.Length + 1;
                    using (var brush = new SolidBrush(selectionColor))
                        g.FillRectangle(brush, left + a * charWidth, y, (b - a) * charWidth, charHeight);
                }
                if (line.Collapsed && BlockEnd(li) > li)
                    using (var pen = new Pen(ForeColor))
                        g.DrawRectangle(pen, left + (line.Text.Length + 1) * charWidth, y + 1, 3 * charWidth, charHeight - 3);
            }
            DrawBrackets(g);
            if (PreferredLineWidth > 0)
                using (var pen = new Pen(Color.FromArgb(60, ForeColor)))
                    g.DrawLine(pen, left + PreferredLineWidth * charWidth, 0, left + PreferredLineWidth * charWidth, area.Height);
            int caretRow = visible.BinarySearch(Caret.iLine) - first;
            if ((Focused || ShowCaretWhenInactive) && caretRow >= 0 && caretRow < rows)
            {
                Point c = PlaceToPoint(Caret);
                using (var b = new SolidBrush(caretColor))
                    g.FillRectangle(b, c.X, IsReplaceMode ? c.Y + charHeight - 2 : c.Y, IsReplaceMode ? charWidth : 2, IsReplaceMode ? 2 : charHeight);
            }
            g.ResetClip();
            DrawGutter(g, first, rows, area.Height);
            if (!Enabled)
                using (var b = new SolidBrush(disabledColor)) g.FillRectangle(b, area);
        }

        /// <summary>Draws a line's text run by run; a run is a stretch of characters covered by the same styles.</summary>
        private void DrawLine(Graphics g, int iLine, int left, int y, int width)
        {
            Line line = Doc.Lines[iLine];
            int n = line.Text.Length;
            int j = Math.Max(0, hbar.Value / charWidth - 1), end = Math.Min(n, j + width / charWidth + 2);
            while (j < end)
            {
                ulong m = line.Masks[j];
                int k = j + 1;
                while (k < end && line.Masks[k] == m) k++;
                var range = new Range(this, new Place(j, iLine), new Place(k, iLine));
                var pos = new Point(left + j * charWidth, y);
                TextStyle text = null;
                for (int s = 0; m != 0 && s < Doc.Styles.Count; s++)
                {
                    if ((m & (1UL << s)) == 0) continue;
                    TextStyle ts = Doc.Styles[s] as TextStyle;
                    if (ts == null) Doc.Styles[s].Draw(g, pos, range);
                    else if (text == null) text = ts;
                }
                (text ?? defaultStyle).Draw(g, pos, range);
                j = k;
            }
        }

        private void DrawGutter(Graphics g, int first, int rows, int height)
        {
            int numbers = NumberWidth;
            using (var back = new SolidBrush(indentBackColor.A > 0 ? indentBackColor : BackColor))
                g.FillRectangle(back, 0, 0, GutterWidth, height);
            int fold = FoldAround(Caret.iLine);
            using (var numberBrush = new SolidBrush(lineNumberColor))
            using (var changed = new SolidBrush(changedLineColor))
            using (var markerBack = new SolidBrush(serviceColors.MarkerBackColor))
            using (var border = new Pen(serviceColors.MarkerBorderColor))
            using (var indicator = new Pen(foldingIndicatorColor))
            {
                using (var right = new StringFormat { Alignment = StringAlignment.Far })
                for (int r = 0; r < rows && first + r < visible.Count; r++)
                {
                    int li = visible[first + r], y = paddings.Top + r * charHeight;
                    Line line = Doc.Lines[li];
                    g.DrawString((li + LineNumberStartValue).ToString(), FontFor(FontStyle.Regular), numberBrush,
                                 new RectangleF(0, y, numbers - charWidth / 2, charHeight), right);
                    if (line.Changed && changedLineColor.A > 0)
                        g.FillRectangle(changed, numbers - 3, y, 2, charHeight);
                    int end = BlockEnd(li);
                    int cx = numbers + FoldWidth / 2, cy = y + charHeight / 2;
                    if (ShowFoldingLines && li >= fold && fold >= 0 && li <= BlockEnd(fold) && !Doc.Lines[fold].Collapsed)
                        g.DrawLine(indicator, cx, li == fold ? cy : y, cx, li == BlockEnd(fold) ? cy : y + charHeight);
                    if (end <= li) continue;
                    var box = new Rectangle(cx - 4, cy - 4, 8, 8);
                    g.FillRectangle(markerBack, box);
                    g.DrawRectangle(border, box);
                    using (var sign = new Pen(line.Collapsed ? serviceColors.FoldedSignColor : serviceColors.OpenSignColor))
                    {
                        g.DrawLine(sign, cx - 2, cy, cx + 2, cy);
                        if (line.Collapsed) g.DrawLine(sign, cx, cy - 2, cx, cy + 2);
                    }
                }
            }
        }

        /// <summary>The start line of the innermost fold around the line, or -1.</summary>
        private int FoldAround(int iLine)
        {
            for (int s = iLine; s >= 0 && s > iLine - 2000; s--)
            {
                int end = BlockEnd(s);
                if (end > s && end >= iLine) return s;
            }
            return -1;
        }

        /// <summary>Marks the bracket at the caret and its partner.</summary>
        private void DrawBrackets(Graphics g)
        {
            if (!selection.IsEmpty) return;
            Place c = Caret;
            string s = Doc.Lines[c.iLine].Text;
            Place? at = null;
            if (BracketsHighlightStrategy == BracketsHighlightStrategy.Strategy2 && c.iChar < s.Length && IsBracket(s[c.iChar]))
                at = c;
            else if (c.iChar > 0 && IsBracket(s[c.iChar - 1]))
                at = new Place(c.iChar - 1, c.iLine);
            if (at == null) return;
            Place? partner = Partner(at.Value);
            if (partner == null) return;
            using (var b = new SolidBrush(Color.FromArgb(70, caretColor)))
                foreach (Place p in new[] { at.Value, partner.Value })
                {
                    Point pt = PlaceToPoint(p);
                    if (visible.BinarySearch(p.iLine) >= 0) g.FillRectangle(b, pt.X, pt.Y, charWidth, charHeight);
                }
        }

        private bool IsBracket(char ch)
        {
            return ch != '\0' && (ch == LeftBracket || ch == RightBracket || ch == LeftBracket2 || ch == RightBracket2);
        }

        private Place? Partner(Place p)
        {
            char ch = Doc.Lines[p.iLine].Text[p.iChar];
            bool open = ch == LeftBracket || ch == LeftBracket2;
            char other = ch == LeftBracket ? RightBracket : ch == RightBracket ? LeftBracket : ch == LeftBracket2 ? RightBracket2 : LeftBracket2;
            int depth = 0, seen = 0;
            for (int li = p.iLine; li >= 0 && li < LinesCount && seen < 20000; li += open ? 1 : -1)
            {
                string s = Doc.Lines[li].Text;
                int j = li == p.iLine ? p.iChar : open ? 0 : s.Length - 1;
                for (; j >= 0 && j < s.Length; j += open ? 1 : -1, seen++)
                {
                    if (s[j] == ch) depth++;
                    else if (s[j] == other && --depth == 0) return new Place(j, li);
                }
            }
            return null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Doc.Views.Remove(this);
                textDelayTimer.Dispose();
                selectionDelayTimer.Dispose();
                hoverTimer.Dispose();
                toolTip.Dispose();
                if (findForm != null) findForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

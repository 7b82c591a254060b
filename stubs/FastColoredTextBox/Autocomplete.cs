// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. The autocomplete drop-down: it follows the typing in its text box, lists the items that start with
// the word fragment before the caret and puts the chosen one in place of the fragment.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class AutocompleteItem
    {
        public AutocompleteItem(string text, int imageIndex, string menuText, string toolTipTitle, string toolTipText)
        {
            Text = text;
            ImageIndex = imageIndex;
            MenuText = menuText;
            ToolTipTitle = toolTipTitle;
            ToolTipText = toolTipText;
        }

        /// <summary>The text put in place of the fragment.</summary>
        public string Text { get; set; }
        public int ImageIndex { get; set; }
        internal string MenuText;
        internal string ToolTipTitle;
        internal string ToolTipText;

        internal virtual bool Fits(string fragment)
        {
            return Text.StartsWith(fragment, StringComparison.OrdinalIgnoreCase) && Text.Length > fragment.Length;
        }

        /// <summary>The text to insert, and where in it the caret goes (-1: at its end).</summary>
        internal virtual string InsertText(out int caretOffset)
        {
            caretOffset = -1;
            return Text;
        }
    }

    /// <summary>A code snippet: lines joined by "\n", each later line indented like the caret's line; a '^' marks where the caret goes.</summary>
    public class SnippetAutocompleteItem : AutocompleteItem
    {
        public SnippetAutocompleteItem(string snippet)
            : base(snippet.Replace("^", ""), 0, FirstLine(snippet) + " ...", FirstLine(snippet), snippet.Replace("^", ""))
        {
            Snippet = snippet;
        }

        internal readonly string Snippet;

        private static string FirstLine(string s)
        {
            return Document.SplitLines(s.Replace("^", ""))[0].Trim();
        }

        internal override bool Fits(string fragment)
        {
            return Text.TrimStart().StartsWith(fragment, StringComparison.OrdinalIgnoreCase);
        }

        internal override string InsertText(out int caretOffset)
        {
            int lead = Text.Length - Text.TrimStart().Length, mark = Snippet.IndexOf('^');
            caretOffset = mark < 0 ? -1 : mark - lead;
            return Text.Substring(lead);
        }
    }

    /// <summary>The list inside the drop-down; it paints the fitting items itself.</summary>
    public class AutocompleteListView : Control
    {
        private readonly AutocompleteMenu menu;
        private List<AutocompleteItem> items = new List<AutocompleteItem>();
        internal readonly List<AutocompleteItem> Shown = new List<AutocompleteItem>();
        private int selected;
        private int top;

        internal AutocompleteListView(AutocompleteMenu menu)
        {
            this.menu = menu;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            // The keys stay with the text box, which passes the list's keys on.
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(200, 100);
            Visible = false;
            Cursor = Cursors.Default;
        }

        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> items)
        {
            this.items = new List<AutocompleteItem>(items);
        }

        internal int ItemHeight { get { return Font.Height + 2; } }

        internal int RowsShown { get { return Math.Max(1, ClientSize.Height / ItemHeight); } }

        internal AutocompleteItem SelectedItem { get { return selected < Shown.Count ? Shown[selected] : null; } }

        internal void Filter(string fragment)
        {
            Shown.Clear();
            foreach (AutocompleteItem item in items)
                if (item.Fits(fragment)) Shown.Add(item);
            selected = top = 0;
            Invalidate();
        }

        internal void MoveSelection(int step)
        {
            if (Shown.Count == 0) return;
            selected = Math.Max(0, Math.Min(Shown.Count - 1, selected + step));
            if (selected < top) top = selected;
            if (selected >= top + RowsShown) top = selected - RowsShown + 1;
            Invalidate();
            menu.ShowItemToolTip();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            using (var fore = new SolidBrush(ForeColor))
            using (var sel = new SolidBrush(menu.SelectedColor))
                for (int i = top; i < Shown.Count && i < top + RowsShown + 1; i++)
                {
                    var r = new Rectangle(0, (i - top) * ItemHeight, ClientSize.Width, ItemHeight);
                    if (i == selected) e.Graphics.FillRectangle(sel, r);
                    e.Graphics.DrawString(Shown[i].MenuText ?? Shown[i].Text, Font, fore, r.X + 3, r.Y + 1);
                }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MoveSelection(top + e.Y / ItemHeight - selected);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            menu.Apply();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            MoveSelection(-e.Delta / 120 * 3);
        }
    }

    /// <summary>
    /// The drop-down under the caret. It opens when the fragment reaches MinFragmentLength (Show(true): always).
    /// Its list is a child of the text box rather than a window of its own: under Mono a shown drop-down window
    /// takes all keys, and the typing must go on in the text box.
    /// </summary>
    public class AutocompleteMenu : ToolStripDropDown
    {
        private readonly FastColoredTextBox tb;
        private readonly AutocompleteListView list;
        private Regex searchRegex;
        private string searchPattern;
        private Place fragmentStart;

        public event EventHandler<SelectedEventArgs> Selected;

        public AutocompleteMenu(FastColoredTextBox tb)
        {
            this.tb = tb;
            list = new AutocompleteListView(this);
            tb.Controls.Add(list);
            ToolTip = new ToolTip();
            MinFragmentLength = 2;
            SearchPattern = @"[\w\.]";
            SelectedColor = Color.Orange;
            tb.UserTyped += (s, e) => Show(false);
            tb.KeyDown += Tb_KeyDown;
            tb.LostFocus += (s, e) => CloseList();
            tb.MouseDown += (s, e) => CloseList();
            // Disposed with its text box on the window thread (Mono's finalizer thread cannot free a control's buffers).
            tb.Disposed += (s, e) => Dispose();
        }

        public new AutocompleteListView Items { get { return list; } }

        /// <summary>Tab takes the selected item too (Enter always does).</summary>
        public bool AllowTabKey { get; set; }

        public int MinFragmentLength { get; set; }

        /// <summary>Regex for one character of the fragment.</summary>
        public string SearchPattern
        {
            get { return searchPattern; }
            set { searchPattern = value; searchRegex = new Regex("^(" + value + ")$"); }
        }

        public Color SelectedColor { get; set; }

        public ToolTip ToolTip { get; set; }

        /// <summary>Lists the items that fit the fragment before the caret; forced: even below MinFragmentLength.</summary>
        public void Show(bool forced)
        {
            Place caret = tb.Selection.End;
            string line = tb[caret.iLine].Text;
            int i = caret.iChar;
            while (i > 0 && searchRegex.IsMatch(line[i - 1].ToString())) i--;
            string fragment = line.Substring(i, caret.iChar - i);
            fragmentStart = new Place(i, caret.iLine);
            if (!tb.Selection.IsEmpty || (!forced && fragment.Length < MinFragmentLength))
            {
                CloseList();
                return;
            }
            list.Filter(fragment);
            if (list.Shown.Count == 0)
            {
                CloseList();
                return;
            }
            list.BackColor = BackColor;
            list.ForeColor = ForeColor;
            list.Font = tb.Font;
            int width = list.Width > 0 ? list.Width : 200;
            int height = Math.Min(list.Shown.Count, 10) * list.ItemHeight + 2;
            if (list.MaximumSize.Height > 0) height = Math.Min(height, list.MaximumSize.Height);
            list.Size = new Size(width, height);
            // Under the caret, or above it where the box ends.
            Point at = tb.PointToClient(tb.CaretScreenBottom());
            if (at.Y + height > tb.ClientSize.Height && at.Y - tb.CharHeight - height >= 0) at.Y -= tb.CharHeight + height;
            list.Location = new Point(Math.Max(0, Math.Min(at.X, tb.ClientSize.Width - width)), at.Y);
            list.Visible = true;
            list.BringToFront();
            ShowItemToolTip();
        }

        internal void ShowItemToolTip()
        {
            AutocompleteItem item = list.SelectedItem;
            if (ToolTip == null || item == null || string.IsNullOrEmpty(item.ToolTipText))
            {
                ToolTip?.Hide(tb);
                return;
            }
            ToolTip.ToolTipTitle = item.ToolTipTitle ?? "";
            ToolTip.Show(item.ToolTipText, tb, list.Right + 3, list.Top, 5000);
        }

        private void Tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (!list.Visible) return;
            switch (e.KeyData)
            {
                case Keys.Up: list.MoveSelection(-1); break;
                case Keys.Down: list.MoveSelection(1); break;
                case Keys.PageUp: list.MoveSelection(-list.RowsShown); break;
                case Keys.PageDown: list.MoveSelection(list.RowsShown); break;
                case Keys.Escape: CloseList(); break;
                case Keys.Enter: Apply(); break;
                case Keys.Tab:
                    if (!AllowTabKey) { CloseList(); return; }
                    Apply();
                    break;
                default:
                    if ((e.KeyData & Keys.KeyCode) == Keys.Left || (e.KeyData & Keys.KeyCode) == Keys.Right
                        || (e.KeyData & Keys.KeyCode) == Keys.Home || (e.KeyData & Keys.KeyCode) == Keys.End)
                        CloseList();
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void CloseList()
        {
            if (!list.Visible) return;
            list.Visible = false;
            ToolTip?.Hide(tb);
        }

        /// <summary>Puts the selected item in place of the fragment and raises Selected.</summary>
        internal void Apply()
        {
            AutocompleteItem item = list.SelectedItem;
            CloseList();
            if (item == null) return;
            int caretOffset;
            string text = item.InsertText(out caretOffset);
            if (!tb.InsertCompletion(fragmentStart, text, caretOffset)) return;
            Selected?.Invoke(this, new SelectedEventArgs(item, tb));
        }
    }
}

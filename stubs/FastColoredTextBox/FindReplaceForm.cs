// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. The small find and replace dialog that ShowFindDialog and ShowReplaceDialog open.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// A non-modal tool window that searches the owning text box with a regex built from the find
    /// text and its three check boxes. ShowFor shows it as the find or the replace dialog, and a
    /// close by the user only hides it, so the same instance is reused. Replace all doubles each
    /// "$" in plain replacement text so that it is inserted literally, and an invalid pattern puts
    /// the regex error in the status label instead of searching.
    /// </summary>
    internal class FindReplaceForm : Form
    {
        private readonly FastColoredTextBox tb;
        private readonly TextBox findBox = new TextBox();
        private readonly TextBox replaceBox = new TextBox();
        private readonly Label replaceLabel = new Label { Text = "Replace with:", AutoSize = true };
        private readonly CheckBox matchCase = new CheckBox { Text = "Match case", AutoSize = true };
        private readonly CheckBox wholeWord = new CheckBox { Text = "Whole word", AutoSize = true };
        private readonly CheckBox useRegex = new CheckBox { Text = "Regex", AutoSize = true };
        private readonly Button findButton = new Button { Text = "Find next" };
        private readonly Button replaceButton = new Button { Text = "Replace" };
        private readonly Button replaceAllButton = new Button { Text = "Replace all" };
        private readonly Label status = new Label { AutoSize = true };

        internal FindReplaceForm(FastColoredTextBox tb)
        {
            this.tb = tb;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 150);
            KeyPreview = true;
            Controls.Add(new Label { Text = "Find:", AutoSize = true, Location = new Point(8, 11) });
            findBox.SetBounds(100, 8, 270, 20);
            replaceLabel.Location = new Point(8, 37);
            replaceBox.SetBounds(100, 34, 270, 20);
            matchCase.Location = new Point(8, 62);
            wholeWord.Location = new Point(120, 62);
            useRegex.Location = new Point(240, 62);
            findButton.SetBounds(8, 92, 110, 26);
            replaceButton.SetBounds(134, 92, 110, 26);
            replaceAllButton.SetBounds(260, 92, 110, 26);
            status.Location = new Point(8, 126);
            Controls.AddRange(new Control[] { findBox, replaceLabel, replaceBox, matchCase, wholeWord, useRegex, findButton, replaceButton, replaceAllButton, status });
            AcceptButton = findButton;
            findButton.Click += (s, e) => Find();
            replaceButton.Click += (s, e) =>
            {
                Regex regex = Pattern();
                if (regex == null) return;
                if (tb.SelectionMatches(regex)) tb.ReplaceSelection(useRegex.Checked ? regex.Replace(tb.Selection.Text, replaceBox.Text) : replaceBox.Text);
                Find();
            };
            replaceAllButton.Click += (s, e) =>
            {
                Regex regex = Pattern();
                if (regex != null) status.Text = tb.ReplaceAll(regex, useRegex.Checked ? replaceBox.Text : replaceBox.Text.Replace("$", "$$")) + " replaced";
            };
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Hide(); };
            FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                Hide();
            };
        }

        internal void ShowFor(bool replace, string seed)
        {
            Text = replace ? "Replace" : "Find";
            replaceLabel.Visible = replaceBox.Visible = replaceButton.Visible = replaceAllButton.Visible = replace;
            if (seed != null) findBox.Text = seed;
            status.Text = "";
            if (!Visible) Show(tb.FindForm());
            Activate();
            findBox.Focus();
            findBox.SelectAll();
        }

        internal void FindNextFromKey()
        {
            if (findBox.Text.Length > 0) Find();
        }

        private Regex Pattern()
        {
            if (findBox.Text.Length == 0) return null;
            string p = useRegex.Checked ? findBox.Text : Regex.Escape(findBox.Text);
            if (wholeWord.Checked) p = @"\b" + p + @"\b";
            try
            {
                return new Regex(p, matchCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase);
            }
            catch (ArgumentException ex)
            {
                status.Text = ex.Message;
                return null;
            }
        }

        private void Find()
        {
            Regex regex = Pattern();
            if (regex == null) return;
            status.Text = tb.FindNext(regex) ? "" : "Not found";
        }
    }
}

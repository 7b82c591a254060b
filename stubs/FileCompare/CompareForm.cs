// Window of the file compare stand-in (see Program.cs): the two files as one line diff, lines only in the left file
// marked "-" (red), lines only in the right file marked "+" (green), common lines unmarked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FileCompare
{
    /// <summary>
    /// A window that reads both files, shows them as one line diff in an owner-drawn list box and
    /// counts the differing lines in the header. Diff cuts off the common head and tail and aligns
    /// the rest by a longest common subsequence table. When that table would exceed 16,000,000
    /// cells, it lists the middle as removed lines, then added lines. A read error leaves the list
    /// empty, with the error message in the header.
    /// </summary>
    class CompareForm : Form
    {
        readonly ListBox view = new ListBox();
        readonly Label header = new Label();
        readonly bool escClose;

        public CompareForm(string left, string right, string leftTitle, string rightTitle, bool escClose, bool maximize)
        {
            this.escClose = escClose;
            Text = "File compare - " + leftTitle + " / " + rightTitle;
            Size = new Size(900, 650);
            KeyPreview = true;
            if (maximize) WindowState = FormWindowState.Maximized;

            header.Dock = DockStyle.Top;
            header.Height = 52;
            header.Padding = new Padding(4);

            view.Dock = DockStyle.Fill;
            view.Font = new Font(FontFamily.GenericMonospace, 9F);
            view.HorizontalScrollbar = true;
            view.IntegralHeight = false;
            view.DrawMode = DrawMode.OwnerDrawFixed;
            view.DrawItem += DrawLine;

            Controls.Add(view);
            Controls.Add(header);

            string[] a, b;
            try
            {
                a = File.ReadAllLines(left);
                b = File.ReadAllLines(right);
            }
            catch (Exception ex)
            {
                header.Text = ex.Message;
                return;
            }

            int changes = 0;
            int width = 0;
            foreach (var line in Diff(a, b))
            {
                if (line.Key != ' ') changes++;
                view.Items.Add(line.Key + " " + line.Value);
                width = Math.Max(width, TextRenderer.MeasureText(line.Key + " " + line.Value, view.Font).Width);
            }
            view.HorizontalExtent = width + 8;

            header.Text = "- " + leftTitle + ": " + left + "\n+ " + rightTitle + ": " + right + "\n" +
                (changes == 0 ? "The files are identical." : changes + " differing lines.");
        }

        void DrawLine(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            string s = (string)view.Items[e.Index];
            Color back = s[0] == '-' ? Color.MistyRose : s[0] == '+' ? Color.Honeydew : SystemColors.Window;
            Color fore = s[0] == '-' ? Color.DarkRed : s[0] == '+' ? Color.DarkGreen : SystemColors.WindowText;
            if ((e.State & DrawItemState.Selected) != 0) { back = SystemColors.Highlight; fore = SystemColors.HighlightText; }
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, s, view.Font, e.Bounds.Location, fore, TextFormatFlags.NoPrefix);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (escClose && e.KeyCode == Keys.Escape) Close();
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Line diff: the common head and tail are cut off, the middle is aligned by its longest common
        /// subsequence. A middle too large for that table is shown as removed, then added.
        /// </summary>
        static List<KeyValuePair<char, string>> Diff(string[] a, string[] b)
        {
            var res = new List<KeyValuePair<char, string>>();
            int head = 0;
            while (head < a.Length && head < b.Length && a[head] == b[head]) head++;
            int tail = 0;
            while (tail < a.Length - head && tail < b.Length - head && a[a.Length - 1 - tail] == b[b.Length - 1 - tail]) tail++;

            for (int i = 0; i < head; i++) res.Add(new KeyValuePair<char, string>(' ', a[i]));

            int n = a.Length - head - tail, m = b.Length - head - tail;
            if ((long)(n + 1) * (m + 1) <= 16000000)
            {
                // lcs[i, j]: length of the longest common subsequence of a[head+i..] and b[head+j..] (middle part)
                var lcs = new int[n + 1, m + 1];
                for (int i = n - 1; i >= 0; i--)
                    for (int j = m - 1; j >= 0; j--)
                        lcs[i, j] = a[head + i] == b[head + j] ? lcs[i + 1, j + 1] + 1 : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);

                int x = 0, y = 0;
                while (x < n || y < m)
                {
                    if (x < n && y < m && a[head + x] == b[head + y]) { res.Add(new KeyValuePair<char, string>(' ', a[head + x])); x++; y++; }
                    else if (x < n && (y == m || lcs[x + 1, y] >= lcs[x, y + 1])) { res.Add(new KeyValuePair<char, string>('-', a[head + x])); x++; }
                    else { res.Add(new KeyValuePair<char, string>('+', b[head + y])); y++; }
                }
            }
            else
            {
                for (int i = 0; i < n; i++) res.Add(new KeyValuePair<char, string>('-', a[head + i]));
                for (int j = 0; j < m; j++) res.Add(new KeyValuePair<char, string>('+', b[head + j]));
            }

            for (int i = a.Length - tail; i < a.Length; i++) res.Add(new KeyValuePair<char, string>(' ', a[i]));
            return res;
        }
    }
}

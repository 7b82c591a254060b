// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. A small picture of the Target's whole text; the part shown in the Target is framed, and a click
// scrolls the Target to the line under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class DocumentMap : Control
    {
        private const float MapScale = 0.3f;
        private FastColoredTextBox target;
        private int firstLine;

        public DocumentMap()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        public FastColoredTextBox Target
        {
            get { return target; }
            set
            {
                if (target != null) target.ViewChanged -= Target_ViewChanged;
                target = value;
                if (target != null) target.ViewChanged += Target_ViewChanged;
                Invalidate();
            }
        }

        private void Target_ViewChanged(object sender, EventArgs e) { Invalidate(); }

        private float LineHeight { get { return Math.Max(2f, target.CharHeight * MapScale); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (target == null) return;
            float lh = LineHeight;
            int rows = (int)(ClientSize.Height / lh);
            // The map scrolls so that the part shown in the target stays inside it.
            int shownFrom = target.FirstVisibleLine, shownTo = target.LastVisibleLine;
            if (shownFrom < firstLine) firstLine = shownFrom;
            if (shownTo >= firstLine + rows) firstLine = Math.Max(0, shownTo - rows + 1);
            firstLine = Math.Max(0, Math.Min(firstLine, target.LinesCount - rows));
            // Each line is drawn as plain text in the target's ForeColor, with no styles, while
            // the library's map paints the text scaled down as the target shows it.
            using (var font = new Font(target.Font.FontFamily, Math.Max(1f, target.Font.Size * MapScale)))
            using (var fore = new SolidBrush(target.ForeColor))
                for (int i = 0; i <= rows && firstLine + i < target.LinesCount; i++)
                {
                    string s = target[firstLine + i].Text;
                    if (s.Trim().Length > 0)
                        g.DrawString(s, font, fore, 2, i * lh, StringFormat.GenericTypographic);
                }
            float top = (shownFrom - firstLine) * lh, height = (shownTo - shownFrom + 1) * lh;
            using (var frame = new SolidBrush(Color.FromArgb(50, ForeColor)))
                g.FillRectangle(frame, 0, top, ClientSize.Width - 1, height);
            using (var pen = new Pen(ForeColor))
                g.DrawRectangle(pen, 0, top, ClientSize.Width - 1, height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ScrollTarget(e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) ScrollTarget(e.Y);
        }

        private void ScrollTarget(int y)
        {
            if (target == null || target.LinesCount == 0) return;
            target.ScrollToLine(Math.Max(0, Math.Min(target.LinesCount - 1, firstLine + (int)(y / LineHeight))));
        }
    }
}

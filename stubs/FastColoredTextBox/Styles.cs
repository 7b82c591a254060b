// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. Styles that paint ranges of the text.
using System.Drawing;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// Paints a range of one line whose first character sits at position. The text box asks every style that
    /// covers a character: other styles first (in table order), then the first text style, which draws the letters.
    /// </summary>
    public abstract class Style
    {
        public abstract void Draw(Graphics gr, Point position, Range range);
    }

    /// <summary>Letters in a fore brush (null: the text box's ForeColor) on an optional back brush, in a font style.</summary>
    public class TextStyle : Style
    {
        internal Brush ForeBrush;
        internal Brush BackgroundBrush;
        internal FontStyle FontStyle;

        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            ForeBrush = foreBrush;
            BackgroundBrush = backgroundBrush;
            FontStyle = fontStyle;
        }

        public override void Draw(Graphics gr, Point position, Range range)
        {
            FastColoredTextBox tb = range.tb;
            int count = range.To.iChar - range.From.iChar;
            if (BackgroundBrush != null)
                gr.FillRectangle(BackgroundBrush, position.X, position.Y, count * tb.CharWidth, tb.CharHeight);
            string s = tb[range.From.iLine].Text;
            Font font = tb.FontFor(FontStyle);
            using (Brush own = ForeBrush == null ? new SolidBrush(tb.ForeColor) : null)
            {
                Brush brush = ForeBrush ?? own;
                for (int i = 0; i < count; i++)
                {
                    char c = s[range.From.iChar + i];
                    if (!char.IsWhiteSpace(c))
                        gr.DrawString(c.ToString(), font, brush, position.X + i * tb.CharWidth, position.Y, StringFormat.GenericTypographic);
                }
            }
        }
    }

    /// <summary>Fills the background of the range, under the letters.</summary>
    public class MarkerStyle : Style
    {
        internal Brush BackgroundBrush;

        public MarkerStyle(Brush backgroundBrush)
        {
            BackgroundBrush = backgroundBrush;
        }

        public override void Draw(Graphics gr, Point position, Range range)
        {
            int count = range.To.iChar - range.From.iChar;
            gr.FillRectangle(BackgroundBrush, position.X, position.Y, count * range.tb.CharWidth, range.tb.CharHeight);
        }
    }
}

/*
 * Draws each character of a range as a rotated, shrunken, bobbing glyph whose angle and height
 * follow the time of day, so each redraw animates the text.
 */
using System;
using System.Drawing;
using FastColoredTextBoxNS;

namespace Fun
{
    class FunStyle : TextStyle
    {
        public FunStyle()
            : base(null, null, FontStyle.Regular)
        {
        }

        public override void Draw(Graphics gr, Point position, Range range)
        {
            foreach (var place in range)
            {
                int milliseconds = (int)(DateTime.Now.TimeOfDay.TotalMilliseconds / 2);
                int hue = milliseconds % 360;

                // The phase lags 20 per character. Example: with milliseconds 1000, offset 3 gives
                // shift ((1000 - 60) % 360) * 2 = 440 and y offset (int)(5 + 5 * sin 440°) = 9
                // pixels.
                int shift = ((milliseconds - (place.iChar - range.Start.iChar) * 20) % 360) * 2;
                int x = position.X + (place.iChar - range.Start.iChar) * range.tb.CharWidth;

                Range r2 = range.tb.GetRange(place, new Place(place.iChar + 1, place.iLine));

                Point pos = new Point(x, position.Y + (int)(5 + (5 * Math.Sin(Math.PI * shift / 180))));

                gr.ResetTransform();
                gr.TranslateTransform(pos.X + range.tb.CharWidth / 2, pos.Y + range.tb.CharHeight / 2);
                gr.RotateTransform(hue);
                gr.ScaleTransform(0.8f, 0.8f);
                gr.TranslateTransform(-range.tb.CharWidth / 2, -range.tb.CharHeight / 2);

                base.Draw(gr, new Point(0, 0), r2);
            }

            gr.ResetTransform();
        }
    }
}

// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. Written from ZalriTec's calls: places, lines and ranges of the text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    /// <summary>A position in the text: character index in the line and line index, both from 0.</summary>
    public struct Place
    {
        public int iChar;
        public int iLine;

        public Place(int iChar, int iLine)
        {
            this.iChar = iChar;
            this.iLine = iLine;
        }

        internal static int Compare(Place a, Place b)
        {
            return a.iLine != b.iLine ? a.iLine.CompareTo(b.iLine) : a.iChar.CompareTo(b.iChar);
        }

        public static bool operator >=(Place a, Place b) { return Compare(a, b) >= 0; }

        public static bool operator <=(Place a, Place b) { return Compare(a, b) <= 0; }

        public override string ToString() { return "(" + iChar + "," + iLine + ")"; }
    }

    /// <summary>One line of the text with its style bits per character and its folding markers.</summary>
    public class Line
    {
        internal string Text = "";
        // Bit i of a character's mask means style i of the owning text box's style table covers it.
        internal ulong[] Masks = new ulong[0];
        internal bool Collapsed;
        internal bool Changed;

        /// <summary>A fold runs from a line with this marker to the next line whose end marker is the same string.</summary>
        public string FoldingStartMarker;
        public string FoldingEndMarker;

        public DateTime LastVisit { get; set; }

        public void ClearFoldingMarkers()
        {
            FoldingStartMarker = null;
            FoldingEndMarker = null;
        }
    }

    /// <summary>
    /// A stretch of text between Start and End (either may come first). The text box's own Selection is a Range
    /// too: setting its Start or End moves the selection.
    /// </summary>
    public class Range : IEnumerable<Place>
    {
        public readonly FastColoredTextBox tb;
        private Place start;
        private Place end;
        internal bool IsSelection;

        public Range(FastColoredTextBox tb)
        {
            this.tb = tb;
        }

        internal Range(FastColoredTextBox tb, Place start, Place end) : this(tb)
        {
            this.start = start;
            this.end = end;
        }

        public Place Start
        {
            get { return start; }
            set
            {
                start = tb.ClampPlace(value);
                if (IsSelection) tb.OnSelectionMoved();
            }
        }

        public Place End
        {
            get { return end; }
            set
            {
                end = tb.ClampPlace(value);
                if (IsSelection) tb.OnSelectionMoved();
            }
        }

        internal void Set(Place newStart, Place newEnd)
        {
            start = tb.ClampPlace(newStart);
            end = tb.ClampPlace(newEnd);
            if (IsSelection) tb.OnSelectionMoved();
        }

        /// <summary>Keeps the ends inside the text after an edit, without raising selection events.</summary>
        internal void Clamp()
        {
            start = tb.ClampPlace(start);
            end = tb.ClampPlace(end);
        }

        internal Place From { get { return Place.Compare(start, end) <= 0 ? start : end; } }

        internal Place To { get { return Place.Compare(start, end) <= 0 ? end : start; } }

        public int FromLine { get { return Math.Min(start.iLine, end.iLine); } }

        public int ToLine { get { return Math.Max(start.iLine, end.iLine); } }

        public bool IsEmpty { get { return Place.Compare(start, end) == 0; } }

        public string Text { get { return tb.Doc.GetText(From, To, "\r\n"); } }

        public void ClearFoldingMarkers()
        {
            for (int i = FromLine; i <= ToLine && i < tb.LinesCount; i++)
                tb[i].ClearFoldingMarkers();
        }

        /// <summary>Sets the style on every character of the range (the style joins the text box's table if new).</summary>
        public void SetStyle(Style style)
        {
            ulong bit = tb.StyleBit(style, true);
            ChangeMasks(m => m | bit);
        }

        private void ChangeMasks(Func<ulong, ulong> change)
        {
            Place from = From, to = To;
            for (int i = from.iLine; i <= to.iLine; i++)
            {
                Line line = tb[i];
                int a = i == from.iLine ? from.iChar : 0;
                int b = i == to.iLine ? to.iChar : line.Text.Length;
                for (int j = a; j < b; j++)
                    line.Masks[j] = change(line.Masks[j]);
            }
            tb.InvalidateViews();
        }

        /// <summary>Sets the style on each match of the regex inside the range.</summary>
        public void SetStyle(Style style, Regex regex)
        {
            // The style joins the table even without a match, so the table keeps the order of the callers' styles.
            tb.StyleBit(style, true);
            foreach (Range r in GetRanges(regex))
                r.SetStyle(style);
        }

        public void ClearStyle(params Style[] styles)
        {
            ulong bits = 0;
            foreach (Style s in styles)
                bits |= tb.StyleBit(s, false);
            if (bits != 0) ChangeMasks(m => m & ~bits);
        }

        /// <summary>The matches of the regex in the range's text, whose lines are joined by "\n" for matching.</summary>
        internal IEnumerable<Range> GetRanges(Regex regex)
        {
            Place from = From, to = To;
            var sb = new StringBuilder();
            var lineStarts = new List<int>();
            for (int i = from.iLine; i <= to.iLine; i++)
            {
                if (i > from.iLine) sb.Append('\n');
                lineStarts.Add(sb.Length);
                string s = tb[i].Text;
                int a = i == from.iLine ? from.iChar : 0;
                int b = i == to.iLine ? to.iChar : s.Length;
                sb.Append(s, a, b - a);
            }
            var result = new List<Range>();
            foreach (Match m in regex.Matches(sb.ToString()))
            {
                if (m.Length == 0) continue;
                result.Add(new Range(tb, ToPlace(m.Index, lineStarts, from), ToPlace(m.Index + m.Length, lineStarts, from)));
            }
            return result;
        }

        private static Place ToPlace(int index, List<int> lineStarts, Place from)
        {
            int k = lineStarts.BinarySearch(index);
            if (k < 0) k = ~k - 1;
            int iChar = index - lineStarts[k] + (k == 0 ? from.iChar : 0);
            return new Place(iChar, from.iLine + k);
        }

        /// <summary>Every character place from the start up to (not including) the end.</summary>
        public IEnumerator<Place> GetEnumerator()
        {
            Place from = From, to = To;
            for (int i = from.iLine; i <= to.iLine; i++)
            {
                int a = i == from.iLine ? from.iChar : 0;
                int b = i == to.iLine ? to.iChar : tb[i].Text.Length;
                for (int j = a; j < b; j++)
                    yield return new Place(j, i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

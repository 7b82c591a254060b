// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. The text store that one text box, or a text box and the views that name it as SourceTextBox, share.
using System;
using System.Collections.Generic;
using System.Text;

namespace FastColoredTextBoxNS
{
    internal class Document
    {
        internal const string NewLine = "\r\n";

        internal readonly List<Line> Lines = new List<Line> { new Line() };
        internal readonly List<Style> Styles = new List<Style>();
        internal readonly List<FastColoredTextBox> Views = new List<FastColoredTextBox>();
        internal bool IsChanged;

        private readonly List<Edit> undo = new List<Edit>();
        private readonly List<Edit> redo = new List<Edit>();
        private int[] lineStarts;
        private string text;
        private List<string> lineTexts;

        private class Edit
        {
            public Place Start;
            public string Removed;
            public string Inserted;
            // Set for edits that undo takes back as one step, with the caret place after them.
            public List<Edit> Parts;
            public Place After;
        }

        private void Touch()
        {
            lineStarts = null;
            text = null;
            lineTexts = null;
        }

        internal string Text
        {
            get
            {
                if (text == null)
                {
                    var sb = new StringBuilder();
                    for (int i = 0; i < Lines.Count; i++)
                    {
                        if (i > 0) sb.Append(NewLine);
                        sb.Append(Lines[i].Text);
                    }
                    text = sb.ToString();
                }
                return text;
            }
        }

        internal IList<string> LineTexts
        {
            get
            {
                if (lineTexts == null)
                    lineTexts = Lines.ConvertAll(l => l.Text);
                return lineTexts.AsReadOnly();
            }
        }

        /// <summary>Offset of each line's first character in Text.</summary>
        private int[] LineStarts
        {
            get
            {
                if (lineStarts == null)
                {
                    lineStarts = new int[Lines.Count];
                    int pos = 0;
                    for (int i = 0; i < Lines.Count; i++)
                    {
                        lineStarts[i] = pos;
                        pos += Lines[i].Text.Length + NewLine.Length;
                    }
                }
                return lineStarts;
            }
        }

        internal Place Clamp(Place p)
        {
            int line = Math.Max(0, Math.Min(p.iLine, Lines.Count - 1));
            int ch = Math.Max(0, Math.Min(p.iChar, Lines[line].Text.Length));
            return new Place(ch, line);
        }

        internal int ToPosition(Place p)
        {
            p = Clamp(p);
            return LineStarts[p.iLine] + p.iChar;
        }

        internal Place ToPlace(int pos)
        {
            int[] starts = LineStarts;
            if (pos <= 0) return new Place(0, 0);
            int k = Array.BinarySearch(starts, pos);
            if (k < 0) k = ~k - 1;
            // A position inside a line break counts as the end of its line.
            return new Place(Math.Min(pos - starts[k], Lines[k].Text.Length), k);
        }

        internal string GetText(Place from, Place to, string newLine)
        {
            from = Clamp(from);
            to = Clamp(to);
            if (from.iLine == to.iLine)
                return Lines[from.iLine].Text.Substring(from.iChar, Math.Max(0, to.iChar - from.iChar));
            var sb = new StringBuilder(Lines[from.iLine].Text.Substring(from.iChar));
            for (int i = from.iLine + 1; i < to.iLine; i++)
                sb.Append(newLine).Append(Lines[i].Text);
            sb.Append(newLine).Append(Lines[to.iLine].Text, 0, to.iChar);
            return sb.ToString();
        }

        internal static string[] SplitLines(string s)
        {
            return s.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }

        /// <summary>
        /// Replaces the text between from and to (from not after to) and returns the place after the new text.
        /// Styles and markers stay on the characters and lines that remain.
        /// </summary>
        internal Place Replace(Place from, Place to, string newText, bool record)
        {
            from = Clamp(from);
            to = Clamp(to);
            string removed = GetText(from, to, NewLine);
            Line first = Lines[from.iLine];
            Line last = Lines[to.iLine];
            string tail = last.Text.Substring(to.iChar);
            ulong[] tailMasks = Slice(last.Masks, to.iChar, last.Masks.Length);
            string[] parts = SplitLines(newText);

            Lines.RemoveRange(from.iLine + 1, to.iLine - from.iLine);
            SetLine(first, first.Text.Substring(0, from.iChar) + parts[0], Slice(first.Masks, 0, from.iChar));
            Line cur = first;
            for (int k = 1; k < parts.Length; k++)
            {
                cur = new Line();
                SetLine(cur, parts[k], new ulong[0]);
                Lines.Insert(from.iLine + k, cur);
            }
            int endChar = cur.Text.Length;
            SetLine(cur, cur.Text + tail, cur.Masks);
            Array.Copy(tailMasks, 0, cur.Masks, endChar, tailMasks.Length);
            first.Changed = cur.Changed = true;
            Touch();
            IsChanged = true;

            if (record)
            {
                redo.Clear();
                Edit lastEdit = undo.Count > 0 ? undo[undo.Count - 1] : null;
                // Typing goes back as one step: a plain insertion right after the previous one joins it.
                if (lastEdit != null && lastEdit.Parts == null && removed.Length == 0 && parts.Length == 1 && lastEdit.Inserted.IndexOf('\n') < 0
                    && lastEdit.Start.iLine == from.iLine && lastEdit.Start.iChar + lastEdit.Inserted.Length == from.iChar
                    && (lastEdit.Removed.Length == 0 || lastEdit.Inserted.Length > 0))
                    lastEdit.Inserted += newText;
                else
                    undo.Add(new Edit { Start = from, Removed = removed, Inserted = newText });
            }
            return new Place(endChar, from.iLine + parts.Length - 1);
        }

        private static void SetLine(Line line, string s, ulong[] headMasks)
        {
            var masks = new ulong[s.Length];
            Array.Copy(headMasks, masks, Math.Min(headMasks.Length, masks.Length));
            line.Text = s;
            line.Masks = masks;
        }

        private static ulong[] Slice(ulong[] a, int from, int to)
        {
            to = Math.Min(to, a.Length);
            var r = new ulong[Math.Max(0, to - from)];
            if (r.Length > 0) Array.Copy(a, from, r, 0, r.Length);
            return r;
        }

        internal bool CanUndo { get { return undo.Count > 0; } }

        internal bool CanRedo { get { return redo.Count > 0; } }

        internal int UndoCount { get { return undo.Count; } }

        /// <summary>Makes the edits recorded since the count was taken one undo step.</summary>
        internal void JoinUndo(int since, Place after)
        {
            if (undo.Count - since < 2) return;
            var parts = undo.GetRange(since, undo.Count - since);
            undo.RemoveRange(since, parts.Count);
            undo.Add(new Edit { Parts = parts, After = after });
        }

        /// <summary>Takes back the last edit (or does it again); gives the lines it touched and the place after it.</summary>
        internal bool Step(bool back, out int fromLine, out int toLine, out Place caret)
        {
            List<Edit> source = back ? undo : redo, target = back ? redo : undo;
            fromLine = int.MaxValue;
            toLine = 0;
            caret = new Place();
            if (source.Count == 0) return false;
            Edit e = source[source.Count - 1];
            source.RemoveAt(source.Count - 1);
            caret = Apply(e, back, ref fromLine, ref toLine);
            target.Add(e);
            return true;
        }

        private Place Apply(Edit e, bool back, ref int fromLine, ref int toLine)
        {
            Place end = e.Start;
            if (e.Parts != null)
            {
                for (int i = 0; i < e.Parts.Count; i++)
                    end = Apply(e.Parts[back ? e.Parts.Count - 1 - i : i], back, ref fromLine, ref toLine);
                return back ? end : e.After;
            }
            string now = back ? e.Inserted : e.Removed, then = back ? e.Removed : e.Inserted;
            end = Replace(e.Start, EndOf(e.Start, now), then, false);
            fromLine = Math.Min(fromLine, e.Start.iLine);
            toLine = Math.Max(toLine, end.iLine);
            return end;
        }

        internal static Place EndOf(Place start, string s)
        {
            string[] parts = SplitLines(s);
            return parts.Length == 1 ? new Place(start.iChar + s.Length, start.iLine)
                                     : new Place(parts[parts.Length - 1].Length, start.iLine + parts.Length - 1);
        }

        internal void ClearUndo()
        {
            undo.Clear();
            redo.Clear();
        }
    }
}

/*
 * Splits text into numbered lines, each tokenized by MergeLine, and compares two such blocks.
 * Compare lets each line of this object search forward through md's lines and writes CompareResult
 * on lines of both objects, so the call changes both.
 */
using System.Collections.Generic;
using System.Linq;

namespace As_Datei
{
    public class MergeData
    {
        public List<MergeLine> Lines = new List<MergeLine>();
        public MergeDataType Type;
        public string SimpleText = "";

        public MergeData()
        {
            Type = MergeDataType.None;
            Lines.Clear();
            SimpleText = "";
        }

        public MergeData(MergeData md)
        {
            Type = md.Type;
            Lines.Clear();
            // Only the list is new: the MergeLine objects are shared with md, so results set on
            // one object show in the other.
            Lines.AddRange(md.Lines);
            SimpleText = md.SimpleText;
        }

        public MergeData(string text, MergeDataType mdt = MergeDataType.None)
        {
            Type = mdt;
            Lines.Clear();
            Generate(text);
        }

        public void Generate(string text)
        {
            string text_without_returns  = text.Replace("\r", "");
            // Dropping '\r' before splitting on '\n' handles both line endings; a trailing newline
            // yields a final empty line, and empty text yields one empty line.
            List<string> lines = text_without_returns.Split(new char[]{'\n'}).ToList();
            MergeLine ml;
            int pos;

            #region — Vorbereitung —
            pos = -1;
            Lines.Clear();
            SimpleText = "";
            #endregion

            foreach (string line in lines)
            {
                pos++;
                ml = new MergeLine(line,pos);
                Lines.Add(ml);
                // Lines "a" and "b" give SimpleText "A\r\nB\r\n".
                SimpleText += ml.SimpleText + "\r\n";
            }
        }

        public bool Compare(MergeData md)
        {
            bool equal = true;
            int i,
                last_pos = 0;

            // this testen
            for (i = 0; i < Lines.Count; i++)
            {
                // last_pos is the index after the previous match in md, so matches keep the order
                // of both blocks; an unmatched line returns it unchanged.
                last_pos = Lines[i].Compare(md,last_pos);
                if (Lines[i].CompareResult != MergeCompareResultType.Equal)
                {
                    equal = false;
                }
            }
            foreach (MergeLine ml in md.Lines)
            {
                if(ml.CompareResult == MergeCompareResultType.None)
                {
                    // Lines of md that no line of this object claimed become Deleted; unmatched
                    // lines of this object were already set to New.
                    ml.CompareResult = MergeCompareResultType.Deleted;
                }

                if (ml.CompareResult != MergeCompareResultType.Equal)
                {
                    equal = false;
                }
            }
            return equal;
        }
    }
}

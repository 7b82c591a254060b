/*
 * Turns one source line into tokens and matches it against the lines of a MergeData. Generate cuts
 * off everything from the first ';' as one comment component, uppercases the rest and splits it
 * into words, numbers and single characters with GetComponents. It then joins all token texts
 * without separators into SimpleText. Compare uses SimpleText for exact matches and the token
 * lists for a looser positional match, writing the outcome to CompareResult on both lines.
 */
using System.Collections.Generic;
using System.Linq;

namespace As_Datei
{
    public class MergeLine
    {
        /// <summary>
        /// Tokens in line order, with the comment, if there is one, as the last entry.
        /// </summary>
        public List<MergeComponent> Components = new List<MergeComponent>();
        public MergeCompareResultType CompareResult;
        /// <summary>
        /// Raw line as given, before the comment is cut off and the rest is uppercased.
        /// </summary>
        public string OrigText = "";
        /// <summary>
        /// Whitespace is not kept, so "MOV A,5" and "mov  a , 5" both give "MOVA,5" and match
        /// exactly.
        /// </summary>
        public string SimpleText = "";
        /// <summary>
        /// Zero-based index in the owning MergeData.
        /// </summary>
        public int LineNo = -1;
        public bool IsNew;
        public bool IsDelete;
        public bool IsChanged;

        #region constructor
        public MergeLine()
        {
            Components.Clear();
            OrigText = "";
            SimpleText = "";
            LineNo = -1;
            CompareResult = MergeCompareResultType.None;
            IsNew = false;
            IsDelete = false;
            IsChanged = false;
        }
        public MergeLine(MergeLine ml)
        {
            Components.Clear();
            // Shares the component objects with ml; only the list is new.
            Components.AddRange(ml.Components);
            OrigText = ml.OrigText;
            SimpleText = ml.SimpleText;
            LineNo = ml.LineNo;
            CompareResult = ml.CompareResult;
            IsNew = ml.IsNew;
            IsDelete = ml.IsDelete;
            IsChanged = ml.IsChanged;
        }
        public MergeLine(string text, int lno = 0)
        {
            Components.Clear();
            LineNo = lno;
            CompareResult = MergeCompareResultType.None;
            IsNew = false;
            IsDelete = false;
            IsChanged = false;
            Generate(text);
        }
        #endregion

        public void Generate(string text)
        {
            MergeComponent mcomment = null;
            string orig_text = text;
            string comment = "";
            SimpleText = "";
            OrigText = text;

            #region — Comment
            // Only the first ';' counts; any later ';' stays inside the comment text.
            int cpos = orig_text.IndexOf(';');
            if (cpos > -1)
            {
                comment = orig_text.Substring(cpos).Trim();
                List<string> words = comment.Split(new char[] { '\t', ' ' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                // The comment keeps its case and its ';', is trimmed, and has inner runs of spaces
                // and tabs collapsed to one space, so ";  set\tx " becomes "; set x".
                comment = string.Join(" ", words);

                mcomment = new MergeComponent();
                mcomment.Type = MergeComponentType.Comment;
                mcomment.Text = comment;
                // CharPos is the index of ';' in the raw line, which is also the length of the
                // code part left after Remove.
                mcomment.CharPos = cpos;
                orig_text = orig_text.Remove(cpos);
            }
            #endregion

            // Uppercasing first lets code compare without regard to case and lets GetComponents
            // test only 'A' to 'Z'; any other letter becomes its own Character component.
            orig_text = orig_text.ToUpper();

            GetComponents(orig_text);

            if (mcomment != null)
            {
                Components.Add(mcomment);
            }

            // "  mov a, 5 ; set x" gives MOV at 2, A at 6, ',' at 7, 5 at 9 and the comment at 11,
            // so SimpleText is "MOVA,5; set x".
            foreach(MergeComponent mc in Components)
            {
                SimpleText += mc.Text;
            }
        }

        /// <summary>
        /// Single pass with three states: idle, inside a run of 'A' to 'Z' or inside a run of '0'
        /// to '9'. cpos is the current index and startpos the index where the current run began.
        /// </summary>
        private void GetComponents(string text)
        {
            MergeComponent mc;
            string word = "";
            string number = "";
            bool isword = false;
            bool isnumber = false;
            int cpos = -1;
            int startpos = 0;
            char c;

            foreach (char ch in text)
            {
                c = ch;
                cpos++;
                if (!isword && !isnumber)
                {
                    if (c >= 'A' && c <= 'Z')
                    {
                        word += c;
                        isword = true;
                        startpos = cpos;
                        continue;
                    }
                    else if (c >= '0' && c <= '9')
                    {
                        number += c;
                        isnumber = true;
                        startpos = cpos;
                        continue;
                    }
                    else
                    {
                        // While idle, any other non-whitespace character becomes a one-character
                        // Character component; whitespace is dropped.
                        if (c != ' ' && c != '\t' && c != '\r' && c != '\n')
                        {
                            mc = new MergeComponent();
                            mc.Text = c.ToString();
                            mc.Type = MergeComponentType.Character;
                            mc.CharPos = cpos;
                            Components.Add(mc);
                            continue;
                        }
                    }
                }

                // A character that ends a run first flushes the run as one component, then reaches
                // the Character check below, so in "AB," the ',' is added right after "AB".
                if (isword)
                {
                    if (c >= 'A' && c <= 'Z')
                    {
                        word += c;
                        continue;
                    }
                    else
                    {
                        mc = new MergeComponent();
                        mc.Text = word;
                        mc.Type = MergeComponentType.Word;
                        mc.CharPos = startpos;
                        Components.Add(mc);
                        word = "";
                        isword = false;
                    }
                }
                if (isnumber)
                {
                    if (c >= '0' && c <= '9')
                    {
                        number += c;
                        continue;
                    }
                    else
                    {
                        mc = new MergeComponent();
                        mc.Text = number;
                        mc.Type = MergeComponentType.Number;
                        mc.CharPos = startpos;
                        Components.Add(mc);
                        number = "";
                        isnumber = false;
                    }
                }
                if (c != ' ' && c != '\t' && c != '\r' && c != '\n')
                {
                    mc = new MergeComponent();
                    mc.Text = c.ToString();
                    mc.Type = MergeComponentType.Character;
                    mc.CharPos = cpos;
                    Components.Add(mc);
                }

            }
            // A run that reaches the end of the text has no character to end it, so it is flushed
            // here.
            if (isword)
            {
                mc = new MergeComponent();
                mc.Text = word;
                mc.Type = MergeComponentType.Word;
                mc.CharPos = startpos;
                Components.Add(mc);
            }
            if (isnumber)
            {
                mc = new MergeComponent();
                mc.Text = number;
                mc.Type = MergeComponentType.Number;
                mc.CharPos = startpos;
                Components.Add(mc);
            }

        }

        /// <summary>
        /// Searches md from last_pos for the first line not yet matched. It returns the index after
        /// that match, or last_pos unchanged when none is found, and in that case this line is
        /// marked New.
        /// </summary>
        public int Compare(MergeData md, int last_pos)
        {
            int pos;
            int ncompo = 0;
            bool equal_found = false;

            for (int i = last_pos; i < md.Lines.Count; i++)
            {
                // Lines already claimed by an earlier line are skipped, so during one
                // MergeData.Compare each line of md is matched at most once.
                if (md.Lines[i].CompareResult == MergeCompareResultType.None)
                {
                    #region — Aehnlichkeit testen —

                    // Identical SimpleText is an exact match (Equal).
                    if (SimpleText == md.Lines[i].SimpleText)
                    {
                        CompareResult = md.Lines[i].CompareResult = MergeCompareResultType.Equal;
                        // The next line's search starts after this one, so matches never go
                        // backwards in md.
                        last_pos = i + 1;
                        equal_found = true;
                        break;
                    }

                    else if (Components.Count == md.Lines[i].Components.Count)    // in der gespeicherten aktuellen Zeile, ist die Zahl der WÖRTER/Operatoren genauso groß
                    {
                        // Looser match when both lines have the same number of tokens: texts are
                        // compared at equal positions.
                        pos = -1;
                        ncompo = 0;
                        foreach (MergeComponent mc in Components)
                        {
                            pos++;
                            if (mc.Text == md.Lines[i].Components[pos].Text)
                            {
                                ncompo++;
                            }
                        }
                        // Integer division: with 5 tokens, 5/2 = 2 equal positions are enough.
                        // Lines with 3 or fewer tokens can match only through identical
                        // SimpleText. A loose match is recorded as Equal, the same as an exact
                        // one.
                        if (ncompo >= Components.Count / 2 && Components.Count > 3)
                        {
                            CompareResult = md.Lines[i].CompareResult = MergeCompareResultType.Equal;
                            last_pos = i + 1;
                            equal_found = true;
                            break;
                        }
                    }
                    continue;
                    #endregion
                }
            }
            if (!equal_found)
            {
                CompareResult = MergeCompareResultType.New;
            }
            return last_pos;
        }

    }

}

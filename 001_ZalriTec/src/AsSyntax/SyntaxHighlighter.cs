/*
 * Applies keyword highlighting to a FastColoredTextBox from the keyword groups held by
 * SyntaxManager.Instance. Construction registers the highlighter with the manager. Each group with
 * a non-empty pattern becomes a case-insensitive, multiline Regex, a TextStyle in the group's
 * colour and font style, and a flag saying whether the group applies to source files. On each text
 * change these styles are re-applied to the changed range. Groups not meant for source are skipped
 * when the box sits inside a TextBoxForm whose node type is Source.
 */
using System.Collections.Generic;
using System.Drawing;
using FastColoredTextBoxNS;
using System.Text.RegularExpressions;
using ZalriTec;
using System.Windows.Forms;

namespace AsSyntax
{
    class SyntaxHighlighter
    {

        /// <summary>
        /// Parallel lists: index i of KwRegex, KwStyles and KwSrc describes the same keyword group,
        /// so all three must be added to and cleared together.
        /// </summary>
        private List<Regex> KwRegex = new List<Regex>();
        private List<Style> KwStyles = new List<Style>();
        private List<bool> KwSrc = new List<bool>();

        public SyntaxHighlighter()
        {

            InitAsRegex();
        }

        protected void InitAsRegex()
        {
            SyntaxManager.Instance.AddHighlighter(this);

            iniKeywordRegex();
        }
        private void iniKeywordRegex()
        {

            Regex CommentRegex;
            Style CommentRegexStyle;
            bool CommentRegexSrc;

            foreach (KeyValuePair<int, KeywordGroup> pair in SyntaxManager.Instance.KeywordGroups) {

                KeywordGroup group = pair.Value;

                // A group with an empty pattern gets no entry in any of the three lists, which
                // keeps their indices aligned.
                if (group.Pattern == "") {
                    continue;
                }

                CommentRegex = new Regex(group.Pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                CommentRegexStyle = new TextStyle(new SolidBrush(group.ForeColor), null, group.FontStyle);
                CommentRegexSrc = group.UseInSource;

                KwRegex.Add(CommentRegex);
                KwStyles.Add(CommentRegexStyle);
                KwSrc.Add(CommentRegexSrc);
            }
        }


        internal void forceToSync() {
            iniKeywordRegex();
        }

        public void onDelete() {
            SyntaxManager.Instance.DeleteHighlighter(this);

        }

        public void textChanged(object sender, TextChangedEventArgs e)
        {

            Regex CurrentRegex;
            Style CurrentStyle;

            FastColoredTextBox tb = sender as FastColoredTextBox;

            // Walks up the parent controls to the nearest TextBoxForm; if there is none, parent
            // ends as null and every group is applied.
            Control parent = tb.Parent;
            while (parent != null) {
                if (parent is TextBoxForm) {
                    break;
                }
                parent = parent.Parent;
            }


            bool isSrc = false;

            

            if (parent != null && parent is TextBoxForm) {
                TextBoxForm form = parent as TextBoxForm;
                isSrc = form.Nd.Typ == As_Datei.NodeDataTyp.Source;
            }

            for (int i = 0; i < KwRegex.Count; i++)
            {

                if(isSrc && !KwSrc[i]){
                    continue;
                }

                CurrentRegex = KwRegex[i];
                CurrentStyle = KwStyles[i];
                

                // Clearing first removes this style from text in the range that no longer matches
                // after the edit.
                e.ChangedRange.ClearStyle(CurrentStyle);

                e.ChangedRange.SetStyle(CurrentStyle, CurrentRegex);
            }
                
        }

        /// <summary>
        /// Empties all three lists before rebuilding, so the current keyword groups replace the old
        /// entries.
        /// </summary>
        public void RefreshStyles() {
            KwRegex.Clear();
            KwStyles.Clear();
            KwSrc.Clear();

            Regex CommentRegex;
            Style CommentRegexStyle;

            foreach (KeyValuePair<int, KeywordGroup> pair in SyntaxManager.Instance.KeywordGroups) {

                KeywordGroup group = pair.Value;

                if (group.Pattern == "") {
                    continue;
                }

                CommentRegex = new Regex(group.Pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                CommentRegexStyle = new TextStyle(new SolidBrush(group.ForeColor), null, group.FontStyle);


                KwRegex.Add(CommentRegex);
                KwStyles.Add(CommentRegexStyle);
                KwSrc.Add(group.UseInSource);
            }
        }

    }
}

/*
 * Works out indentation for a FastColoredTextBox in two ways. While typing, the auto-indent
 * handler shifts lines by one tab width when a line contains an opening, middle or closing block
 * keyword. In bulk, the text is stripped of its leading spaces and rebuilt line by line with a
 * running space count. recalcIndent runs the bulk steps on the box's own text. Keyword matching
 * works on the upper-cased, space-separated words of each line, after they pass through the
 * ListHelper instance.
 */
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AsSyntax
{
    class TextIndent
    {
        FastColoredTextBox textBox;
        ListHelper listHelper = new ListHelper();

        /// <summary>
        /// A line is checked against these lists in this order, and the first list that matches
        /// decides the line.
        /// </summary>
        List<String> startIndentMarker = new List<string>() { ".PROGRAM", "WHILE", "THEN", "CASE", "SCASE", "DO", "FOR" };
        List<String> startSpecialMarker = new List<string>() { "ELSE", "VALUE", "SVALUE", "ANY" };
        List<String> endIndentMarker = new List<string>() { "END", ".END"};
        
        public TextIndent(FastColoredTextBox textBox)
        {
            this.textBox = textBox;
        }

        internal void autoIndentNeeded(object sender, AutoIndentEventArgs e)
        {
            // Upper-casing makes keyword matching case-insensitive, so "while" is matched like
            // "WHILE".
            List<string> currentLineText = listHelper.deleteComment(listHelper.deleteDump(e.LineText.ToUpper().Split(' ').ToList()));
            if (currentLineText == null || currentLineText.Count == 0)
            {
                return;
            }


            if (listHelper.listContainOneElement(currentLineText, startIndentMarker))
            {
                // The opening line stays where it is, and only the lines after it move one tab to
                // the right.
                e.ShiftNextLines = e.TabLength;
            }
            else if (listHelper.listContainOneElement(currentLineText, startSpecialMarker))
            {
                // A middle keyword such as ELSE moves only its own line one tab left, so the block
                // body below keeps its indent.
                e.Shift = -e.TabLength;
            }
            else if (listHelper.listContainOneElement(currentLineText, endIndentMarker))
            {
                e.Shift = -e.TabLength;
                // A closing keyword moves both itself and the lines after it back one tab.
                e.ShiftNextLines = -e.TabLength;
            }
        }

        public void recalcIndent()
        {
            textBox.Text = undoIndentText();
            textBox.Text = indentText(textBox.Text);
            // Invalidate makes the box repaint with the rebuilt text.
            textBox.Invalidate();
        }
        public String indentText(String text)
        {
            // Splitting on both '\r' and '\n' leaves an empty piece between the two characters of
            // each "\r\n".
            List<String> textList = listHelper.deleteDump(undoIndentText(text).Split('\n', '\r').ToList());
            // This counts spaces, not levels. With TabLength 4, the lines after ".PROGRAM" get 4
            // spaces and the lines after a nested WHILE get 8; the matching END is written at 4.
            int indentCount = 0;
            String returnString = "";
            foreach (string lineText in textList)
            {
                List<String> currentLineText = listHelper.deleteComment(lineText.ToUpper().Split(' ').ToList());
                if (listHelper.listContainOneElement(currentLineText, startIndentMarker))
                {
                    for(int i=0;i< indentCount; i++)
                    {
                        returnString += " ";
                    }
                    returnString += lineText + "\r\n";
                    indentCount += textBox.TabLength;
                }
                else if (listHelper.listContainOneElement(currentLineText, startSpecialMarker))
                {
                    if(indentCount > 0)
                    {
                        // The middle keyword is written one level out and the level is then added
                        // back, so the net indent after it is unchanged.
                        indentCount -= textBox.TabLength;
                    }
                    for (int i = 0; i < indentCount; i++)
                    {
                        returnString += " ";
                    }
                    returnString += lineText + "\r\n";
                    indentCount += textBox.TabLength;
                }
                else if (listHelper.listContainOneElement(currentLineText, endIndentMarker))
                {
                    if (indentCount > 0)
                    {
                        indentCount -= textBox.TabLength;
                    }
                    for (int i = 0; i < indentCount; i++)
                    {
                        returnString += " ";
                    }
                    // A line containing ".END" is reduced to that single upper-cased token, and
                    // any other words on it are dropped.
                    int indexSpace = currentLineText.IndexOf(".END");
                    if(indexSpace >= 0 && indexSpace < currentLineText.Count)
                    {
                        returnString += currentLineText[indexSpace] + "\r\n";
                    }
                    else
                    {
                        returnString += lineText + "\r\n";
                    }
                }
                else
                {
                    for (int i = 0; i < indentCount; i++)
                    {
                        returnString += " ";
                    }
                    returnString += lineText + "\r\n";
                }
            }
            // The result always ends with an extra line holding a single space.
            return returnString += " \r\n";
        }

        public String undoIndentText()
        {
            return undoIndentText(textBox.Text);
        }
        public String undoIndentText(String text)
        {
            List<String> textList = listHelper.deleteDump(text.Split('\n', '\r').ToList());
            String returnString = "";
            foreach (string lineText in textList)
            {
                List<String> tempList = lineText.Split(' ').ToList();
                // The quote state resets on each line, so a string literal never carries over to
                // the next line.
                bool inString = false;
                foreach (string word in tempList)
                {
                    // Words are rejoined with one space each, so runs of spaces collapse and every
                    // line gains a trailing space; inside a string literal the empty words are
                    // kept, so its spaces stay as they are.
                    if (inString || word.Trim() != "")
                    {
                        returnString += word + " ";
                    }
                    // A word with an odd number of quotes opens or closes a literal. A word such
                    // as "a", which holds two quotes, leaves the state unchanged.
                    if (word.Count(c => c == '"') % 2 == 1)
                    {
                        inString = !inString;
                    }
                }
                returnString += "\r\n";
            }
            return returnString;
        }
    }
}

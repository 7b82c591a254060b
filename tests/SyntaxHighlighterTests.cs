using System;
using System.Drawing;
using System.IO;
using AsConfig;
using AsSyntax;
using FastColoredTextBoxNS;
using Xunit;

namespace Tests
{
    // The AS editor's colouring (AsSyntax.SyntaxHighlighter with the keyword groups of SyntaxManager) on the editor control.
    // WinForms under Mono is not thread-safe: tests that make controls share one collection, so they run one at a time.
    [Collection("WinForms")]
    public class SyntaxHighlighterTests
    {
        // The keyword groups and colours that SyntaxManager reads from the shipped Syntax.xml and Color.xml of the
        // data folder: group i takes colour group i of the active scheme.
        static readonly Color CommentColor = Color.FromArgb(255, 0, 128, 0);
        static readonly Color KeywordColor = Color.FromArgb(255, 0, 0, 255);

        [Fact]
        public void KeywordsAndCommentsAreColouredAndAnEditRecoloursItsLine()
        {
            var box = new AsSyntaxTests.Box();
            box.TextChanged += new SyntaxHighlighter().textChanged;
            box.Text = ".PROGRAM t()\r\n  WHILE a DO ; IF in comment\r\n  END\r\n.END";

            Assert.Equal(KeywordColor, ColorAt(box, 1, 2));      // WHILE
            Assert.Equal(box.ForeColor, ColorAt(box, 1, 8));     // a
            Assert.Equal(KeywordColor, ColorAt(box, 1, 10));     // DO
            Assert.Equal(CommentColor, ColorAt(box, 1, 13));     // ;
            Assert.Equal(CommentColor, ColorAt(box, 1, 15));     // IF inside the comment: the comment group comes first
            Assert.Equal(KeywordColor, ColorAt(box, 2, 2));      // END

            // Typing makes WHILE a plain name; its line loses the keyword colour, the comment keeps its own.
            box.Selection.Start = box.Selection.End = new Place(7, 1);
            box.Type("X");
            Assert.Equal("  WHILEX a DO ; IF in comment", box.Lines[1]);
            Assert.Equal(box.ForeColor, ColorAt(box, 1, 2));
            Assert.Equal(CommentColor, ColorAt(box, 1, 16));
        }

        // Every editor and the colour settings read the active scheme, so it may not be left unset.
        [Fact]
        public void ActiveSchemeNamingNoSchemeFallsBackToTheFirst()
        {
            string path = Path.Combine(ConfigManager.Instance.DataPath, "Color.xml");
            string shipped = File.ReadAllText(path);
            try
            {
                File.WriteAllText(path, shipped.Replace(">Standard</ActualScheme>", ">Gone</ActualScheme>"));
                Assert.Equal("Standard", new ZalriTec.SyntaxManager().ActualColorScheme.Name);
            }
            finally
            {
                File.WriteAllText(path, shipped);
            }
        }

        // The colour the editor draws a character in: the first text style (in table order) that covers it.
        internal static Color ColorAt(FastColoredTextBox box, int iLine, int iChar)
        {
            ulong mask = box[iLine].Masks[iChar];
            for (int i = 0; i < box.Doc.Styles.Count; i++)
            {
                var style = box.Doc.Styles[i] as TextStyle;
                if (style != null && (mask & (1UL << i)) != 0)
                    return ((SolidBrush)style.ForeBrush).Color;
            }
            return box.ForeColor;
        }
    }
}

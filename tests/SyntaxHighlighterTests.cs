using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using AsConfig;
using AsSyntax;
using FastColoredTextBoxNS;
using Xunit;
using ZalriTec;

namespace Tests
{
    // The AS editor's colouring (AsSyntax.SyntaxHighlighter with the keyword groups of SyntaxManager) on the editor control.
    // WinForms under Mono is not thread-safe: tests that make controls share one collection, so they run one at a time.
    [Collection("WinForms")]
    public class SyntaxHighlighterTests
    {
        static readonly Color CommentColor = Color.FromArgb(255, 0, 128, 0);
        static readonly Color KeywordColor = Color.FromArgb(255, 0, 0, 255);

        // The keyword groups and colours that SyntaxManager reads from the data folder (Syntax.xml, Color.xml):
        // group i of Syntax.xml takes colour group i of the active scheme.
        static SyntaxHighlighterTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zalritec-syntax-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Syntax.xml"),
                "<Keywords>\n" +
                "  <KeywordGroup name_en=\"Comment\" wordlist=\"0\">;.*$</KeywordGroup>\n" +
                "  <KeywordGroup name_en=\"Instruction\" wordlist=\"1\" prefix=\"\" postfix=\"\">IF THEN ELSE END WHILE DO</KeywordGroup>\n" +
                "</Keywords>\n");
            File.WriteAllText(Path.Combine(dir, "Color.xml"),
                "<ColorSchemes>\n  <ActualScheme>Test</ActualScheme>\n" +
                "  <Scheme name=\"Test\" fontname=\"DejaVu Sans Mono\" size=\"10\" style=\"0\" forecolor=\"" + Color.Black.ToArgb() + "\" backcolor=\"" + Color.White.ToArgb() + "\">\n" +
                "    <ColorGroup01 forecolor=\"" + CommentColor.ToArgb() + "\" backcolor=\"" + Color.White.ToArgb() + "\" style=\"2\" />\n" +
                "    <ColorGroup02 forecolor=\"" + KeywordColor.ToArgb() + "\" backcolor=\"" + Color.White.ToArgb() + "\" style=\"1\" />\n" +
                "  </Scheme>\n</ColorSchemes>\n");
            // The settings object finds its folder beside the running program (here the test runner); the test puts its
            // own data folder in its place.
            var config = FormatterServices.GetUninitializedObject(typeof(ConfigManager));
            typeof(ConfigManager).GetField("_DataPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(config, dir + Path.DirectorySeparatorChar);
            typeof(ConfigManager).GetField("language", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(config, "en");
            typeof(ConfigManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, config);
            typeof(SyntaxManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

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

        // The colour the editor draws a character in: the first text style (in table order) that covers it.
        static Color ColorAt(FastColoredTextBox box, int iLine, int iChar)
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

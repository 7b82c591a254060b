using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AsSyntax;
using FastColoredTextBoxNS;
using Xunit;

namespace Tests
{
    // The AS editor's folding and indenting rules (AsSyntax) on the editor control, as TextBoxForm joins them.
    // WinForms under Mono is not thread-safe: tests that make controls share one collection, so they run one at a time.
    [Collection("WinForms")]
    public class AsSyntaxTests
    {
        // A text box whose keys the test presses as the user would.
        internal class Box : FastColoredTextBox
        {
            public Box()
            {
                Size = new Size(600, 400);
                TabLength = 2;
            }

            public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }

            public void Type(string text)
            {
                foreach (char c in text) OnKeyPress(new KeyPressEventArgs(c));
            }

            public void Enter(params string[] lines)
            {
                foreach (string line in lines)
                {
                    Type(line);
                    Press(Keys.Enter);
                }
            }

            public int LineOnRow(int row) { return PointToPlace(new Point(0, row * CharHeight + 1)).iLine; }
        }

        // Lines of a program as typed or loaded; each expected marker is named by its kind.
        static void AssertFolds(Box box, int[] sectionStarts, int[] sectionEnds, int[] blockStarts, int[] blockEnds)
        {
            string section = box[sectionStarts[0]].FoldingStartMarker, block = box[blockStarts[0]].FoldingStartMarker;
            Assert.NotNull(section);
            Assert.NotNull(block);
            Assert.NotEqual(section, block);
            for (int i = 0; i < box.LinesCount; i++)
            {
                Assert.Equal(sectionStarts.Contains(i) ? section : blockStarts.Contains(i) ? block : null, box[i].FoldingStartMarker);
                Assert.Equal(sectionEnds.Contains(i) ? section : blockEnds.Contains(i) ? block : null, box[i].FoldingEndMarker);
            }
        }

        [Fact]
        public void TypedProgramGetsFoldsThatCollapseAndOpenAgain()
        {
            var box = new Box();
            box.TextChanged += new CodeFolder(box).textChanged;
            box.Enter(".PROGRAM main()", "IF a THEN", "x = 1", "END", "IF b GOTO 10", "; WHILE in a comment",
                      "s = \"DO it\"", ".END", ".JOINTS", "#p 0 0 0 0 0 0");
            box.Type(".END");

            AssertFolds(box, new[] { 0, 8 }, new[] { 7, 10 }, new[] { 1 }, new[] { 3 });

            box.CollapseAllFoldingBlocks();
            Assert.Equal(8, box.LineOnRow(1));
            box.ExpandAllFoldingBlocks();
            Assert.Equal(1, box.LineOnRow(1));
        }

        [Fact]
        public void LoadedTextIsFoldedAsAWholeAndNavigatingOpensTheFolds()
        {
            var box = new Box();
            box.TextChanged += new CodeFolder(box).textChanged;
            var lines = new[] { ".PROGRAM main()", "WHILE a DO", "IF b THEN", "c = 1", "END", "END", ".TRANS" }
                .Concat(Enumerable.Range(0, 14).Select(i => "x = " + i))
                .Concat(new[] { ".END", ".SYSDATA", ".AUXDATA", "ZONE 1", ".END" }).ToArray();
            // More than 20 changed lines: the folder scans the whole text, where a dotted word inside a program is code
            // and a section header right after another one closes it on its own line.
            box.Text = string.Join("\r\n", lines);

            AssertFolds(box, new[] { 0, 22, 23 }, new[] { 21, 22, 25 }, new[] { 1, 2 }, new[] { 4, 5 });

            box.CollapseAllFoldingBlocks();
            Assert.Equal(22, box.LineOnRow(1));
            box.Navigate(3);
            Assert.Equal(3, box.LineOnRow(3));
        }

        [Fact]
        public void TypedBlocksAreIndentedByTheirMarkers()
        {
            var box = new Box();
            box.AutoIndentNeeded += new TextIndent(box).autoIndentNeeded;
            box.Enter(".PROGRAM t()", "IF a THEN", "x = 1", "ELSE", "y = 2", "END", "; IF in a comment THEN", ".END");

            Assert.Equal(new[] { ".PROGRAM t()", "  IF a THEN", "    x = 1", "  ELSE", "    y = 2", "  END",
                                 "  ; IF in a comment THEN", ".END", "" }, box.Lines.ToArray());
        }

        [Fact]
        public void WholeTextIsIndentedAnew()
        {
            var box = new Box();
            box.Text = ".PROGRAM t()\r\n      IF a THEN\r\nx   =   1\r\nELSE\r\ny = 2\r\n  $s  = \"a   b \"\r\n END\r\n.END ; done";

            new TextIndent(box).recalcIndent();

            // Runs of spaces collapse, but not inside a string literal.
            Assert.Equal(new[] { ".PROGRAM t()", "  IF a THEN", "    x = 1", "  ELSE", "    y = 2", "    $s = \"a   b \"",
                                 "  END", ".END", "", "" },
                         box.Lines.Select(l => l.TrimEnd()).ToArray());
        }
    }
}

/*
 * Drives the program jobs of the shared main form and of the program editor against a temporary AS
 * file. Each test writes Sample to its own temp file, opens it in TheProgram.Main, and calls the
 * handler that a menu item, button, key, drop or double click would reach, using reflection for
 * private handlers. It then checks the tree nodes, the identifier list, the editor's text or the
 * file saved back. The helpers share that one form, so the constructor closes whatever is open
 * before opening the new file, and Dispose closes it again and removes the file. Dialogs are
 * answered through lambdas passed to UI.Answer together with the action that opens them; nested
 * answers handle dialogs that open from inside other dialogs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using As_Datei;
using FastColoredTextBoxNS;
using Xunit;
using ZalriTec;

namespace Tests
{
    // The jobs on the programs of an open AS file (the tree's context menu, the program manager, drag and drop,
    // the searches) and the program editor's own editing jobs, each through the handler the user's action reaches.
    [Collection("MainForm.AsDatei")]
    public class JobsProgramsTests : IDisposable
    {
        /// <summary>
        /// Main calls pick and uses speed_val, and pick uses place, b_done and $msg, so each name
        /// resolves to a declared point, real or string. Only autostart.pc contains TWAIT. The
        /// Comment___ program's lines are the ones the tests read back: they expect MainProg:name
        /// for the main program, pick under the group Handling, and a program dropped on Handling
        /// to be saved as 1:name:F.
        /// </summary>
        const string Sample =
            ".PROGRAM main() ;Main program\r\n" +
            "\tCALL pick\r\n" +
            "\tSPEED speed_val\r\n" +
            ".END\r\n" +
            ".PROGRAM pick(.cnt) ;Pick part\r\n" +
            "\tLMOVE place\r\n" +
            "\t.cnt = .cnt + 1\r\n" +
            "\tIF b_done THEN\r\n" +
            "\t  $msg = \"done\"\r\n" +
            "\tEND\r\n" +
            ".END\r\n" +
            ".PROGRAM autostart.pc() ;Background\r\n" +
            "\tTWAIT 1\r\n" +
            ".END\r\n" +
            ".PROGRAM Comment___ () ; Comments for IDE. Do not use.\r\n" +
            "\t; @@@ PROGRAM @@@\r\n" +
            "\t; MainProg:main\r\n" +
            "\t; Group:Handling:1\r\n" +
            "\t; 1:pick:F\r\n" +
            "\t; 0:main:F\r\n" +
            "\t; 0:autostart.pc:B\r\n" +
            ".END\r\n" +
            ".TRANS\r\n" +
            "place 500.000000 0.000000 300.000000 0.000000 180.000000 0.000000\r\n" +
            ".END\r\n" +
            ".REALS\r\n" +
            "speed_val = 50\r\n" +
            "b_done = 0\r\n" +
            ".END\r\n" +
            ".STRINGS\r\n" +
            "$msg = \"hi\"\r\n" +
            ".END\r\n";

        /// <summary>
        /// Every test shares this one form, so nothing a test leaves open or changed may survive
        /// into the next test; the constructor and Dispose handle that.
        /// </summary>
        readonly MainForm main = TheProgram.Main;
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets a fresh file name and
        /// never reads a file another test saved.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "jobs-programs-" + Guid.NewGuid().ToString("N") + ".as");

        /// <summary>
        /// The sample is written before the open. The close comes first so the open starts from no
        /// file even if an earlier run left one loaded.
        /// </summary>
        public JobsProgramsTests()
        {
            File.WriteAllText(file, Sample);
            Call(main, "CloseASFile");
            main.OpenASFile(file, "");
        }

        public void Dispose()
        {
            // Changer is cleared before the close, and the file is deleted only after the form has
            // closed it.
            main.Changer = false;
            Call(main, "CloseASFile");
            File.Delete(file);
        }

        static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name and by the runtime types of the arguments, public or
            // not, and returns whatever it returns. A null argument fails in GetType. A name or
            // signature with no match makes GetMethod return null, so Invoke throws
            // NullReferenceException. An exception thrown inside the handler arrives wrapped in
            // TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        // A handler of the tree's context menu, opened on the node.
        void Menu(string handler, TreeNode node)
        {
            // The node is placed in the menu's Tag before the handler runs, so the handler sees
            // the node the menu was opened on. The handler is then called with the main form as
            // sender and empty event arguments.
            UI.Field<ContextMenuStrip>(main, "CmASFile").Tag = node;
            Call(main, handler, main, EventArgs.Empty);
        }

        TreeNode Node(NodeDataTyp typ, string name = "")
        {
            // The default empty name is used for the single directory nodes such as ProgDir,
            // TaskDir, Source and Tools. A missing program gives null, which the deletion test
            // checks through Pick.
            return main.FindNode(typ, name);
        }

        static void Set(Form f, string control, string text)
        {
            // Searches all nested controls; Single makes a misspelt or repeated control name fail
            // at once instead of setting the wrong box.
            f.Controls.Find(control, true).Single().Text = text;
        }

        static void Press(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true).Single()).PerformClick();
        }

        // The editor that the selected tab holds.
        TextBoxForm Editor()
        {
            // Assumes the editor is the tab's first control; with no tab selected, SelectedTab is
            // null and this throws.
            return (TextBoxForm)main.MainTabCntrl.SelectedTab.Controls[0];
        }

        static FastColoredTextBox Box(TextBoxForm editor)
        {
            return UI.Field<FastColoredTextBox>(editor, "TextBox");
        }

        string Saved()
        {
            // Writes the current state over the test's own file and reads it back, so two calls in
            // one test each see the state at that moment.
            main.SaveASFile(file);
            return File.ReadAllText(file);
        }

        static IEnumerable<TreeNode> Children(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>();
        }

        IdentData Program(string name)
        {
            // Single demands exactly one program of that name; a deleted program makes this throw,
            // so deletion tests use FindAll and Assert.Empty instead.
            return MainForm.AsDatei.IdentList.FindAll(ASTypes.Program, name, ASSubTypes.None).Values.Single();
        }

        /// <summary>
        /// Looked up again on each use, so after a delete or a rename it reflects the current tree,
        /// and is null when pick is gone.
        /// </summary>
        TreeNode Pick { get { return Node(NodeDataTyp.Progs, "pick"); } }

        // A right click in the editor on the first place of the word, as TextBox_MouseClick takes it; the menu it
        // opens is closed again.
        static void RightClick(TextBoxForm editor, string word)
        {
            FastColoredTextBox box = Box(editor);
            // One past the word's first index puts the place inside the word rather than on its
            // left edge; for "speed_val" at index i, this is the place of character i + 1. A
            // missing word gives IndexOf -1 and so position 0, the start of the text.
            Place place = box.PositionToPlace(box.Text.IndexOf(word) + 1);
            // PlaceToPoint is private to FastColoredTextBox, so it is reached by reflection; the
            // pixel offset below keeps the click inside that character's cell.
            var at = (Point)typeof(FastColoredTextBox).GetMethod("PlaceToPoint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { place });
            Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, at.X + 1, at.Y + 1, 0));
            // The menu is closed so it does not stay open, but its items keep the availability the
            // click gave them; Offered reads that availability.
            UI.Field<ContextMenuStrip>(editor, "CmRechtsKlick").Close();
        }

        // The program's editor, opened as a double click in the tree opens it, on the given code.
        TextBoxForm Open(string program, string code = null)
        {
            // The code is set on the identifier before the double click, so the editor opens on
            // it.
            if (code != null) Program(program).PrgCode = code;
            main.ProgsDblClick(Node(NodeDataTyp.Progs, program));
            return Editor();
        }

        // Typing as the message loop hands each character on: the form may take it first (as a menu's mnemonic).
        static void Type(TextBoxForm editor, string text)
        {
            FastColoredTextBox box = Box(editor);
            foreach (char c in text)
            {
                // Box.Handle creates the window handle if needed. Each character is wrapped as a
                // message for that handle and offered to PreProcessMessage; only a character the
                // form does not take goes on to OnKeyPress.
                Message m = Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                if (!box.PreProcessMessage(ref m))
                    Call(box, "OnKeyPress", new KeyPressEventArgs(c));
            }
        }

        static void Key(TextBoxForm editor, Keys key)
        {
            // Calls OnKeyDown directly, so keys skip PreProcessMessage, unlike the characters that
            // Type sends.
            Call(Box(editor), "OnKeyDown", new KeyEventArgs(key));
        }

        static void Button(TextBoxForm editor, string button)
        {
            UI.Field<ToolStripButton>(editor, button).PerformClick();
        }

        static void Item(TextBoxForm editor, string item)
        {
            UI.Field<ToolStripMenuItem>(editor, item).PerformClick();
        }

        static bool Offered(TextBoxForm editor, string item)
        {
            // Available is read instead of Visible because Visible is false for any item whose
            // menu is not shown, and RightClick closes the menu.
            return UI.Field<ToolStripMenuItem>(editor, item).Available;
        }

        // Puts the caret (and selection) in the editor's text.
        static void Select(TextBoxForm editor, string text, int length = 0)
        {
            FastColoredTextBox box = Box(editor);
            // Uses the first occurrence of the text, with the start set before the length, so the
            // selection runs forward from that point.
            box.SelectionStart = box.Text.IndexOf(text);
            box.SelectionLength = length;
        }

        T Shown<T>() where T : Form
        {
            // OpenForms includes modeless forms still open after the call that opened them
            // returned; two forms of the type make Single fail.
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void AddingAProgramPutsItInTheTreeAndOpensItsEditor()
        {
            // The parameter is typed without its dot and added with btnAddParam. The expected
            // header ".PROGRAM place2(.pos) ; place a part" shows it saved as .pos, with the
            // comment placed after "; ".
            UI.Answer(f =>
            {
                Set(f, "tBName", "place2");
                Set(f, "tBKommentar", "place a part");
                Set(f, "tBParameter", "pos");
                Press(f, "btnAddParam");
                Press(f, "btnOK");
            }, () => Menu("programmToolStripMenuItem_Click", Node(NodeDataTyp.ProgDir)));

            // The checks cover the new node under the program directory, the editor tab named
            // after the program, the header at the top of the editor text, and the same header in
            // the saved file.
            Assert.Contains("place2", Children(Node(NodeDataTyp.ProgDir)).Select(n => n.Text));
            Assert.Equal("place2", main.MainTabCntrl.SelectedTab.Text);
            Assert.StartsWith(".PROGRAM place2(.pos) ; place a part", Box(Editor()).Text);
            Assert.Contains(".PROGRAM place2(.pos) ; place a part", Saved());
        }

        [Fact]
        public void ATakenProgramNameIsRefusedAndNothingIsAdded()
        {
            // The existing program is named "pick". The refusal of "Pick" shows that a name
            // differing only in case counts as taken.
            string refusal = null;
            UI.Answer(f =>
            {
                // Only the naming dialog is answered here. The inner answer takes every other
                // form, records its title as the refusal and closes it.
                if (!(f is NewProgramForm)) return;
                Set(f, "tBName", "Pick");
                UI.Answer(g => { if (!(g is NewProgramForm)) { refusal = g.Text; g.Close(); } }, () => Press(f, "btnOK"));
                // The naming dialog is still visible after the refusal, so the user can correct
                // the name; Cancel then leaves without adding anything.
                Assert.True(f.Visible);
                Press(f, "btnCancel");
            }, () => Menu("programmToolStripMenuItem_Click", Node(NodeDataTyp.ProgDir)));

            Assert.NotNull(refusal);
            Assert.Single(MainForm.AsDatei.IdentList.FindAll(ASTypes.Program, "pick", ASSubTypes.None));
            Assert.Equal(0, main.MainTabCntrl.TabCount);
        }

        [Fact]
        public void DeletingAProgramWhoseEditorHasTheFocusClosesTheEditor()
        {
            TextBoxForm editor = Open("pick");
            // The editor's text box has the focus when the delete is confirmed with Yes.
            Box(editor).Focus();

            UI.Answer(f => UI.Click(f, "Yes"), () => Menu("MnuASDelete_Click", Pick));

            Assert.Equal(0, main.MainTabCntrl.TabCount);
            // Any of disposal, removal from the tab or removal of the tab counts as closed; the
            // editor no longer hangs in the tab control.
            Assert.True(editor.IsDisposed || editor.Parent == null || editor.Parent.Parent == null);
        }

        [Fact]
        public void AddingAGroupPutsItFirstUnderItsDirectoryAndRefusesATakenName()
        {
            UI.Answer(f => { Set(f, "TbGroupName", "Welding"); Press(f, "btnOK"); },
                () => Menu("gruppeToolStripMenuItem_Click", Node(NodeDataTyp.TaskDir)));
            // The new group is expected at index 0, ahead of the directory's other entries.
            TreeNode group = Node(NodeDataTyp.TaskDir).Nodes[0];
            Assert.Equal("Welding", group.Text);
            Assert.Equal(NodeDataTyp.TaskGroup, ((NodeData)group.Tag).Typ);

            string warning = null;
            UI.Answer(f =>
            {
                // Handling already exists under the program directory. The group dialog is
                // answered with that name, and any other form is taken as the warning, with its
                // title recorded before closing it.
                if (f is GroupNameForm) { Set(f, "TbGroupName", "Handling"); Press(f, "btnOK"); }
                else { warning = f.Text; f.Close(); }
            }, () => Menu("gruppeToolStripMenuItem_Click", Node(NodeDataTyp.ProgDir)));
            Assert.NotNull(warning);
            Assert.Single(Children(Node(NodeDataTyp.ProgDir)).Where(n => n.Text == "Handling"));
        }
        [Fact]
        public void DeletingAProgramRemovesItsNodeAndIdentifier()
        {
            // The delete is confirmed with Yes. The node, the identifier and the saved source text
            // must all be gone afterwards.
            UI.Answer(f => UI.Click(f, "Yes"), () => Menu("MnuASDelete_Click", Pick));

            Assert.Null(Pick);
            Assert.Empty(MainForm.AsDatei.IdentList.FindAll(ASTypes.Program, "pick", ASSubTypes.None));
            Assert.DoesNotContain(".PROGRAM pick", Saved());
        }

        [Fact]
        public void RenamingAGroupKeepsTheNewNameInTheSavedFile()
        {
            TreeNode group = Node(NodeDataTyp.ProgGroup, "Handling");
            // The menu is opened on the group node itself, which is updated in place rather than
            // replaced.
            UI.Answer(f => { Set(f, "TbGroupName", "Gripping"); Press(f, "btnOK"); }, () => Menu("MnuASRename_Click", group));

            Assert.Equal("Gripping", group.Text);
            Assert.True(UI.Field<bool>(main, "IsASDirty"));
            // The group line keeps its trailing 1 (pick stays in it); only the name changes, and
            // IsASDirty shows the file counts as changed.
            Assert.Contains("Group:Gripping:1", Saved());
        }

        [Fact]
        public void RenamingAProgramInItsHeaderRenamesItsCalls()
        {
            UI.Answer(f =>
            {
                // The header dialog is the same form used for new programs. The confirmation
                // listing the calls to rename is accepted with its OK.
                if (f is NewProgramForm) { Set(f, "tBName", "fetch"); Set(f, "tBKommentar", "Fetch part"); Press(f, "btnOK"); }
                else if (f is SearchAndReplaceIdentifierForm) Press(f, "BtnOk");
            }, () => Menu("MnuASProgHeader_Click", Pick));

            Assert.NotNull(Node(NodeDataTyp.Progs, "fetch"));
            // The rewritten header carries a space before the parameter list and "; " before the
            // comment, unlike the sample's ".PROGRAM pick(.cnt) ;Pick part"; the parameter .cnt is
            // kept.
            Assert.StartsWith(".PROGRAM fetch (.cnt) ; Fetch part\r\n", Program("fetch").PrgCode);
            Assert.Contains("CALL fetch", Program("main").PrgCode);
        }

        [Fact]
        public void DuplicatingAProgramAddsTheCopyBesideItAndOpensIt()
        {
            // Accepting the dialog as offered gives the copy the name pick_new; the original stays
            // in the saved file beside it.
            UI.Answer(f => Press(f, "btnOK"), () => Menu("MnuDuplicate_Click", Pick));

            TreeNode copy = Node(NodeDataTyp.Progs, "pick_new");
            Assert.Same(Pick.Parent, copy.Parent);
            Assert.Equal("pick_new", main.MainTabCntrl.SelectedTab.Text);
            Assert.Contains(".PROGRAM pick_new (.cnt) ; Pick part", Saved());
            Assert.Contains(".PROGRAM pick(.cnt)", Saved());

            // The copy of the main program is a new program, not a second main program.
            UI.Answer(f => Press(f, "btnOK"), () => Menu("MnuDuplicate_Click", Node(NodeDataTyp.Progs, "main")));
            Assert.False(Program("main_new").IsMain);
            Assert.True(Program("main").IsMain);
        }

        [Fact]
        public void SettingTheMainProgramMovesTheMarkAndUnsettingClearsIt()
        {
            // Sets and then unsets the main program on pick. On set, the IsMain flag, the node
            // images and the saved MainProg line must all move from main to pick. Unsetting pick
            // leaves no main program at all.
            Menu("MnuSetMainProg_Click", Pick);

            Assert.True(Program("pick").IsMain);
            Assert.False(Program("main").IsMain);
            Assert.Equal((int)ASFileImage.MainProg, Pick.ImageIndex);
            Assert.Equal((int)ASFileImage.Source, Node(NodeDataTyp.Progs, "main").ImageIndex);
            Assert.Contains("MainProg:pick", Saved());

            Menu("MnuUnsetMainProg_Click", Pick);
            Assert.Null(MainForm.AsDatei.IdentList.GetMainProgram());
        }

        [Fact]
        public void ReformattingADirectoryIndentsItsProgramsAndThoseOfItsGroups()
        {
            Program("pick").PrgCode = ".PROGRAM pick(.cnt) ;Pick part\r\nIF .cnt THEN\r\nLMOVE place\r\nEND\r\n.END";

            // The menu is opened on the program directory, yet pick sits in the group Handling, so
            // formatting must reach programs inside the directory's groups.
            Menu("MnuReformat_Click", Node(NodeDataTyp.ProgDir));

            string[] lines = Program("pick").PrgCode.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("LMOVE place", lines[2].Trim());
            // After formatting, the LMOVE line inside the IF block must carry more leading
            // whitespace than the IF line.
            Assert.True(lines[2].Length - lines[2].TrimStart().Length > lines[1].Length - lines[1].TrimStart().Length);
        }

        [Fact]
        public void FindingWhereAProgramIsUsedListsTheCallingLines()
        {
            Menu("MnuProgPou_Click", Pick);

            // The search form is still open after the handler returns, so it is modeless; it is
            // closed in finally so a failed assertion does not leave it open for later tests.
            var search = Shown<SearchIdentifierForm>();
            try
            {
                // Top nodes end with the program name and their children with the matching line;
                // main's line "CALL pick" is the one use expected.
                TreeNode caller = UI.Field<TreeView>(search, "TvLocations").Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(": main"));
                Assert.Contains(caller.Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("CALL pick"));
            }
            finally { search.Close(); }
        }

        [Fact]
        public void RegeneratingTheSourceShowsTheProgramsAsTheyAreNow()
        {
            // The source editor is opened first and the program is changed afterwards, so the
            // generation must refresh an already open source tab.
            main.SourceDblClick(Node(NodeDataTyp.Source));
            Program("pick").PrgCode = ".PROGRAM pick(.cnt) ;Pick part\r\n\tLMOVE place\r\n\tBREAK\r\n.END";

            Menu("generierenToolStripMenuItem_Click", Node(NodeDataTyp.Source));

            // Editor() reads the selected tab, which is still the source tab.
            Assert.Contains("\tBREAK", Box(Editor()).Text);
        }

        [Fact]
        public void TheProgramManagerMovesAProgramIntoANewGroup()
        {
            // Both program manager tests put the tree's selection on the program directory before
            // MnuProgMan_Click.
            main.treeViewASDatei.SelectedNode = Node(NodeDataTyp.ProgDir);
            UI.Answer(f =>
            {
                // The group's name dialog opens from within this answer.
                UI.Answer(g => { if (g is GroupNameForm) { Set(g, "TbGroupName", "Motion"); Press(g, "btnOK"); } }, () => Press(f, "BtnAddDir"));
                var dirs = UI.Field<TreeView>(f, "TvDirs");
                var progs = UI.Field<ListView>(f, "LvProgs");
                // The new group is looked for among the children of the manager's first tree node.
                TreeNode motion = dirs.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Motion");
                // The filter selects the programs whose names match it.
                UI.Answer(g => { if (g is InputFilterForm) { Set(g, "TbFilter", "^ma"); Press(g, "BtnOk"); } }, () => Press(f, "BtnFilter"));
                Assert.Equal(new[] { "main" }, progs.SelectedItems.Cast<ListViewItem>().Select(i => i.Text));
                // Two pixels into the group node's bounds, converted to screen coordinates,
                // because DragEventArgs carries screen coordinates.
                Point at = dirs.PointToScreen(new Point(motion.Bounds.X + 2, motion.Bounds.Y + 2));
                // The data object wraps the selected list item. The program moves only when BtnOk
                // commits it, so the main tree is checked after the manager closes.
                Call(f, "TvDirs_DragDrop", dirs, new DragEventArgs(new DataObject(progs.SelectedItems[0]), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
                Press(f, "BtnOk");
            }, () => Menu("MnuProgMan_Click", Node(NodeDataTyp.ProgDir)));

            // Main went to Motion and pick stayed in Handling, so only the dropped program moved.
            Assert.Equal("Motion", Node(NodeDataTyp.Progs, "main").Parent.Text);
            Assert.Equal("Handling", Pick.Parent.Text);
        }

        [Fact]
        public void AProgramDraggedIntoAGroupBeforeANewGroupIsAddedIsListedOnce()
        {
            // Same manager steps as before, in the opposite order: the drop onto the existing
            // group Handling comes before a new group is added.
            main.treeViewASDatei.SelectedNode = Node(NodeDataTyp.ProgDir);
            UI.Answer(f =>
            {
                var dirs = UI.Field<TreeView>(f, "TvDirs");
                var progs = UI.Field<ListView>(f, "LvProgs");
                TreeNode handling = dirs.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Handling");
                progs.Items.Cast<ListViewItem>().Single(i => i.Text == "main").Selected = true;
                Point at = dirs.PointToScreen(new Point(handling.Bounds.X + 2, handling.Bounds.Y + 2));
                Call(f, "TvDirs_DragDrop", dirs, new DragEventArgs(new DataObject(progs.SelectedItems[0]), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
                UI.Answer(g => { if (g is GroupNameForm) { Set(g, "TbGroupName", "Motion"); Press(g, "btnOK"); } }, () => Press(f, "BtnAddDir"));
                Press(f, "BtnOk");
            }, () => Menu("MnuProgMan_Click", Node(NodeDataTyp.ProgDir)));

            // PrgList must hold main once; adding a group after the drop must not list the dropped
            // program a second time.
            Assert.Single(MainForm.AsDatei.PrgList.Values, p => p.Name == "main");
            Assert.Equal("Handling", Node(NodeDataTyp.Progs, "main").Parent.Text);
        }

        [Fact]
        public void DraggingAProgramOntoAGroupMovesItThere()
        {
            TreeView tree = main.treeViewASDatei;
            TreeNode group = Node(NodeDataTyp.ProgGroup, "Handling");
            TreeNode prog = Node(NodeDataTyp.Progs, "main");
            Point at = tree.PointToScreen(new Point(group.Bounds.X + 2, group.Bounds.Y + 2));
            // One DragEventArgs is passed to all three handlers, so the Effect that DragOver sets
            // can be read before the drop.
            var drop = new DragEventArgs(new DataObject(prog), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);

            Call(main, "treeViewASDatei_DragEnter", tree, drop);
            Call(main, "treeViewASDatei_DragOver", tree, drop);
            // Move here means the group node under the point accepts a program.
            Assert.Equal(DragDropEffects.Move, drop.Effect);
            Call(main, "treeViewASDatei_DragDrop", tree, drop);

            Assert.Same(group, prog.Parent);
            // The saved group entry for main shows the move reached the file as well as the tree.
            Assert.Contains("1:main:F", Saved());
        }

        [Fact]
        public void F5RepaintsTheTreeWithTheNodesState()
        {
            ((NodeData)Pick.Tag).IsDirty = true;

            // The flag is set on the node's data directly, without SetDirty, so only the F5
            // repaint can bring the blue, italic look.
            Call(main, "treeViewASDatei_KeyDown", main.treeViewASDatei, new KeyEventArgs(Keys.F5));

            Assert.Equal(Color.Blue, Pick.ForeColor);
            Assert.True(Pick.NodeFont.Italic);
            // Each program folder's tooltip names the folder and counts its own entries.
            TreeNode tasks = UI.Field<TreeNode>(main, "TaskDirNode");
            // The task directory holds one entry in the sample, so its tooltip reads its name
            // followed by ": 1".
            Assert.Equal(((NodeData)tasks.Tag).Name + ": 1", tasks.ToolTipText);
        }

        [Fact]
        public void ClearingTheUnsynchronisedMarksClearsThemOnEveryProgram()
        {
            TreeNode group = Pick.Parent;
            // Marks are set on pick, its group and the program directory. The list below also
            // includes the source node and the tree's root, so setting a node's mark also marks
            // nodes it was not called on.
            main.SetDirty(true, Pick);
            main.SetDirty(true, group);
            main.SetDirty(true, Node(NodeDataTyp.ProgDir));
            TreeNode[] marked = { Pick, group, Node(NodeDataTyp.ProgDir), Node(NodeDataTyp.Source), main.treeViewASDatei.Nodes[0] };
            // State image 0 is the mark and -1 means none.
            Assert.All(marked, n => Assert.Equal(0, n.StateImageIndex));

            // The handler takes no node; it clears the marks for every program.
            Call(main, "MnuUnmarkSync_Click", main, EventArgs.Empty);

            Assert.True(((NodeData)Pick.Tag).IsSync);
            Assert.All(marked, n => Assert.Equal(-1, n.StateImageIndex));
        }
        [Fact]
        public void SearchingAnIdentifierListsWhereItIsUsedAndOpensTheLine()
        {
            Call(main, "MnuSearchIdent_Click", main, EventArgs.Empty);
            var search = Shown<SearchIdentifierForm>();
            try
            {
                // The identifier is chosen in the dialog opened by BtnSelIdent, with its name
                // typed in and confirmed.
                UI.Answer(f => { Set(f, "TbSuchen", "speed_val"); Press(f, "BtnOk"); }, () => Press(search, "BtnSelIdent"));

                TreeView locations = UI.Field<TreeView>(search, "TvLocations");
                // The first use under main is "SPEED speed_val", the program's third line.
                TreeNode use = locations.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(": main")).Nodes[0];
                Assert.EndsWith("SPEED speed_val", use.Text);
                locations.SelectedNode = use;
                // The double click opens main's editor and moves the caret to that use.
                Call(search, "TvLocations_NodeMouseDoubleClick", locations, new TreeNodeMouseClickEventArgs(use, MouseButtons.Left, 2, 0, 0));
            }
            finally { search.Close(); }

            Assert.Equal("main", main.MainTabCntrl.SelectedTab.Text);
            FastColoredTextBox box = Box(Editor());
            // Lines count from 0: 0 is the header, 1 "CALL pick", 2 "SPEED speed_val".
            Assert.Equal(2, box.PositionToPlace(box.SelectionStart).iLine);
        }

        [Fact]
        public void SearchingTextFindsItInEveryProgram()
        {
            Call(main, "MnuSearchText_Click", main, EventArgs.Empty);
            var search = Shown<SearchTextForm>();
            try
            {
                Set(search, "TbText", "TWAIT");
                // Return in the text box starts the search, with no button.
                Call(search, "TbText_KeyDown", search, new KeyEventArgs(Keys.Return));

                // Only autostart.pc contains TWAIT, so there is a single program node, holding the
                // line "TWAIT 1".
                TreeNode found = UI.Field<TreeView>(search, "TvLocations").Nodes.Cast<TreeNode>().Single();
                Assert.EndsWith("autostart.pc", found.Text);
                Assert.EndsWith("TWAIT 1", found.Nodes[0].Text);
            }
            finally { search.Close(); }
        }

        [Fact]
        public void RenamingAnIdentifierInTheEditorRenamesItEverywhere()
        {
            // Main's editor is opened by the tree's double click on its node, and the right click
            // lands on speed_val.
            main.ProgsDblClick(Node(NodeDataTyp.Progs, "main"));
            TextBoxForm editor = Editor();
            RightClick(editor, "speed_val");
            Assert.True(UI.Field<ToolStripMenuItem>(editor, "MnuIdentEdit").Available);

            UI.Answer(f =>
            {
                // The editor's own rename list follows the dialog's; it finds nothing left to rename.
                if (f is SearchAndReplaceIdentifierForm) Press(f, "BtnOk");
                // Only the identifier editing form is filled in; other forms that reach this
                // answer are either accepted above or ignored.
                if (!(f is ZalriTec.TabEditors.EditIdentDataForm)) return;
                Set(f, "TbName", "velocity");
                // Its OK opens the list of the uses to rename.
                UI.Answer(g => { if (g is SearchAndReplaceIdentifierForm) Press(g, "BtnOk"); }, () => Press(f, "BtnOk"));
            }, () => Call(editor, "MnuIdentEdit_Click", editor, EventArgs.Empty));

            // The new name must show up in main's stored code, in the open editor and in the saved
            // REALS line with its value kept.
            Assert.Contains("SPEED velocity", Program("main").PrgCode);
            Assert.Contains("SPEED velocity", Box(editor).Text);
            Assert.Contains("velocity = 50", Saved());
        }
        [Fact]
        public void ReplacingInTheEditorReplacesEveryMatch()
        {
            TextBoxForm editor = Open("pick");
            // The replace dialog is found among the open forms by its title, and its two text
            // boxes are taken in control order: find first, then replace.
            Button(editor, "BtnReplace");
            Form replace = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Replace");
            try
            {
                List<TextBox> fields = replace.Controls.OfType<TextBox>().ToList();
                fields[0].Text = "place";
                fields[1].Text = "spot";
                // "Replace all" turns "LMOVE place" into "LMOVE spot". The dialog is disposed in
                // finally so it never outlives the test.
                UI.Click(replace, "Replace all");
            }
            finally { replace.Dispose(); }

            Assert.Contains("LMOVE spot", Box(editor).Text);
        }

        [Fact]
        public void UndoAndRedoTakeBackAnEditAndDoItAgain()
        {
            TextBoxForm editor = Open("pick");
            // The caret sits just before LMOVE with nothing selected, so the typed X lands in
            // front of it.
            Select(editor, "LMOVE");
            Type(editor, "X");
            Assert.Contains("XLMOVE", Box(editor).Text);

            // One step back removes the typed X, and one step forward restores it.
            Button(editor, "BtnRueck");
            Assert.DoesNotContain("XLMOVE", Box(editor).Text);
            Button(editor, "BtnWieder");
            Assert.Contains("XLMOVE", Box(editor).Text);
        }

        [Fact]
        public void CutCopyAndPasteGoThroughTheClipboard()
        {
            TextBoxForm editor = Open("pick");
            // Eleven characters select exactly "LMOVE place", and the cut text must arrive on the
            // clipboard.
            Select(editor, "LMOVE place", 11);
            Button(editor, "BtnCut");
            Assert.Equal("LMOVE place", Clipboard.GetText());
            Assert.DoesNotContain("LMOVE", Box(editor).Text);

            // The caret goes in front of "IF b_done"; the pasted text has no line break, so it
            // joins that line as "LMOVE placeIF b_done".
            Select(editor, "IF b_done");
            Button(editor, "BtnPaste");
            Assert.Contains("LMOVE placeIF b_done", Box(editor).Text);

            Select(editor, ".cnt + 1", 8);
            Button(editor, "BtnCopy");
            Assert.Equal(".cnt + 1", Clipboard.GetText());
        }

        [Fact]
        public void TheCommentButtonCommentsTheSelectedLinesAndTakesTheCommentOffAgain()
        {
            TextBoxForm editor = Open("pick");
            FastColoredTextBox box = Box(editor);
            Select(editor, "LMOVE", box.Text.IndexOf("+ 1") - box.Text.IndexOf("LMOVE"));

            Button(editor, "BtnComment");
            Assert.StartsWith(";", box.Lines[1].TrimStart());
            Assert.StartsWith(";", box.Lines[2].TrimStart());
            Assert.StartsWith(".PROGRAM", box.Lines[0]);

            // A second press on the same selection takes the comment signs off again.
            Button(editor, "BtnComment");
            Assert.Equal("LMOVE place", box.Lines[1].Trim());
        }

        [Fact]
        public void TheHeaderButtonPutsTheConfiguredHeaderBelowTheProgramLine()
        {
            TextBoxForm editor = Open("pick");
            Button(editor, "BtnKopf");
            // The shipped header: "\t; $NAME: $BESCHREIBUNG ($AUTOR, $DATUM)".
            Assert.StartsWith("\t; pick: Pick part (", Box(editor).Lines[1]);
            Assert.Equal("\tLMOVE place", Box(editor).Lines[3]);
        }

        [Fact]
        public void TheFormatButtonIndentsTheProgramAndKeepsIt()
        {
            TextBoxForm editor = Open("pick", ".PROGRAM pick(.cnt) ;Pick part\r\nIF .cnt THEN\r\nLMOVE place\r\nEND\r\n.END");

            Button(editor, "BtnFormat");

            string[] lines = Box(editor).Lines.ToArray();
            Assert.True(lines[2].Length - lines[2].TrimStart().Length > lines[1].Length - lines[1].TrimStart().Length);
            // The formatted text must also be written back to the program, not only shown.
            Assert.Equal(Box(editor).Text, Program("pick").PrgCode);
        }

        [Fact]
        public void AMacroPlaysTheRecordedKeysAgain()
        {
            TextBoxForm editor = Open("pick");
            Select(editor, "LMOVE");
            // Recording starts with the caret before LMOVE and stops after "ab". The replay then
            // starts from the caret behind "ab" and inserts it again, giving "ababLMOVE".
            Button(editor, "BtnMacRec");
            Type(editor, "ab");
            Button(editor, "BtnMacRec");
            Assert.True(UI.Field<ToolStripButton>(editor, "BtnMacRun").Enabled);

            Button(editor, "BtnMacRun");

            Assert.Contains("ababLMOVE", Box(editor).Text);
        }

        [Fact]
        public void LocalVariablesAreTakenFromTheCodeAndTheirCommentsEditedAndSaved()
        {
            TextBoxForm editor = Open("pick", ".PROGRAM pick(.cnt) ;Pick part\r\n\t.tmp = .cnt\r\n.END");
            // BtnAddLocalVars reads the local names from the code; .tmp is assigned there, so it
            // must end up among the program's local variables.
            Button(editor, "BtnAddLocalVars");
            Assert.True(Program("pick").LocalVars.ContainsKey(".tmp"));

            UI.Answer(f =>
            {
                if (!(f is LocalVarsForm)) return;
                var vars = UI.Field<ListView>(f, "LvVars");
                // The variable is selected in the list before BtnEdit, which is how the edit form
                // gets it.
                vars.Items.Cast<ListViewItem>().Single(i => i.Text == ".tmp").Selected = true;
                UI.Answer(g => { if (g is EditLocalVarForm) { Set(g, "TbComment", "scratch value"); Press(g, "BtnOk"); } }, () => Press(f, "BtnEdit"));
                // The list row shows the new comment at once, before the form is closed.
                Assert.Equal("scratch value", vars.Items.Cast<ListViewItem>().Single(i => i.Text == ".tmp").SubItems[1].Text);
                f.Close();
            }, () => Button(editor, "BtnLocalVars"));

            Assert.Equal("scratch value", Program("pick").LocalVars[".tmp"].Comment);
            // The comment is stored on the variable and saved beside its name.
            Assert.Contains(".tmp scratch value", Saved());
        }

        [Fact]
        public void ALocalVariableIsAddedFromTheEditorsMenu()
        {
            TextBoxForm editor = Open("pick", ".PROGRAM pick(.cnt) ;Pick part\r\n\t.tmp = .cnt\r\n.END");
            RightClick(editor, ".tmp");
            // .tmp has no local entry yet, so the right click offers to add it.
            Assert.True(Offered(editor, "MnuAddLocal"));

            UI.Answer(f => { Set(f, "TbComment", "scratch"); Press(f, "BtnOk"); }, () => Item(editor, "MnuAddLocal"));

            Assert.Equal("scratch", Program("pick").LocalVars[".tmp"].Comment);
            // After the add, the same right click offers editing and no longer offers adding.
            RightClick(editor, ".tmp");
            Assert.True(Offered(editor, "MnuEditLocal"));
            Assert.False(Offered(editor, "MnuAddLocal"));
        }

        [Fact]
        public void RegeneratingFromTheSourceEditorReadsTheEditedSource()
        {
            main.SourceDblClick(Node(NodeDataTyp.Source));
            TextBoxForm editor = Editor();
            // Only the source editor's text is changed; the identifier keeps 50 until the
            // regeneration runs.
            Box(editor).Text = Box(editor).Text.Replace("speed_val = 50", "speed_val = 75");

            // The regeneration is confirmed with Yes, and the edited source is read back into the
            // identifiers.
            UI.Answer(f => UI.Click(f, "Yes"), () => Button(editor, "BtnRegenerate"));

            Assert.Equal(75, MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, "speed_val", ASSubTypes.All).Values.Single().Value01);
        }

        [Fact]
        public void KeywordHelpIsAddedShownEditedAndDeleted()
        {
            TextBoxForm editor = Open("pick");
            // THEN has no help text yet, so adding is offered; the text is stored in InitManager's
            // HelpList under "THEN".
            RightClick(editor, "THEN");
            Assert.True(Offered(editor, "MnuKwHelpAdd"));
            UI.Answer(f => { Set(f, "TbHelptext", "Then the block"); Press(f, "BtnOk"); }, () => Item(editor, "MnuKwHelpAdd"));
            Assert.Equal("Then the block", InitManager.Instance.HelpList["THEN"]);

            var tip = (ToolTipNeededEventArgs)typeof(ToolTipNeededEventArgs).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0]
                .Invoke(new object[] { new Place(12, 3), "THEN" });
            Call(editor, "TextBox_ToolTipNeeded", Box(editor), tip);
            Assert.Equal("Then the block", tip.ToolTipText);

            RightClick(editor, "THEN");
            Assert.True(Offered(editor, "MnuKwHelpEdit"));
            UI.Answer(f => { Set(f, "TbHelptext", "Then the block follows"); Press(f, "BtnOk"); }, () => Item(editor, "MnuKwHelpEdit"));
            Assert.Equal("Then the block follows", InitManager.Instance.HelpList["THEN"]);

            // The delete is confirmed with Yes and must remove the key entirely, not leave it
            // empty.
            UI.Answer(f => UI.Click(f, "Yes"), () => Item(editor, "MnuKwHelpDelete"));
            Assert.False(InitManager.Instance.HelpList.ContainsKey("THEN"));
        }

        [Fact]
        public void APointIsDefinedAsToolFromTheEditorsMenu()
        {
            TextBoxForm editor = Open("pick");
            // The first "place" in pick's text is the point in "LMOVE place", declared in the
            // TRANS section, so all three point definitions are offered.
            RightClick(editor, "place");
            Assert.True(Offered(editor, "MnuToolDef") && Offered(editor, "MnuBaseDef") && Offered(editor, "MnuFrameDef"));

            Item(editor, "MnuToolDef");

            Assert.True(MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, "place", ASSubTypes.All).Values.Single().IsTool);
            // The Tools node is marked as changed as well as the point itself.
            Assert.True(((NodeData)Node(NodeDataTyp.Tools).Tag).IsDirty);
        }

        [Fact]
        public void ARealIsDefinedAsSignalByItsNumberOrAsBoolean()
        {
            TextBoxForm editor = Open("main");
            RightClick(editor, "speed_val");
            Assert.True(Offered(editor, "MnuSigDef") && Offered(editor, "MnuBoolDef"));
            Item(editor, "MnuSigDef");
            IdentData speed = MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, "speed_val", ASSubTypes.All).Values.Single();
            // The signal definition makes speed_val both a signal and an output.
            Assert.True(speed.IsSignal && speed.IsSigOutput);

            // A second editor is opened on pick, where b_done is used in the IF line.
            editor = Open("pick");
            RightClick(editor, "b_done");
            Item(editor, "MnuBoolDef");
            Assert.True(MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, "b_done", ASSubTypes.All).Values.Single().IsBool);
        }

        [Fact]
        public void ACaseOnlyRenameOfAnArrayElementRenamesAllTheArraysElements()
        {
            // The sample is rewritten with two elements of the array grip and reopened, because
            // the constructor has already opened the plain sample.
            File.WriteAllText(file, Sample.Replace("b_done = 0\r\n", "b_done = 0\r\ngrip[1] = 1\r\ngrip[2] = 2\r\n"));
            Call(main, "CloseASFile");
            main.OpenASFile(file, "");
            // The code writes the name in capitals, so the case-only rename brings the declared
            // grip in line with GRIP.
            TextBoxForm editor = Open("pick", ".PROGRAM pick(.cnt) ;Pick part\r\n\tGRIP[1] = .cnt\r\n.END");
            RightClick(editor, "GRIP[1]");
            Assert.True(Offered(editor, "MnuCaseSensitive"));

            // The list of uses is closed without replacing, and the confirmation that follows is
            // answered Yes.
            UI.Answer(f => { if (f is SearchAndReplaceIdentifierForm) f.Close(); else UI.Click(f, "Yes"); }, () => Item(editor, "MnuCaseSensitive"));

            // The lookup by "grip" still finds both elements, and both now carry the name GRIP,
            // not only the one that was clicked.
            Assert.Equal(new[] { "GRIP", "GRIP" }, MainForm.AsDatei.IdentList.FindAll(ASTypes.Reals, "grip", ASSubTypes.All).Values.Select(i => i.Name));
        }

        [Fact]
        public void AnUndeclaredNameIsAddedAsTheTypesItsPrefixAllows()
        {
            TextBoxForm editor = Open("pick", ".PROGRAM pick(.cnt) ;Pick part\r\n\tLMOVE spot\r\n\t$note = \"x\"\r\n.END");
            // The $ prefix leaves the string type as the only choice.
            RightClick(editor, "$note");
            Assert.True(Offered(editor, "MnuAddAsString"));
            Assert.False(Offered(editor, "MnuAddAsTrans") || Offered(editor, "MnuAddAsReal"));

            RightClick(editor, "spot");
            // A name without a prefix may be a point or a real, so both are offered.
            Assert.True(Offered(editor, "MnuAddAsTrans") && Offered(editor, "MnuAddAsReal"));
            UI.Answer(f => Press(f, "BtnOk"), () => Item(editor, "MnuAddAsTrans"));

            Assert.Single(MainForm.AsDatei.IdentList.FindAll(ASTypes.Trans, "spot", ASSubTypes.All));
            // The new point is saved as its own line, starting with its name and a space.
            Assert.Contains("\r\nspot ", Saved());
        }

        [Fact]
        public void AVariableIsAddedToTheInspectionListFromTheEditorsMenu()
        {
            TextBoxForm editor = Open("main");
            RightClick(editor, "speed_val");

            Item(editor, "MnuInspectionAdd");

            // The variable is added to the list stored under "*Standard*".
            Assert.Contains(MainForm.AsDatei.InspLists["*Standard*"], id => id.Name == "speed_val");
        }

        [Fact]
        public void AutocompleteCompletesATypedFragment()
        {
            TextBoxForm editor = Open("main");
            Select(editor, "SPEED");
            Key(editor, Keys.End);
            Key(editor, Keys.Enter);
            Type(editor, "speed_");
            Key(editor, Keys.Enter);

            Assert.Equal("speed_val", Box(editor).Lines[3].Trim());
        }

        [Fact]
        public void KeywordsAreColouredAndProgramsFoldAsTheEditorShowsThem()
        {
            TextBoxForm editor = Open("pick");
            FastColoredTextBox box = Box(editor);
            // LMOVE in its keyword group's colour, the point's name in the text colour.
            Assert.NotEqual(box.ForeColor, SyntaxHighlighterTests.ColorAt(box, 1, 1));
            Assert.Equal(box.ForeColor, SyntaxHighlighterTests.ColorAt(box, 1, 7));

            Key(editor, Keys.Control | Keys.Shift | Keys.OemMinus);
            Assert.True(box[0].Collapsed);
            Key(editor, Keys.Control | Keys.Shift | Keys.Oemplus);
            Assert.False(box[0].Collapsed);
        }
    }
}

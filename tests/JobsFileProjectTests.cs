/*
 * Drives the program's one main window from tests, mostly by reflection: Call finds any instance
 * method of MainForm, public or not, and invokes it on the window, Menu calls a click handler with
 * the window as sender, and Field reads a field through UI.Field. Most tests write AS text
 * (usually CellAs) into a fresh temp folder, open it through Open, then run menu, key, drag or
 * closing handlers and check the tree, the tabs, the files under ConfigManager's DataPath and the
 * config singletons. The window is shared, so the constructor and Dispose both clear the dirty
 * flag and close the file, and Dispose also writes an emptied catalogue. Settings a test changes
 * (template file, compare program, project folder, author, colours, update server) are put back in
 * finally blocks, so a failed assertion does not leak them into later tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AsConfig;
using As_Datei;
using Xunit;
using ZalriTec;

namespace Tests
{
    // The jobs of the AS file and the project (File menu), the customer/project catalogue, the tabs and windows, and the
    // Options and Help menus, through the handlers the menus call on the program's one main window.
    [Collection("WinForms")]
    public class JobsFileProjectTests : IDisposable
    {
        // An AS file with programs in a group, a local variable, points, variables, signals and the IDE comments.
        const string CellAs =
            ".* Cell 4 backup\r\n" +
            ".AUXDATA\r\n" +
            "N_OX1    \"o_start  start request\"\r\n" +
            "N_WX1    \"i_ready  part ready\"\r\n" +
            ".END\r\n" +
            ".PROGRAM main() ;Main program\r\n" +
            "\tSPEED speed_val\r\n" +
            "\tCALL pick\r\n" +
            "\tcounter = counter + 1\r\n" +
            "\t$msg = \"cycle done\"\r\n" +
            ".END\r\n" +
            ".PROGRAM pick(.cnt) ;Pick part\r\n" +
            "\tJMOVE #home\r\n" +
            "\tLMOVE place[1]\r\n" +
            "\tSWAIT i_ready\r\n" +
            "\tSIGNAL o_start\r\n" +
            "\tIF b_done THEN\r\n" +
            "\t  SIGNAL -o_start\r\n" +
            "\tEND\r\n" +
            ".END\r\n" +
            ".PROGRAM Comment___ () ; Comments for IDE. Do not use.\r\n" +
            "\t; @@@ PROJECT @@@\r\n" +
            "\t; Cell 4 gluing\r\n" +
            "\t; @@@ HISTORY @@@\r\n" +
            "\t; 20.11.2020 10:00:00 user\r\n" +
            "\t; Initial version\r\n" +
            "\t; @@@ INSPECTION @@@\r\n" +
            "\t; counter\r\n" +
            "\t; @@@ CONNECTION @@@\r\n" +
            "\t; Robot1\r\n" +
            "\t; 127.0.0.1\r\n" +
            "\t; 9061\r\n" +
            "\t; @@@ PROGRAM @@@\r\n" +
            "\t; MainProg:main\r\n" +
            "\t; Group:Handling:1\r\n" +
            "\t; 1:pick:F\r\n" +
            "\t; .cnt loop counter\r\n" +
            "\t; 0:main:F\r\n" +
            "\t; @@@ TRANS @@@\r\n" +
            "\t; place[] place positions\r\n" +
            "\t; @@@ JOINTS @@@\r\n" +
            "\t; #home home position\r\n" +
            "\t; @@@ REALS @@@\r\n" +
            "\t; speed_val speed in percent\r\n" +
            "\t; @@@ STRINGS @@@\r\n" +
            "\t; $msg message text\r\n" +
            "\t; @@@ INTEGER @@@\r\n" +
            "\t; counter part counter\r\n" +
            "\t; @@@ SIGNALS @@@\r\n" +
            "\t; o_start start request\r\n" +
            "\t; i_ready part ready\r\n" +
            "\t; @@@ TOOLS @@@\r\n" +
            "\t; gripper gripper tool\r\n" +
            "\t; @@@ BASE @@@\r\n" +
            "\t; @@@ FRAME @@@\r\n" +
            "\t; @@@ BOOL @@@\r\n" +
            "\t; b_done done flag\r\n" +
            ".END\r\n" +
            ".TRANS\r\n" +
            "place[1] 500.000000 0.000000 300.000000 0.000000 180.000000 0.000000\r\n" +
            "gripper 0.000000 0.000000 150.000000 0.000000 0.000000 0.000000\r\n" +
            ".END\r\n" +
            ".JOINTS\r\n" +
            "#home 0.000000 0.000000 -90.000000 0.000000 -90.000000 0.000000\r\n" +
            ".END\r\n" +
            ".REALS\r\n" +
            "o_start = 1\r\n" +
            "i_ready = 1001\r\n" +
            "b_done = 0\r\n" +
            "speed_val = 50\r\n" +
            ".END\r\n" +
            ".INTEGER\r\n" +
            "counter = 0\r\n" +
            ".END\r\n" +
            ".STRINGS\r\n" +
            "$msg = \"hello\"\r\n" +
            ".END\r\n";

        /// <summary>
        /// Only instance members are searched, public or not, so Call reaches private handlers; a
        /// static method would not be found, GetMethod would return null and the Invoke would
        /// throw.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The same form instance serves every test; whatever one test leaves open stays on it,
        /// which is why setup and teardown reset it. The WinForms collection keeps these tests from
        /// running in parallel with others in that collection.
        /// </summary>
        readonly MainForm main = TheProgram.Main;
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder; the
        /// "N" format gives 32 hex digits without hyphens.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jobs-file-project-" + Guid.NewGuid().ToString("N"));

        public JobsFileProjectTests()
        {
            // Created before anything is written; Write puts every test file here and Dispose
            // deletes it recursively.
            Directory.CreateDirectory(dir);
            // Each test starts without an open file and without tabs or windows.
            main.SetDirty(false);
            // The dirty flag is cleared before closing, so a change left by the previous test does
            // not reach the close as a change.
            Call("CloseASFile");
        }

        public void Dispose()
        {
            // Same reset as in the constructor, so the next test class also finds the window
            // without a file.
            main.SetDirty(false);
            Call("CloseASFile");
            // Removes every file a test wrote here, including the compare script and its output.
            // Catalogue then clears the project tree and returns it, so WriteProjects is handed an
            // empty tree.
            Directory.Delete(dir, true);
            // The catalogue is left empty, as shipped.
            InitManager.Instance.WriteProjects(Catalogue());
        }

        object Call(string method, params object[] args)
        {
            // Returns what the method returns, or null for void. If the name is missing, GetMethod
            // yields null and Invoke throws NullReferenceException; if it is overloaded, GetMethod
            // throws AmbiguousMatchException; an exception inside the handler arrives wrapped in
            // TargetInvocationException.
            return typeof(MainForm).GetMethod(method, Any).Invoke(main, args);
        }

        void Menu(string handler)
        {
            // Fits any handler of the (object sender, EventArgs e) form, including the tab menu
            // items, with the main window as sender.
            Call(handler, main, EventArgs.Empty);
        }

        T Field<T>(string name)
        {
            // Lets tests reach private controls and flags such as IsASDirty, FileNode or
            // ProgDirNode by their field names.
            return UI.Field<T>(main, name);
        }

        // Answers a message box with the button of the given text.
        static bool AnswerBox(Form f, string button)
        {
            // Any other form gives false without touching it, so a caller can chain another
            // answer, as with the save-dialog Cancel in the exit test.
            if (f.GetType().Name != "MessageBoxForm") return false;
            // The ampersand is stripped because button texts may carry a mnemonic marker, so
            // "&Yes" compares equal to "Yes".
            UI.Find<Button>(f, b => b.Text.Replace("&", "") == button).PerformClick();
            return true;
        }

        string Write(string name, string text = CellAs)
        {
            // The name may hold a subfolder, as "cell4/cell.as" does, once that folder has been
            // created; an existing file is overwritten.
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        // File > Open after the file dialog: the open file is closed, the chosen one opened, and the day's history entry
        // asked for (here declined).
        void Open(string path)
        {
            // The callback only acts on NewPrjHistForm; any other form the steps show is left
            // alone by it.
            UI.Answer(f => { if (f is NewPrjHistForm) UI.Press(f, "BtnCancel"); }, () =>
            {
                // Closed first so the file opens into an empty tree, then opened with an empty
                // second argument, and only then is the history entry asked for.
                Call("CloseASFile");
                main.OpenASFile(path, "");
                Call("AddHistory");
            });
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            // Only the direct children are read, not their subtrees; a group's members are read by
            // calling it again on that group's Nodes.
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        // Double-clicks a node of the AS file tree, which opens its editor in a tab.
        void OpenTab(string node)
        {
            // Searches only the children of the first root node; Single throws if no child, or
            // more than one, has that text.
            TreeNode n = Field<TreeView>("treeViewASDatei").Nodes[0].Nodes.Cast<TreeNode>().Single(t => t.Text == node);
            // Left button and a click count of 2 make this a double click, and the handler is
            // called directly with the window as sender.
            main.treeViewASDatei_NodeMouseDoubleClick(main, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 2, 0, 0));
        }

        // ---- AS file / project ----

        [Fact]
        public void NewFileFromATemplateHoldsItsProgramsAndAsksForANameOnSave()
        {
            // Filled inside the dialog callback, because those forms are gone when the assertions
            // run.
            string description = null, date = null;
            UI.Answer(f =>
            {
                if (f is NewASFileForm)
                {
                    var list = UI.Get<ListBox>(f, "LbTemplates");
                    // IndexOf gives -1 if the template is not listed, and SelectedIndex -1 clears
                    // the selection instead of choosing one.
                    list.SelectedIndex = list.Items.IndexOf("Standard");
                    // Read after selecting, so it holds the description shown for the chosen
                    // template.
                    description = UI.Get<TextBox>(f, "TbTempComment").Text;
                    UI.Press(f, "btnOK");
                }
                else if (f is NewPrjCmntForm)
                {
                    UI.Get<TextBox>(f, "EdPrjCmnt").Text = "Cell 7 welding";
                    UI.Press(f, "BtnOk");
                }
                else if (f is NewPrjHistForm)
                {
                    // Date picker text and time picker text are joined with one space; the regex
                    // below expects two digits, a dot, two digits, a dot, four digits, then a time
                    // of three two-digit fields.
                    date = UI.Get<DateTimePicker>(f, "EdDate").Text + " " + UI.Get<DateTimePicker>(f, "EdTime").Text;
                    UI.Press(f, "BtnCancel");
                }
            }, () => Menu("MnuASNew_Click"));

            Assert.Equal("Standard project: one main program that moves the robot home", description);
            // The history entry is offered for now, in the form the dialog names.
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d$", date);
            // The file node names the template it came from, not a file path.
            Assert.Equal("Template: Standard.as", Field<TreeNode>("FileNode").Text);
            Assert.Equal(new[] { "main" }, Texts(Field<TreeNode>("ProgDirNode").Nodes));
            // The text typed in the project comment dialog ends up as the one line of PrjCmnt.
            Assert.Equal(new[] { "Cell 7 welding" }, MainForm.AsDatei.PrjCmnt);
            // The template itself is not the file: the next save asks for a name.
            Assert.Equal("", main.asPath);
            // The chosen template is remembered for the next New.
            Assert.EndsWith("Standard.as", InitManager.Instance.LastTemplate);
        }

        [Fact]
        public void OpenedFileShowsItsProgramsInTheTree()
        {
            string path = Write("cell.as");

            Open(path);

            Assert.Equal("cell.as", Field<TreeNode>("FileNode").Text);
            TreeNode programs = Field<TreeNode>("ProgDirNode");
            // Following the IDE comment's PROGRAM section, "Group:Handling:1" and the line
            // "1:pick" put pick under Handling, while "0:main" stays at the top level, after the
            // group.
            Assert.Equal(new[] { "Handling", "main" }, Texts(programs.Nodes));
            Assert.Equal(new[] { "pick" }, Texts(programs.Nodes[0].Nodes));
            // asPath holds the full path Open was given, unchanged.
            Assert.Equal(path, main.asPath);
            Assert.Contains("cell.as", main.Text);
        }

        [Fact]
        public void SaveWritesTheChangedFileAndSaveAsMovesTheProjectToTheNewName()
        {
            Open(Write("cell.as"));
            MainForm.AsDatei.PrjCmnt = new List<string> { "Cell 5 gluing" };
            // Marks the project comment as the changed part, so the save has something to write.
            main.SetDirty(true, NodeDataTyp.PrjCmnt);

            // Saves to asPath, the file opened above, without a dialog.
            Menu("MnuASSave_Click");

            Assert.Contains("Cell 5 gluing", File.ReadAllText(Path.Combine(dir, "cell.as")));
            Assert.False(Field<bool>("IsASDirty"));

            // Save as, after the file dialog.
            string other = Path.Combine(dir, "cell-b.as");
            // Called directly with the path a Save As dialog would return.
            Call("SaveASFile", other, true);

            // After Save As the window works on the new file, so the next Save goes there.
            Assert.Equal(other, main.asPath);
            Assert.Equal("cell-b.as", Field<TreeNode>("FileNode").Text);
            Assert.Contains(".PROGRAM pick(.cnt)", File.ReadAllText(other));
        }

        [Fact]
        public void SavedFileReadsBackWithItsProgramsDataAndIdeComments()
        {
            Open(Write("cell.as"));
            // Kept as a reference for reading the idents and program code before saving.
            ASDatei before = MainForm.AsDatei;
            var idents = Idents(before);
            // Program group entries are left out and code is keyed by program name, so the
            // comparison does not depend on the order of PrgList.
            var programs = before.PrgList.Values.Where(p => !p.IsProgGrp).ToDictionary(p => p.Name, p => p.PrgCode);
            string saved = Path.Combine(dir, "saved.as");

            Call("SaveASFile", saved, true);
            var after = new ASDatei();
            // Reads the saved text into a fresh ASDatei, independent of the window's one, with the
            // same arguments the compare path uses.
            after.LoadASData(File.ReadAllText(saved), true, true, true, ASTypes.All);

            // A load error on the saved text would mean the writer produced something the reader
            // rejects.
            Assert.Empty(after.LoadErrorList);
            Assert.Equal(programs, after.PrgList.Values.Where(p => !p.IsProgGrp).ToDictionary(p => p.Name, p => p.PrgCode));
            Assert.Equal(idents, Idents(after));
            // Every kind of data is in the comparison: points, joints, reals, integers, strings, signals, tools, bools.
            Assert.Equal(9, idents.Count);
            // o_start is a real in the data but listed under SIGNALS in the IDE comment, so it
            // reads back as a signal carrying that comment.
            Assert.Contains("Reals Signal o_start = 1 start request", idents);
            Assert.Contains("Trans Tool gripper 0.000000 0.000000 150.000000 0.000000 0.000000 0.000000 gripper tool", idents);
            Assert.Contains("Reals Bool b_done = 0 done flag", idents);
            Assert.Equal(new[] { "Cell 4 gluing" }, after.PrjCmnt);
            // History is keyed by the entry's header line; blank lines in its text are filtered
            // before comparing.
            Assert.Equal(new[] { "Initial version" }, after.History["20.11.2020 10:00:00 user"].Where(l => l != ""));
            Assert.Equal(new[] { "Robot1", "127.0.0.1", "9061" }, new[] { after.ConnectionName, after.ConnectionComIP, after.ConnectionBaudPort });
            // The variable named in the INSPECTION section lands in the list keyed "*Standard*".
            Assert.Equal(new[] { "*Standard*:counter" }, Inspected(after));
            Assert.Equal("main", after.IdentList.GetMainProgram().Name);
            Assert.Equal("Handling", after.PrgList.Values.Single(p => p.Name == "pick").GroupName);
            Assert.Equal("loop counter", after.PrgList.Values.Single(p => p.Name == "pick").LocalVars.Values.Single().Comment);
        }

        static List<string> Idents(ASDatei ad)
        {
            // One string per ident of type, kind, content and comment, sorted so that the order of
            // IdentList plays no part in the comparison.
            return ad.IdentList.FindAll().Values.Where(i => i.Typ != ASTypes.Program)
                .Select(i => string.Format("{0} {1} {2} {3}", i.Typ, Kind(i), i.ContentToString(), i.Comment))
                .OrderBy(s => s).ToList();
        }

        static string Kind(IdentData i)
        {
            // The first flag that is true wins, in the order Signal, Tool, Base, Frame, Bool; an
            // ident with none of them gives "-".
            return i.IsSignal ? "Signal" : i.IsTool ? "Tool" : i.IsBase ? "Base" : i.IsFrame ? "Frame" : i.IsBool ? "Bool" : "-";
        }

        static List<string> Inspected(ASDatei ad)
        {
            // Each entry becomes "key:name", in the order the lists and their entries are
            // enumerated.
            return ad.InspLists.SelectMany(l => l.Value.Select(i => l.Key + ":" + i.Name)).ToList();
        }

        [Fact]
        public void SelectedPartsAreSavedAsATemplateThatNewOffers()
        {
            Open(Write("cell.as"));
            // The template goes into the Templates folder under DataPath, where NewASFileForm
            // lists them.
            string template = Path.Combine(ConfigManager.Instance.DataPath, "Templates", "JobsCell.as");
            try
            {
                UI.Answer(f =>
                {
                    if (f is ASSelect)
                    {
                        var parts = UI.Get<CheckedListBox>(f, "ClbParts");
                        // Unchecking .TRANS leaves that section out of the template; the other
                        // parts stay checked.
                        parts.SetItemChecked(parts.Items.IndexOf(".TRANS"), false);
                        UI.Press(f, "BtnOk");
                    }
                    else if (f is SaveAsTempForm)
                    {
                        UI.Get<TextBox>(f, "TbTempName").Text = "JobsCell";
                        UI.Press(f, "BtnOk");
                    }
                }, () => Menu("MnuASSaveAsTemp_Click"));

                string text = File.ReadAllText(template);
                Assert.Contains(".PROGRAM pick(.cnt)", text);
                Assert.Contains("; Cell 4 gluing", text);
                Assert.DoesNotContain(".TRANS", text);
                // A new dialog reads the template list when it is built, so the new template shows
                // without restarting; using disposes it.
                using (var offer = new NewASFileForm())
                    Assert.Contains("JobsCell", UI.Get<ListBox>(offer, "LbTemplates").Items.Cast<string>());
            }
            finally
            {
                // Deleted even when an assertion fails, so the template list is not left with this
                // entry.
                File.Delete(template);
            }
        }

        [Fact]
        public void ClosingTheProjectEmptiesTreeAndTabsListsTheFileAsRecentAndTheNextOneOpens()
        {
            string path = Write("cell.as");
            Open(path);
            OpenTab("Transformation positions");
            OpenTab("Joint positions");
            OpenTab("Real variables");
            // Three editors open, one per double-clicked node.
            Assert.Equal(3, main.MainTabCntrl.TabPages.Count);

            Menu("MnuClosePrj_Click");

            Assert.Empty(main.MainTabCntrl.TabPages);
            Assert.Empty(Field<TreeNode>("ProgDirNode").Nodes);
            Assert.Empty(MainForm.AsDatei.PrgList);
            Assert.Equal("", main.asPath);
            // The closed file is put at the head of the recent list.
            Assert.Equal(path, ConfigManager.Instance.RecentFileList[0]);

            // The closed editors do not outlive their data: the next file opens.
            Open(Write("next.as"));

            Assert.Equal(new[] { "Handling", "main" }, Texts(Field<TreeNode>("ProgDirNode").Nodes));
            // A second open succeeding after the close shows the closed editors did not act on the
            // emptied data.
            Assert.False(main.IsDisposed);
        }

        [Fact]
        public void UnsavedChangesAreKeptWhenTheSaveQuestionIsCancelled()
        {
            string path = Write("cell.as");
            Open(path);
            main.SetDirty(true, NodeDataTyp.PrjCmnt);

            // Cancel at the save question stops the close, so the path, the dirty flag and the
            // programs below all remain.
            UI.Answer(f => AnswerBox(f, "Cancel"), () => Menu("MnuClosePrj_Click"));

            Assert.Equal(path, main.asPath);
            Assert.True(Field<bool>("IsASDirty"));
            Assert.NotEmpty(MainForm.AsDatei.PrgList);
        }

        [Fact]
        public void CompareWritesBothFilesInOneLayoutAndStartsTheCompareProgramOnThem()
        {
            Open(Write("cell.as"));
            // The two files differ in a single line, so the compare should show exactly one
            // differing line.
            string other = Write("other.as", CellAs.Replace("speed_val = 50", "speed_val = 75"));
            // The compare program: a script that notes what it is started with.
            string args = Path.Combine(dir, "args.txt");
            // The script writes the arguments it is started with into args.txt, which the test
            // reads in place of a real compare program; it needs /bin/sh, and chmod makes it
            // runnable.
            string compare = Write("compare.sh", "#!/bin/sh\necho \"$@\" > " + args + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + compare).WaitForExit();
            // The configured compare program is swapped for the script and put back in finally.
            string old = ConfigManager.Instance.WinMergePath;
            ConfigManager.Instance.WinMergePath = compare;
            try
            {
                UI.Answer(f =>
                {
                    // The file dialog: the other file is chosen.
                    UI.Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = other;
                    UI.Click(f, "Open");
                }, () => Menu("MnuAsCompare_Click"));
                // Waits at most 50 × 100 ms = 5 seconds for the script's output file, since the
                // assertions read it straight after.
                for (int i = 0; i < 50 && !File.Exists(args); i++)
                    System.Threading.Thread.Sleep(100);
            }
            finally
            {
                ConfigManager.Instance.WinMergePath = old;
            }

            string temp = ConfigManager.Instance.TempDir;
            // The path is joined to TempDir without a separator, so TempDir is expected to end
            // with one; the project's copy is offline.as and the other file offline2.as.
            Assert.Equal(string.Format("/e /maximize /ul /ur /wl /wr /dl Projektdatei /dr Andere AS-Datei {0}offline.as {0}offline2.as", temp),
                File.ReadAllText(args).Trim());
            string[] left = File.ReadAllLines(temp + "offline.as"), right = File.ReadAllLines(temp + "offline2.as");
            // Same line count and one differing pair show both files were written in one layout,
            // so only the real change remains.
            Assert.Equal(left.Length, right.Length);
            Assert.Equal(new[] { "speed_val = 50 / speed_val = 75" },
                left.Zip(right, (l, r) => l == r ? null : l + " / " + r).Where(d => d != null));
        }

        // The compare writes the other file again as it was read (LoadASData, then Generate("*")).
        static string WrittenAgain(string text)
        {
            // Mirrors the compare: load with the same arguments, then generate every program.
            var asd = new ASDatei();
            asd.LoadASData(text, true, true, true, ASTypes.All);
            // Carriage returns are dropped, so assertions can use plain "\n".
            return asd.Generate("*", IDECmntType.ProgCmnt).Replace("\r", "");
        }

        [Fact]
        public void FileWrittenAgainKeepsASectionsEndAndEachProgramInItsGroup()
        {
            string text = WrittenAgain(".SYSDATA\r\n.END\r\n" +
                ".PROGRAM a1()\r\n\tHOME\r\n.END\r\n.PROGRAM b1()\r\n\tHOME\r\n.END\r\n.PROGRAM a2()\r\n\tHOME\r\n.END\r\n" +
                ".PROGRAM Comment___ () ; Comments for IDE. Do not use.\r\n\t; @@@ PROGRAM @@@\r\n" +
                "\t; Group:A:1\r\n\t; 1:a1:F\r\n\t; Group:B:2\r\n\t; 2:b1:F\r\n\t; 1:a2:F\r\n.END\r\n");

            // Leading blank lines are trimmed; the .SYSDATA section must still be followed by its
            // own .END.
            Assert.StartsWith(".SYSDATA\n.END\n", text.TrimStart('\n'));
            var after = new ASDatei();
            after.LoadASData(text, true, true, true, ASTypes.All);
            // Group numbers map programs to groups: a1 and a2 carry 1 and go to A, b1 carries 2
            // and goes to B, and the order a1, b1, a2 is kept.
            Assert.Equal(new[] { "a1:A", "b1:B", "a2:A" }, after.PrgList.Values.Select(p => p.Name + ":" + p.GroupName));
        }

        [Fact]
        public void ExitAsksToSaveAndStoresTheProjectAndItsTabs()
        {
            string path = Write("cell.as");
            Open(path);
            OpenTab("Transformation positions");
            MainForm.AsDatei.PrjCmnt = new List<string> { "Cell 6" };
            main.SetDirty(true, NodeDataTyp.PrjCmnt);
            // Cancel starts false; the handler sets it to stop the exit.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

            // Yes to the save question saves the file before closing.
            UI.Answer(f => AnswerBox(f, "Yes"), () => Call("MainForm_FormClosing", main, closing));

            Assert.False(closing.Cancel);
            Assert.Contains("Cell 6", File.ReadAllText(path));
            var layout = new System.Xml.XmlDocument();
            // The layout file stores the project path and the open tab names in the ProjektTabs
            // element, read below from its Projektpfad and Tabs attributes.
            layout.Load(Path.Combine(ConfigManager.Instance.DataPath, "Initialisierungen.xml"));
            var tabs = layout.SelectSingleNode("//ProjektTabs");
            Assert.Equal(path, tabs.Attributes["Projektpfad"].Value);
            Assert.Equal("Transformation positions", tabs.Attributes["Tabs"].Value);
        }

        [Fact]
        public void ExitIsCancelledWhenTheSaveItAskedForIsCancelled()
        {
            Open(Write("cell.as"));
            // An empty path makes the file nameless, so saving needs the file dialog.
            main.asPath = "";
            main.SetDirty(true, NodeDataTyp.PrjCmnt);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

            // Yes to the save question, then Cancel in the file dialog of the file without a name.
            UI.Answer(f => { if (!AnswerBox(f, "Yes")) UI.Click(f, "Cancel"); }, () => Call("MainForm_FormClosing", main, closing));

            // Cancelling that dialog cancels the exit, and the change stays marked as unsaved.
            Assert.True(closing.Cancel);
            Assert.True(Field<bool>("IsASDirty"));
        }

        // ---- Customer / project catalogue ----

        TreeView Catalogue()
        {
            // Clears only the tree; nothing is written until a handler, or Dispose, saves it.
            var tree = Field<TreeView>("treeViewProjekte");
            tree.Nodes.Clear();
            return tree;
        }

        static string Projects()
        {
            // Read fresh each time, so a check sees what the last handler stored.
            return File.ReadAllText(Path.Combine(ConfigManager.Instance.DataPath, "Projects.xml"));
        }

        // Answers the name dialog of a customer group, customer, project group or project.
        static void Name(Form f, string name)
        {
            // All four kinds of catalogue entry use the same name dialog with these controls.
            UI.Get<TextBox>(f, "tbKundenname").Text = name;
            UI.Press(f, "btnOk");
        }

        void Key(TreeView tree, Keys keys)
        {
            // Calls the key handler directly, with the tree as sender.
            Call("treeViewProjekte_KeyDown", tree, new KeyEventArgs(keys));
        }

        [Fact]
        public void CatalogueOfCustomerGroupsCustomersAndProjectsIsKeptInProjectsXml()
        {
            TreeView tree = Catalogue();
            // Only the group comes from the menu; the later entries come from keys, each acting on
            // the node left selected by the previous step.
            UI.Answer(f => Name(f, "Automotive"), () => Menu("MnuKndNewKndGrp_Click"));
            UI.Answer(f => Name(f, "Carla Motors"), () => Key(tree, Keys.Control | Keys.K));
            UI.Answer(f => Name(f, "Line 3"), () => Key(tree, Keys.Control | Keys.M));
            // F2 renames the project just made, which is why the path below ends in the new name
            // and not the first one.
            UI.Answer(f => Name(f, "Line 4"), () => Key(tree, Keys.F2));

            TreeNode group = tree.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Automotive/Carla Motors/Line 4", group.Text + "/" + group.Nodes[0].Text + "/" + group.Nodes[0].Nodes[0].Text);
            string xml = Projects();
            Assert.Contains("<Kundengruppe", xml);
            Assert.Contains("name=\"Carla Motors\"", xml);
            Assert.Contains("<Projekt", xml);
            Assert.Contains("name=\"Line 4\"", xml);

            tree.SelectedNode = group;
            // Yes at the question deletes the group with everything under it, both in the tree and
            // in Projects.xml.
            UI.Answer(f => AnswerBox(f, "Yes"), () => Key(tree, Keys.Delete));

            Assert.Empty(tree.Nodes);
            Assert.DoesNotContain("Automotive", Projects());
        }

        [Fact]
        public void NameThatASiblingHasIsRefused()
        {
            TreeView tree = Catalogue();
            UI.Answer(f => Name(f, "Automotive"), () => Menu("MnuKndNewKndGrp_Click"));
            bool told = false;
            // The first answer on the name dialog reuses the sibling's name; any other form is
            // answered OK, and told records that one was shown.
            UI.Answer(f => { if (f is NewCustomerForm) Name(f, "Automotive"); else told = AnswerBox(f, "OK"); },
                () => Menu("MnuKndNewKndGrp_Click"));

            Assert.True(told);
            // The duplicate is not added.
            Assert.Single(tree.Nodes);
        }

        // Drags a node of the catalogue and drops it on another one, as the mouse does.
        void Drag(TreeView tree, TreeNode node, TreeNode target)
        {
            // The handlers are run with the first tab of tabControlTree selected.
            Field<TabControl>("tabControlTree").SelectedIndex = 0;
            // The drag starts as ItemDrag starts it (its DoDragDrop then waits for the mouse).
            tree.SelectedNode = node;
            // The dragged node itself is the data, as the drag handlers read it back.
            var data = new DataObject(node);
            // DragEventArgs carries screen coordinates, so a point 2 pixels inside the target's
            // bounds is converted from tree coordinates.
            Point at = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            // Key state 1 means the left mouse button is down; Move is allowed and the effect
            // starts at None, leaving DragOver to decide.
            var e = new DragEventArgs(data, 1, at.X, at.Y, DragDropEffects.Move, DragDropEffects.None);
            Call("treeViewProjekte_DragOver", tree, e);
            // Drops only when DragOver accepted the move, as Windows Forms does after a real drag.
            if (e.Effect == DragDropEffects.Move)
                Call("treeViewProjekte_DragDrop", tree, e);
        }

        [Fact]
        public void DraggedProjectMovesToACustomerButACustomerIsNotDroppedOnAProject()
        {
            TreeView tree = Catalogue();
            var a = new TreeNode("Carla Motors") { Tag = PrjKndTyp.Knd };
            var b = new TreeNode("Bolt Works") { Tag = PrjKndTyp.Knd };
            var line = new TreeNode("Line 3") { Tag = PrjKndTyp.Prj };
            a.Nodes.Add(line);
            tree.Nodes.AddRange(new[] { a, b });
            // Expanded so the child node is visible and has real bounds to aim the drop at; a
            // hidden node has empty bounds.
            tree.ExpandAll();

            // A project dropped on another customer moves there.
            Drag(tree, line, b);

            Assert.Same(b, line.Parent);
            var stored = new System.Xml.XmlDocument();
            stored.LoadXml(Projects());
            // The XPath finds the project element and goes up to its parent, which must be the new
            // customer.
            Assert.Equal("Bolt Works", stored.SelectSingleNode("//Projekt[@name='Line 3']/..").Attributes["name"].Value);

            // A customer dropped on a project is refused: it stays at the root and the project
            // keeps its parent.
            Drag(tree, a, line);

            Assert.Null(a.Parent);
            Assert.Same(b, line.Parent);
        }

        // A customer with a project, in the catalogue.
        TreeNode Project(TreeView tree)
        {
            var customer = new TreeNode("Carla Motors") { Tag = PrjKndTyp.Knd };
            var project = new TreeNode("Line 3") { Tag = PrjKndTyp.Prj };
            customer.Nodes.Add(project);
            tree.Nodes.Add(customer);
            // Selected so the menu command in LinkAndOpen acts on this project.
            tree.SelectedNode = project;
            return project;
        }

        // Links the open file to the selected project (the dialog offers its name and path) and opens it again from there.
        TreeNode LinkAndOpen(TreeView tree, TreeNode project)
        {
            // The dialog is accepted with the name and path it offers.
            UI.Answer(f => UI.Press(f, "btnOk"), () => Menu("MnuAktASPrjDatei_Click"));
            // The link shows up as the project's first child.
            TreeNode file = project.Nodes[0];
            // Closed first, so the double click below is what opens the file.
            Call("CloseASFile");
            // The form cancelled here is the history question the open raises.
            UI.Answer(f => UI.Press(f, "BtnCancel"), () =>
                Call("treeViewProjekte_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(file, MouseButtons.Left, 2, 0, 0)));
            return file;
        }

        [Fact]
        public void FileLinkedToAProjectOpensFromTheCatalogue()
        {
            TreeView tree = Catalogue();
            string path = Write("cell.as");
            Open(path);

            TreeNode file = LinkAndOpen(tree, Project(tree));

            Assert.Equal("cell.as", file.Text);
            // A linked file that exists is drawn black.
            Assert.Equal(Color.Black, file.ForeColor);
            Assert.Contains("path=\"" + path + "\"", Projects());
            Assert.Equal(path, main.asPath);
            // The title joins customer, project and file name with backslashes.
            Assert.Equal("Carla Motors\\Line 3\\cell.as", Field<string>("ProjectTitel"));
            Assert.Equal(new[] { "Handling", "main" }, Texts(Field<TreeNode>("ProgDirNode").Nodes));
            // Enter on the file node opens it as the double click does, under the same title.
            tree.SelectedNode = file;
            // Return on the selected file node takes the same path as the double click.
            UI.Answer(f => UI.Press(f, "BtnCancel"), () => Key(tree, Keys.Return));
            Assert.Equal("Carla Motors\\Line 3\\cell.as", Field<string>("ProjectTitel"));
        }

        [Fact]
        public void FileUnderTheProjectFolderIsLinkedRelativeToItAndFoundAgain()
        {
            TreeView tree = Catalogue();
            // The project folder is saved and restored in finally, since SetProjectPath changes it
            // for the whole program.
            string folder = ConfigManager.Instance.GetProjectPath();
            ConfigManager.Instance.SetProjectPath(dir);
            try
            {
                Directory.CreateDirectory(Path.Combine(dir, "cell4"));
                string path = Write(Path.Combine("cell4", "cell.as"));
                Open(path);

                TreeNode file = LinkAndOpen(tree, Project(tree));

                // A file under the project folder is stored relative to it, with a forward slash.
                Assert.Contains("path=\"cell4/cell.as\"", Projects());
                Assert.Equal(Color.Black, file.ForeColor);
                // Separators are made equal before comparing, so the relative link resolves to the
                // same file.
                Assert.Equal(path.Replace('/', '\\'), main.asPath.Replace('/', '\\'));
                Assert.NotEmpty(MainForm.AsDatei.PrgList);
            }
            finally
            {
                ConfigManager.Instance.SetProjectPath(folder);
            }
        }

        // ---- Tabs and windows ----

        TabPage Tab(string text)
        {
            // Single throws if no tab, or more than one, has that text.
            return main.MainTabCntrl.TabPages.Cast<TabPage>().Single(p => p.Text == text);
        }

        [Fact]
        public void TabMenuClosesAllOtherTabsAndThenTheLastOne()
        {
            Open(Write("cell.as"));
            OpenTab("Transformation positions");
            OpenTab("Joint positions");
            OpenTab("Real variables");
            var menu = Field<ContextMenuStrip>("CmTabs");
            // The Tag names the tab the menu was opened on; both handlers below read it.
            menu.Tag = Tab("Transformation positions");

            Menu("closeAllOtherToolStripMenuItem_Click");

            Assert.Equal(new[] { "Transformation positions" }, main.MainTabCntrl.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The open-tabs menu keeps one item per tab, so it shrinks with them.
            Assert.Single(Field<ToolStripMenuItem>("MnuOpenTabs").DropDownItems);

            // Closes the tab left in the Tag, emptying tabs and menu.
            Menu("closeToolStripMenuItem_Click");

            Assert.Empty(main.MainTabCntrl.TabPages);
            Assert.Empty(Field<ToolStripMenuItem>("MnuOpenTabs").DropDownItems);
        }

        [Fact]
        public void DraggedTabChangesPlacesWithTheTabItIsDraggedOver()
        {
            Open(Write("cell.as"));
            OpenTab("Transformation positions");
            OpenTab("Joint positions");
            OpenTab("Real variables");
            TabControl tabs = main.MainTabCntrl;
            TabPage dragged = Tab("Transformation positions");

            // The mouse is over the last tab while the first one is dragged.
            Rectangle over = tabs.GetTabRect(2);
            // The cursor and the event both carry the point, in screen coordinates.
            Cursor.Position = tabs.PointToScreen(new Point(over.X + over.Width / 2, over.Y + over.Height / 2));
            var e = new DragEventArgs(new DataObject(dragged), 1, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.All, DragDropEffects.None);
            Call("TcMain_DragOver", tabs, e);

            // First and last trade places while the middle tab stays.
            Assert.Equal(new[] { "Real variables", "Joint positions", "Transformation positions" },
                tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The dragged tab stays selected in its new place.
            Assert.Same(dragged, tabs.SelectedTab);
            // Reordering keeps three entries in the open-tabs menu.
            Assert.Equal(3, Field<ToolStripMenuItem>("MnuOpenTabs").DropDownItems.Count);
        }

        [Fact]
        public void TabShownInAWindowIsListedUnderWindowsUntilAllWindowsAreClosed()
        {
            Open(Write("cell.as"));
            OpenTab("Transformation positions");
            Field<ContextMenuStrip>("CmTabs").Tag = Tab("Transformation positions");

            // Moves the tab named in the Tag out into a window of its own.
            Menu("TabseparatesToolStripMenuItem_Click");

            Form window = main.Wins.Single();
            Assert.Equal("Transformation positions", window.Text);
            // The tab's editor control moves into the window as its first control.
            Assert.IsType<ZalriTec.TabEditors.TransForm>(window.Controls[0]);
            Assert.Empty(main.MainTabCntrl.TabPages);
            var windows = Field<ToolStripMenuItem>("MnuOpenWin");
            // The menu item's Tag refers to the window it brings up.
            Assert.Equal(window, windows.DropDownItems.Cast<ToolStripItem>().Single().Tag);

            Menu("MnuCloseAllWins_Click");

            Assert.Empty(main.Wins);
            Assert.Empty(windows.DropDownItems);
            // Closing all windows disposes them, not only hides them.
            Assert.True(window.IsDisposed);
        }

        // ---- Options, help, info ----

        [Fact]
        public void SettingsStoreTheAuthorAndTheUpdateCheck()
        {
            // Kept so finally can put the author back.
            string author = ConfigManager.Instance.GetAutor();
            try
            {
                UI.Answer(f =>
                {
                    UI.Get<TextBox>(f, "TbAutor").Text = "Jobs tester";
                    UI.Get<CheckBox>(f, "CbUpdate").Checked = false;
                    // Saving writes config.xml, read below.
                    UI.Press(f, "btnSave");
                }, () => Menu("MnuSettings_Click"));

                Assert.False(ConfigManager.Instance.ChkUpdate);
                string config = File.ReadAllText(Path.Combine(ConfigManager.Instance.DataPath, "config.xml"));
                Assert.Contains("<ChkUpdate>False</ChkUpdate>", config);
                Assert.Contains("Jobs tester", config);
            }
            finally
            {
                // Restored after the check, whether it passed or not.
                ConfigManager.Instance.ChkUpdate = true;
                ConfigManager.Instance.SetAutor(author);
            }
        }

        [Fact]
        public void KeywordAddedToASyntaxGroupIsStored()
        {
            UI.Answer(f =>
            {
                var groups = UI.Get<ListBox>(f, "LBoxStyles");
                // FindIndex gives -1 if no group is named "Motion", which clears the selection.
                groups.SelectedIndex = groups.Items.Cast<KeywordGroup>().ToList().FindIndex(g => g.Name == "Motion");
                // The word list holds one word per line, so the new word is appended with its own
                // line break.
                UI.Get<TextBox>(f, "TbWordList").Text += "XMOVE\r\n";
                UI.Press(f, "BtnOk");
            }, () => Menu("MnuASSyntax_Click"));

            Assert.Contains("XMOVE", SyntaxManager.Instance.KeywordGroups.Values.Single(g => g.Name == "Motion").Words);
            // Syntax.xml under DataPath holds the word lists.
            Assert.Contains("XMOVE", File.ReadAllText(Path.Combine(ConfigManager.Instance.DataPath, "Syntax.xml")));
        }

        [Fact]
        public void StyleChosenForAKeywordGroupIsStored()
        {
            ColorItem item = null;
            // The style before any change, taken from the first colour item.
            FontStyle before = SyntaxManager.Instance.ActualColorScheme.ColorItems.Values.First().Style;
            // Cancel drops the click on Underline.
            UI.Answer(f =>
            {
                UI.Get<ListBox>(f, "LBoxStyles").SelectedIndex = 0;
                var underline = UI.Get<CheckBox>(f, "CbUnderline");
                // OnClick is protected, so it is reached by reflection; with AutoCheck on it
                // toggles the check as a click would.
                typeof(CheckBox).GetMethod("OnClick", Any).Invoke(underline, new object[] { EventArgs.Empty });
                UI.Press(f, "BtnCancel");
            }, () => Menu("MnuColorSetting_Click"));
            // After Cancel the stored style is unchanged.
            Assert.Equal(before, SyntaxManager.Instance.ActualColorScheme.ColorItems.Values.First().Style);

            UI.Answer(f =>
            {
                var styles = UI.Get<ListBox>(f, "LBoxStyles");
                styles.SelectedIndex = 0;
                item = (ColorItem)styles.SelectedItem;
                // Read again from the item the dialog shows, so the comparison starts from its
                // current style.
                before = item.Style;
                // The user's click on Underline.
                var underline = UI.Get<CheckBox>(f, "CbUnderline");
                typeof(CheckBox).GetMethod("OnClick", Any).Invoke(underline, new object[] { EventArgs.Empty });
                UI.Press(f, "BtnOk");
            }, () => Menu("MnuColorSetting_Click"));
            try
            {
                // XOR flips only the underline bit: Regular (0) becomes Underline (4), and Bold
                // (1) becomes 5.
                Assert.Equal(before ^ FontStyle.Underline, SyntaxManager.Instance.ActualColorScheme.ColorItems.Values.First().Style);
                string colors = File.ReadAllText(Path.Combine(ConfigManager.Instance.DataPath, "Color.xml"));
                // The style is stored as its integer value, for example style="4".
                Assert.Contains("style=\"" + (int)(before ^ FontStyle.Underline) + "\"", colors);
            }
            finally
            {
                // Puts the style back, rebuilds the scheme and writes Color.xml again, so later
                // tests see the first style.
                SyntaxManager.Instance.ActualColorScheme.ColorItems.Values.First().Style = before;
                SyntaxManager.Instance.Generate();
                SyntaxManager.Instance.SaveColorScheme();
            }
        }

        [Fact]
        public void UpdateCheckTellsWhenTheServerCannotBeReached()
        {
            // Port 0 lets the system pick a free port; stopping the listener leaves nothing
            // listening there, so a connect to it is refused.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            string port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            // Both are saved and restored in finally.
            string server = main.UpdateServer, oldPort = main.UpdatePort;
            main.UpdateServer = "localhost";
            main.UpdatePort = port;
            string result = null;
            bool download = true;
            try
            {
                // The check runs once the dialog is shown; its answer is read when the result turns red.
                UI.Answer(f =>
                {
                    // A Windows Forms timer ticks on the UI thread, so it can read the dialog's
                    // controls while it is shown.
                    var wait = new Timer { Interval = 100 };
                    wait.Tick += (s, e) =>
                    {
                        Label label = UI.Get<Label>(f, "LbResult");
                        // Keeps waiting while the result label is still black.
                        if (label.ForeColor == Color.Black) return;
                        // Disposing stops further ticks once the result is taken.
                        wait.Dispose();
                        result = label.Text;
                        download = UI.Get<Button>(f, "BtnLoadSetup").Enabled;
                        // Closing the dialog returns control to the menu handler.
                        f.Close();
                    };
                    wait.Start();
                }, () => Menu("MnuCheckUpdates_Click"));
            }
            finally
            {
                main.UpdateServer = server;
                main.UpdatePort = oldPort;
            }

            // The expected text is the update_error resource in the program's current culture.
            Assert.Equal(MainForm.rm.GetString("update_error", MainForm.cul), result);
            // With no answer there is nothing to download, so the button stays disabled.
            Assert.False(download);
        }

        [Fact]
        public void ForumAndAboutShowTheForumAddressAndTheProgramVersion()
        {
            string address = null, version = null;
            UI.Answer(f => { address = UI.Get<TextBox>(f, "TbAddress").Text; UI.Press(f, "BtnOk"); }, () => Menu("MnuForum_Click"));
            UI.Answer(f => { version = UI.Get<Label>(f, "LbVersion").Text; UI.Press(f, "BtnOk"); }, () => Menu("MnuProgramInfo_Click"));

            // The forum dialog shows a web address starting with https.
            Assert.StartsWith("https://", address);
            // The info dialog's label includes the window's version string after the word
            // "Version".
            Assert.Contains("Version " + main.VersionString, version);
        }
    }
}

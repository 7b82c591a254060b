/*
 * Each test opens Sample as a project in the shared main window and loads the same text into a
 * Controller that a Server serves on a free port. It connects the window, then calls the window's
 * or an editor's handlers by reflection, as a menu item or button would. Dialogs are answered
 * through UI.Answer. Sent reads what the handler sent since the last check, while Do and Type
 * query the Controller directly and remove their own entries from Received. Dispose disconnects,
 * stops the server, removes every editor tab, closes the project and deletes its file, so the next
 * test starts from an empty window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RobotController;
using Xunit;
using ZalriTec;

namespace Tests
{
    // The controller commands and the monitoring jobs (with the robot items of the editors), as the user
    // reaches them in the main window, against a stand-in controller of the test's own.
    public class JobsControllerTests : IDisposable
    {
        /// <summary>
        /// The Comment___ program feeds the project's own lists: the inspection list (count,
        /// o_lamp), the main program, signal names, the tool grip, the base table and the bool
        /// b_done. In the REALS block, o_lamp, i_part and int_busy hold signal numbers 2, 1001 and
        /// 2001, which the tests read back as SIG(2) and SIG(2001).
        /// </summary>
        const string Sample =
            ".PROGRAM main()\r\n\tSPEED 10\r\n\tJMOVE #home\r\n\tcount = count + 1\r\n.END\r\n" +
            ".PROGRAM autostart2.pc()\r\n\tSIGNAL 2001\r\n.END\r\n" +
            ".PROGRAM numpg()\r\n\tSIGNAL 2002\r\n.END\r\n" +
            ".TRANS\r\npick 100.000000 200.000000 300.000000 0.000000 90.000000 0.000000\r\n" +
            "grip 0.000000 0.000000 150.000000 0.000000 0.000000 0.000000\r\ntable 1000.000000 0.000000 0.000000 0.000000 0.000000 90.000000\r\n" +
            "ref1 100.000000 0.000000 0.000000 0.000000 0.000000 90.000000\r\n.END\r\n" +
            ".JOINTS\r\n#home 0.000000 0.000000 0.000000 0.000000 0.000000 0.000000\r\n.END\r\n" +
            ".REALS\r\ncount = 3\r\no_lamp = 2\r\ni_part = 1001\r\nint_busy = 2001\r\nb_done = 0\r\n.END\r\n" +
            ".INTEGER\r\n@parts = 5\r\n.END\r\n" +
            ".PROGRAM Comment___ () ; Comments for IDE. Do not use.\r\n" +
            "\t; @@@ INSPECTION @@@\r\n\t; count\r\n\t; o_lamp\r\n" +
            "\t; @@@ PROGRAM @@@\r\n\t; MainProg:main\r\n" +
            "\t; @@@ SIGNALS @@@\r\n\t; o_lamp lamp\r\n\t; i_part part\r\n\t; int_busy busy\r\n" +
            "\t; @@@ TOOLS @@@\r\n\t; grip gripper\r\n" +
            "\t; @@@ BASE @@@\r\n\t; table work table\r\n" +
            "\t; @@@ BOOL @@@\r\n\t; b_done done flag\r\n.END\r\n";

        /// <summary>
        /// Every test uses this same path; Connect writes it and Dispose deletes it.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "jobs-controller.as");
        readonly Controller robot = new Controller();
        readonly Server server;
        readonly MainForm main = TheProgram.Main;

        public JobsControllerTests()
        {
            // The server is built here but started only in Connect, after the Controller has
            // loaded Sample.
            server = new Server(robot);
        }

        public void Dispose()
        {
            // Only a connected window is disconnected, so tests that fail before connecting still
            // clean up.
            if (MainForm.CommThr.IsConnected) Call("Disconnect");
            server.Stop();
            // The editors go first, focus away. (Under Mono, closing the project left every other tab and its editor
            // with the disposed identifiers, and removing a focused tab threw: the program mends that.)
            var tabs = Field<TabControl>("MainTabCntrl");
            tabs.SelectedIndex = -1;
            // ToList takes a copy, so removing pages does not change the collection being walked.
            foreach (TabPage page in tabs.TabPages.Cast<TabPage>().ToList())
            {
                tabs.TabPages.Remove(page);
                page.Dispose();
            }
            Call("CloseASFile");
            File.Delete(file);
        }

        // The sample project open, the same on the controller (of the given robot type), and the program connected to it.
        void Connect(string robotType = null)
        {
            // The robot type must be set before Load; the tests using "WD002N-A001" expect
            // commands for a second arm, such as "ERESET 2:".
            if (robotType != null) robot.RobotType = robotType;
            // Silent answers "1" to anything the Controller asks while loading.
            robot.Load(Sample, null, new Silent());
            int port = server.Start(0);
            File.WriteAllText(file, Sample);
            main.OpenASFile(file, "");
            Assert.Equal(0, main.ConnectToRobot("Stand-in", "127.0.0.1", port.ToString()));
            // Clears what connecting sent, so the first Sent of a test holds only the handler's
            // commands.
            robot.Received.Clear();
        }

        // A handler of the main window, as its menu item or button calls it.
        void Call(string handler)
        {
            MethodInfo m = typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            // Parameterless methods are called with no arguments; event handlers get a null sender
            // and EventArgs.Empty.
            m.Invoke(main, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        // What the controller answers to TYPE (not counted as sent).
        string Type(string expr)
        {
            return Do("TYPE " + expr);
        }

        // Commands given at the controller itself (not counted as sent); returns what it writes.
        string Do(params string[] commands)
        {
            var t = new Silent();
            foreach (string c in commands)
            {
                robot.Execute(c, t);
                // Execute adds the command to Received like any other, so it is removed again and
                // Sent stays as it was.
                robot.Received.RemoveAt(robot.Received.Count - 1);
            }
            // Lines the Controller writes are joined with "\n" and trimmed, so a single answer
            // such as "3" comes back bare.
            return t.Text.Trim();
        }

        // The commands the controller received since the last call (without the program's flush and message switches).
        string[] Sent()
        {
            // Empty lines and MESSAGES switches are dropped, and Received is cleared, so each call
            // covers only what came since the one before.
            string[] sent = robot.Received.Where(c => c.Length > 0 && !c.StartsWith("MESSAGES")).ToArray();
            robot.Received.Clear();
            return sent;
        }

        // The tree node of the project's program of that name, as the context menu of the tree holds it.
        void SelectNode(string name, As_Datei.NodeDataTyp type = As_Datei.NodeDataTyp.Progs)
        {
            var menu = Field<ContextMenuStrip>("CmASFile");
            // The handlers read their node from the menu's Tag; the tasks folder is found by type
            // with the empty name.
            menu.Tag = main.FindNode(type, name);
        }

        // A control or other member of the main window.
        T Field<T>(string name)
        {
            return UI.Field<T>(main, name);
        }

        // Lets the main window's timers run until the condition holds (at most ms).
        static bool Until(Func<bool> done, int ms = 10000)
        {
            var w = System.Diagnostics.Stopwatch.StartNew();
            // DoEvents runs the window's timers and queued invokes every 20 ms; the condition is
            // checked once more at the end, so callers assert on it. Until(() => false, 1000)
            // simply pumps messages for one second.
            while (!done() && w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        // Acts on a dialog once it shows what it read from the controller (its Shown handler reads while the dialog is
        // already up).
        static void When(Func<bool> ready, Action act)
        {
            // This is the Windows Forms timer, which ticks on the UI thread while a dialog's modal
            // loop runs; it is disposed on the first tick at which ready holds, so act runs once.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                if (!ready()) return;
                t.Dispose();
                act();
            };
            t.Start();
        }

        static void Ok(Form f)
        {
            UI.Click(f, "OK");
        }

        [Fact]
        public void MotorPowerIsSwitchedOnAndOffAfterAHold()
        {
            Connect();
            Call("MnuMotorOn_Click");
            Assert.Equal(new[] { "ZPOW ON" }, Sent());
            Call("MnuMotorOff_Click");
            // Switching the motor off sends HOLD first, then ZPOW OFF.
            Assert.Equal(new[] { "HOLD", "ZPOW OFF" }, Sent());
        }

        [Fact]
        public void ErrorResetResetsBothArmsOfADualArmRobot()
        {
            Connect("WD002N-A001");
            Call("MnuErrReset_Click");
            // On the dual-arm type the error reset reaches both arms, the second through its "2:"
            // prefix.
            Assert.Equal(new[] { "ERESET", "ERESET 2:" }, Sent());
        }

        [Fact]
        public void HoldAndContinueReachTheArmsTheUserPicks()
        {
            Connect("WD002N-A001");
            // Both arms run main before the hold.
            Do("ZPOW ON", "EXECUTE main", "EXECUTE 2:main");
            UI.Answer(f => { if (f is SelectArmsForm) { UI.Find<CheckBox>(f, c => c.Name == "CbLowerArm").Checked = false; Ok(f); } },
                () => Call("BtnHold_Click"));
            // With the lower-arm box cleared, TASK(1) stays 1 while TASK(2) changes to 2;
            // continuing with both boxes left checked brings both back to 1.
            Assert.Equal(new[] { "1", "2" }, new[] { Type("TASK(1)"), Type("TASK(2)") });
            UI.Answer(f => { if (f is SelectArmsForm) Ok(f); }, () => Call("BtnContinue_Click"));
            Assert.Equal(new[] { "1", "1" }, new[] { Type("TASK(1)"), Type("TASK(2)") });
        }

        [Fact]
        public void AbortAndKillStopTheTasksTheUserPicks()
        {
            Connect();
            // Foreground main, PC task 2 with autostart2.pc and the NUM program all run before the
            // kills.
            Do("ZPOW ON", "EXECUTE main", "PCEXECUTE 2: autostart2.pc", "NUMEXECUTE");
            UI.Answer(f => { if (f is KillForegroundForm) { UI.Find<RadioButton>(f, r => r.Name == "RbKill").Checked = true; Ok(f); } },
                () => Call("MnuKillForeground_Click"));
            // The handler also reads task states with TYPE, so those are left out of the compared
            // commands.
            Assert.Equal(new[] { "ABORT", "KILL" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("0", Type("TASK(1)"));
            // The background tasks of the tasks folder: only aborted.
            SelectNode("", As_Datei.NodeDataTyp.TaskDir);
            UI.Answer(f => { if (f is KillTasksForm) Ok(f); }, () => Call("MnuAbort_Click"));
            Assert.Contains("PCABORT 2:", Sent());
            // Task 2 of the PC programs is only aborted, so TASK(1002) reads 2 instead of 0.
            Assert.Equal("2", Type("TASK(1002)"));
            // Kill of the NUM program asks through a message box, and Yes answers it.
            UI.Answer(f => Yes(f), () => Call("MnuKillNumPG_Click"));
            Assert.Equal(new[] { "NUMABORT", "NUMKILL" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("0", Type("TASK(6002)"));
        }

        [Fact]
        public void RunningTheMainProgramStopsTheForegroundResetsPowersOnAndExecutesIt()
        {
            Connect();
            Do("ZPOW ON", "EXECUTE main");
            UI.Answer(f => { if (f is ExecProgForm) Ok(f); }, () => Call("MnuMainRun_Click"));
            // Running the main program sends these five commands in exactly this order, whatever
            // the controller ran before.
            Assert.Equal(new[] { "ABORT", "KILL", "ERESET", "ZPOW ON", "EXECUTE main" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("1", Type("TASK(1)"));
        }

        [Fact]
        public void TheSelectedProgramIsExecutedInItsTaskOrPrimedOnTheArmTheUserPicks()
        {
            Connect("WD002N-A001");
            SelectNode("autostart2.pc", As_Datei.NodeDataTyp.Tasks);
            UI.Answer(f => { if (f is ExecProgForm) Ok(f); }, () => Call("MnuProgExec_Click"));
            // A PC program aborts and kills its own task 2; the reset goes to both arms of this
            // dual-arm type before power on.
            Assert.Equal(new[] { "PCABORT 2:", "PCKILL 2:", "ERESET", "ERESET 2:", "ZPOW ON", "PCEXECUTE 2: autostart2.pc" },
                Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("1", Type("TASK(1002)"));
            SelectNode("main");
            UI.Answer(f => { if (f is GetArmNrFormPrime) { UI.Find<RadioButton>(f, r => r.Name == "RbArm2").Checked = true; Ok(f); } },
                () => Call("MnuProgPrime_Click"));
            // Choosing arm 2 turns the prime into "PRIME 2:main"; the program starts only with the
            // EXECUTE given after it.
            Assert.Equal(new[] { "PRIME 2:main" }, Sent());
            Do("EXECUTE 2:");
            Assert.Equal("1", Type("TASK(2)"));
        }

        [Fact]
        public void MonitorSpeedShowsTheControllersSpeedAndSetsTheNewOne()
        {
            Connect();
            Do("SPEED 30");
            int shown = 0;
            UI.Answer(f =>
            {
                if (!(f is MonitorspeedForm)) return;
                var speed = UI.Find<NumericUpDown>(f, n => n.Name == "NudSpeed1");
                shown = (int)speed.Value;
                speed.Value = 75;
                Ok(f);
            }, () => Call("BtnMonitorSpeed_Click"));
            // The dialog opens with the controller's speed, 30 as set by Do, and OK writes the new
            // value, which mspeed reads back.
            Assert.Equal(30, shown);
            Assert.Equal("75", Type("mspeed"));
        }

        [Fact]
        public void TheCurrentToolAndBaseAreTheOnesTheUserPicks()
        {
            Connect();
            UI.Answer(f => { if (f is SetToolForm) { UI.Find<ComboBox>(f, c => c.Name == "CbIdent").SelectedItem = "grip"; UI.Click(f, "Set"); } },
                () => Call("MnuSetTool_Click"));
            // TOOL lists the current tool's six values in columns; grip's 150 is its third value.
            Assert.EndsWith("0.000     0.000   150.000     0.000     0.000     0.000", Do("TOOL"));
            // SetToolForm is itself a SetBaseForm, so it is excluded for the base step to match
            // only the base dialog.
            UI.Answer(f => { if (f is SetBaseForm && !(f is SetToolForm)) { UI.Find<ComboBox>(f, c => c.Name == "CbIdent").SelectedItem = "table"; UI.Click(f, "Set"); } },
                () => Call("MnuSetBase_Click"));
            Assert.EndsWith("1000.000     0.000     0.000     0.000     0.000    90.000", Do("BASE"));
        }

        [Fact]
        public void TheRobotMovesToThePointTheUserEnters()
        {
            Connect();
            Call("MnuMoveRobot_Click");
            // The move window stays open and is not modal, so it is taken from the open forms list
            // instead of through UI.Answer.
            var move = Application.OpenForms.OfType<RobotMoveForm>().Single();
            UI.Find<ComboBox>(move, c => c.Name == "CBoxMove").SelectedIndex = (int)Movements.JMOVE;
            UI.Find<ComboBox>(move, c => c.Name == "CombIdentName").Text = "pick";
            UI.Click(move, "Start");
            move.Close();
            // Moving from this window uses speed 5; the editor's move to a point uses speed 10.
            Assert.Equal(new[] { "ERESET", "ZPOW ON", "DO SPEED 5", "DO ACCEL 100", "DO DECEL 100", "DO JMOVE pick" }, Sent());
            // HERE now equals pick, which Sample places at 100 200 300.
            Assert.Equal("100 200 300", Type("DEXT(HERE,1),DEXT(HERE,2),DEXT(HERE,3)"));
            Assert.False(move.Visible);
        }

        [Fact]
        public void TheTerminalSendsTheTypedCommandShowsTheAnswerAndKeepsItInTheHistory()
        {
            Connect();
            var input = Field<TextBox>("ComInput");
            var log = Field<TextBox>("LogWindow");
            var keyDown = typeof(MainForm).GetMethod("ComInput_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // Calls the key handler directly with the input box as sender, as a key press in that
            // box would.
            Action<Keys> key = k => keyDown.Invoke(main, new object[] { input, new KeyEventArgs(k) });
            input.Text = "TYPE count";
            key(Keys.Return);
            Assert.Equal("", input.Text);
            // The log shows the sent command after ">>" and the controller's answer, count being 3
            // in Sample, on the next line.
            Assert.True(Until(() => log.Text.EndsWith(">>TYPE count\r\n3\r\n")), log.Text);
            Assert.Equal(new[] { "TYPE count" }, Sent());
            key(Keys.Up);
            Assert.Equal("TYPE count", input.Text);
            key(Keys.Escape);
            Assert.Equal("", input.Text);
            // A right click on the input line opens its menu, whose item deletes the history; the log window's clears the log.
            Action<Control, string> menu = (c, strip) =>
            {
                var at = c.PointToScreen(new System.Drawing.Point(5, 5));
                // 0x7B is WM_CONTEXTMENU; lParam packs the screen point with Y in the high word
                // and X in the low one, e.g. (300,200) gives (200 << 16) | 300.
                Globals.SendMessage(c.Handle, 0x7B, c.Handle, (IntPtr)((at.Y << 16) | at.X));
                Assert.True(Field<ContextMenuStrip>(strip).Visible, strip);
                Field<ContextMenuStrip>(strip).Items[0].PerformClick();
                Field<ContextMenuStrip>(strip).Close();
            };
            menu(input, "CmTerminal");
            key(Keys.Up);
            // After the history is deleted, Up recalls nothing.
            Assert.Equal("", input.Text);
            menu(log, "CmLog");
            Assert.Equal("", log.Text);
            // The program's own editor and transfer commands are refused.
            input.Text = "load x.as";
            // The program refuses its own load command with a message box, which is clicked OK.
            UI.Answer(f => UI.Click(f, "OK"), () => key(Keys.Return));
            Until(() => false, 1000);
            // One second of message pumping shows that nothing reached the controller.
            Assert.Empty(Sent());
        }

        // The inspection grid's rows: name and the value shown.
        string[] Watched()
        {
            // One string per grid row, such as "count=7".
            return Field<BindingSource>("inspectionItemBindingSource").Cast<InspectionItem>().Select(i => i.NameArray + "=" + i.ActValue).ToArray();
        }

        [Fact]
        public void TheWatchListShowsTheRobotsValuesWhileInspectionIsOnAndEachListItsOwnIdentifiers()
        {
            Connect();
            Do("count = 7", "SIGNAL 2", "@parts = 6");
            // The selection dialog is searched for "PICK", and OK adds pick to the current list.
            UI.Answer(f => { if (f is SelectIdentForm) { UI.Find<TextBox>(f, t => t.Name == "TbSuchen").Text = "PICK"; Ok(f); } },
                () => Call("MnuAddInsp_Click"));
            main.AddInspect(Ident("@parts"));
            // count and o_lamp come from the INSPECTION section of Sample; pick and @parts follow
            // in the order they were added.
            Assert.Equal(new[] { "count", "o_lamp", "pick", "@parts" }, MainForm.AsDatei.InspLists["*Standard*"].Select(i => i.NameArray));
            Call("BtnEnableInspect_Click");
            // o_lamp shows ON because Do set signal 2, its number in Sample.
            Assert.True(Until(() => Watched()[0] == "count=7" && Watched()[1] == "o_lamp=ON" && Watched()[2].StartsWith("pick=100") && Watched()[3] == "@parts=6"),
                string.Join(", ", Watched()));
            Call("BtnDisableInspect_Click");
            var grid = Field<DataGridView>("DgvInspect");
            grid.ClearSelection();
            // Row 2 is pick, which is removed from the list.
            grid.Rows[2].Selected = true;
            Call("MnuDelInsp_Click");
            Assert.Equal(new[] { "count", "o_lamp", "@parts" }, MainForm.AsDatei.InspLists["*Standard*"].Select(i => i.NameArray));
            // A new list, empty, then back to the first one.
            UI.Answer(f => { if (f is InspectionListForm) { UI.Find<ComboBox>(f, c => c.Name == "CBoxName").Text = "Cell"; Ok(f); } },
                () => Call("MnuManageInspectLists_Click"));
            Assert.Empty(Watched());
            Assert.True(MainForm.AsDatei.InspLists.ContainsKey("Cell"));
            typeof(MainForm).GetMethod("MnuInspectItems_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { new ToolStripMenuItem("*Standard*"), EventArgs.Empty });
            Assert.Equal(new[] { "count", "o_lamp", "@parts" }, Watched().Select(w => w.Split('=')[0]));
        }

        [Fact]
        public void WatchValuesAreRecordedToTheFileTheUserNames()
        {
            Connect();
            string csv = Path.Combine(Path.GetTempPath(), "jobs-controller.csv");
            File.Delete(csv);
            Do("SIGNAL 2");
            Call("BtnEnableInspect_Click");
            UI.Answer(f =>
            {
                if (!(f is RecordingsForm)) return;
                UI.Find<TextBox>(f, t => t.Name == "TbFile").Text = csv;
                // Records every 50 ms; at least five lines are awaited before recording is stopped
                // by pressing the button again.
                UI.Find<NumericUpDown>(f, n => n.Name == "EdInterval").Value = 50;
                Ok(f);
            }, () => Call("BtnRecord_Click"));
            Assert.True(Until(() => File.Exists(csv) && File.ReadAllLines(csv).Length >= 5));
            Call("BtnRecord_Click");
            Call("BtnDisableInspect_Click");
            string[] lines = File.ReadAllLines(csv);
            File.Delete(csv);
            // Each value line holds a number, the name and the value, separated by semicolons.
            Assert.Matches(@"^[0-9]+;count;3$", lines[1]);
            Assert.Matches(@"^[0-9]+;o_lamp;ON$", lines[2]);
        }

        static IdentData Ident(string name)
        {
            // The first identifier of the project with that name; First throws if there is none.
            return MainForm.AsDatei.IdentList.FindAll().Values.First(i => i.NameArray == name);
        }

        [Fact]
        public void AWatchedSignalBoolVariableOrPointIsChangedOnTheRobot()
        {
            Connect();
            main.AddInspect(Ident("b_done"));
            main.AddInspect(Ident("pick"));
            var menu = Field<ContextMenuStrip>("CMenuInspection");
            // Tag is the row index in the inspection list: 0 count, 1 o_lamp, 2 b_done, 3 pick, so
            // row 1 switches signal 2.
            menu.Tag = 1;
            Call("MnuInspSetSig_Click");
            Assert.Equal("-1", Type("SIG(2)"));
            Call("MnuInspResetSig_Click");
            Assert.Equal("0", Type("SIG(2)"));
            menu.Tag = 2;
            Call("MnuInspBoolTrue_Click");
            Assert.Equal("-1", Type("b_done"));
            Call("MnuInspBoolFalse_Click");
            Assert.Equal("0", Type("b_done"));
            menu.Tag = 0;
            string shown = null;
            UI.Answer(f =>
            {
                if (!(f is ChangeVarValueForm)) return;
                var value = UI.Find<TextBox>(f, t => t.Name == "TbNew");
                // The dialog fills its value in its Shown handler, so the answer waits until the
                // box has text.
                When(() => value.Text != "", () =>
                {
                    shown = value.Text;
                    // Typed with a comma; the controller then holds 12.5.
                    value.Text = "12,5";
                    Ok(f);
                });
            }, () => Call("MnuInspEditValue_Click"));
            Assert.Equal("3", shown);
            Assert.Equal("12.5", Type("count"));
            menu.Tag = 3;
            UI.Answer(f =>
            {
                if (!(f is ChangePointValueForm)) return;
                var z = UI.Find<TextBox>(f, t => t.Name == "TbNew3");
                When(() => z.Text != "", () =>
                {
                    shown = z.Text;
                    z.Text = "350";
                    Ok(f);
                });
            }, () => Call("MnuInspEditValue_Click"));
            // The dialog shows pick's Z with six decimals.
            Assert.Equal("300.000000", shown);
            Assert.Equal("100 200 350", Type("DEXT(pick,1),DEXT(pick,2),DEXT(pick,3)"));
        }

        [Fact]
        public void ThePointDialogAddsTheOffsetToAValueWithADotUnderTheGermanUi()
        {
            Connect();
            main.AddInspect(Ident("pick"));
            // Only pick was added after the two Sample entries, so here it is row 2.
            Field<ContextMenuStrip>("CMenuInspection").Tag = 2;
            double[] offsets;
            // The calculation offsets are read first and written back in finally, so what the
            // dialog stores there does not reach other tests.
            InitManager.Instance.GetCalcTrans(out offsets);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture the German UI sets (MainForm).
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de");
            try
            {
                UI.Answer(f =>
                {
                    if (!(f is ChangePointValueForm)) return;
                    var z = UI.Find<TextBox>(f, t => t.Name == "TbNew3");
                    When(() => z.Text != "", () =>
                    {
                        UI.Find<TextBox>(f, t => t.Name == "TbCalc3").Text = "50";
                        // A dot, as OK takes it (the robot's own notation).
                        z.Text = "300.5";
                        UI.Find<Button>(f, b => b.Name == "BtnCalc").PerformClick();
                        Ok(f);
                    });
                }, () => Call("MnuInspEditValue_Click"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                InitManager.Instance.SetCalcTrans(offsets);
            }
            // Z offset 50 added to 300.5 gives 350.5, written with a point under the German
            // culture.
            Assert.Equal("100 200 350.5", Type("DEXT(pick,1),DEXT(pick,2),DEXT(pick,3)"));
        }

        // A handler of another window.
        static void Call(Form form, string handler)
        {
            // Only non-public handlers are found, and each gets a null sender and EventArgs.Empty.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void TheSignalMonitorShowsTheProjectsSignalsLiveAndSetsTheChosenOnes()
        {
            Connect();
            Do("SIGNAL 1001");
            Call("BtnSigInspect_Click");
            var monitor = Application.OpenForms.OfType<SignalsOnlineForm>().Single();
            var rows = UI.Find<DataGridView>(monitor, g => true);
            // The monitor lists the three signals named in the SIGNALS section of Sample, in that
            // order.
            Assert.Equal(new[] { "o_lamp", "i_part", "int_busy" }, rows.Rows.Cast<DataGridViewRow>().Select(r => ((IdentData)r.DataBoundItem).NameArray));
            Call(monitor, "BtnEnableInspect_Click");
            Func<int, double> state = i => ((IdentData)rows.Rows[i].DataBoundItem).AktValues[0];
            // Signal 1001, set by Do, is i_part in row 1; o_lamp in row 0 stays 0.
            Assert.True(Until(() => state(1) == 1));
            Assert.Equal(0, state(0));
            rows.ClearSelection();
            rows.Rows[0].Selected = true;
            rows.Rows[2].Selected = true;
            Call(monitor, "BtnSet_Click");
            // Setting rows 0 and 2 switches signals 2 and 2001 on the controller, both reading -1.
            Assert.Equal("-1 -1", Type("SIG(2),SIG(2001)"));
            Assert.True(Until(() => state(0) == 1 && state(2) == 1));
            Call(monitor, "BtnClose_Click");
            Assert.False(monitor.Visible);
        }

        [Fact]
        public void TheRobotsIdentifiersAreShownAndTheChosenOnesTakenIntoTheProject()
        {
            Connect();
            // extra exists only on the controller, and count there (4) differs from the project's
            // 3.
            Do("extra = 5", "count = 4");
            Call("MnuIdentOnline_Click");
            var online = Application.OpenForms.OfType<IdentifierOnlineForm>().Single();
            var grid = UI.Find<DataGridView>(online, g => true);
            Assert.True(Until(() => grid.Rows.Count > 0));
            UI.Field<ToolStripButton>(online, "BtnReals").PerformClick();
            var rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => ((IdentData)r.DataBoundItem).NameArray);
            Assert.Equal(4, ((IdentData)rows["count"].DataBoundItem).Value01);
            grid.ClearSelection();
            rows["extra"].Selected = true;
            Call(online, "BtnDownload_Click");
            // Downloading the selected row adds extra to the project with the controller's value.
            Assert.Equal(5, Ident("extra").Value01);
            // Refresh reads the robot again as often as it is pressed; what was taken stays the project's and is saved.
            for (int i = 0; i < 2; i++)
            {
                Call(online, "BtnRefresh_Click");
                online.Refresh();
            }
            // After two refreshes the grid still shows the controller's 4 for count.
            Assert.Equal(4, ((IdentData)grid.Rows.Cast<DataGridViewRow>().Single(r => ((IdentData)r.DataBoundItem).NameArray == "count").DataBoundItem).Value01);
            // A bool shows ticked at TRUE (-1) only.
            UI.Field<ToolStripButton>(online, "BtnBools").PerformClick();
            Func<object> tick = () => grid.Rows[0].Cells["value01DataGridViewCheckBoxColumn"].FormattedValue;
            // b_done is 0 in Sample, so its box is clear until the controller holds -1.
            Assert.Equal(false, tick());
            Do("b_done = -1");
            Call(online, "BtnRefresh_Click");
            Assert.Equal(true, tick());
            main.SaveASFile(file);
            Assert.Contains("extra = 5", File.ReadAllText(file));
            online.Close();
            Assert.False(online.Visible);
        }

        // The editor tab of a tree node, as a double click in the tree opens it.
        T Tab<T>(As_Datei.NodeDataTyp type, string name = "") where T : Form
        {
            // Fakes a left double click on the node, which opens its editor in a new tab that
            // becomes the selected one.
            main.treeViewASDatei_NodeMouseDoubleClick(null, new TreeNodeMouseClickEventArgs(main.FindNode(type, name), MouseButtons.Left, 2, 0, 0));
            return Field<TabControl>("MainTabCntrl").SelectedTab.Controls.OfType<T>().Single();
        }

        TextBoxForm Editor(string program)
        {
            return Tab<TextBoxForm>(As_Datei.NodeDataTyp.Progs, program);
        }

        // The list of a table editor with the named rows selected (the first one current).
        static DataGridView Select(Form editor, params string[] names)
        {
            var grid = UI.Find<DataGridView>(editor, g => g.Name == "DgvList");
            var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => names.Contains(((IdentData)r.DataBoundItem).NameArray)).ToList();
            // Making the first row current selects its cell, so the selection is cleared
            // afterwards and the named rows are selected again.
            grid.CurrentCell = rows[0].Cells[1];
            grid.ClearSelection();
            rows.ForEach(r => r.Selected = true);
            return grid;
        }

        static bool Yes(Form f)
        {
            // Returns false for any other form, so callers can chain it with another dialog check
            // in one condition.
            if (!f.GetType().Name.Contains("MessageBox")) return false;
            UI.Click(f, "Yes");
            return true;
        }

        // An item of the editor's context menu, right-clicked on the identifier.
        static void EditorMenu(TextBoxForm editor, string identifier, string handler)
        {
            // The editor's menu handlers take the identifier from the menu's Tag.
            UI.Field<ContextMenuStrip>(editor, "CmRechtsKlick").Tag = Ident(identifier);
            Call(editor, handler);
        }

        [Fact]
        public void WhileTheSourceIsInspectedTheEditorsTooltipShowsTheRobotsValue()
        {
            Connect();
            Do("count = 8");
            var editor = Editor("main");
            var box = UI.Field<FastColoredTextBoxNS.FastColoredTextBox>(editor, "TextBox");
            // The mouse resting on "count" in line 3.
            Func<string> tip = () =>
            {
                // The event args are built through their non-public constructor: place (2,3) in
                // the text and the word count.
                var e = (FastColoredTextBoxNS.ToolTipNeededEventArgs)Activator.CreateInstance(typeof(FastColoredTextBoxNS.ToolTipNeededEventArgs),
                    BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { new FastColoredTextBoxNS.Place(2, 3), "count" }, null);
                typeof(TextBoxForm).GetMethod("TextBox_ToolTipNeeded", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { box, e });
                return e.ToolTipText;
            };
            Assert.DoesNotContain("[8]", tip());
            Call("MnuSrcInspect_Click");
            // The robot's value, 8, shows in brackets only while source inspection is on.
            Assert.Contains("[8]", tip());
            Call("MnuSrcUninspect_Click");
            Assert.DoesNotContain("[8]", tip());
        }

        [Fact]
        public void InTheEditorAPointIsTaughtWhereTheRobotIsOrRelativeToAnotherPoint()
        {
            Connect();
            Do("ZPOW ON", "DO LMOVE TRANS(150,20,30,0,0,0)");
            var editor = Editor("main");
            // Teaching asks for confirmation first; afterwards both the controller and the project
            // hold 150 20 30.
            UI.Answer(f => Yes(f), () => EditorMenu(editor, "pick", "MnuCurPos_Click"));
            Assert.Equal("150 20 30", Type("DEXT(pick,1),DEXT(pick,2),DEXT(pick,3)"));
            Assert.Equal(new double[] { 150, 20, 30 }, Ident("pick").Values.Take(3));
            // ref1 lies at x 100, turned 90 degrees: the robot is 20 before it along its y axis, 50 along its x.
            UI.Answer(f => { if (f is SelectReferencePointForm r) { r.Id = Ident("ref1"); Ok(f); } }, () => EditorMenu(editor, "pick", "MnuCurRelPos_Click"));
            Assert.Equal("20 -50 30", Type("DEXT(pick,1),DEXT(pick,2),DEXT(pick,3)"));
            Assert.Equal(new double[] { 20, -50, 30 }, Ident("pick").Values.Take(3));
        }

        [Fact]
        public void FromTheEditorTheRobotMovesToAPointOrToItRelativeToAFrame()
        {
            Connect();
            var editor = Editor("main");
            UI.Answer(f => { if (f is MoveToPointForm) Ok(f); }, () => EditorMenu(editor, "pick", "MnuMoveToPoint_Click"));
            // The editor moves at speed 10, after the same reset and power on as the move window.
            Assert.Equal(new[] { "ERESET", "ZPOW ON", "DO SPEED 10", "DO ACCEL 100", "DO DECEL 100", "DO JMOVE pick" }, Sent());
            Assert.Equal("100 200 300", Type("DEXT(HERE,1),DEXT(HERE,2),DEXT(HERE,3)"));
            UI.Answer(f =>
            {
                if (!(f is MoveToPointForm)) return;
                var frame = UI.Find<ComboBox>(f, c => c.Name == "CBoxFrame");
                frame.SelectedItem = "ref1";
                Ok(f);
            }, () => EditorMenu(editor, "pick", "MnuMoveToPoint_Click"));
            Assert.Equal("DO JMOVE ref1 + pick", Sent().Last());
            // ref1 at 100 0 0 turned 90 degrees, plus pick at 100 200 300: x = 100 - 200 = -100, y
            // = 0 + 100 = 100, z = 300.
            Assert.Equal("-100 100 300", Type("DEXT(HERE,1),DEXT(HERE,2),DEXT(HERE,3)"));
        }

        [Fact]
        public void FromTheEditorSignalsBooleansAndValuesAreChangedOnTheRobot()
        {
            Connect();
            var editor = Editor("main");
            // int_busy holds 2001 in Sample, so its set and reset switch SIG(2001).
            EditorMenu(editor, "int_busy", "MnuSigSet_Click");
            Assert.Equal("-1", Type("SIG(2001)"));
            EditorMenu(editor, "int_busy", "MnuSigReset_Click");
            Assert.Equal("0", Type("SIG(2001)"));
            EditorMenu(editor, "b_done", "MnuSetTrue_Click");
            Assert.Equal("-1", Type("b_done"));
            EditorMenu(editor, "b_done", "MnuSetFalse_Click");
            Assert.Equal("0", Type("b_done"));
            UI.Answer(f =>
            {
                if (!(f is ChangeVarValueForm)) return;
                var value = UI.Find<TextBox>(f, t => t.Name == "TbNew");
                When(() => value.Text != "", () => { value.Text = "42"; Ok(f); });
            }, () => EditorMenu(editor, "count", "MnuChangeVal_Click"));
            Assert.Equal("42", Type("count"));
        }

        [Fact]
        public void FromTheEditorTheProgramIsExecutedOrPrimed()
        {
            Connect();
            var editor = Editor("main");
            UI.Answer(f => { if (f is ExecProgForm) Ok(f); }, () => Call(editor, "ProgExecute"));
            // Executing from the editor sends the same sequence as the main-run menu.
            Assert.Equal(new[] { "ABORT", "KILL", "ERESET", "ZPOW ON", "EXECUTE main" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("1", Type("TASK(1)"));
            Do("ABORT", "KILL");
            Call(editor, "BtnPrime_Click");
            Assert.Equal(new[] { "PRIME main" }, Sent());
            // Priming leaves task 1 at 0 until the controller's own EXECUTE starts it.
            Assert.Equal("0", Type("TASK(1)"));
            Do("EXECUTE");
            Assert.Equal("1", Type("TASK(1)"));
        }

        [Fact]
        public void ThePointsEditorTeachesTheSelectedPointsMovesToOneAndTeachesOneRelative()
        {
            Connect();
            Do("ZPOW ON", "DO LMOVE TRANS(150,20,30,0,0,0)");
            var points = Tab<ZalriTec.TabEditors.TransForm>(As_Datei.NodeDataTyp.Trans);
            Select(points, "pick", "ref1");
            UI.Answer(f => Yes(f), () => Call(points, "BtnCurPos_Click"));
            // Both selected points are taught with HERE; sorting compares them regardless of the
            // order they were sent in.
            Assert.Equal(new[] { "HERE pick", "HERE ref1" }, Sent().Where(c => !c.StartsWith("TYPE")).OrderBy(c => c));
            Assert.Equal("150 150", Type("DEXT(pick,1),DEXT(ref1,1)"));
            Assert.Equal(new double[] { 150, 20, 30 }, Ident("ref1").Values.Take(3));
            // Only the controller's ref1 is reset; the project still holds 150 20 30 for it.
            Do("POINT ref1 = TRANS(100,0,0,0,0,90)");
            Select(points, "pick");
            UI.Answer(f => { if (!Yes(f) && f is SelectReferencePointForm r) { r.Id = Ident("ref1"); Ok(f); } }, () => Call(points, "BtnRelPos_Click"));
            // The result, 20 -50 30, matches ref1 as the controller holds it (100 0 0 turned 90),
            // not the project's copy.
            Assert.Equal("20 -50 30", Type("DEXT(pick,1),DEXT(pick,2),DEXT(pick,3)"));
            Assert.Equal(new double[] { 20, -50, 30 }, Ident("pick").Values.Take(3));
            Select(points, "ref1");
            UI.Answer(f => { if (f is MoveToPointForm) Ok(f); }, () => Call(points, "BtnMoveTo_Click"));
            Assert.Equal("100 0 0", Type("DEXT(HERE,1),DEXT(HERE,2),DEXT(HERE,3)"));
        }

        // The frame builder has the controller build the frame from the four points and takes the frame's own line back,
        // not that of a point listed before it whose name holds the frame's (grip for rip).
        [Fact]
        public void TheFrameBuilderTakesTheFrameTheControllerBuilt()
        {
            Connect();
            var frame = new IdentData { Name = "rip", Typ = As_Datei.ASTypes.Trans };
            using (var builder = new ZalriTec.FrameBuilder.FrameBuilderForm { FrameId = frame })
            {
                builder.Show();
                string[] points = { "pick", "table", "ref1", "pick" };
                for (int i = 0; i < 4; i++) builder.SetPkt(i, Ident(points[i]), false);
                // The question is answered Yes, the closing note OK.
                UI.Answer(f => { if (f.GetType().Name.Contains("MessageBox")) (UI.Find<Button>(f, b => b.Text == "Yes") ?? UI.Find<Button>(f, b => b.Text == "OK")).PerformClick(); },
                    () => Call(builder, "BtnAccept_Click"));
            }
            // The frame's first three values equal what the controller reports for rip.
            Assert.Equal(Type("DEXT(rip,1),DEXT(rip,2),DEXT(rip,3)").Split(' ').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)),
                frame.Values.Take(3));
        }

        [Fact]
        public void TheToolAndBaseEditorsSetTheRobotsCurrentOneAndTakeItsValues()
        {
            Connect();
            var tools = Tab<ZalriTec.TabEditors.ToolsForm>(As_Datei.NodeDataTyp.Tools);
            Select(tools, "grip");
            Call(tools, "BtnSetTool_Click");
            // Setting grip as the tool makes TOOL end with its values, 150 in Z.
            Assert.EndsWith("150.000     0.000     0.000     0.000", Do("TOOL"));
            Do("POINT t2 = TRANS(1,2,3,0,0,0)", "TOOL t2");
            Call(tools, "BtnGetCurrTool_Click");
            // Reading the current tool (t2 after the Do) copies its 1 2 3 into the selected grip.
            Assert.Equal(new double[] { 1, 2, 3 }, Ident("grip").Values.Take(3));
            var bases = Tab<ZalriTec.TabEditors.BaseForm>(As_Datei.NodeDataTyp.Base);
            Select(bases, "table");
            Call(bases, "BtnSetBase_Click");
            Assert.EndsWith("1000.000     0.000     0.000     0.000     0.000    90.000", Do("BASE"));
            Do("BASE t2");
            Call(bases, "BtnGetCurrBase_Click");
            // The base editor copies the current base t2 into table in the same way, all six
            // values.
            Assert.Equal(new double[] { 1, 2, 3, 0, 0, 0 }, Ident("table").Values.Take(6));
        }

        [Fact]
        public void AloneIsSent()
        {
            Connect();
            Call("BtnAllone_Click");
            Assert.Equal(new[] { "ALONE" }, Sent());
        }

        /// <summary>
        /// A terminal that collects each written line in Text and answers "1" to every question.
        /// </summary>
        class Silent : ITerminal
        {
            public string Text = "";

            public void WriteLine(string text)
            {
                Text += text + "\n";
            }

            public string Ask(string question)
            {
                return "1";
            }
        }
    }
}

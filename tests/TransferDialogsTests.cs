/*
 * Drives the program's connection, transfer and controller dialogs as a user would and checks the
 * values they leave in their public properties. Each test first calls Connect, which puts a
 * CommThread that was never constructed into the static MainForm.CommThr and resets InitManager's
 * stored task order and connections, and some tests also load SampleFile into MainForm.AsDatei.
 * Each dialog is then opened with Show, its controls are set, its buttons are pressed through UI,
 * and its properties are read. Because CommThr, AsDatei and InitManager.Instance are shared across
 * the process, a dialog sees whatever the last Connect and SampleFile calls left there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using As_Datei;
using RoboterConnection;
using Xunit;
using ZalriTec;

namespace Tests
{
    // The choices the connection, transfer and controller dialogs hand to their callers, set the
    // way a user sets them. The callers turn DoKill1/DoKill2/DoNumKill and DoPcKill[i] with
    // To.Order[i] into ABORT/KILL, NUMABORT/NUMKILL and PCABORT n:/PCKILL n: (MainForm.MenusAndTabStrip.cs).
    public class TransferDialogsTests
    {
        // The connected controller as the dialogs read it (its robot type; "WD" = dual-arm), and
        // the program's settings (read from the shipped data files of the test's data folder) with the
        // given stored connections and no stored task order.
        static void Connect(string robotType, params string[] connections)
        {
            // GetUninitializedObject makes the instance without running any CommThread
            // constructor, so every field keeps its default except the ones set below.
            var ct = (CommThread)FormatterServices.GetUninitializedObject(typeof(CommThread));
            // The private field is found by its exact name; if that field were renamed, GetField
            // would return null and the SetValue call would throw.
            typeof(CommThread).GetField("_RobotType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ct, robotType);
            // The program's error window lists MainForm.CommThr's errors when a load reports some (CommThreadTests).
            ct.ProgErrors = new Dictionary<int, ProgErrorMessage>();
            // This replaces the worker that TheProgram.Main set up; Main puts its own back
            // whenever it is read.
            MainForm.CommThr = ct;
            // An empty order list means each test starts from the default task order 1 to 5, not
            // from an order saved by an earlier test.
            InitManager.Instance.TOrderList = new Dictionary<int, TaskOrder>();
            // Each entry holds a name, an IP address or COM port, and a port or baud rate,
            // separated by newlines, as the connection test reads them back.
            InitManager.Instance.SavedConnections = connections.ToList();
        }

        // The open AS file (IdentData reads its number culture).
        static ASDatei SampleFile()
        {
            // The file is stored in MainForm.AsDatei as well as returned, because the dialogs and
            // Generate read it from there.
            var ad = MainForm.AsDatei = new ASDatei();
            ad.Comment = new List<string> { ".* Cell 4" };
            ad.NetConf = ".NETCONF  192.168.0.2";
            ad.Sections.Add(0, new List<string> { ".ROBOTDATA1", "ZROBOT.TYPE 1 1", ".END" });
            ad.Sections.Add(1, new List<string> { ".SYSDATA", "ZSPEED 10", ".END" });
            var p1 = new IdentData { Name = "p1", Typ = ASTypes.Trans };
            ad.IdentList.Add(p1);
            var main = new IdentData { Name = "main", Typ = ASTypes.Program };
            main.PrgCode = ".PROGRAM main()\r\n  HOME\r\n.END";
            ad.PrgList.Add(0, main);
            return ad;
        }

        [Fact]
        public void SendingTheFileSendsTheChosenPartsAndStopsEveryTask()
        {
            Connect("RS007N");
            SampleFile();
            // The mode is set in the initializer, so it is already in place when Show lays out the
            // parts.
            using (var sel = new ASSelect { Mode = ASSelectMode.SendToRobot })
            {
                // Show returns at once, unlike ShowDialog, so the test can work the controls while
                // the form is open.
                sel.Show();
                var parts = UI.Get<CheckedListBox>(sel, "ClbParts");
                // The robot's own system data is not sent unless it is chosen.
                parts.SetItemChecked(parts.Items.IndexOf(".SYSDATA"), true);
                // Unchecking .TRANS leaves out the point p1, which is checked for further down.
                parts.SetItemChecked(parts.Items.IndexOf(".TRANS"), false);
                UI.Press(sel, "BtnOk");

                Assert.Equal(DialogResult.OK, sel.DialogResult);
                // Generate with the dialog's SelList gives the text that a send would transfer.
                string sent = MainForm.AsDatei.Generate(sel.SelList, IDECmntType.ProgCmnt);
                Assert.Contains("ZSPEED 10", sent);
                Assert.Contains(".PROGRAM main()", sent);
                Assert.DoesNotContain(".ROBOTDATA1", sent);
                Assert.DoesNotContain(".NETCONF", sent);
                Assert.DoesNotContain("Cell 4", sent);
                Assert.DoesNotContain(".TRANS", sent);

                // With nothing changed, the dialog stops foreground task 1 and the numeric
                // programs, and all five background tasks in order 1 to 5.
                Assert.True(sel.DoKill1 && sel.DoNumKill && !sel.DoKill2 && !sel.MotorOff && !sel.DeleteUnused);
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, sel.To.Order);
                Assert.Equal(5, sel.DoPcKill.Count(k => k));
            }
        }

        [Fact]
        public void ExportOffersEveryPartAndWritesWhatIsLeftChecked()
        {
            Connect("RS007N");
            SampleFile();
            using (var sel = new ASSelect { Mode = ASSelectMode.Export })
            {
                sel.Show();
                var parts = UI.Get<CheckedListBox>(sel, "ClbParts");
                // In export mode every part starts checked.
                Assert.Equal(parts.Items.Count, parts.CheckedItems.Count);
                // OK is never pressed here: SelList already follows the checkbox a moment after it
                // changes.
                parts.SetItemChecked(parts.Items.IndexOf("Programs"), false);
                string text = MainForm.AsDatei.Generate(sel.SelList, IDECmntType.ExportCmnt);
                Assert.Contains(".ROBOTDATA1", text);
                Assert.Contains(".NETCONF", text);
                Assert.Contains("p1", text);
                Assert.DoesNotContain(".PROGRAM main()", text);
            }
        }

        [Fact]
        public void ATaskIsStoppedInTheOrderTheUserGivesAndTheOrderIsKept()
        {
            Connect("RS007N");
            using (var dlg = new LoadProgForm { IsTask = true, TaskNum = 3 })
            {
                dlg.Show();
                // AUTOSTART3.PC: only background task 3 is stopped, the foreground is left alone.
                Assert.False(dlg.DoKill1 || dlg.DoKill2 || dlg.DoNumKill);
                // Where((t, i) => DoPcKill[i]) keeps the task numbers whose stop flag is set, in
                // To.Order's order.
                Assert.Equal(new[] { 3 }, dlg.To.Order.Where((t, i) => dlg.DoPcKill[i]));

                var tasks = UI.Get<CheckedListBox>(dlg, "ClbTasks");
                // Index 0 is task 1. Index 2 is task 3, and two presses of BtnUp move it from
                // 1,2,3 to 1,3,2 and then to 3,1,2. The stop flags move with their tasks.
                tasks.SetItemChecked(0, true);
                tasks.SelectedIndex = 2;
                UI.Press(dlg, "BtnUp");
                UI.Press(dlg, "BtnUp");
                // The caller sends PCABORT for the checked tasks in To's order: 3, then 1.
                Assert.Equal(new[] { 3, 1, 2, 4, 5 }, dlg.To.Order);
                Assert.Equal(new[] { 3, 1 }, dlg.To.Order.Where((t, i) => dlg.DoPcKill[i]));
                // OK stores the new order, so the next LoadProgForm opens with 3,1,2,4,5.
                UI.Press(dlg, "BtnOk");
            }
            using (var dlg = new LoadProgForm())
            {
                dlg.Show();
                Assert.Equal(new[] { 3, 1, 2, 4, 5 }, dlg.To.Order);
                Assert.True(dlg.DoKill1);
                Assert.DoesNotContain(true, dlg.DoPcKill);
                // Task 5 is moved up and then Cancel is pressed. The next dialog still shows
                // 3,1,2,4,5, so Cancel throws the move away.
                UI.Get<CheckedListBox>(dlg, "ClbTasks").SelectedIndex = 4;
                UI.Press(dlg, "BtnUp");
                UI.Press(dlg, "BtnCancel");
            }
            using (var dlg = new LoadProgForm { IsNumPG = true })
            {
                dlg.Show();
                Assert.Equal(new[] { 3, 1, 2, 4, 5 }, dlg.To.Order);
                Assert.True(dlg.DoNumKill && !dlg.DoKill1);
            }
        }

        [Fact]
        public void ADualArmControllerHasTwoForegroundTasksAndEightBackgroundTasks()
        {
            // A "WD" robot type means a dual-arm controller: both foreground tasks are stopped and
            // there are eight background task slots.
            Connect("WD002N");
            using (var dlg = new LoadProgForm())
            {
                dlg.Show();
                Assert.True(dlg.DoKill1 && dlg.DoKill2);
                Assert.Equal(8, dlg.To.Order.Count);
                Assert.Equal(8, dlg.DoPcKill.Length);
            }
        }

        [Fact]
        public void ABackgroundProgramStartsInItsTaskAfterThatTaskIsStopped()
        {
            Connect("RS007N");
            // IsTask with StartBack 2 means a program bound to background task 2, so only that
            // task's stop flag is set.
            using (var dlg = new ExecProgForm { IsTask = true, StartBack = 2 })
            {
                dlg.Show();
                UI.Press(dlg, "BtnOk");
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.False(dlg.StartFore1 || dlg.StartFore2);
                Assert.Equal(2, dlg.StartBack);
                Assert.True(dlg.ErrorReset && dlg.MotorOn);
                Assert.False(dlg.DoKill1 || dlg.DoKill2);
                // The callers run PCKILL over TaskCount entries of DoPcKill and To.Order.
                Assert.Equal(dlg.To.Order.Count, dlg.TaskCount);
                Assert.Equal(new[] { 2 }, dlg.To.Order.Where((t, i) => dlg.DoPcKill[i]));
            }
            // The main program has no task: it starts in foreground task 1, which is stopped first.
            using (var dlg = new ExecProgForm { IsTask = false, StartBack = 0 })
            {
                dlg.Show();
                Assert.True(dlg.StartFore1 && dlg.DoKill1);
                Assert.DoesNotContain(true, dlg.DoPcKill);
                // Choosing a background start and task 4 clears both foreground starts.
                UI.Get<RadioButton>(dlg, "RbBack").Checked = true;
                UI.Get<NumericUpDown>(dlg, "NudBack").Value = 4;
                Assert.False(dlg.StartFore1 || dlg.StartFore2);
                Assert.Equal(4, dlg.StartBack);
            }
        }

        [Fact]
        public void AFolderOffersItsOwnKindOfProgramsAndReturnsTheCheckedOnesInListOrder()
        {
            Connect("RS007N");
            MainForm.AsDatei = new ASDatei();
            var main = new IdentData { Name = "main", Typ = ASTypes.Program };
            // In a TaskDir node only IsPC programs are listed, so main and n1 never show up. A
            // program's comment follows its name after " ; ".
            var a1 = new IdentData { Name = "autostart.pc", Typ = ASTypes.Program, IsPC = true };
            var a2 = new IdentData { Name = "autostart2.pc", Typ = ASTypes.Program, IsPC = true, Comment = "Conveyor" };
            var num = new IdentData { Name = "n1", Typ = ASTypes.Program, IsNumPg = true };
            using (var dlg = new SelectProgramsForm())
            {
                dlg.AllProgs.AddRange(new[] { main, a1, a2, num });
                // A program that is already in SelProgs starts out checked.
                dlg.SelProgs.Add(a2);
                dlg.Nd = new NodeData("Tasks", NodeDataTyp.TaskDir, ASTypes.None, ASSubTypes.None, 0);
                dlg.Show();
                var progs = UI.Get<CheckedListBox>(dlg, "ClbProgs");
                Assert.Equal(new object[] { "autostart.pc", "autostart2.pc ; Conveyor" }, progs.Items.Cast<object>());
                Assert.Equal(new object[] { "autostart2.pc ; Conveyor" }, progs.CheckedItems.Cast<object>());
                progs.SetItemChecked(0, true);
                UI.Press(dlg, "BtnOk");
                // The result keeps list order: a1 comes before a2, even though a2 was chosen
                // first.
                Assert.Equal(new[] { a1, a2 }, dlg.SelProgs);
            }
        }

        [Fact]
        public void TheConnectionIsTheStoredOneTheUserPicksOrTheOneTheFileStores()
        {
            Connect("RS007N", "Cell 1\n192.168.0.2\n23", "Bench\nCOM3\n9600");
            using (var dlg = new ConnectionForm(null))
            {
                dlg.Show();
                // Until a stored connection is picked, OK stays disabled and IpCom is empty.
                Assert.False(UI.Get<Button>(dlg, "BtnOk").Enabled);
                Assert.Equal("", dlg.IpCom);
                // Picking the second row copies its three fields into ConName, IpCom and PortRate.
                UI.Get<ListView>(dlg, "LvConnections").Items[1].Selected = true;
                Assert.True(UI.Get<Button>(dlg, "BtnOk").Enabled);
                Assert.Equal(new[] { "Bench", "COM3", "9600" }, new[] { dlg.ConName, dlg.IpCom, dlg.PortRate });
            }
            // QuickConnectForm starts from the connection stored in the open file. Editing the
            // address box changes only IpCom.
            MainForm.AsDatei = new ASDatei { ConnectionName = "Cell 1", ConnectionComIP = "192.168.0.2", ConnectionBaudPort = "23" };
            using (var dlg = new QuickConnectForm())
            {
                dlg.Show();
                UI.Get<TextBox>(dlg, "TbIpCom").Text = "192.168.0.3";
                Assert.Equal(new[] { "Cell 1", "192.168.0.3", "23" }, new[] { dlg.ConName, dlg.IpCom, dlg.PortRate });
            }
        }

        [Fact]
        public void SpeedsAndArmsOutsideWhatTheDialogOffersAreShownAsTheNearestChoice()
        {
            Connect("WD002N");
            // An unreadable TYPE mspeed reply reaches the dialog as 0.
            using (var dlg = new MonitorspeedForm { _Mspeed1 = 0, _Mspeed2 = 130 })
            {
                // The speeds 0 and 130 come back as 1 and 100, the ends of the range the dialog
                // offers.
                dlg.Show();
                UI.Press(dlg, "BtnOk");
                Assert.Equal(1, dlg._Mspeed1);
                Assert.Equal(100, dlg._Mspeed2);
            }
            // Rows taught on different arms give the preset 0.
            using (var dlg = new GetArmNrForm { ArmNr = 0 })
            {
                // The preset arm 0 comes back as arm 1.
                dlg.Show();
                UI.Press(dlg, "BtnOk");
                Assert.Equal(1, dlg.ArmNr);
            }
            using (var dlg = new GetArmNrFormPrime { ArmNr = 2 })
            {
                // The Prime variant keeps arm 2 as it was given.
                dlg.Show();
                UI.Press(dlg, "BtnOk");
                Assert.Equal(2, dlg.ArmNr);
            }
        }
    }
}

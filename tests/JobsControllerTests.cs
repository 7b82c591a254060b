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
    // The controller commands and the monitoring jobs (groups I, J and the robot items of the editors), as the user
    // reaches them in the main window, against a stand-in controller of the test's own.
    public class JobsControllerTests : IDisposable
    {
        const string Sample =
            ".PROGRAM main()\r\n\tSPEED 10\r\n\tJMOVE #home\r\n.END\r\n" +
            ".PROGRAM autostart2.pc()\r\n\tSIGNAL 2001\r\n.END\r\n" +
            ".PROGRAM numpg()\r\n\tSIGNAL 2002\r\n.END\r\n" +
            ".TRANS\r\npick 100.000000 200.000000 300.000000 0.000000 90.000000 0.000000\r\n.END\r\n" +
            ".JOINTS\r\n#home 0.000000 0.000000 0.000000 0.000000 0.000000 0.000000\r\n.END\r\n" +
            ".REALS\r\ncount = 3\r\n.END\r\n";

        readonly Controller robot = new Controller();
        readonly Server server;
        readonly MainForm main = TheProgram.Main;

        public JobsControllerTests()
        {
            server = new Server(robot);
        }

        public void Dispose()
        {
            if (MainForm.CommThr.IsConnected) Call("Disconnect");
            server.Stop();
        }

        // The project (the sample, or the given AS text) open, the same on the controller, and the program connected to it.
        void Connect(string robotType = null, string asText = Sample)
        {
            if (robotType != null) robot.RobotType = robotType;
            robot.Load(asText, null, new Silent());
            int port = server.Start(0);
            string path = Path.Combine(Path.GetTempPath(), "jobs-controller.as");
            File.WriteAllText(path, asText);
            main.OpenASFile(path, "");
            Assert.Equal(0, main.ConnectToRobot("Stand-in", "127.0.0.1", port.ToString()));
            robot.Received.Clear();
        }

        // A handler of the main window, as its menu item or button calls it.
        void Call(string handler)
        {
            MethodInfo m = typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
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
                robot.Received.RemoveAt(robot.Received.Count - 1);
            }
            return t.Text.Trim();
        }

        // The commands the controller received since the last call (without the program's flush and message switches).
        string[] Sent()
        {
            string[] sent = robot.Received.Where(c => c.Length > 0 && !c.StartsWith("MESSAGES")).ToArray();
            robot.Received.Clear();
            return sent;
        }

        // The tree node of the project's program of that name, as the context menu of the tree holds it.
        void SelectNode(string name, As_Datei.NodeDataTyp type = As_Datei.NodeDataTyp.Progs)
        {
            var menu = (ContextMenuStrip)typeof(MainForm).GetField("CmASFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            menu.Tag = main.FindNode(type, name);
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
            Assert.Equal(new[] { "HOLD", "ZPOW OFF" }, Sent());
        }

        [Fact]
        public void ErrorResetResetsBothArmsOfADualArmRobot()
        {
            Connect("WD002N-A001");
            Call("MnuErrReset_Click");
            Assert.Equal(new[] { "ERESET", "ERESET 2:" }, Sent());
        }

        [Fact]
        public void HoldAndContinueReachTheArmsTheUserPicks()
        {
            Connect("WD002N-A001");
            Do("ZPOW ON", "EXECUTE main", "EXECUTE 2:main");
            UI.Answer(f => { if (f is SelectArmsForm) { UI.Find<CheckBox>(f, c => c.Name == "CbLowerArm").Checked = false; Ok(f); } },
                () => Call("BtnHold_Click"));
            Assert.Equal(new[] { "1", "2" }, new[] { Type("TASK(1)"), Type("TASK(2)") });
            UI.Answer(f => { if (f is SelectArmsForm) Ok(f); }, () => Call("BtnContinue_Click"));
            Assert.Equal(new[] { "1", "1" }, new[] { Type("TASK(1)"), Type("TASK(2)") });
        }

        [Fact]
        public void AbortAndKillStopTheTasksTheUserPicks()
        {
            Connect();
            Do("ZPOW ON", "EXECUTE main", "PCEXECUTE 2: autostart2.pc", "NUMEXECUTE");
            UI.Answer(f => { if (f is KillForegroundForm) { UI.Find<RadioButton>(f, r => r.Name == "RbKill").Checked = true; Ok(f); } },
                () => Call("MnuKillForeground_Click"));
            Assert.Equal(new[] { "ABORT", "KILL" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("0", Type("TASK(1)"));
            // The background tasks of the tasks folder: only aborted.
            SelectNode("", As_Datei.NodeDataTyp.TaskDir);
            UI.Answer(f => { if (f is KillTasksForm) Ok(f); }, () => Call("MnuAbort_Click"));
            Assert.Contains("PCABORT 2:", Sent());
            Assert.Equal("2", Type("TASK(1002)"));
            UI.Answer(f => { if (f.GetType().Name.Contains("MessageBox")) UI.Click(f, "Yes"); }, () => Call("MnuKillNumPG_Click"));
            Assert.Equal(new[] { "NUMABORT", "NUMKILL" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("0", Type("TASK(6002)"));
        }

        [Fact]
        public void RunningTheMainProgramStopsTheForegroundResetsPowersOnAndExecutesIt()
        {
            Connect();
            MainForm.AsDatei.PrgList.Values.Single(p => p.Name == "main").IsMain = true;
            Do("ZPOW ON", "EXECUTE main");
            UI.Answer(f => { if (f is ExecProgForm) Ok(f); }, () => Call("MnuMainRun_Click"));
            Assert.Equal(new[] { "ABORT", "KILL", "ERESET", "ZPOW ON", "EXECUTE main" }, Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("1", Type("TASK(1)"));
        }

        [Fact]
        public void TheSelectedProgramIsExecutedInItsTaskOrPrimedOnTheArmTheUserPicks()
        {
            Connect("WD002N-A001");
            SelectNode("autostart2.pc", As_Datei.NodeDataTyp.Tasks);
            UI.Answer(f => { if (f is ExecProgForm) Ok(f); }, () => Call("MnuProgExec_Click"));
            Assert.Equal(new[] { "PCABORT 2:", "PCKILL 2:", "ERESET", "ERESET 2:", "ZPOW ON", "PCEXECUTE 2: autostart2.pc" },
                Sent().Where(c => !c.StartsWith("TYPE")));
            Assert.Equal("1", Type("TASK(1002)"));
            SelectNode("main");
            UI.Answer(f => { if (f is GetArmNrFormPrime) { UI.Find<RadioButton>(f, r => r.Name == "RbArm2").Checked = true; Ok(f); } },
                () => Call("MnuProgPrime_Click"));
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
            Assert.Equal(30, shown);
            Assert.Equal("75", Type("mspeed"));
        }

        [Fact]
        public void AloneIsSent()
        {
            Connect();
            Call("BtnAllone_Click");
            Assert.Equal(new[] { "ALONE" }, Sent());
        }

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

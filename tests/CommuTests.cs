/*
 * Each test gets its own Controller served by a Server on a free loopback port, a Commu built on a
 * TCP connection string, and a temp folder of its own. The tests connect, then drive command,
 * load, save and the log, and read status codes, LoadSaveMsg and the reply lines that cmdInquiry
 * collects in lines. Controller questions go to asInquiry or cmdInquiry, and the tests check which
 * of the two gets them. Dispose releases the Commu, then the server, then the folder, so no test
 * sees another's files or link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using IxnoTec;
using RobotController;
using Xunit;

namespace Tests
{
    // IxnoTec.Commu against the stand-in controller on loopback, the way CommThread drives it.
    public class CommuTests : IDisposable
    {
        /// <summary>
        /// One program plus one TRANS and one JOINTS entry. The load, save and question tests reuse
        /// these texts, and the question test changes JMOVE to LMOVE to give a differing version of
        /// main.
        /// </summary>
        private const string Program = ".PROGRAM main()\r\n\tJMOVE #home\r\n\tcounter = counter + 1\r\n.END\r\n";
        private const string Points = ".TRANS\r\nplace 500.0 0.0 300.0 0.0 180.0 0.0\r\n.END\r\n.JOINTS\r\n#home 0 0 -90 0 -90 0\r\n.END\r\n";

        private readonly Server server;
        private readonly int port;
        private readonly Commu commu;
        private readonly List<string> lines = new List<string>();
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test instance gets a folder
        /// name of its own; Dispose deletes it with everything the test wrote.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "CommuTests_" + Guid.NewGuid().ToString("N"));

        public CommuTests()
        {
            Directory.CreateDirectory(dir);
            server = new Server(new Controller());
            // Port 0 lets the system pick a free port, and Start returns that number; Conn puts it
            // into every connection string.
            port = server.Start(0);
            commu = new Commu(Conn("as"));
            // Every reply line the controller sends for a command is appended to lines, and tests
            // read lines.Last(); the handler returns false and leaves resp untouched.
            commu.cmdInquiry = (string msg, ref string resp) => { lines.Add(msg); return false; };
        }

        public void Dispose()
        {
            // The Commu is released while the server still listens; the folder goes last, after
            // every file handle in the test is closed.
            commu.Dispose();
            server.Stop();
            Directory.Delete(dir, true);
        }

        private string Conn(string login) => string.Format("TCP {0}@127.0.0.1 {1} 3000 1", login, port);

        /// <summary>
        /// Writes the text into the test's folder and returns the full path, which is the form load
        /// and save take.
        /// </summary>
        private string File(string name, string text)
        {
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ConnectsAndHandsTheReplyOfACommandToCmdInquiry()
        {
            // connect returns 0 on success; the other tests show -2 for a refused login and -1
            // when nothing listens.
            Assert.Equal(0, commu.connect(Conn("as")));
            Assert.True(commu.IsConnected);

            // command returns an ArrayList whose first item is the status: 0 here, 1 for a
            // controller error, -1 once the link is gone.
            Assert.Equal(0, (int)commu.command("speed_val = 75")[0]);
            ArrayList reply = commu.command("TYPE speed_val, SYSDATA (Language)");

            Assert.Equal(0, (int)reply[0]);
            // The two TYPE expressions come back as one line, "75" for the variable just set and
            // "2" for the language value the controller reports.
            Assert.Equal("75 2", lines.Last());
            Assert.True(commu.disconnect());
            Assert.False(commu.IsConnected);
        }

        [Fact]
        public void LoadThenSaveGivesTheProgramAndPointsBack()
        {
            commu.connect(Conn("as"));
            var progress = new List<int>();
            // The progress callback receives each value the load reports, and the test keeps only
            // those values.
            commu.progress = (val, total) => progress.Add(val);

            Assert.Equal(0, commu.load(File("send.as", Program + Points)));
            Assert.Contains("File load completed.", commu.LoadSaveMsg);
            // The last progress call of a finished load carries -1.
            Assert.Equal(-1, progress.Last());

            string prog = Path.Combine(dir, "prog.as"), points = Path.Combine(dir, "points.as");
            // "/P/SEL" with a program name saves that program; "/L" with no name saves the point
            // blocks, as the second comparison shows.
            Assert.Equal(0, commu.save(prog, "main", "/P/SEL"));
            Assert.Equal(0, commu.save(points, "/L", ""));
            Assert.Equal(Program, System.IO.File.ReadAllText(prog));
            // The controller writes numbers back with six decimals, so the saved points are not
            // the loaded text, while the program comes back byte for byte.
            Assert.Equal(".TRANS\r\nplace 500.000000 0.000000 300.000000 0.000000 180.000000 0.000000\r\n.END\r\n"
                + ".JOINTS\r\n#home 0.000000 0.000000 -90.000000 0.000000 -90.000000 0.000000\r\n.END\r\n",
                System.IO.File.ReadAllText(points));
        }

        [Fact]
        public void ConnectTellsARefusedLoginFromNoController()
        {
            // The refused login and the missing listener give different codes, -2 and -1, and
            // neither leaves the Commu connected.
            Assert.Equal(-2, commu.connect(Conn("khidl")));
            Assert.False(commu.IsConnected);

            server.Stop();
            Assert.Equal(-1, commu.connect(Conn("as")));
        }

        // The controller's questions: answered from the callbacks, or left for the user when they give no answer.
        [Fact]
        public void QuestionsAreAnsweredFromTheCallbacks()
        {
            commu.connect(Conn("as"));
            Assert.Equal(0, commu.load(File("main.as", Program + Points)));
            commu.command("ZPOW ON");
            // main now runs, so loading a changed main makes the controller ask what to do with
            // the running program.
            commu.command("EXECUTE main");

            var asked = new List<string>();
            // asInquiry receives the whole question, including its numbered options, and its
            // return string is sent as the answer; here the answer is "3" and a newline.
            commu.asInquiry = msg => { asked.Add(msg); return "3\n"; };
            Assert.Equal(0, commu.load(File("again.as", Program.Replace("JMOVE", "LMOVE"))));
            Assert.Contains("1:Release program", asked.Single());
            Assert.Contains("main skipped.", commu.LoadSaveMsg);

            commu.command("ABORT");
            Assert.Equal(0, (int)commu.command("KILL")[0]);
            // cmdInquiry returns false for the KILL confirmation, so the question stays open; the
            // next command, "1", is what answers it.
            Assert.Contains("Are you sure", lines.Last());
            commu.command("1");
            commu.command("TYPE TASK (1)");
            // After the confirmed kill, task 1 reads 0.
            Assert.Equal("0", lines.Last());
        }

        [Fact]
        public void ErrorsOfTheControllerAreTold()
        {
            commu.connect(Conn("as"));

            // A controller error makes the status 1, and the error text, with its code in
            // brackets, reaches cmdInquiry.
            Assert.Equal(1, (int)commu.command("TYPE nothing")[0]);
            Assert.StartsWith("(E0102)", lines.Last());

            string bad = ".PROGRAM bad()\r\n\tJMOVE (#home\r\n.END\r\n.REALS\r\nx = ?\r\n.END\r\n";
            Assert.Equal(1, commu.load(File("bad.as", bad)));
            Assert.Contains("File load completed. (2 errors)", commu.LoadSaveMsg);
            // The message repeats the faulty step with its number and puts the caret, with the
            // error code, under the column that failed.
            Assert.Contains("  1  JMOVE (#home\r\n" + new string(' ', 11) + "^(P1001)", commu.LoadSaveMsg);
            Assert.Contains("(P1020) Line:5 ", commu.LoadSaveMsg);
        }

        [Fact]
        public void LogHoldsAHeaderOfThreeLinesAndTheTraffic()
        {
            commu.connect(Conn("as"));
            string log = Path.Combine(dir, "log.txt");
            // stopLog returns false when no log is running and true when it closed one.
            Assert.False(commu.stopLog());

            commu.startLog(log);
            commu.load(File("p.as", Program));
            commu.command("TYPE 1+");
            Assert.True(commu.stopLog());

            string[] text = System.IO.File.ReadAllLines(log);
            Assert.Matches("^=+ RCC LOG =+$", text[0]);
            Assert.Matches("^=+$", text[2]);
            // After the three header lines the log holds "LOAD" with the program's length in
            // characters, the load message, then each typed command prefixed with ">". The program
            // text itself is not logged.
            Assert.Equal(new[] { "LOAD " + Program.Length, "File load completed.", ">TYPE 1+" }, text.Skip(3).Take(3));
            Assert.DoesNotContain(text, l => l.Contains("JMOVE"));
        }

        [Fact]
        public void ALostLinkIsSeen()
        {
            commu.connect(Conn("as"));
            server.Stop();
            // Polls for up to 100 × 10 ms = 1 s until the Commu notices the closed socket on its
            // own.
            for (int i = 0; i < 100 && commu.IsConnected; i++) Thread.Sleep(10);

            Assert.False(commu.IsConnected);
            // Once the loss is seen, a command is not sent and returns -1.
            Assert.Equal(-1, (int)commu.command("ID")[0]);
        }
    }
}

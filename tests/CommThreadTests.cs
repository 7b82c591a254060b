using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using RobotController;
using RoboterConnection;
using Xunit;
using ZalriTec;

namespace Tests
{
    // CommThread's jobs through its public calls, its worker started the way MainForm starts it, against the stand-in
    // controller. The data folder is the test output (the shipped config.xml, Temp/); MainForm's texts are its tables.
    public class CommThreadTests : IDisposable
    {
        private readonly Server server;
        private readonly string port;
        private readonly CommThread comm;
        private readonly Thread worker;
        private readonly IntPtr errorWindow = Globals.ProgErrorWinHandle;

        public CommThreadTests()
        {
            if (MainForm.Instance == null)
            {
                MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
                GC.SuppressFinalize(form);
                form.StartDateTime = "CommThreadTests";
                MainForm.Instance = form;
            }
            MainForm.rm = new ResourceManager("ZalriTec.Resources.Messages.Messages", typeof(MainForm).Assembly);
            MainForm.rmNames = new ResourceManager("ZalriTec.Resources.Name", typeof(MainForm).Assembly);
            MainForm.AsEncoding = new UTF8Encoding(false);
            MainForm.AsDatei = new As_Datei.ASDatei();

            // The worker tells program errors to the program's error window, which is not this test's: the window of the
            // MainForm other tests share would show them from its own CommThr.
            Globals.ProgErrorWinHandle = IntPtr.Zero;
            server = new Server(new Controller());
            port = server.Start(0).ToString();
            comm = new CommThread();
            worker = new Thread(comm.DoThread) { IsBackground = true };
            worker.Start();
        }

        public void Dispose()
        {
            comm.Disconnect();
            worker.Abort();
            server.Stop();
            Globals.ProgErrorWinHandle = errorWindow;
        }

        [Fact]
        public void ConnectReadsRobotTypeFirmwareAndAxes()
        {
            Assert.Equal(0, comm.Connect("Stand-in", "127.0.0.1", port));

            Assert.True(comm.IsConnected);
            Assert.Equal("RS010N-A001", comm.RobotType);
            Assert.Equal("RS010N", comm.RobotTypeShort);
            Assert.Equal("E", comm.ControllerType);
            Assert.Equal("010300X60", comm.Firmware);
            Assert.Equal(6, comm.NumAxis);
            Assert.Equal(As_Datei.RobotLanguage.English, comm.Language);
            Assert.True(comm.HasIDE_CMT && comm.IsKRoset);

            Assert.Equal(0, comm.Disconnect());
            Assert.False(comm.IsConnected);
        }

        [Fact]
        public void ACommandChangesWhatGetResultReads()
        {
            comm.Connect("Stand-in", "127.0.0.1", port);

            Assert.Equal(0, comm.Command("speed_val = 75"));
            Assert.Equal(0, comm.GetResult("TYPE speed_val", out string result));
            Assert.Equal("75", result);
            Assert.Equal(1, comm.GetResult("TYPE nothing", out result));
            Assert.StartsWith("(E0102)", result);
        }

        [Fact]
        public void SentProgramComesBack()
        {
            comm.Connect("Stand-in", "127.0.0.1", port);
            string prog = ".PROGRAM t1()\r\n\tSPEED 10\r\n.END";

            Assert.Equal(0, comm.SendToRobot(prog + "\r\n"));
            Assert.Equal(0, comm.RecieveFromRobot(out string data, "t1", "/P/SEL", true));
            Assert.Equal(prog, data);
        }

        // ThrChkError reads the controller's load messages from the log: each error with program, step and column.
        [Fact]
        public void LoadErrorsBecomeProgramErrors()
        {
            comm.Connect("Stand-in", "127.0.0.1", port);

            Assert.Equal(-6, comm.SendToRobot(".PROGRAM t2()\r\n\tSPEED 10\r\n\tJMOVE (#a\r\n.END\r\n"));
            ProgErrorMessage error = Assert.Single(comm.ProgErrors).Value;
            Assert.Equal("P1001", error.ErrNo);
            Assert.Equal("t2", error.ProgName);
            Assert.Equal(2, error.LineNo);
            Assert.Equal(6, error.ColNo);
        }

        // A watched point the controller does not know shows as unknown, not as its error text split into axis values
        // (a short name: all axes in one command).
        [Fact]
        public void AnUnknownWatchedPointShowsAsUnknown()
        {
            comm.Connect("Stand-in", "127.0.0.1", port);
            IdentData point = new IdentData { Name = "q", Typ = As_Datei.ASTypes.Trans };

            Assert.Equal(0, comm.InspectionList(new List<IdentData> { point }, true));
            Assert.Equal(MainForm.rm.GetString("ident_unknown"), point.AktValueString);
        }

        // SetTool loads the tool, selects it and compares the values the controller shows after the log's header.
        [Fact]
        public void SetToolSendsTheToolAndReadsItBack()
        {
            comm.Connect("Stand-in", "127.0.0.1", port);
            IdentData tool = new IdentData { Name = "grip", Typ = As_Datei.ASTypes.Trans };
            new[] { 10.0, 0, 150, 0, 90, 180 }.CopyTo(tool.Values, 0);

            IdentData back = comm.SetTool(tool);

            Assert.NotNull(back);
            Assert.Equal(150, back.Values[2]);
            Assert.Equal(180, back.Values[5]);
        }
    }
}

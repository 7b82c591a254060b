using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Xunit;
using ZalriTec;

namespace Tests
{
    // The automatic update check at start (UpdateChecker, run by MainForm_Shown).
    public class UpdateCheckerTests
    {
        [Theory]
        [InlineData("2.1.3.0", "2.1.4.0", true)]    // a later part is higher
        [InlineData("2.1.3.0", "2.1.3.0", false)]   // the same version
        [InlineData("3.0.0.0", "2.9.9.9", false)]   // the first differing part decides, not the later ones
        [InlineData("2.1.3.0", "2.2", false)]       // an online version of fewer than four parts is never newer
        public void OnlineVersionIsComparedPartByPart(string running, string online, bool newer)
        {
            Assert.Equal(newer, UpdateChecker.IsNewer(running, online));
        }

        [Fact]
        public void UnreachableServerEndsTheCheckSilently()
        {
            // The program's data folder (config.xml) is the folder of the running exe, as ConfigManager finds it;
            // its default compare path needs ProgramFiles(x86), which Windows always sets.
            string data = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            if (!File.Exists(Path.Combine(data, "config.xml")))
                File.WriteAllText(Path.Combine(data, "config.xml"), "<Config/>");
            if (Environment.GetEnvironmentVariable("ProgramFiles(x86)") == null)
                Environment.SetEnvironmentVariable("ProgramFiles(x86)", Path.GetTempPath());

            // A loopback port that nothing listens on stands for the server that can't be reached.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var mf = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            mf.UpdateServer = "localhost";
            mf.UpdatePort = port.ToString();
            mf.UpdateDirectory = "/Update";
            mf.UpdateUser = "update_user";
            mf.UpdatePassword = "";

            var checker = new UpdateChecker("1.0.0.0", "/current_version.txt", mf);
            checker.CheckUpdate();

            Assert.Equal("", checker.OnlineVersionStr);
        }
    }
}

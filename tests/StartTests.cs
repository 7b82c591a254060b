using System.Linq;
using System.Windows.Forms;
using AsConfig;
using ZalriTec;
using Xunit;

namespace Tests
{
    // The start: the main window opens behind the first-start consent, with its menus, project tree and log area.
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnceTheConsentIsGiven()
        {
            var main = TheProgram.Main;

            Assert.True(main.Visible);
            Assert.True(ConfigManager.Instance.LicenseAccept);
            var menu = main.Controls.OfType<Control>().SelectMany(Descendants).OfType<MenuStrip>().First();
            Assert.Equal(new[] { "File", "Robot", "Find", "Tabs", "Windows", "Options", "Help" },
                menu.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")));
            Assert.Same(main, main.treeViewASDatei.FindForm());
            // Offline, the robot's items are greyed as a disconnect leaves them.
            Assert.False(MainForm.CommThr.Started);
            foreach (string item in new[] { "MnuDisconnect", "MnuSendToRobot", "MnuLoadFromRobot", "BtnHold", "ComInput" })
            {
                object o = UI.Field<object>(main, item);
                Assert.False(o is Control ? ((Control)o).Enabled : ((ToolStripItem)o).Enabled, item);
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in Descendants(child))
                    yield return d;
        }
    }
}

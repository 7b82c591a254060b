/*
 * Adds shared static strings to MainForm, a movement settings holder with default values, and two
 * tool strip color tables that differ only in their gradient: green in one, blue in the other.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace ZalriTec
{
    public partial class MainForm : Form
    {
        public static string projektName = "";
        private static string CmdInput = "";
    }

    public class MovementSettings {
        public Movements Movement;
        /// <summary>
        /// Each new instance starts at these values until a caller changes them.
        /// </summary>
        public int Speed = 10, Accel = 100, Decel = 100, Distance = 100;

        public MovementSettings() { }
    }

    /// <summary>
    /// Only the three tool strip gradient colors are replaced; every other color keeps the
    /// ProfessionalColorTable default.
    /// </summary>
    class RobotColors : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin => Color.FromArgb(255, 201, 240, 193);
        public override Color ToolStripGradientMiddle => Color.LightGreen;
        public override Color ToolStripGradientEnd => Color.LimeGreen;
    }
    class VirtualColors : ProfessionalColorTable
    {
        public override Color ToolStripGradientBegin => Color.FromArgb(255, 189, 240, 255);
        public override Color ToolStripGradientMiddle => Color.LightSkyBlue;
        public override Color ToolStripGradientEnd => Color.SkyBlue;
    }
}

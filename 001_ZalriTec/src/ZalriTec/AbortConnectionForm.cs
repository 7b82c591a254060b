using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Asks how a hanging link to the controller is broken up. The choices escalate: BreakLoops
    /// cancels the running loop, Reconnect also disconnects and connects again, AbortConnection
    /// also replaces the communication thread before it connects again.
    /// </summary>
    public partial class AbortConnectionForm : Form
    {
        public bool BreakLoops { get { return RbBreakLoops.Checked; } }
        public bool Reconnect { get { return RbReconnect.Checked; } }
        public bool AbortConnection { get { return RbAbortConnection.Checked; } }

        public AbortConnectionForm()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// On a dual-arm controller, asks which arms a command (HOLD, CONTINUE) is for.
    /// </summary>
    public partial class SelectArmsForm : Form
    {
        public bool LowerArm { get { return CbLowerArm.Checked; } }
        public bool UpperArm { get { return CbUpperArm.Checked; } }

        public SelectArmsForm()
        {
            InitializeComponent();
        }
    }
}

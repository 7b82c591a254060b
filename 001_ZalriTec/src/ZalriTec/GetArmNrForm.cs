using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// On a dual-arm controller, asks which arm (1 or 2) a command is for. The caller presets
    /// ArmNr (2 preselects arm 2, anything else arm 1) and reads it after OK.
    /// </summary>
    public partial class GetArmNrForm : Form
    {
        public int ArmNr;

        public GetArmNrForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RbArm2.Checked = ArmNr == 2;
            RbArm1.Checked = ArmNr != 2;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            ArmNr = RbArm2.Checked ? 2 : 1;
            DialogResult = DialogResult.OK;
        }
    }
}

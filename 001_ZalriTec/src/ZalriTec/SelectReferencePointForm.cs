/*
 * Dialog that collects a reference position. BtnRefPos opens SelectIdentForm restricted to Trans
 * and frame identifiers and stores the pick in Id. On a DuAro controller, an arm combo box also
 * supplies ArmNr. OK closes only when Id is a Trans identifier that is neither base nor tool.
 */
using System;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class SelectReferencePointForm : Form
    {
        public SelRefPosMode Mode;
        public IdentData Id;
        /// <summary>
        /// Arm index passed in and out: written into the combo box on Shown, read back on OK.
        /// </summary>
        public int ArmNr;

        public SelectReferencePointForm()
        {
            InitializeComponent();
        }

        private void SelectReferencePoint_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;

            switch (Mode)
            {
                case SelRefPosMode.TeachPos:
                    break;

                case SelRefPosMode.MovetoPos:
                    break;
            }

        }

        private void SelectReferencePoint_Shown(object sender, EventArgs e)
        {
            if (MainForm.CommThr.IsDuAro)
            {
                label1.Visible = CBoxArm.Visible = true;
                // The combo box holds three items, so ArmNr must be -1 to 2 here, or setting
                // SelectedIndex throws.
                CBoxArm.SelectedIndex = ArmNr;
            }
            else
            {
                label1.Visible = CBoxArm.Visible = false;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if ((Id == null) || (Id.Typ != As_Datei.ASTypes.Trans)
                || (Id.IsBase) || (Id.IsTool)) return;


            // Copied whether or not the combo box is visible.
            ArmNr = CBoxArm.SelectedIndex;

            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void BtnRefPos_Click(object sender, EventArgs e)
        {
            SelectIdentForm I = new SelectIdentForm();

            // Base and tool identifiers are hidden, matching the check in BtnOk_Click, so any pick
            // from this list passes it.
            I.ShowBase = false;
            I.ShowBool = false;
            I.ShowFrames = true;
            I.ShowInt = false;
            I.ShowJoint = false;
            I.ShowProgs = false;
            I.ShowReals = false;
            I.ShowSig = false;
            I.ShowStr = false;
            I.ShowTool = false;
            I.ShowTrans = true;

            if (I.ShowDialog() == DialogResult.OK)
            {
                Id = I.Id;
                TbRefPos.Text = Id.NameArray;
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Changes the monitor speed (SPEED n, in percent). The caller presets _Mspeed1 (and _Mspeed2
    /// for arm 2 of a dual-arm controller) from TYPE mspeed and sends the values it reads after OK.
    /// </summary>
    public partial class MonitorspeedForm : Form
    {
        public int _Mspeed1;
        public int _Mspeed2;

        public MonitorspeedForm()
        {
            InitializeComponent();
            bool duAro = MainForm.CommThr.IsDuAro;
            LbSpeed2.Visible = NudSpeed2.Visible = duAro;
            if (duAro)
                LbSpeed1.Text = "Arm 1 (%):";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A reply the caller could not read arrives as 0 and shows as the lowest speed.
            NudSpeed1.Value = Math.Min(NudSpeed1.Maximum, Math.Max(NudSpeed1.Minimum, _Mspeed1));
            NudSpeed2.Value = Math.Min(NudSpeed2.Maximum, Math.Max(NudSpeed2.Minimum, _Mspeed2));
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            _Mspeed1 = (int)NudSpeed1.Value;
            _Mspeed2 = (int)NudSpeed2.Value;
            DialogResult = DialogResult.OK;
        }
    }
}

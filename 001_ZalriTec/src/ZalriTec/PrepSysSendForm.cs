using System;

namespace ZalriTec
{
    /// <summary>
    /// Shows the AS file that is about to be sent to the robot (Data) and asks for the stops and
    /// for motor power off before it is sent.
    /// </summary>
    public partial class PrepSysSendForm : LoadProgForm
    {
        /// <summary> The content of the file, as the caller read it. </summary>
        public string Data;

        public bool MotorOff { get { return CbMotorOff.Checked; } }

        public PrepSysSendForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TbData.Text = Data;
            // The file may hold programs of every kind, so every task is stopped by default.
            CheckStops(true, true, 0);
        }
    }
}

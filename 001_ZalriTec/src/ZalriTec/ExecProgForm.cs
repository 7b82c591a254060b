using System;

namespace ZalriTec
{
    /// <summary>
    /// Asks how a program is started: which tasks are stopped first, whether errors are reset
    /// and motor power switched on, and where it runs: foreground task 1 (EXECUTE), foreground
    /// task 2 of a dual-arm controller (EXECUTE 2:) or background task StartBack (PCEXECUTE n:).
    /// </summary>
    public partial class ExecProgForm : LoadProgForm
    {
        public bool StartFore1 { get { return RbFore1.Checked; } }
        public bool StartFore2 { get { return RbFore2.Checked; } }
        public bool ErrorReset { get { return CbErrorReset.Checked; } }
        public bool MotorOn { get { return CbMotorOn.Checked; } }

        /// <summary> The background task to start in; the caller presets it (0 = none known). </summary>
        public int StartBack
        {
            get { return (int)NudBack.Value; }
            set { NudBack.Value = Math.Min(NudBack.Maximum, Math.Max(NudBack.Minimum, value)); }
        }

        /// <summary> The number of background tasks in To and DoPcKill. </summary>
        public int TaskCount { get { return To.Order.Count; } }

        public ExecProgForm()
        {
            InitializeComponent();
            NudBack.Maximum = To.NumTasks;
            RbFore2.Visible = DuAro;
            CbNumKill.Visible = CbNumKill.Enabled = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A background program starts in its task, which is stopped first; any other in
            // foreground task 1, after the foreground tasks are stopped.
            RbBack.Checked = IsTask;
            RbFore1.Checked = !IsTask;
            CheckStops(!IsTask, false, IsTask ? StartBack : -1);
        }
    }
}

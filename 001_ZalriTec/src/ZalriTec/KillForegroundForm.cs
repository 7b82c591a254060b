using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Stops the chosen foreground tasks (KillTasksForm: background tasks) of the controller.
    /// KillMode decides the commands: ABORT, KILL, or with AbortKill the user's choice of ABORT
    /// alone or ABORT and then KILL. The dialog sends them itself and checks with
    /// MainForm.ChkTasks that the tasks stopped.
    /// </summary>
    public partial class KillForegroundForm : Form
    {
        public KillMode KillMode;

        /// <summary> Background tasks (PCABORT n: / PCKILL n:) instead of foreground tasks. </summary>
        private readonly bool background;
        /// <summary> The task number of each entry of ClbTasks. </summary>
        private readonly List<int> tasks = new List<int>();

        public KillForegroundForm() : this(false)
        {
        }

        protected KillForegroundForm(bool background)
        {
            InitializeComponent();
            this.background = background;
            if (background)
                tasks.AddRange(LoadProgForm.StoredOrder().Order);
            else
            {
                tasks.Add(1);
                if (MainForm.CommThr.IsDuAro)
                    tasks.Add(2);
            }
            foreach (int task in tasks)
                ClbTasks.Items.Add(string.Format(background ? "Background task {0}" : "Foreground task {0}", task), true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            GbMode.Visible = KillMode == KillMode.AbortKill;
            Text = (KillMode == KillMode.Abort ? "Abort " : KillMode == KillMode.Kill ? "Kill " : "Abort or kill ")
                + (background ? "background tasks" : "foreground tasks");
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            List<string> cmds = new List<string>(), logs = new List<string>();
            bool[] abortFore = new bool[2], killFore = new bool[2];
            bool[] abortBack = new bool[20], killBack = new bool[20];
            bool abortNum = false, killNum = false;
            string s;

            // All aborts go before the kills, as everywhere in the program.
            if (KillMode != KillMode.Kill)
                AddCommands("ABORT", cmds, logs, abortFore, abortBack);
            if (KillMode == KillMode.Kill || (KillMode == KillMode.AbortKill && RbKill.Checked))
                AddCommands("KILL", cmds, logs, killFore, killBack);

            Cursor.Current = Cursors.WaitCursor;
            int r = MainForm.Instance.SendCommandsToRobot(cmds, logs, this);
            if (r >= 0 && !MainForm.Instance.ChkTasks(ref abortFore, ref killFore, ref abortBack, ref killBack, ref abortNum, ref killNum))
            {
                s = MainForm.rm.GetString("error_abortkill") + "\r\n";
                for (int i = 0; i < 2; i++)
                    if (abortFore[i] || killFore[i])
                        s += string.Format("- Foreground task {0}", i + 1) + "\r\n";
                for (int i = 0; i < 20; i++)
                    if (abortBack[i] || killBack[i])
                        s += string.Format("- Background task {0}", i + 1) + "\r\n";
                MessageBox.Show(s, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
            if (r < 0)
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_send_data"), r), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds cmd ("ABORT" or "KILL") for every checked task with its log text, and flags the
        /// task (index = task number - 1) for ChkTasks.
        /// </summary>
        private void AddCommands(string cmd, List<string> cmds, List<string> logs, bool[] fore, bool[] back)
        {
            foreach (int i in ClbTasks.CheckedIndices)
            {
                int task = tasks[i];
                if (background)
                {
                    cmds.Add(string.Format("PC{0} {1:D}:", cmd, task));
                    logs.Add(string.Format(MainForm.rm.GetString("log_pc" + cmd.ToLower()), task));
                    back[task - 1] = true;
                }
                else
                {
                    cmds.Add(task == 1 ? cmd : cmd + " 2:");
                    logs.Add(MainForm.rm.GetString("log_" + cmd.ToLower() + (task == 1 ? "" : "_2")));
                    fore[task - 1] = true;
                }
            }
        }
    }
}

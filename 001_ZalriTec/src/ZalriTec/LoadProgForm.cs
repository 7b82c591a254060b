using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Asks which tasks of the controller are stopped (ABORT and KILL) before programs are sent.
    /// The callers build the commands from DoKill1, DoKill2, DoNumKill and DoPcKill; DoPcKill[i]
    /// belongs to the background task To.Order[i]. ASSelect, PrepSysSendForm and ExecProgForm
    /// show the same choice and take it from here.
    /// </summary>
    public partial class LoadProgForm : Form
    {
        /// <summary> The programs are background tasks: their tasks are preselected. </summary>
        public bool IsTask;
        /// <summary> The programs are NumPGs: the NumPG stop is preselected. </summary>
        public bool IsNumPG;
        /// <summary> With IsTask, the one background task to preselect (AUTOSTARTn.PC); 0 selects all. </summary>
        public int TaskNum;
        /// <summary> The order of the background tasks in the list, kept in the settings on OK. </summary>
        public TaskOrder To;

        /// <summary> A dual-arm controller has the second foreground task. </summary>
        protected readonly bool DuAro;

        public bool DoKill1 { get { return CbKill1.Checked; } }
        public bool DoKill2 { get { return CbKill2.Checked; } }
        public bool DoNumKill { get { return CbNumKill.Checked; } }

        public bool[] DoPcKill
        {
            get
            {
                bool[] kill = new bool[ClbTasks.Items.Count];
                for (int i = 0; i < kill.Length; i++)
                    kill[i] = ClbTasks.GetItemChecked(i);
                return kill;
            }
        }

        public LoadProgForm()
        {
            InitializeComponent();
            DuAro = MainForm.CommThr.IsDuAro;
            CbKill2.Visible = DuAro;
            To = StoredOrder();
            foreach (int task in To.Order)
                ClbTasks.Items.Add(string.Format("Task {0}", task));
        }

        /// <summary>
        /// A copy of the task order stored for the connected controller's number of tasks, or
        /// 1..n when none is stored, so that Cancel leaves the stored order as it was.
        /// </summary>
        internal static TaskOrder StoredOrder()
        {
            TaskOrder to;
            int num = MainForm.CommThr.NumTasks;
            if (InitManager.Instance.TOrderList.TryGetValue(num, out to))
                return new TaskOrder(to.Data);
            to = new TaskOrder(num);
            to.SetDefault();
            return to;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CheckStops(!IsTask && !IsNumPG, IsNumPG, IsTask ? TaskNum : -1);
        }

        /// <summary>
        /// Presets the stops: the foreground tasks (both arms on a dual-arm controller), the
        /// NumPG, and the background task number task (0 = all of them, -1 = none).
        /// </summary>
        protected void CheckStops(bool fore, bool num, int task)
        {
            CbKill1.Checked = fore;
            CbKill2.Checked = fore && DuAro;
            CbNumKill.Checked = num && CbNumKill.Enabled;
            for (int i = 0; i < To.Order.Count; i++)
                ClbTasks.SetItemChecked(i, task == 0 || To.Order[i] == task);
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            MoveTask(-1);
        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            MoveTask(1);
        }

        /// <summary> Moves the selected task one place up or down, in the list and in To. </summary>
        private void MoveTask(int step)
        {
            int from = ClbTasks.SelectedIndex;
            int to = from + step;
            if (from < 0 || to < 0 || to >= ClbTasks.Items.Count)
                return;

            bool check = ClbTasks.GetItemChecked(from);
            object item = ClbTasks.Items[from];
            int task = To.Order[from];
            ClbTasks.Items.RemoveAt(from);
            ClbTasks.Items.Insert(to, item);
            ClbTasks.SetItemChecked(to, check);
            ClbTasks.SelectedIndex = to;
            To.Order.RemoveAt(from);
            To.Order.Insert(to, task);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // InitManager.WriteToXml saves the order when the program closes.
            InitManager.Instance.TOrderList[To.NumTasks] = To;
            DialogResult = DialogResult.OK;
        }
    }
}

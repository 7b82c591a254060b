/*
 * Lists the signals from MainForm.AsDatei.IdentList in a grid and, while inspection is on, polls
 * their live states and colors each row by its first live value. Whenever the form is shown,
 * becomes visible or Add is pressed, the grid is refilled and the signal numbers are grouped into
 * blocks of 16, kept in SigBlkList. Each InspectTimer tick calls DoInspection, which runs
 * ThInspect in the background. ThInspect asks CommThr for one result word per block and writes
 * each signal's bit into AktValues[0], setting IsHandled when the value changed; the UI thread
 * then refreshes only those rows. The Set/Reset buttons and the context menu send "SIGNAL name" or
 * "SIGNAL -name" commands through MainForm, and closing only hides the form so the same instance
 * is reused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

namespace ZalriTec
{
    public partial class SignalsOnlineForm : Form
    {
        /// <summary>
        /// Row picked by the last right-click; the context menu handlers send their command for
        /// this signal.
        /// </summary>
        IdentData SelId;
        /// <summary>
        /// Volatile because ThInspect_DoWork reads it on the worker thread to stop early, while the
        /// UI thread switches it in EnableInspection.
        /// </summary>
        public volatile bool InspectEnabled = false;

        /// <summary>
        /// First signal number of each 16-signal block that holds at least one listed signal, with
        /// no duplicates, in order of first appearance; this is the request list for
        /// SigInspectList.
        /// </summary>
        List<int> SigBlkList = new List<int>();
        /// <summary>
        /// Signals keyed by number; read by the worker thread and replaced with a fresh GetSignals
        /// result each time the grid is reloaded.
        /// </summary>
        SortedDictionary<int, IdentData> SigList = MainForm.AsDatei.IdentList.GetSignals();


        Cursor SavedCursor;

        #region Initialization

        public SignalsOnlineForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts with inspection off: only the enable button is usable.
        /// </summary>
        private void SignalsOnlineForm_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;

            BtnEnableInspect.Enabled = true;
            BtnDisableInspect.Enabled = false;
        }

        /// <summary>
        /// Reloads the signal list on every show, so changes made elsewhere appear; the timer runs
        /// from here on, but ticks do nothing until inspection is enabled.
        /// </summary>
        private void SignalsOnlineForm_Shown(object sender, EventArgs e)
        {
            SigList = MainForm.AsDatei.IdentList.GetSignals();
            SigBlkList.Clear();
            identDataBindingSource.Clear();
            InspectTimer.Start();

            try
            {
                int NumBlk;
                int SigNum;

                foreach (KeyValuePair<int, IdentData> item in SigList)
                {
                    IdentData id = item.Value;

                    // The signal number is read from Value01 and also keys the block computation
                    // below.
                    SigNum = (int)id.Value01;

                    identDataBindingSource.Add(id);

                    // Signals are grouped in 16s within three number ranges, each counted from its
                    // own base, e.g. 37 gives ((36/16)*16)+1 = 33, 1020 gives ((19/16)*16)+1001 =
                    // 1017, and 2005 gives 2001.
                    if (SigNum < 1000) NumBlk = (((SigNum - 1) / 16) * 16) + 01;
                    else if (SigNum < 2000) NumBlk = (((SigNum - 1001) / 16) * 16) + 1001;
                    else NumBlk = (((SigNum - 2001) / 16) * 16) + 2001;
                    // Linear search keeps the list unique; each block is requested only once.
                    if (SigBlkList.IndexOf(NumBlk) == -1) SigBlkList.Add(NumBlk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Initialization

        /// <summary>
        /// Inspection is switched off before hiding so the communication thread stops polling for
        /// this form.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            EnableInspection(false);
            Hide();
            MainForm.Instance.Focus();
        }

        private void DgvSignals_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The check on ColumnIndex leaves column 0 at its default colors; only the other cells
            // of a row are tinted.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0)
            {
                IdentData id = identDataBindingSource[e.RowIndex] as IdentData;

                // AktValues[0] is written as 1 or 0 by ThInspect_DoWork, so green marks a signal
                // that is currently set.
                if (id.AktValues[0] == 1.0)
                {
                    e.CellStyle.BackColor = Color.LightGreen;
                    e.CellStyle.SelectionBackColor = Color.Green;
                }
                else
                {
                    e.CellStyle.BackColor = Color.White;
                    e.CellStyle.SelectionBackColor = Color.Gainsboro;
                    e.CellStyle.SelectionForeColor = Color.Black;
                }
            }
        }

        private void DgvSignals_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        #region ToolBar Events

        /// <summary>
        /// The timer is stopped for the whole inspection so no new tick can start while
        /// DoInspection pumps messages with DoEvents, and is restarted after it even if an error
        /// occurred.
        /// </summary>
        private void InspectTimer_Tick(object sender, EventArgs e)
        {
            InspectTimer.Stop();
            try
            {
                // A disabled enable button means inspection is on; PauseInspection lets MainForm
                // suspend polling without switching it off.
                if (!BtnEnableInspect.Enabled && !MainForm.Instance.PauseInspection) DoInspection();
            }
            catch (Exception ex)
            {
                // Any failure during a cycle is reported and inspection is turned off, so the
                // error is shown once and not on every tick.
                MessageBox.Show(ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableInspection(false);
            }
            InspectTimer.Start();
        }

        /// <summary>
        /// A cycle needs a live connection, a visible form and InspectEnabled; if any is missing,
        /// inspection is switched off entirely, not just skipped.
        /// </summary>
        private void DoInspection()
        {
            if (!MainForm.CommThr.IsConnected || !Visible || InspectEnabled == false)
            {
                EnableInspection(false);
                return;
            }
            // Skips the cycle if a previous worker run is still busy, so only one ThInspect run is
            // ever active.
            if (BtnEnableInspect.Enabled || ThInspect.IsBusy) return;

            ThInspect.RunWorkerAsync();

            // Waits for the worker while keeping the window responsive, so grid updates below only
            // run after all new values are written.
            while (ThInspect.IsBusy)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }

            for (int i = 0; i < identDataBindingSource.Count; i++)
            {
                IdentData id = identDataBindingSource[i] as IdentData;

                // Only rows whose value changed are repainted, and the flag is cleared for the
                // next cycle.
                if (id.IsHandled) identDataBindingSource.ResetItem(i);
                id.IsHandled = false;
            }

            //Heartbeat
            if (BtnHeartbeatInspect.Image == MainForm.Instance.Heartbeat0)
                BtnHeartbeatInspect.Image = MainForm.Instance.Heartbeat1;
            else
                BtnHeartbeatInspect.Image = MainForm.Instance.Heartbeat0;
        }

        /// <summary>
        /// Other inspection windows are switched off first, so only this form polls the robot.
        /// </summary>
        private void BtnEnableInspect_Click(object sender, EventArgs e)
        {
            MainForm.Instance.DisableAllInspections();
            EnableInspection(true);
        }

        private void BtnDisableInspect_Click(object sender, EventArgs e)
        {
            EnableInspection(false);
        }

        /// <summary>
        /// Rebuilds the grid and the block list from a fresh GetSignals result, the same as the
        /// reload done on show.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            SigList = MainForm.AsDatei.IdentList.GetSignals();
            SigBlkList.Clear();
            identDataBindingSource.Clear();

            try
            {
                int NumBlk;
                int SigNum;

                foreach (KeyValuePair<int, IdentData> item in SigList)
                {
                    IdentData id = item.Value;

                    SigNum = (int)id.Value01;

                    identDataBindingSource.Add(id);

                    if (SigNum < 1000) NumBlk = (((SigNum - 1) / 16) * 16) + 01;
                    else if (SigNum < 2000) NumBlk = (((SigNum - 1001) / 16) * 16) + 1001;
                    else NumBlk = (((SigNum - 2001) / 16) * 16) + 2001;
                    if (SigBlkList.IndexOf(NumBlk) == -1) SigBlkList.Add(NumBlk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            IdentData id;
            Dictionary<int, IdentData> IdList = new Dictionary<int, IdentData>();
            int idx = 0;

            // Selected rows are first gathered into a separate collection, because removing items
            // from the binding source while walking the grid rows would shift the row indices.
            for (int l = 0; l < DgvSignals.Rows.Count; l++)
            {
                if (DgvSignals.Rows[l].Selected)
                {
                    id = identDataBindingSource[DgvSignals.Rows[l].Index] as IdentData;
                    IdList.Add(idx++, id);
                }
            }

            foreach (KeyValuePair<int, IdentData> item in IdList)
            {
                identDataBindingSource.Remove(item.Value);
                // Removes the signal from SigList by its number so ThInspect stops polling it,
                // then the block list is rebuilt from what remains.
                SigList.Remove((int)item.Value.Value01);
            }
            GetSigBlkList();
        }

        #endregion ToolBar Events

        #region PopupMenu Events

        private void DgvSignals_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            // Only a right-click on a data row opens the menu; a header row has index below 0 and
            // is ignored.
            if (e.Button == MouseButtons.Right)
            {
                Rectangle CellRect;
                int RowIndex = e.RowIndex;

                if (RowIndex < 0) return;

                SelId = identDataBindingSource[RowIndex] as IdentData;

                // Set/Reset are offered only for output and internal signals.
                if (SelId.IsSigIntern || SelId.IsSigOutput)
                {
                    CellRect = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // Clears any multi-selection so only the clicked row looks selected while the
                    // menu is open.
                    for (int i = 0; i < dgv.Rows.Count; i++)
                        dgv.Rows[i].Selected = false;
                    dgv.Rows[RowIndex].Selected = true;

                    PopupMenu.Show(dgv, CellRect.X, CellRect.Y);
                }
            }
        }

        private void MnuSigSet_Click(object sender, EventArgs e)
        {
            // Without a started communication thread no command is sent and inspection is switched
            // off instead.
            if (!MainForm.CommThr.Started)
            {
                EnableInspection(false);
                return;
            }

            List<string> cmd = new List<string>();
            List<string> log = new List<string>();

            // Setting a signal sends its NameArray as "SIGNAL name"; resetting uses the same text
            // with a minus sign before the name.
            cmd.Add(string.Format("SIGNAL {0}", SelId.NameArray));
            log.Add(string.Format(MainForm.rm.GetString("log_sig_set"), SelId.NameArray));

            MainForm.Instance.SendCommandsToRobot(cmd, log, this);
            cmd.Clear(); log.Clear();

            // Selection is cleared afterwards so the row colors from CellPainting show again.
            for (int i = 0; i < DgvSignals.Rows.Count; i++) DgvSignals.Rows[i].Selected = false;
        }

        private void MnuSigReset_Click(object sender, EventArgs e)
        {
            if (!MainForm.CommThr.Started)
            {
                EnableInspection(false);
                return;
            }

            List<string> cmd = new List<string>();
            List<string> log = new List<string>();

            cmd.Add(string.Format("SIGNAL -{0}", SelId.NameArray));
            log.Add(string.Format(MainForm.rm.GetString("log_sig_unset"), SelId.NameArray));

            MainForm.Instance.SendCommandsToRobot(cmd, log, this);
            cmd.Clear(); log.Clear();

            for (int i = 0; i < DgvSignals.Rows.Count; i++) DgvSignals.Rows[i].Selected = false;
        }

        #endregion PopupMenu Events

        /// <summary>
        /// Recomputes the unique block starts from SigList with the same 16-wide grouping used when
        /// loading, without touching the grid.
        /// </summary>
        private void GetSigBlkList()
        {
            SigBlkList.Clear();
            try
            {
                int NumBlk;
                int SigNum;

                foreach (KeyValuePair<int, IdentData> item in SigList)
                {
                    IdentData id = item.Value;

                    SigNum = (int)id.Value01;

                    if (SigNum < 1000) NumBlk = (((SigNum - 1) / 16) * 16) + 01;
                    else if (SigNum < 2000) NumBlk = (((SigNum - 1001) / 16) * 16) + 1001;
                    else NumBlk = (((SigNum - 2001) / 16) * 16) + 2001;
                    if (SigBlkList.IndexOf(NumBlk) == -1) SigBlkList.Add(NumBlk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enabling fails quietly if the communication thread has not started, or if one reconnect
        /// attempt leaves it unconnected; disabling always goes through.
        /// </summary>
        public void EnableInspection(bool en = true)
        {
            if (en && !MainForm.CommThr.Started) return;
            if (en && MainForm.CommThr.Started && !MainForm.CommThr.IsConnected)
            {
                MainForm.CommThr.Reconnect();
                if (!MainForm.CommThr.IsConnected) return;
            }

            // The two buttons mirror the state, and DoInspection and InspectTimer_Tick read the
            // enable button to decide whether inspection is on.
            BtnEnableInspect.Enabled = !en;
            BtnDisableInspect.Enabled = en;
            InspectEnabled = en;
            MainForm.CommThr.SetInspection(en);

            if (en)
            {
                // While inspecting, the toolbar's colors show whether CommThr.IsKRoset is set, and
                // the heartbeat icon becomes visible.
                if (MainForm.CommThr.IsKRoset)
                    toolStrip1.Renderer = new ToolStripProfessionalRenderer(new VirtualColors());
                else
                    toolStrip1.Renderer = new ToolStripProfessionalRenderer(new RobotColors());

                BtnHeartbeatInspect.Visible = true;
            }
            else
            {
                toolStrip1.Renderer = new ToolStripProfessionalRenderer();
                BtnHeartbeatInspect.Visible = false;
            }
        }

        private void SignalsOnlineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled and the form only hidden, so its state and the MainForm
            // reference to it stay valid for the next show.
            e.Cancel = true;
            EnableInspection(false);
            Hide();
            MainForm.Instance.Focus();
        }

        private void BtnSet_Click(object sender, EventArgs e)
        {
            if (!MainForm.CommThr.Started)
            {
                EnableInspection(false);
                return;
            }

            List<string> cmd = new List<string>();
            List<string> log = new List<string>();

            IdentData id;

            // One command and one log line per selected row, all sent to SendCommandsToRobot in a
            // single call.
            foreach (DataGridViewRow row in DgvSignals.SelectedRows)
            {
                id = row.DataBoundItem as IdentData;
                cmd.Add(string.Format("SIGNAL {0}", id.NameArray));
                log.Add(string.Format(MainForm.rm.GetString("log_sig_set"), id.NameArray));
            }

            MainForm.Instance.SendCommandsToRobot(cmd, log, this);
            cmd.Clear(); log.Clear();

            for (int i = 0; i < DgvSignals.Rows.Count; i++) DgvSignals.Rows[i].Selected = false;
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            if (!MainForm.CommThr.Started)
            {
                EnableInspection(false);
                return;
            }

            List<string> cmd = new List<string>();
            List<string> log = new List<string>();

            IdentData id;

            foreach (DataGridViewRow row in DgvSignals.SelectedRows)
            {
                id = row.DataBoundItem as IdentData;
                cmd.Add(string.Format("SIGNAL -{0}", id.NameArray));
                log.Add(string.Format(MainForm.rm.GetString("log_sig_unset"), id.NameArray));
            }

            MainForm.Instance.SendCommandsToRobot(cmd, log, this);
            cmd.Clear(); log.Clear();

            for (int i = 0; i < DgvSignals.Rows.Count; i++) DgvSignals.Rows[i].Selected = false;
        }

        private void SignalsOnlineForm_VisibleChanged(object sender, EventArgs e)
        {
            // Only becoming visible triggers a reload; hiding leaves the grid as it is.
            if (Visible)
            {
                SigList = MainForm.AsDatei.IdentList.GetSignals();
                SigBlkList.Clear();
                identDataBindingSource.Clear();

                try
                {
                    int NumBlk;
                    int SigNum;

                    foreach (KeyValuePair<int, IdentData> item in SigList)
                    {
                        IdentData id = item.Value;

                        SigNum = (int)id.Value01;

                        identDataBindingSource.Add(id);

                        if (SigNum < 1000) NumBlk = (((SigNum - 1) / 16) * 16) + 01;
                        else if (SigNum < 2000) NumBlk = (((SigNum - 1001) / 16) * 16) + 1001;
                        else NumBlk = (((SigNum - 2001) / 16) * 16) + 2001;
                        if (SigBlkList.IndexOf(NumBlk) == -1) SigBlkList.Add(NumBlk);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The hand cursor is set on the owning toolbar, since a ToolStripButton has no cursor of
        /// its own.
        /// </summary>
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                (sender as ToolStripButton).Owner.Cursor = Cursors.Hand;
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is ToolStripButton)
                (sender as ToolStripButton).Owner.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the worker thread: it fills ResList through SigInspectList, with entry i holding
        /// the state word for the block starting at ReqList[i].
        /// </summary>
        private void ThInspect_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            IdentData id;
            int BlockNum;
            int BitNum;
            int LastVal;

            List<int> ReqList = new List<int>();
            List<int> ResList = new List<int>();

            // A copy of SigBlkList is sent, so the request list stays fixed during the call.
            ReqList.AddRange(SigBlkList);
            MainForm.CommThr.SigInspectList(ReqList, ResList);
            // Only index pairs present in both lists are processed, so a short reply leaves the
            // remaining blocks unchanged.
            for (int ListIdx = 0; ListIdx < ReqList.Count && ListIdx < ResList.Count; ListIdx++)
            {
                foreach (KeyValuePair<int, IdentData> item in SigList)
                {
                    // Clearing InspectEnabled ends the inner loop for each block, so a disabled
                    // inspection stops writing values quickly.
                    if (!InspectEnabled) break;
                    id = item.Value;
                    BlockNum = (int)id.Value01;
                    if (BlockNum >= ReqList[ListIdx])
                    {
                        // Stopping at the first signal at or past the block's end requires SigList
                        // to run in ascending signal number.
                        if (BlockNum >= ReqList[ListIdx] + 16) break;
                        BitNum = BlockNum - ReqList[ListIdx];
                        LastVal = (int)id.AktValues[0];
                        // Bit position is the offset inside the block: for block 17 and signal 20
                        // the bit is 3, so a result word with bit 3 (value 8) set gives 1.
                        id.AktValues[0] = (ResList[ListIdx] & (1 << BitNum)) > 0 ? 1 : 0;
                        // IsHandled marks a change from the previous value, telling DoInspection
                        // which rows to refresh.
                        id.IsHandled = !(LastVal == id.AktValues[0]);
                    }
                }
            }
        }
    }
}

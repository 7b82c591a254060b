/*
 * Shows a modal dialog that runs a command list through the shared MainForm.CommThr object and
 * tracks each command's progress. Once the form is shown, it fills the list view from the log list
 * and stores its window handle in Globals.CommandWinHandle. It then calls SendCommandList and
 * clears the handle when the call returns. While the call runs, progress messages sent to that
 * handle reach WndProc, which moves the bar, the label and each item's state icon. The cancel
 * button opens AbortConnectionForm, whose choices can break loops, reconnect or rebuild the
 * communication thread. ReturnCode carries the outcome back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZalriTec
{
    public class ModalCommandForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label LbProgress;
        private System.Windows.Forms.ProgressBar PgRecieve;
        private System.Windows.Forms.Button BtnCancel;
        /// <summary>
        /// Set only when the abort dialog is confirmed; the Shown handler reads it after
        /// SendCommandList returns to choose between -101 and OK.
        /// </summary>
        private bool CancelThread = false;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView LvCommands;
        private System.Windows.Forms.ImageList IlState;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds SendCommandList's result, or -101 after a confirmed cancel; the caller reads it
        /// after ShowDialog returns.
        /// </summary>
        private int _ReturnCode = 0;
        public int ReturnCode
        {
            set { _ReturnCode = value; }
            get { return _ReturnCode; }
        }

        /// <summary>
        /// CommLst is what gets sent, while LogLst gives the display text, one list item per entry,
        /// so the command index in WParam points at a LogLst position.
        /// </summary>
        List<string> CommLst;
        List<string> LogLst;

        public ModalCommandForm(List<string> comm_lst, List<string> log_lst)
        {
            InitializeComponent();
            // Mirrors the layout when the current UI culture reads right to left.
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }
            CommLst = comm_lst;
            LogLst = log_lst;
        }

        /// <summary>
        /// MSG_COMMAND_LIST moves the "current" marker and MSG_COMMAND_LIST1 marks a command
        /// finished. WParam is the zero-based command index and LParam the total. For example,
        /// WParam 2 with LParam 5 gives "Transfer: 3 / 5 Commands" and acts on item index 2.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            int i;
            int val;
            //WM_RECIEVE_STEP
            if (msg.Msg == Globals.MSG_COMMAND_LIST)
            {
                // The first counted message switches the bar from marquee to blocks, because a
                // position can now be shown.
                if (PgRecieve.Style == ProgressBarStyle.Marquee)
                    PgRecieve.Style = ProgressBarStyle.Blocks;
                Application.DoEvents();
                // Clamps keep the total at least 1 and never below the position; for example,
                // WParam 6 with LParam 5 gives val 7, so i is raised to 7 and Value stays within
                // Maximum.
                i = ((int)msg.LParam);
                val = ((int)msg.WParam) + 1;
                if (val < 0) val = 0;
                if (i < 1) i = 1;
                if (i < val) i = val;
                // Maximum is set before Value so the new Value already fits the range it is
                // checked against.
                PgRecieve.Maximum = i;
                PgRecieve.Value = val;
                Application.DoEvents();
                LbProgress.Text = String.Format("Transfer: {0} / {1} Commands", val, i);
                // Only items that exist are touched, so a command index past the end of LogLst
                // updates the bar and label but no item.
                if (val <= LvCommands.Items.Count)
                {
                    // State image 0 is the arrow (current) and 1 the answer mark (finished),
                    // matching the order of keys in IlState.
                    LvCommands.Items[val - 1].StateImageIndex = 0;
                    LvCommands.Items[val - 1].Selected = true;

                    // Every earlier item is marked finished and deselected, so earlier rows end up
                    // finished even if no finish message came for them; for val 3, item 2 becomes
                    // current and items 0 and 1 finished.
                    if (val > 0)
                        for (int j = 0; j < val - 1; j++)
                        {
                            LvCommands.Items[j].StateImageIndex = 1;
                            LvCommands.Items[j].Selected = false;
                        }
                }
                Application.DoEvents();
                // Handled messages return here and are not passed to the base window procedure.
                return;
            }
            //WM_RECIEVE_STEP_DONE
            if (msg.Msg == Globals.MSG_COMMAND_LIST1)
            {
                if (PgRecieve.Style == ProgressBarStyle.Marquee)
                    PgRecieve.Style = ProgressBarStyle.Blocks;
                Application.DoEvents();
                i = ((int)msg.LParam);
                val = ((int)msg.WParam) + 1;
                if (val < 0) val = 0;
                if (i < 1) i = 1;
                if (i < val) i = val;
                PgRecieve.Maximum = i;
                PgRecieve.Value = val;
                Application.DoEvents();
                LbProgress.Text = String.Format("Transfer: {0} / {1} Commands", val, i);
                if (val <= LvCommands.Items.Count)
                {
                    // A finish message changes only its own item; the items around it keep their
                    // icons.
                    LvCommands.Items[(val - 1)].StateImageIndex = 1;
                    LvCommands.Items[(val - 1)].Selected = false;
                }
                Application.DoEvents();
                return;
            }
            // All other messages go to the normal form handling.
            base.WndProc (ref msg);
        }

        private void ModalCommandForm_Load (object sender, EventArgs e)
        {
        }

        private void ModalCommandForm_Shown (object sender, EventArgs e)
        {
            // Clears the placeholder items loaded from resources in InitializeComponent before the
            // real entries are added.
            LvCommands.Items.Clear();
            foreach (string str in LogLst)
            {
                ListViewItem item = new ListViewItem (str);
                // -1 shows no state icon until a progress message reaches that item.
                item.StateImageIndex = -1;
                LvCommands.Items.Add (item);
            }
            // Lets the filled list paint before the blocking SendCommandList call starts.
            Application.DoEvents();

            // The handle is stored only for the length of the call and reset to IntPtr.Zero
            // afterward, so nothing targets this window once the list is done.
            Globals.CommandWinHandle = this.Handle;
            ReturnCode = MainForm.CommThr.SendCommandList(CommLst, LogLst);
            Globals.CommandWinHandle = IntPtr.Zero;

            // ReturnCode is the list's result, negative on a link failure. A run cancelled in the
            // abort dialog keeps Cancel as the dialog's result and gives -101, the code of a
            // cancelled wait.
            if (CancelThread)
                ReturnCode = -101;
            else
                DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// The choices escalate. BreakLoops only cancels the loop. Reconnect also disconnects and
        /// connects again to the same target. AbortConnection additionally aborts the communication
        /// thread and replaces both the CommThread and its thread before reconnecting. A declined
        /// choice lets the run go on, and the dialog then closes with OK.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            AbortConnectionForm frm = new AbortConnectionForm ();

            string old_con_name="";
            string old_pc_ip="";
            string old_port="";

            if (frm.ShowDialog (this) == System.Windows.Forms.DialogResult.OK)
            {
                // Set first, so the Shown handler sees the cancel however far the following steps
                // get.
                CancelThread = true;
                // Each confirmed choice starts by cancelling the running loop.
                if (frm.BreakLoops || frm.Reconnect || frm.AbortConnection)
                    MainForm.CommThr.CancelLoop();

                if (frm.Reconnect || frm.AbortConnection)
                {
                    // Inspections are disabled and the name, IP and port are copied before
                    // Disconnect, because Connect later needs them and AbortConnection replaces
                    // the object that holds them.
                    MainForm.Instance.DisableAllInspections();

                    Thread.Sleep(500);

                    old_con_name = MainForm.CommThr.Name;
                    old_pc_ip = MainForm.CommThr.IP;
                    old_port = MainForm.CommThr.Port.ToString();

                    MainForm.CommThr.Disconnect();
                }

                if (frm.AbortConnection)
                {
                    MainForm.Instance.CommunicationThread.Abort();

                    Thread.Sleep(500);
                    // The static MainForm.CommThr is replaced, so every later call through it
                    // reaches the new object, whose DoThread runs on the new thread started here.
                    MainForm.CommThr = null;
                    MainForm.CommThr = new RoboterConnection.CommThread();
                    MainForm.Instance.CommunicationThread = new System.Threading.Thread(MainForm.CommThr.DoThread);
                    MainForm.Instance.CommunicationThread.Start();
                    Thread.Sleep(500);
                }

                // The reconnect uses the values captured before the disconnect, so it reaches the
                // same target.
                if (frm.Reconnect || frm.AbortConnection)
                    MainForm.CommThr.Connect (old_con_name, old_pc_ip, old_port);
            }

            // If SendCommandList is still running, the Shown handler later sets OK unless
            // CancelThread is true, so only a confirmed choice leaves Cancel as the result.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
   
        /// <summary>
        /// components owns the state ImageList, so it is disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; their texts, sizes and positions come from the form's resources,
        /// and the list view takes its state icons from IlState.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalriTec.ModalCommandForm));
            this.LbProgress = new System.Windows.Forms.Label();
            this.PgRecieve = new System.Windows.Forms.ProgressBar();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LvCommands = new System.Windows.Forms.ListView();
            this.IlState = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // LbProgress
            // 
            resources.ApplyResources(this.LbProgress, "LbProgress");
            this.LbProgress.Name = "LbProgress";
            // 
            // PgRecieve
            // 
            resources.ApplyResources(this.PgRecieve, "PgRecieve");
            this.PgRecieve.MarqueeAnimationSpeed = 1;
            this.PgRecieve.Name = "PgRecieve";
            this.PgRecieve.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LvCommands
            // 
            resources.ApplyResources(this.LvCommands, "LvCommands");
            this.LvCommands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LvCommands.FullRowSelect = true;
            this.LvCommands.HideSelection = false;
            this.LvCommands.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("LvCommands.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("LvCommands.Items1")))});
            this.LvCommands.Name = "LvCommands";
            this.LvCommands.StateImageList = this.IlState;
            this.LvCommands.UseCompatibleStateImageBehavior = false;
            this.LvCommands.View = System.Windows.Forms.View.List;
            // 
            // IlState
            // 
            this.IlState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlState.ImageStream")));
            this.IlState.TransparentColor = System.Drawing.Color.Transparent;
            this.IlState.Images.SetKeyName(0, "arrow-right.png");
            this.IlState.Images.SetKeyName(1, "answer.png");
            // 
            // ModalCommandForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.LvCommands);
            this.Controls.Add(this.LbProgress);
            this.Controls.Add(this.PgRecieve);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalCommandForm";
            this.Load += new System.EventHandler(this.ModalCommandForm_Load);
            this.Shown += new System.EventHandler(this.ModalCommandForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

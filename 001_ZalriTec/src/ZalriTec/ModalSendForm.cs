/*
 * Shows a modal dialog that sends one block of text through SendToRobot on MainForm.CommThr, with
 * progress and log text shown while it runs. When the form is shown, it stores its handle in
 * Globals.SendWinHandle and makes the blocking call, and it clears the handle when the call
 * returns. Progress messages sent to that handle carry the bytes sent and the total; log messages
 * carry unmanaged Unicode text that the form frees after copying. The call's result is kept in
 * ReturnCode, and the cancel button offers the same abort choices as the other transfer dialogs.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace ZalriTec
{
    public class ModalSendForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The text to send; it is also checked for the ".IDE_CMT\r\n" marker when the send starts.
        /// </summary>
        string _Data;
        int _ReturnCode = 0;
        public int ReturnCode
        {
            set { _ReturnCode = value; }
            get { return _ReturnCode; }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ProgressBar PgSend;
        private System.Windows.Forms.Label LbProgress;
        private System.Windows.Forms.TextBox TbLog;

        public ModalSendForm(string data)
        {
            InitializeComponent();
            _Data = data;
        }

        /// <summary>
        /// Here MSG_PROGRESS carries the bytes sent in WParam and the total in LParam. For example, 512
        /// with 2048 shows "Transfer: 512 / 2048 Bytes". The clamps keep Maximum at least 1 and
        /// never below Value. A negative WParam marks the end.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            int all;
            int val;
            string str;
            // Set when WParam is negative, which makes the message an end marker instead of a
            // position.
            bool an_er = false;
            //WM_SEND_TICKLE
            if (msg.Msg == Globals.MSG_PROGRESS)
            {
                // The first progress message replaces the marquee with a counted bar.
                if (PgSend.Style == ProgressBarStyle.Marquee)
                    PgSend.Style = ProgressBarStyle.Blocks;
                IntPtr imsg = msg.LParam;
                all = (int)imsg;
                val = (int)msg.WParam;
                if (val < 0) an_er = true;
                if (all < 1) all = 1;
                if (all < val) all = val;
                if (!an_er)
                {
                    // Maximum is assigned before Value so the clamped position always fits.
                    PgSend.Maximum = all;
                    PgSend.Value = val;
                    LbProgress.Text = String.Format("Transfer: {0} / {1} Bytes", val, all);
                }
                else
                {
                    // On the end message, the bar is filled and the label shows Maximum as both
                    // count and total; after 2048 / 2048, the next negative message shows "2048 /
                    // 2048" with the localized done text.
                    PgSend.Value = PgSend.Maximum;
                    LbProgress.Text = String.Format("Transfer: {0} / {1} Bytes {2}!", PgSend.Value, PgSend.Maximum, MainForm.rm.GetString ("done"));
                }
                return;
            }
            //WM_LOG_SET_TEXT
            if (msg.Msg == Globals.MSG_LOG_TEXT)
            {
                // The pointed-to string is copied and then released with FreeHGlobal, so each
                // message must bring its own block that FreeHGlobal can release.
                str = Marshal.PtrToStringUni(msg.LParam);
                // The whole box is replaced by each message and scrolled to its end.
                TbLog.Text = str;
                TbLog.SelectionStart = TbLog.Text.Length;
                TbLog.ScrollToCaret();
                Marshal.FreeHGlobal(msg.LParam);
                str = "";
                // Repaints right away instead of waiting for a later paint message.
                TbLog.Refresh();
                return;
            }
            base.WndProc(ref msg);
        }

        private void ModalSendForm_Load(object sender, EventArgs e)
        {
            TbLog.Text = "";
        }

        private void ModalSendForm_Shown(object sender, EventArgs e)
        {
            Globals.SendWinHandle = this.Handle;
            // The second argument is true only when the connection reports IsKRoset and the data
            // contains ".IDE_CMT\r\n" with that exact line ending.
            _ReturnCode = MainForm.CommThr.SendToRobot(_Data, (MainForm.CommThr.IsKRoset && _Data.Contains(".IDE_CMT\r\n")));
            Globals.SendWinHandle = IntPtr.Zero;

            // OK is assigned whenever the call returns, so the caller must read ReturnCode to tell
            // success from failure.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void BtnCancel_Click (object sender, EventArgs e)
        {
            AbortConnectionForm frm = new AbortConnectionForm ();

            string old_con_name="";
            string old_pc_ip="";
            string old_port="";

            if (frm.ShowDialog (this) == System.Windows.Forms.DialogResult.OK)
            {
                // Every confirmed choice cancels the loop; reconnecting uses the name, IP and port
                // read before Disconnect.
                if (frm.BreakLoops || frm.Reconnect || frm.AbortConnection)
                    MainForm.CommThr.CancelLoop();

                if (frm.Reconnect || frm.AbortConnection)
                {
                    MainForm.Instance.DisableAllInspections();

                    Thread.Sleep(500);

                    old_con_name = MainForm.CommThr.Name;
                    old_pc_ip = MainForm.CommThr.IP;
                    old_port = MainForm.CommThr.Port.ToString();

                    MainForm.CommThr.Disconnect();
                }

                if (frm.AbortConnection)
                {
                    // After the abort, a new CommThread replaces MainForm.CommThr, and its
                    // DoThread is started on a new thread before the reconnect.
                    MainForm.Instance.CommunicationThread.Abort();

                    Thread.Sleep(500);
                    MainForm.CommThr = null;
                    MainForm.CommThr = new RoboterConnection.CommThread();
                    MainForm.Instance.CommunicationThread = new System.Threading.Thread(MainForm.CommThr.DoThread);
                    MainForm.Instance.CommunicationThread.Start();
                    Thread.Sleep(500);
                }

                if (frm.Reconnect || frm.AbortConnection)
                    MainForm.CommThr.Connect (old_con_name, old_pc_ip, old_port);
            }

            // If SendToRobot is still running, the Shown handler later assigns OK, which replaces
            // this value.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
   
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources; the send bar starts as a marquee with
        /// speed 10 until the first progress message.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalriTec.ModalSendForm));
            this.label1 = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PgSend = new System.Windows.Forms.ProgressBar();
            this.LbProgress = new System.Windows.Forms.Label();
            this.TbLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // PgSend
            // 
            resources.ApplyResources(this.PgSend, "PgSend");
            this.PgSend.MarqueeAnimationSpeed = 10;
            this.PgSend.Name = "PgSend";
            this.PgSend.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // LbProgress
            // 
            resources.ApplyResources(this.LbProgress, "LbProgress");
            this.LbProgress.Name = "LbProgress";
            // 
            // TbLog
            // 
            resources.ApplyResources(this.TbLog, "TbLog");
            this.TbLog.BackColor = System.Drawing.Color.Black;
            this.TbLog.ForeColor = System.Drawing.SystemColors.Info;
            this.TbLog.Name = "TbLog";
            // 
            // ModalSendForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.TbLog);
            this.Controls.Add(this.LbProgress);
            this.Controls.Add(this.PgSend);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalSendForm";
            this.Load += new System.EventHandler(this.ModalSendForm_Load);
            this.Shown += new System.EventHandler(this.ModalSendForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

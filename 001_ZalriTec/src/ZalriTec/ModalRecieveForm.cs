/*
 * Shows a modal dialog around RecieveFromRobot on MainForm.CommThr, with progress and log text
 * shown while it runs. When the form is shown, it sets up the bar, stores its handle in
 * Globals.RecieveWinHandle and makes the blocking call, and it clears the handle when the call
 * returns. Messages sent to that handle reach WndProc: progress messages carry a running byte
 * count, and log messages carry a pointer to unmanaged Unicode text that the form frees. The
 * received text comes back through Data and the call's result through ReturnCode. The cancel
 * button offers the same abort choices as the other transfer dialogs.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalriTec
{
    public class ModalRecieveForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label LbProgress;
        private System.Windows.Forms.ProgressBar PgRecieve;
        private System.Windows.Forms.Button BtnCancel;
        private bool CancelThread = false;
        private System.Windows.Forms.Label label1;

        private int _ReturnCode = 0;
        public int ReturnCode
        {
            set { _ReturnCode = value; }
            get { return _ReturnCode; }
        }
        /// <summary>
        /// Last non-negative byte count, kept so the end message can show it, since that message
        /// carries only a negative value.
        /// </summary>
        private int _Value = 0;
        private string _Data = "";
        public String Data { get { return _Data; } }
        /// <summary>
        /// These three values are passed unchanged to RecieveFromRobot.
        /// </summary>
        private string _Param1 = "";
        private string _Param2 = "";
        private bool _IsProg = false;
        private System.Windows.Forms.TextBox TbLog;
        private System.ComponentModel.IContainer components;

        public ModalRecieveForm (string param1, string param2, bool is_prog)
        {
            InitializeComponent();
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }
            _Param1 = param1;
            _Param2 = param2;
            _IsProg = is_prog;
        }

        /// <summary>
        /// With MSG_PROGRESS, a WParam of 0 or more is the byte count so far, and the label shows it
        /// because no total is known. A negative value marks the end: the bar is filled and the
        /// last count is shown with the localized "done". For example, 2048 followed by -1 shows
        /// "Transfer: 2048 Bytes" and then the done text.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            int val;
            //WM_RECIEVE_TICKLE
            if (msg.Msg == Globals.MSG_PROGRESS)
            {
                // WParam is read as a signed 32-bit value, so any negative value takes the end
                // branch.
                val = (Int32)msg.WParam;
                if (val >= 0)
                {
                    _Value = val;
                    LbProgress.Text = String.Format("Transfer: {0} Bytes", val);
                }
                else
                {
                    // Marquee style has no fill, so the bar switches to blocks and is set to
                    // Maximum (1000 from the Shown handler) to show it full.
                    PgRecieve.Style = ProgressBarStyle.Blocks;
                    PgRecieve.Value = PgRecieve.Maximum;
                    LbProgress.Text = String.Format("Transfer: {0} Bytes {1}!", _Value, MainForm.rm.GetString ("done"));
                }
                return;
            }
            //WM_LOG_SET_TEXT
            if (msg.Msg == Globals.MSG_LOG_TEXT)
            {
                // LParam points to a null-terminated UTF-16 string in unmanaged memory; it is
                // copied first and then released with FreeHGlobal, so each message needs its own
                // block allocated in a way FreeHGlobal can release.
                String str = Marshal.PtrToStringUni(msg.LParam);
                // Each message replaces the whole text rather than appending, so the box shows
                // only the latest string.
                TbLog.Text = str;
                // Putting the caret at the end and scrolling keeps the last line in view.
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

        private void ModalRecieveForm_Load(object sender, EventArgs e)
        {
            // Clears any text loaded from resources before the form is shown.
            TbLog.Text = "";
        }

        private void ModalRecieveForm_Shown (object sender, EventArgs e)
        {
            // Progress messages never change Value, so this range only matters for the end
            // message, which fills the bar to 1000.
            PgRecieve.Maximum = 1000;
            PgRecieve.Value = 0;

            Globals.RecieveWinHandle = this.Handle;
            // The received text is written straight into _Data through the out parameter, and Data
            // returns it after the dialog closes.
            _ReturnCode = MainForm.CommThr.RecieveFromRobot(out _Data, _Param1, _Param2, _IsProg);
            Globals.RecieveWinHandle = IntPtr.Zero;

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            AbortConnectionForm frm = new AbortConnectionForm ();

            string old_con_name="";
            string old_pc_ip="";
            string old_port="";

            if (frm.ShowDialog (this) == System.Windows.Forms.DialogResult.OK)
            {
                // Each confirmed choice cancels the running loop; Reconnect and AbortConnection go
                // on to disconnect and reconnect with the captured name, IP and port.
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
                    // The old thread is aborted and MainForm.CommThr is replaced with a new object
                    // whose DoThread runs on a newly started thread.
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

            // If RecieveFromRobot is still running, the Shown handler assigns OK after it returns,
            // which replaces this value.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalriTec.ModalRecieveForm));
            this.LbProgress = new System.Windows.Forms.Label();
            this.PgRecieve = new System.Windows.Forms.ProgressBar();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TbLog = new System.Windows.Forms.TextBox();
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
            // TbLog
            // 
            resources.ApplyResources(this.TbLog, "TbLog");
            this.TbLog.BackColor = System.Drawing.Color.Black;
            this.TbLog.ForeColor = System.Drawing.SystemColors.Info;
            this.TbLog.Name = "TbLog";
            // 
            // ModalRecieveForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.TbLog);
            this.Controls.Add(this.LbProgress);
            this.Controls.Add(this.PgRecieve);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalRecieveForm";
            this.Load += new System.EventHandler(this.ModalRecieveForm_Load);
            this.Shown += new System.EventHandler(this.ModalRecieveForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

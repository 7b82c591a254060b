/*
 * Progress dialog for a transfer that the main window runs. Its Close button does not stop the
 * work itself; it posts a cancel message to the main window. WndProc consumes every message in the
 * application's user range: a progress message only pumps pending events, and the others are
 * dropped. SetLocation centres the dialog on whichever screen contains a given point.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ZalriTec
{
    using Feedback;
    

    public partial class TransProgressForm : Form
	{
        [DllImport("user32.dll")] 
        private static extern bool PostMessage(IntPtr hWnd,
            uint Msg, int wParam, IntPtr lParam);

        public Screen Scr = Screen.PrimaryScreen;

        public TransProgressForm()
        {
            InitializeComponent();
        }

        private void TransProgressForm_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;
            ProgressBar.Maximum = 100;
            ProgressBar.Value = 0;
        }

        private void TransProgressForm_Shown(object sender, EventArgs e)
        {
            // Resets the bar on every showing, because one instance may be shown again after a
            // previous transfer.
            ProgressBar.Maximum = 100;
            ProgressBar.Value = 0;

            CenterToParent();

            Application.DoEvents();
        }

        private void TransProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void WndProc(ref Message msg)
        {
            // Messages in this range never reach the base handler. Only MSG_PROGRESS has an
            // effect.
            if(msg.Msg >= Globals.WM_USER && msg.Msg <= Globals.WM_USER_END)
            {
                if(msg.Msg == Globals.MSG_PROGRESS)
                {
                    Application.DoEvents();
                }
            }
            else
                base.WndProc(ref msg);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // PostMessage queues the cancel for the main window and returns at once. The button's
            // Cancel result also closes the form when it is shown with ShowDialog.
            PostMessage(Globals.MainformHandle, Globals.MSG_CANCEL_TRANS, 0, (System.IntPtr)0);
        }

        private void TransProgressForm_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible == true)
            {
                Application.DoEvents();
            }
        }

        public void SetLocation(Point location)
        {
            Screen[] S = Screen.AllScreens;
            foreach(Screen s in S)
            {
                if(s.WorkingArea.Contains(location))
                {
                    // Centres the form in that screen's working area. Example: left 0, width 1920
                    // and a form 400 wide give x = 760.
                    Location = new Point(s.WorkingArea.Left + (s.WorkingArea.Width - this.Width) / 2,
                                         s.WorkingArea.Top + (s.WorkingArea.Height - this.Height) / 2);
                    // The first screen that contains the point wins. If no screen contains it, the
                    // location is left unchanged.
                    return;
                }
            }

        }
    }
}

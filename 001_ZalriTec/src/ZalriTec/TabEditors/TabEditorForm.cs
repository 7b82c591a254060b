using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec.TabEditors
{
    /// <summary>
    /// The part ProjectCommentsForm and IFPForm share with the other tab editors: the buttons
    /// that move the editor from its tab into a window of its own and back, and the one that
    /// closes its tab or window. The derived designer puts the buttons on its tool strip.
    /// </summary>
    public class TabEditorForm : Form
    {
        protected MainForm mainForm;
        protected ToolStripButton BtnTab2Win = new ToolStripButton("Show in a window", Properties.Resources.arrow_up);
        protected ToolStripButton BtnWin2Tab = new ToolStripButton("Show in a tab", Properties.Resources.arrow_down) { Visible = false };
        protected ToolStripButton BtnClosePage = new ToolStripButton("Close", Properties.Resources.Image_circle_with_cross);
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        private bool LastFormMax = false;

        protected TabEditorForm()
        {
            foreach (ToolStripButton btn in new ToolStripButton[] { BtnTab2Win, BtnWin2Tab, BtnClosePage })
                btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BtnTab2Win.Click += BtnTabWin_Click;
            BtnWin2Tab.Click += BtnTabWin_Click;
            BtnClosePage.Click += BtnClosePage_Click;
            Enter += TabEditorForm_Enter;
        }

        private void BtnTabWin_Click(object sender, EventArgs e)
        {
            // The buttons are set from the parent before the move, so each one already shows the
            // state after the move.
            BtnTab2Win.Visible = (Parent is Form);
            BtnWin2Tab.Visible = (Parent is TabPage);
            if (Parent is TabPage)
            {
                mainForm.PageToForm((TabPage)Parent, (LastFormSize.Width > 0), LastFormLocation.X, LastFormLocation.Y,
                    LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                KeepFormBounds();
                mainForm.FormToPage((Form)Parent);
            }
        }

        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            if (Parent is Form)
                ((Form)Parent).Close();
            else
                mainForm.MainTabCntrl.TabPages.Remove((TabPage)Parent);
        }

        private void TabEditorForm_Enter(object sender, EventArgs e)
        {
            BtnWin2Tab.Visible = (Parent is Form);
            BtnTab2Win.Visible = (Parent is TabPage);
            if (BtnWin2Tab.Visible)
                KeepFormBounds();
        }

        // The window's bounds are kept so that the next move out of the tab restores them.
        private void KeepFormBounds()
        {
            LastFormLocation = Parent.Location;
            LastFormSize = Parent.Size;
            LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
        }
    }
}

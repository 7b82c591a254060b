/*
 * Shows the given release notes read-only and puts the caret at the start with nothing selected.
 */
using System.Windows.Forms;

namespace ZalriTec.Feedback
{
    public partial class ReleaseNotesForm : Form
    {
        public ReleaseNotesForm(string txt)
        {
            InitializeComponent();

            this.TextBox.Text = txt;
            
            this.TextBox.SelectionStart  = 0;
            this.TextBox.SelectionLength = 0;
        }
    }
}

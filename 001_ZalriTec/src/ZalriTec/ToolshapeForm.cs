/*
 * Dialog with OK and Cancel buttons that takes the main form's icon when it loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class ToolshapeForm : Form
    {
        public ToolshapeForm()
        {
            InitializeComponent();
        }

        private void ToolshapeForm_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;
        }
    }
}

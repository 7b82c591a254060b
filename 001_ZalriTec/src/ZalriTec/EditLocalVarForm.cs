using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Shows a local variable of a program and edits its comment. The name comes from the
    /// program code and is not edited here.
    /// </summary>
    public partial class EditLocalVarForm : Form
    {
        public string ProgName;
        public bool IsNew;

        public string VarName
        {
            get { return TbName.Text; }
            set { TbName.Text = value; }
        }

        public string VarComment
        {
            get { return TbComment.Text; }
            set { TbComment.Text = value; }
        }

        public EditLocalVarForm()
        {
            InitializeComponent();
        }

        private void EditLocalVarForm_Load(object sender, EventArgs e)
        {
            Text = string.Format(IsNew ? "New local variable of {0}" : "Local variable of {0}", ProgName);
            ActiveControl = TbComment;
        }
    }
}

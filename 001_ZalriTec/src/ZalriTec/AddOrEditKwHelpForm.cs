using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Edits one entry of the keyword help (InitManager.HelpList): the keyword and its text.
    /// Mode only decides the title; the caller stores the entry.
    /// </summary>
    public partial class AddOrEditKwHelpForm : Form
    {
        public KwModus Mode;

        public string Keyword
        {
            get { return TbKeyword.Text.Trim(); }
            set { TbKeyword.Text = value; }
        }

        public string Helptext
        {
            get { return TbHelptext.Text; }
            set { TbHelptext.Text = value; }
        }

        public AddOrEditKwHelpForm()
        {
            InitializeComponent();
        }

        private void AddOrEditKwHelpForm_Load(object sender, EventArgs e)
        {
            Text = (Mode == KwModus.Add ? "Add keyword help" : "Edit keyword help");
            ActiveControl = TbHelptext;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (Keyword == "")
            {
                ActiveControl = TbKeyword;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

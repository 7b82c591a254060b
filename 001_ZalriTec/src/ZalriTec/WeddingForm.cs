using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// "Marries" the robot's project to a folder: asks for the folder that the project loaded
    /// from the robot is kept in. The caller presets PrjDir with the current project folder and
    /// takes PrjDir over when it exists; Cancel leaves it unchanged.
    /// </summary>
    public partial class WeddingForm : Form
    {
        public string PrjDir;

        public WeddingForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TbPrjDir.Text = PrjDir;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = TbPrjDir.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    TbPrjDir.Text = fbd.SelectedPath;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            PrjDir = TbPrjDir.Text;
            DialogResult = DialogResult.OK;
        }
    }
}

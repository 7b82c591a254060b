using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Asks for the CSV file the inspection values are recorded to and the recording interval.
    /// The interval starts from, and is stored back to, InitManager.LastInspectTimerValue, so the
    /// last one used is offered again after a restart.
    /// </summary>
    public partial class RecordingsForm : Form
    {
        public string Filename
        {
            get { return TbFile.Text; }
        }

        public int Interval
        {
            get { return (int)EdInterval.Value; }
        }

        public RecordingsForm()
        {
            InitializeComponent();
        }

        private void RecordingsForm_Load(object sender, EventArgs e)
        {
            int val = InitManager.Instance.LastInspectTimerValue;
            EdInterval.Value = Math.Min(Math.Max(val, (int)EdInterval.Minimum), (int)EdInterval.Maximum);
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "CSV file (*.csv)|*.csv|All files (*.*)|*.*";
                sfd.OverwritePrompt = false;
                sfd.FileName = TbFile.Text;
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    TbFile.Text = sfd.FileName;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (TbFile.Text.Trim() == "")
            {
                BtnBrowse_Click(sender, e);
                return;
            }
            InitManager.Instance.LastInspectTimerValue = Interval;
            DialogResult = DialogResult.OK;
        }
    }
}

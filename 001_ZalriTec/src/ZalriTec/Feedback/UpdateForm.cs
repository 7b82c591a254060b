using System;
using System.Windows.Forms;
using AsConfig;

namespace ZalriTec.Feedback
{
    /// <summary>
    /// Shown by MainForm when UpdateChecker found a newer version (NewVersion) on the update
    /// server. Download opens CheckForUpdatesForm, which shows the release notes and loads the
    /// setup file. "Do not remind me" stores the version as SkipVersion, so that UpdateChecker no
    /// longer reports it.
    /// </summary>
    public partial class UpdateForm : Form
    {
        private MainForm Mf;

        public string NewVersion = "";

        public UpdateForm(MainForm mf)
        {
            InitializeComponent();

            Mf = mf;
        }

        private void UpdateForm_Shown(object sender, EventArgs e)
        {
            LbVersion.Text = string.Format("Installed version: {0}\r\nNew version: {1}", Mf.VersionString, NewVersion);
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            CheckForUpdatesForm cfu = new CheckForUpdatesForm();
            cfu.ShowDialog(this);
            cfu.Dispose();

            this.Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UpdateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CbSkipVersion.Checked)
                ConfigManager.Instance.SkipVersion = NewVersion;
        }
    }
}

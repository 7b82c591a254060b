using System;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Picks the connection to the robot from the stored connections (InitManager.SavedConnections:
    /// name, IP address or COM port, and port or baud rate, joined by '\n'). "Edit" opens the
    /// connection settings and lists them again.
    /// </summary>
    public partial class ConnectionForm : Form
    {
        private readonly MainForm main;

        public string ConName { get { return Selected(0); } }
        public string IpCom { get { return Selected(1); } }
        public string PortRate { get { return Selected(2); } }

        public ConnectionForm(MainForm mainform)
        {
            InitializeComponent();
            main = mainform;
            FillList();
        }

        private void FillList()
        {
            LvConnections.Items.Clear();
            foreach (string entry in InitManager.Instance.SavedConnections)
                LvConnections.Items.Add(new ListViewItem(entry.Split('\n')));
            BtnOk.Enabled = false;
        }

        private string Selected(int column)
        {
            if (LvConnections.SelectedItems.Count == 0)
                return "";
            return LvConnections.SelectedItems[0].SubItems[column].Text;
        }

        private void LvConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            BtnOk.Enabled = LvConnections.SelectedItems.Count > 0;
        }

        private void LvConnections_ItemActivate(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            using (ConnectionSettingForm csf = new ConnectionSettingForm(main))
            {
                if (csf.ShowDialog(this) == DialogResult.OK)
                {
                    InitManager.Instance.WriteConnections();
                    FillList();
                }
            }
        }
    }
}

using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Connects with the connection the open AS file stores (its name, IP address or COM port,
    /// and port or baud rate), which the user may change before connecting.
    /// </summary>
    public partial class QuickConnectForm : Form
    {
        public string ConName { get { return TbConName.Text; } }
        public string IpCom { get { return TbIpCom.Text; } }
        public string PortRate { get { return TbPortRate.Text; } }

        public QuickConnectForm()
        {
            InitializeComponent();
            TbConName.Text = MainForm.AsDatei.ConnectionName;
            TbIpCom.Text = MainForm.AsDatei.ConnectionComIP;
            TbPortRate.Text = MainForm.AsDatei.ConnectionBaudPort;
        }
    }
}

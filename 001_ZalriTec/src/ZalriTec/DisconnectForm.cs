using System.Windows.Forms;
using AsConfig;

namespace ZalriTec
{
    /// <summary>
    /// Asks what is done with the robot before the link is closed; the presets are the
    /// settings' choices. OK does the chosen steps and disconnects, Ignore only disconnects,
    /// Cancel stays connected.
    /// </summary>
    public partial class DisconnectForm : Form
    {
        public bool SysData { get { return CbSysData.Checked; } }
        public bool VarData { get { return CbVarData.Checked; } }
        public bool CleanSigNameList { get { return CbCleanSigNameList.Checked; } }
        public bool PrjDocu { get { return CbPrjDocu.Checked; } }
        public bool MessagesOff { get { return CbMessagesOff.Checked; } }

        public DisconnectForm()
        {
            InitializeComponent();
            CbSysData.Checked = ConfigManager.Instance.LoadSysdata;
            CbVarData.Checked = ConfigManager.Instance.LoadVariables;
            CbCleanSigNameList.Checked = ConfigManager.Instance.CleanSigNameList;
            CbPrjDocu.Checked = ConfigManager.Instance.SendComments;
            CbMessagesOff.Checked = ConfigManager.Instance.MessagesOff;
        }
    }
}

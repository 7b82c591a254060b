using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Help > Program info and the logo: the program's name, its version with comment and date.
    /// </summary>
    public partial class ProgrammInfosForm : Form
    {
        public ProgrammInfosForm()
        {
            InitializeComponent();

            LbVersion.Text = string.Format("Version {0} {1}", MainForm.Instance.VersionString, MainForm.Instance.VersionComment);
            LbDate.Text = "Date: " + MainForm.Instance.VersionDate;
        }
    }
}

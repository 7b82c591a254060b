using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// The consent shown at the first start until it is accepted (MainForm_Shown). Accept closes
    /// it with OK and MainForm stores ConfigManager.LicenseAccept; Decline or closing the window
    /// gives Cancel, and MainForm closes the program.
    /// </summary>
    public partial class LicenseForm : Form
    {
        public LicenseForm()
        {
            InitializeComponent();

            TbLicense.Text = "ZalriTec - terms of use\r\n\r\n" +
                "This is a placeholder for the terms of use of this program.\r\n\r\n" +
                "ZalriTec edits AS robot programs and sends them to a robot controller. Programs, " +
                "variables and commands sent from it act on the robot as they are. Check every " +
                "program and every value before you run it on a robot, and keep to the safety rules " +
                "of the robot and the plant.\r\n\r\n" +
                "The program is provided as it is, without any warranty.\r\n\r\n" +
                "Choose Accept to agree to these terms and use the program. Choose Decline to close it.";

            TbLicense.SelectionStart = 0;
            TbLicense.SelectionLength = 0;
        }
    }
}

using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Help > Forum: where users of the program ask and answer questions.
    /// </summary>
    public partial class ForumForm : Form
    {
        public ForumForm()
        {
            InitializeComponent();
        }
    }
}

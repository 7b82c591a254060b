using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Asks for the regular expression ProgManagerForm selects the program names with.
    /// </summary>
    public partial class InputFilterForm : Form
    {
        public string FilterText
        {
            get { return TbFilter.Text; }
            set { TbFilter.Text = value; }
        }

        public InputFilterForm()
        {
            InitializeComponent();
        }
    }
}

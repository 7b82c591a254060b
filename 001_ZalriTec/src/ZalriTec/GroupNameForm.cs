/*
 * Modal dialog for entering a group name. The caller fills and reads the text through GroupName
 * and sets the window title through MyTitle.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZalriTec
{
	public partial class GroupNameForm : Form
	{
		public string GroupName
        {
			get{return TbGroupName.Text;}
			set{TbGroupName.Text = value;}
		}
		
		public string MyTitle
		{
			set{Text = value;}
		}
		
		public GroupNameForm()
		{
			InitializeComponent();
		}
		
		void btnOK_Click(object sender, System.EventArgs e)
		{
			// The name must start with a letter and have at least one more letter, digit,
			// underscore or dot. For example, "A1" passes, while "A" or "1A" refocuses and selects
			// the box and the dialog stays open.
			if( !Regex.IsMatch(TbGroupName.Text, "^[A-Za-z][a-zA-Z0-9_.]+$"))
			{
				this.ActiveControl = TbGroupName;
				TbGroupName.SelectAll();
				return;
			}	
			if(TbGroupName.Text != "")
			{
				this.DialogResult = DialogResult.OK;
			}				
		}
		
		void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		
		void tbGruppenName_KeyDown(object sender, KeyEventArgs e)
		{
		}
		
		void NewGroupForm_Shown(object sender, EventArgs e)
		{
			this.ActiveControl = TbGroupName;
			TbGroupName.SelectAll();
		}
	}
}

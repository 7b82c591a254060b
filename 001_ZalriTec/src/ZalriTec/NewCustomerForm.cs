/*
 * Dialog that asks for a required name and an optional description. On OK with a non-empty name it
 * copies both into Kundenname and Beschreibung, sets OkClicked and closes; the caller checks
 * OkClicked after the dialog ends. The window title and name label come from the constructor
 * arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZalriTec
{
	public partial class NewCustomerForm : System.Windows.Forms.Form
	{
		#region Fenster-Methoden
		public string Kundenname
		{
			get {return kundenname;}
			set {kundenname = value;}
		}
		
		public string Beschreibung
		{
			get {return beschreibung;}
			set {beschreibung = value;}
		}
		
		public bool OkClicked
		{
			get {return okClicked;}
			set {okClicked = value;}
		}

		private string kundenname = "";
		private string beschreibung = "";
		private bool okClicked = false;
		
		public NewCustomerForm(string windowName, string labelName) : base()
		{
			string x = AsConfig.ConfigManager.Instance.GetLanguage();
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(x);
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(x);

			InitializeComponent();
			
			// Set after InitializeComponent so they override the texts loaded from resources.
			this.Text = windowName;
			lbKundenname.Text = labelName;
		}

        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(tbKundenname.Text != "")
			{
				this.OkClicked = true;
				this.Kundenname = tbKundenname.Text;
				this.Beschreibung = rtbBeschreibung.Text;
				this.Close();
			}
			else {
				// An empty name shows a warning and returns focus to the name box; the dialog
				// stays open.
				System.Windows.Forms.MessageBox.Show(MainForm.rm.GetString("customer_empty_name", MainForm.cul), MainForm.rm.GetString("warning", MainForm.cul), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.ActiveControl = tbKundenname;
			}
			
		}
		
		/// <summary>
		/// Pre-fills the box only; Kundenname keeps its value until OK copies the box into it.
		/// </summary>
		public void setName(string name)
		{
			tbKundenname.Text = name;
		}
		
		public void setBeschreibung(string beschreibung)
		{
			rtbBeschreibung.Text = beschreibung;
		}
		#endregion
		
		
		void tbKundenname_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter and Escape in the name box act like the OK and Cancel buttons.
			if( e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				btnOk_Click(sender, e);
			}
			if( e.KeyCode == System.Windows.Forms.Keys.Escape) 
			{
				btnCancel_Click(sender,e);
			}
		}
		
		void NewCustomerForm_Load(object sender, System.EventArgs e)
		{
			this.Icon = MainForm.Instance.Icon;
		}
		
	}
}

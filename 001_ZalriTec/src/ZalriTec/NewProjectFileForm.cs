/*
 * Dialog that picks a project file, a name for its entry and a description, and hands them back
 * through properties and the OkClicked flag instead of a DialogResult. When first shown with an
 * empty name, it opens the file chooser straight away; choosing a file fills the name from the
 * file name and the description from a comment block in the file, but only if both fields are
 * empty. OK keeps a missing file only after a Yes answer, trims the name and stores the path
 * relative to the configured project path when it lies inside it. The setDatei methods prefill the
 * fields before the form is shown.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
#endregion


namespace ZalriTec
{
	public class NewProjectFileForm : System.Windows.Forms.Form
	{
		#region Attribute
		/// <summary>
		/// Set to true only in btnOk_Click, just before closing; callers read OkClicked to tell
		/// acceptance from Cancel, Escape or the close box.
		/// </summary>
		private bool       okClicked = false;
		private string     dateiname = "";
		private string     beschreibung = "";
		private string     pfad = "";
		private System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding(false);
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.RichTextBox rtbBeschreibung;
		private System.Windows.Forms.TextBox tbDateiName;
		private System.Windows.Forms.Label lbBeschreibung;
		private System.Windows.Forms.Label lbEintragName;
		private System.Windows.Forms.TextBox tbDateiPfad;
		private System.Windows.Forms.Label lbDatei;
		private System.Windows.Forms.Button btnOfd;
		#endregion

		#region Konstruktoren
		public NewProjectFileForm()
		{
			// Both cultures are set from the configured language before InitializeComponent, so
			// the resource lookups there pick the texts for that language.
			string culture = AsConfig.ConfigManager.Instance.GetLanguage();
			System.Threading.Thread.CurrentThread.CurrentUICulture
				= new System.Globalization.CultureInfo(culture); 
			System.Threading.Thread.CurrentThread.CurrentCulture
				= new System.Globalization.CultureInfo(culture);
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Funktionen

		public string Dateiname
		{
			set { dateiname = value; }
			get { return dateiname; }
		}
		public string Beschreibung
		{
			set { beschreibung = value; }
			get { return beschreibung; }
		}
		public string Pfad
		{
			set { pfad = value; }
			get { return pfad; }
		}
		public bool OkClicked
		{
			set { okClicked = value; }
			get { return okClicked; }
		}

		#endregion

		#region Eventhandler

		private void btnOfd_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "AS-File (*.as)|*.as|All-Files (*.*)|*.*";
			// Starts in the project folder if it exists, otherwise in the user's documents folder.
			if (Directory.Exists(AsConfig.ConfigManager.Instance.GetProjectPath()))
				ofd.InitialDirectory = AsConfig.ConfigManager.Instance.GetProjectPath();
			else
				ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			DialogResult result = ofd.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK)
			{
				tbDateiPfad.Text = ofd.FileName;
				// Existing name or description text is never overwritten by the file's values.
				if (string.IsNullOrEmpty(tbDateiName.Text) && string.IsNullOrEmpty(rtbBeschreibung.Text))
				{
					//Dateiname
					string path = ofd.FileName;
					// Backslashes (and '/' under Mono) separate path parts here. "C:\prj\robot.as" gives
					// "robot", and "a.b.as" gives "a.b" because the last dot is used.
					string[] segments = path.Split('\\', '/');
					// get filename
					string filename = segments[segments.Length - 1];
					//remove extension
					int pos = filename.LastIndexOf('.');
					// A file name without a dot is kept whole.
					if (pos > -1)
						filename = filename.Remove(pos);
					tbDateiName.Text = filename;
					//Kommentar aus Datei holen
					string Kommentar = GetPrjCmnt(ofd.FileName);									
					rtbBeschreibung.Text = Kommentar;
				}
			}
		}
		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if (tbDateiName.Text != "")
			{				
				if (!System.IO.File.Exists(tbDateiPfad.Text))
				{
					// A path that does not exist is accepted only after the user confirms with
					// Yes.
					DialogResult res = MessageBox.Show(MainForm.rm.GetString("projectfile_file_not_exists", MainForm.cul),
					                MainForm.rm.GetString("warning", MainForm.cul),
					                MessageBoxButtons.YesNo, 
					                MessageBoxIcon.Warning);
					if (res == DialogResult.Yes)
					{
						tbDateiName.Text = tbDateiName.Text.Trim();
						okClicked = true;
						dateiname = tbDateiName.Text;
						beschreibung = rtbBeschreibung.Text;
						pfad = tbDateiPfad.Text;
						// Makes the path relative: with project path "C:\prj" and file
						// "C:\prj\sub\a.as" the prefix is cut to "\sub\a.as", then the leading
						// backslash is dropped, giving "sub\a.as". A leading '/' is dropped only
						// when the project path is not empty.
						if (Globals.IsInFolder(pfad, AsConfig.ConfigManager.Instance.GetProjectPath()))
						{
							pfad = pfad.Remove(0,AsConfig.ConfigManager.Instance.GetProjectPath().Length);
							if (pfad.StartsWith("\\") || AsConfig.ConfigManager.Instance.GetProjectPath() != "" && pfad.StartsWith("/"))
								pfad = pfad.Remove(0,1);
						}
						this.Close();
					}
				}
				else
				{
					tbDateiName.Text = tbDateiName.Text.Trim();
					okClicked = true;
					dateiname = tbDateiName.Text;
					beschreibung = rtbBeschreibung.Text;
					pfad = tbDateiPfad.Text;
					// Same steps as in the missing-file branch above.
					if (Globals.IsInFolder(pfad, AsConfig.ConfigManager.Instance.GetProjectPath()))
					{
						pfad = pfad.Remove(0,AsConfig.ConfigManager.Instance.GetProjectPath().Length);
						if (pfad.StartsWith("\\") || AsConfig.ConfigManager.Instance.GetProjectPath() != "" && pfad.StartsWith("/"))
							pfad = pfad.Remove(0,1);
					}
					this.Close();
				}
			}
			else
			{
				// An empty name keeps the dialog open and moves focus to the name box.
				DialogResult res = MessageBox.Show( MainForm.rm.GetString("projectfile_empty_name", MainForm.cul),
				                MainForm.rm.GetString("warning", MainForm.cul),
				                MessageBoxButtons.OK, 
				                MessageBoxIcon.Warning);
				this.ActiveControl = this.tbDateiName;
				 
			}			
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		public void setDateiName(string name)
		{
			tbDateiName.Text = name;
		}

		public void setDateiBeschreibung(string beschreibung)
		{
			rtbBeschreibung.Text = beschreibung;
		}

		public void setDateiPfad(string pfad)
		{
			tbDateiPfad.Text = pfad;
		}
		
		/// <summary>
		/// Reads the description from the file: it finds the ".PROGRAM COMMENT___ ()" marker, then
		/// the "@@@ PROJECT @@@" line after it, and takes the text from the next line up to "@@@
		/// HISTORY @@@". A read error shows a message, and it returns "" for that or for any
		/// missing marker.
		/// </summary>
		private string GetPrjCmnt(string fpath)
		{
			string txtAll;
			int start;
			try
			{
			txtAll = System.IO.File.ReadAllText(fpath, MainForm.AsEncoding);
			}
			catch (Exception ex)
			{
				MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message,
				       MainForm.rm.GetString("error") ,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return "";
			} 
			// Markers are searched in an upper-cased copy, so they match in any letter case.
			start = txtAll.ToUpper().IndexOf(".PROGRAM COMMENT___ ()");
			if (start < 0)
				return "";
			txtAll = txtAll.Remove(0,start);
			start = txtAll.ToUpper().IndexOf("@@@ PROJECT @@@");
			if (start < 0)
				return "";
			txtAll = txtAll.Remove(0,start);
			start = txtAll.IndexOf("\r\n");
			if (start < 0)
				return "";
			txtAll = txtAll.Remove(0,start + 2);
			start = txtAll.ToUpper().IndexOf("@@@ HISTORY @@@");
			if (start < 0)
				return "";
			txtAll = txtAll.Remove(start);
			// Cuts off the last line break and whatever follows it, which is the partial line that
			// holds the history marker.
			start = txtAll.LastIndexOf("\r\n");
			if (start > -1)
				txtAll = txtAll.Remove(start);
			// Example: "; First line\r\n; Second" splits into "; First line" and "\n; Second";
			// removing '\n', '\r' and ';' and trimming gives "First line" and "Second", which are
			// joined again with CRLF.
			List<string> lines = new List<string>(txtAll.Split('\r'));
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i];
				line = line.Replace('\n', ' ');
				line = line.Replace('\r', ' ');
				line = line.Replace(';', ' ');
				line = line.Trim();
				lines[i] = line;
			}
			return string.Join("\r\n", lines);
		}
		#endregion

		#region Events
		
		/// <summary>
		/// Opens the file chooser as soon as the dialog appears, unless a name was prefilled.
		/// </summary>
		private void NeuerBearbProjDatei_Shown(object sender, System.EventArgs e)
		{
			if (tbDateiName.Text == "")
				btnOfd_Click(sender, e);
		}
		
		/// <summary>
		/// Enter runs the OK checks and Escape closes the dialog without setting OkClicked.
		/// </summary>
		private void tbDateiName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				btnOk_Click(sender, e);
			if (e.KeyCode == Keys.Escape)
				btnCancel_Click(sender, e);
		}
		
		private void NewProjectFileForm_Load(object sender, EventArgs e)
		{
			this.Icon = MainForm.Instance.Icon;
		}
				
		#endregion

		#region Windows Forms Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProjectFileForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.rtbBeschreibung = new System.Windows.Forms.RichTextBox();
			this.tbDateiName = new System.Windows.Forms.TextBox();
			this.lbBeschreibung = new System.Windows.Forms.Label();
			this.lbEintragName = new System.Windows.Forms.Label();
			this.tbDateiPfad = new System.Windows.Forms.TextBox();
			this.lbDatei = new System.Windows.Forms.Label();
			this.btnOfd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// rtbBeschreibung
			// 
			resources.ApplyResources(this.rtbBeschreibung, "rtbBeschreibung");
			this.rtbBeschreibung.Name = "rtbBeschreibung";
			// 
			// tbDateiName
			// 
			resources.ApplyResources(this.tbDateiName, "tbDateiName");
			this.tbDateiName.Name = "tbDateiName";
			this.tbDateiName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDateiName_KeyDown);
			// 
			// lbBeschreibung
			// 
			resources.ApplyResources(this.lbBeschreibung, "lbBeschreibung");
			this.lbBeschreibung.Name = "lbBeschreibung";
			// 
			// lbEintragName
			// 
			resources.ApplyResources(this.lbEintragName, "lbEintragName");
			this.lbEintragName.Name = "lbEintragName";
			// 
			// tbDateiPfad
			// 
			resources.ApplyResources(this.tbDateiPfad, "tbDateiPfad");
			this.tbDateiPfad.Name = "tbDateiPfad";
			// 
			// lbDatei
			// 
			resources.ApplyResources(this.lbDatei, "lbDatei");
			this.lbDatei.Name = "lbDatei";
			// 
			// btnOfd
			// 
			resources.ApplyResources(this.btnOfd, "btnOfd");
			this.btnOfd.Name = "btnOfd";
			this.btnOfd.UseVisualStyleBackColor = true;
			this.btnOfd.Click += new System.EventHandler(this.btnOfd_Click);
			// 
			// NewProjectFileForm
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnOfd);
			this.Controls.Add(this.tbDateiPfad);
			this.Controls.Add(this.lbDatei);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.rtbBeschreibung);
			this.Controls.Add(this.tbDateiName);
			this.Controls.Add(this.lbBeschreibung);
			this.Controls.Add(this.lbEintragName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProjectFileForm";
			this.Load += new System.EventHandler(this.NewProjectFileForm_Load);
			this.Shown += new System.EventHandler(this.NeuerBearbProjDatei_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

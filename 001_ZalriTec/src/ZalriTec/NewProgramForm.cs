/*
 * Collects a program's name, comment, description and ordered parameter list in a dialog, either
 * empty for a new program or filled from an existing IdentData for editing. Parameters are typed
 * into tBParameter, checked and appended to lBAlleParameter, then removed with a button or
 * Delete/Backspace, and reordered by dragging. btnOK_Click checks the name against a pattern and
 * against the program names in MainForm.AsDatei, then copies the fields into the public properties
 * and sets DialogResult.OK. Callers set Typ and IsFirstPg before showing the form, because the
 * Shown handler reads them to prefill the name of a new program.
 */
#region Using directives 

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Text;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
#endregion

namespace ZalriTec
{
	public class NewProgramForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Type of new File
		/// </summary>
		public As_Datei.NodeDataTyp Typ;
		/// <summary>
		/// Program being edited, or null for a new one; btnOK_Click uses it so that the program's
		/// own entry does not count as a name clash.
		/// </summary>
		IdentData Id;
		/// <summary>
		/// Left-button press position in lBAlleParameter, compared in the MouseMove handler to
		/// decide when a drag begins.
		/// </summary>
		Point MouseLocation;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tBKommentar;
		private System.Windows.Forms.TextBox tBName;
		private System.Windows.Forms.TextBox tBBeschreibung;
		private System.Windows.Forms.TextBox tBParameter;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAddParam;
		private System.Windows.Forms.Button btnDelParam;
		private System.Windows.Forms.ListBox lBAlleParameter;

		public bool IsFirstPg
		{
			set;
			get;
		}

		public string PrgName
		{
			set;
			get;
		}

		public string Kommentar
		{
			set;
			get;
		}

		public string Beschreibung
		{
			set;
			get;
		}

		/// <summary>
		/// Rebuilt from the list box, in list order, when OK succeeds, so the constructor's preload
		/// from PrgArgs is replaced at that point.
		/// </summary>
		public List<string> Parameter
		{
			set;
			get;
		}

		public NewProgramForm()
		{
			InitializeComponent();
			//
			// Required for Windows Form Designer support
			//
			Parameter = new List<string>();
			tBBeschreibung.Enabled = true;
			tBKommentar.Enabled = true;
			Id = null;
		}

		/// <summary>
		/// Editing mode: the description box is disabled and shows the PrgComment lines joined by
		/// CRLF, and PrgArgs is split on commas into the list box with each entry trimmed, so "a,
		/// b" lists "a" and "b".
		/// </summary>
		public NewProgramForm(IdentData id)
		{
			InitializeComponent();
			//
			// Required for Windows Form Designer support
			//
			Id = id;
			Parameter = new List<string>();
			Parameter.AddRange(id.PrgArgs.Split(','));
			this.Text = MainForm.rm.GetString("programform_title");
			tBBeschreibung.Enabled = false;
			tBBeschreibung.Text = string.Join("\r\n", id.PrgComment);
			tBName.Text = id.Name;
			tBKommentar.Text = id.Comment;
			lBAlleParameter.Items.Clear();
			// An empty PrgArgs would split into one empty entry, so the list box is left empty in
			// that case.
			if (id.PrgArgs != "")
			{
				string[] s = id.PrgArgs.Split(',');
				foreach(string v in s)
					lBAlleParameter.Items.Add(v.Trim());
			}
		}


		/// <summary>
		/// Trims the input, prefixes '.' unless it starts with '.' or '&amp;', then requires a
		/// match: '.', an optional one of &amp; # $ @, a letter, then letters, digits, '_' or '.',
		/// and an optional [] holding up to two commas. Example: "count" becomes ".count" and
		/// "#arr[,]" becomes ".#arr[,]", and both are accepted.
		/// </summary>
		void btnAddParam_Click(object sender, EventArgs e)
		{
			string param = tBParameter.Text.Trim();
			if (string.IsNullOrEmpty(param))
				return;
			if ((param[0] != '.') && (param[0] != '&'))
				param = '.' + param;
			if ( (param != "") && Regex.IsMatch(param, @"^(\.[&#$@]?)[a-zA-Z]([a-zA-Z0-9_.]?)+(\[,?,?\])?$"))
			{
				// An exact duplicate is not added again, but the input box is still cleared.
				if (lBAlleParameter.FindStringExact(param) == -1)
					lBAlleParameter.Items.Add(param);
				tBParameter.Text="";
			}
			else
			{
				MessageBox.Show(MainForm.rm.GetString("neuesprogrammform_invalidparamname_text"),
				                MainForm.rm.GetString("neuesprogrammform_invalidparamname_title"),
				                MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return;
		}
		
		void btnDelParam_Click(object sender, EventArgs e)
		{
			lBAlleParameter.Items.Remove(lBAlleParameter.SelectedItem);
		}
		
		void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		
		void btnOK_Click(object sender, EventArgs e)
		{
			//Programmname
			PrgName = tBName.Text.Trim();
			// The name must start with a letter and continue with letters, digits, '_' or '.';
			// "Pg1_a" passes, while "1abc" or an empty name ends at the bad-name message below.
			bool b_namefrmt = Regex.IsMatch(PrgName, @"^[a-zA-Z]([a-zA-Z0-9_.]?)+$"); // nur Buchstaben, Ziffern, Punkt und Underscore erlaubt
			bool b_dateiname = true; //Aktuell werden keine Probleme mit den Dateinamen aufgedeckt.
			if (PrgName != "")
			{
				

				if (b_namefrmt && b_dateiname)
				{
					// When editing, any match other than Id itself is a clash; when creating, any
					// match at all is one.
					Dictionary<int, IdentData> dic = MainForm.AsDatei.IdentList.FindAll(As_Datei.ASTypes.Program, PrgName, As_Datei.ASSubTypes.None);
					if (dic.Count > 0)
					{
						if (Id != null)
						{
							foreach (KeyValuePair<int, IdentData> i in dic)
							{
								if (i.Value != Id)
								{
									MessageBox.Show(MainForm.rm.GetString("neuesprogrammform_progname_exists"),
									                MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									return;
								}
							}
						}
						else
						{
							MessageBox.Show(MainForm.rm.GetString("neuesprogrammform_progname_exists"),
							                MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						}
					}

					//maximale laenge ueberpruefen
					if (PrgName.Length > 15)
					{
						// A name longer than 15 characters only draws a warning; answering Yes
						// keeps it.
						DialogResult d_res = MessageBox.Show(MainForm.rm.GetString("neuesprogrammform_identifiertoolong"),
						                          MainForm.rm.GetString("warning"),
						                          MessageBoxButtons.YesNo,
						                          MessageBoxIcon.Warning);
						if (d_res == DialogResult.No)
							return;
					}
					
					Kommentar = tBKommentar.Text;
					Beschreibung = tBBeschreibung.Text;
					// An empty description takes the comment text.
					if (Beschreibung == "" && Kommentar != "")
						Beschreibung = Kommentar;
					Parameter.Clear();
					for (int i = 0; i < lBAlleParameter.Items.Count; i++)
					{
						Parameter.Add(lBAlleParameter.Items[i].ToString());
					}
					this.DialogResult = DialogResult.OK;
					return;
				}
			}
			//Programmname ist ungueltig
			MessageBox.Show(MainForm.rm.GetString("neuesprogrammform_bad_name"),
			                MainForm.rm.GetString("information_info"),MessageBoxButtons.OK, MessageBoxIcon.Information);
			
		}
		
		/// <summary>
		/// Enter in the parameter box works like the add button.
		/// </summary>
		void tBParameter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				btnAddParam_Click(sender, e);
		}

		void lBAlleParameter_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyValue == (int) Keys.Delete) || (e.KeyValue == (int) Keys.Back))
				lBAlleParameter.Items.Remove(lBAlleParameter.SelectedItem);
		}
		
		/// <summary>
		/// Also wired to tBKommentar's KeyDown, so Enter in either box runs the full OK checks.
		/// </summary>
		void tBName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				btnOK_Click(sender, e);
		}
		
		void NeuesProgramForm_Shown(object sender, EventArgs e)
		{
			if (Id == null)
			{
				// Prefills a name only for a new program, chosen by Typ; for the NumPg types
				// IsFirstPg picks between the two names.
				if (Typ == As_Datei.NodeDataTyp.TaskDir || Typ == As_Datei.NodeDataTyp.TaskGroup)
					tBName.Text = ".PC";
				if (Typ == As_Datei.NodeDataTyp.NumPgDir || Typ == As_Datei.NodeDataTyp.NumPgGroup)
					if (IsFirstPg)
						tBName.Text = "NumPg";
					else
						tBName.Text = ".NP";
			}
		}

        void lBAlleParameter_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				MouseLocation = e.Location;
		}
		
		void lBAlleParameter_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button == MouseButtons.Left)) 
			{
				Point p = e.Location;
				// Since the threshold is under one pixel, any movement with the left button held
				// starts dragging the selected item.
				if ((Math.Abs(p.X - MouseLocation.X) < 1) && (Math.Abs(e.Location.Y - MouseLocation.Y) < 1))
					return;
				if (lBAlleParameter.SelectedItem != null)
					lBAlleParameter.DoDragDrop(lBAlleParameter.SelectedItem, DragDropEffects.Move);
			}
		}
		
		void lBAlleParameter_DragOver(object sender, DragEventArgs e)
		{
			// Refuses a drop outside any item or onto the dragged item itself, which is the
			// selected one.
			int index = this.lBAlleParameter.IndexFromPoint(this.lBAlleParameter.PointToClient(new Point(e.X,e.Y)));
			if (index < 0)
				e.Effect = DragDropEffects.None;
			else if (index == this.lBAlleParameter.SelectedIndex)
				e.Effect = DragDropEffects.None;
			else
				e.Effect = DragDropEffects.Move;
		}
		
		void lBAlleParameter_DragDrop(object sender, DragEventArgs e)
		{
			// Moves the selected item by removing it and inserting it at the target index of the
			// shortened list: with [a,b,c], dragging item 0 onto item 2 gives [b,c,a], and item 2
			// onto item 0 gives [c,a,b].
			int old = this.lBAlleParameter.SelectedIndex;
			int index = this.lBAlleParameter.IndexFromPoint(this.lBAlleParameter.PointToClient(new Point(e.X,e.Y)));
			int last = this.lBAlleParameter.Items.Count;
			string el = "";
			if((old > -1) && (index > -1) && (old != index ))
			{
				el = this.lBAlleParameter.Items[old].ToString();
				this.lBAlleParameter.Items.RemoveAt(old);
				if (index < (last + 1))
					this.lBAlleParameter.Items.Insert(index,el);
				else
					this.lBAlleParameter.Items.Add(el);
				// Keeps the moved item selected so it can be dragged again at once.
				this.lBAlleParameter.SelectedIndex = index;
			}
		}
		
		private void NewProgramForm_Load(object sender, EventArgs e)
		{
			this.Icon = MainForm.Instance.Icon;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProgramForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tBKommentar = new System.Windows.Forms.TextBox();
			this.tBName = new System.Windows.Forms.TextBox();
			this.tBBeschreibung = new System.Windows.Forms.TextBox();
			this.tBParameter = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAddParam = new System.Windows.Forms.Button();
			this.btnDelParam = new System.Windows.Forms.Button();
			this.lBAlleParameter = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// tBKommentar
			// 
			resources.ApplyResources(this.tBKommentar, "tBKommentar");
			this.tBKommentar.Name = "tBKommentar";
			this.tBKommentar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBName_KeyDown);
			// 
			// tBName
			// 
			resources.ApplyResources(this.tBName, "tBName");
			this.tBName.Name = "tBName";
			this.tBName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBName_KeyDown);
			// 
			// tBBeschreibung
			// 
			resources.ApplyResources(this.tBBeschreibung, "tBBeschreibung");
			this.tBBeschreibung.Name = "tBBeschreibung";
			// 
			// tBParameter
			// 
			resources.ApplyResources(this.tBParameter, "tBParameter");
			this.tBParameter.Name = "tBParameter";
			this.tBParameter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBParameter_KeyDown);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAddParam
			// 
			resources.ApplyResources(this.btnAddParam, "btnAddParam");
			this.btnAddParam.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddParam.Name = "btnAddParam";
			this.btnAddParam.UseVisualStyleBackColor = true;
			this.btnAddParam.Click += new System.EventHandler(this.btnAddParam_Click);
			// 
			// btnDelParam
			// 
			resources.ApplyResources(this.btnDelParam, "btnDelParam");
			this.btnDelParam.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDelParam.Name = "btnDelParam";
			this.btnDelParam.UseVisualStyleBackColor = true;
			this.btnDelParam.Click += new System.EventHandler(this.btnDelParam_Click);
			// 
			// lBAlleParameter
			// 
			this.lBAlleParameter.AllowDrop = true;
			resources.ApplyResources(this.lBAlleParameter, "lBAlleParameter");
			this.lBAlleParameter.FormattingEnabled = true;
			this.lBAlleParameter.Name = "lBAlleParameter";
			this.lBAlleParameter.DragDrop += new System.Windows.Forms.DragEventHandler(this.lBAlleParameter_DragDrop);
			this.lBAlleParameter.DragOver += new System.Windows.Forms.DragEventHandler(this.lBAlleParameter_DragOver);
			this.lBAlleParameter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lBAlleParameter_KeyDown);
			this.lBAlleParameter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lBAlleParameter_MouseDown);
			this.lBAlleParameter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lBAlleParameter_MouseMove);
			// 
			// NewProgramForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lBAlleParameter);
			this.Controls.Add(this.btnDelParam);
			this.Controls.Add(this.btnAddParam);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tBParameter);
			this.Controls.Add(this.tBBeschreibung);
			this.Controls.Add(this.tBName);
			this.Controls.Add(this.tBKommentar);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProgramForm";
			this.Load += new System.EventHandler(this.NewProgramForm_Load);
			this.Shown += new System.EventHandler(this.NeuesProgramForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

/*
 * Borderless splash window showing a version string, centred on whichever screen holds a given
 * point, with the version coloured red or white once the window is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;

namespace ZalriTec
{
	public class SplashForm : Form
	{

		string VersionString;

		public SplashForm(string ver, Point location)
		{
			var screens = Screen.AllScreens;

			// This runs first so that the size applied from resources is known before centring; if
			// no screen's working area holds the point, the designer location stays.
			InitializeComponent();
			VersionString = ver;
			foreach ( var screen in screens )
			{
				var workingArea = screen.WorkingArea;
				if ( workingArea.Contains(location) )
				{
					//center on the screen containing the location
					Location = new Point(screen.WorkingArea.Left + (screen.WorkingArea.Width - this.Width) / 2, screen.WorkingArea.Top + (screen.WorkingArea.Height - this.Height) / 2);
					return;
				}
			}
		}

		private void SplashForm_Shown( object sender, EventArgs e )
		{
			string verStr = VersionString;
			List<string> verStrList = verStr.Split('.').ToList();
			LbVersion.Text = VersionString;

			if ( verStrList.Count >= 4 )
			{
				if ( verStrList[3] != "0" || verStrList[0] == "0" )
				{
					LbVersion.ForeColor = Color.Red;
				}
				else
				{
					LbVersion.ForeColor = Color.White;
				}
			}
			else
			{
				LbVersion.ForeColor = Color.White;
			}

		}

		#region "designer created"

		System.ComponentModel.IContainer components;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Label LbVersion;
		PictureBox pictureBox1;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.LbVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// LbVersion
			// 
			resources.ApplyResources(this.LbVersion, "LbVersion");
			this.LbVersion.BackColor = System.Drawing.Color.Black;
			this.LbVersion.ForeColor = System.Drawing.Color.White;
			this.LbVersion.Name = "LbVersion";
			// 
			// SplashForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.Teal;
			this.Controls.Add(this.LbVersion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.TransparencyKey = System.Drawing.Color.Teal;
			this.Shown += new System.EventHandler(this.SplashForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

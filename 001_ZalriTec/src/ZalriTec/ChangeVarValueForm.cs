/*
 * Shows one controller variable's current value and sends a new one. The caller must set Id before
 * showing the form, since the constructor leaves it null and both Shown and the OK path read
 * Id.NameArray and Id.Typ. On Shown, a connected MainForm.CommThr is asked for the value. On OK,
 * the typed text becomes an assignment command and is handed, with a log line, to
 * MainForm.Instance.SendCommandsToRobot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace ZalriTec
{
	public partial class ChangeVarValueForm : Form
	{
		public IdentData Id;
		private MainForm mainForm;

		public ChangeVarValueForm(MainForm frm)
		{
			InitializeComponent();
			Id = null;
			mainForm = frm;
		}

		private void ChangeRealValue_Load(object sender, EventArgs e)
		{

		}

		private void ChangeRealValue_Shown(object sender, EventArgs e)
		{
			if (AsConfig.ConfigManager.Instance.GetLanguage().Equals("de"))
			{
				Text = "Inhalt der Variablen <" + Id.NameArray + "> ändern";
			}
			else
			{
				Text = "Change content of variable <" + Id.NameArray + ">";
			}


			if (MainForm.CommThr.IsConnected)
			{
				string AsVal;
				// Sends "type <name>" and puts the reply in both boxes, so the new-value box
				// starts as an editable copy of the old one; selecting it all lets typing replace
				// it.
				MainForm.CommThr.GetResult("type " + Id.NameArray, out AsVal);
				TbOld.Text = TbNew.Text = AsVal;
				ActiveControl = TbNew;
				TbNew.SelectAll();
			}
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			string AsVal = "";
			if (MainForm.CommThr.IsConnected)
			{
				double uIDoubleVal;
				List<string> vAs, vu;

				if (Id.Typ == As_Datei.ASTypes.Reals)
				{
					AsVal = TbNew.Text.Replace(',', '.');

					// If the text does not parse as a number nothing is sent, but the dialog still
					// closes with OK below.
					if (double.TryParse(AsVal, NumberStyles.Number, MainForm.AsDatei.ASNumCulture, out uIDoubleVal))
					{
						Cursor.Current = Cursors.WaitCursor;
						Application.DoEvents();

						vAs = new List<string>();
						vu = new List<string>();

						// The command carries the parsed double, formatted in ASNumCulture, not
						// the typed text: typing "1,5" gives "<name> = 1.5" when that culture uses
						// a dot.
						vAs.Add(string.Format(MainForm.AsDatei.ASNumCulture, "{0} = {1}", Id.NameArray, uIDoubleVal));
						vu.Add(string.Format(MainForm.AsDatei.ASNumCulture, MainForm.rm.GetString("log_set_value"), Id.NameArray, uIDoubleVal));

						MainForm.Instance.SendCommandsToRobot(vAs, vu, this);

						vAs.Clear();
						vu.Clear();
						Cursor.Current = Cursors.Default;
					}
				}
				else
				{
					Cursor.Current = Cursors.WaitCursor;
					Application.DoEvents();

					vAs = new List<string>();
					vu = new List<string>();

					// Every other type is sent as a quoted string, e.g. <name> = "abc".
					vAs.Add(string.Format("{0} = \"{1}\"", Id.NameArray, TbNew.Text));
					vu.Add(string.Format(MainForm.rm.GetString("log_set_value"), Id.NameArray, TbNew.Text));
					MainForm.Instance.SendCommandsToRobot(vAs, vu, this);

					vAs.Clear();
					vu.Clear();
					Cursor.Current = Cursors.Default;
				}
			}
			DialogResult = DialogResult.OK;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void ChangeVarValueForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				BtnOk_Click(this, new EventArgs());
		}

		private void TbNew_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				BtnOk_Click(this, new EventArgs());
		}
	}
}

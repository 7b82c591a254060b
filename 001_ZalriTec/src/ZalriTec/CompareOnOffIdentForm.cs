/*
 * Finds identifiers that exist on the robot but not in the offline file, and lets the user delete
 * them. When the form is shown, it downloads the robot's data, loads it into a separate ASDatei
 * and compares six categories against MainForm.AsDatei by key. Every category with unmatched
 * entries gets a tree node with one child per identifier. Check marks are kept as StateImageIndex
 * values (0 unchecked, 1 checked, 2 mixed), and ImageIndex 4 marks the program category. OK sends
 * an empty stub for each checked program, then DELETE commands for the checked entries, and checks
 * Cancel between items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec
{
	public partial class CompareOnOffIdentForm : Form
	{
		/// <summary>
		/// Online copy, filled in CompareOnOffIdentForm_Shown and disposed and set to null in
		/// CompareOnOffIdentForm_FormClosed.
		/// </summary>
		private As_Datei.ASDatei As_Datei = new As_Datei.ASDatei();
		/// <summary>
		/// Work is true only while BtnOk_Click runs; BtnHalt_Click sets Cancel only while Work is
		/// set, and BtnOk_Click resets Cancel at its end.
		/// </summary>
		private bool Work = false;
		private bool Cancel = false;

		public CompareOnOffIdentForm()
		{
			InitializeComponent();
		}

		private void CompareOnOffIdentForm_Load(object sender, EventArgs e)
		{
			ProgressBar.Visible = false;
		}

		private void CompareOnOffIdentForm_Shown(object sender, EventArgs e)
		{
			string onlFilestr;
			int err;
			int i = 0;

			TvIdent.Nodes.Clear();

			err = MainForm.Instance.RecieveFromRobot(out onlFilestr, "", "", this, false);
			// Only a zero result goes on to the comparison; with any other value the tree stays
			// empty and the form stays open with no message.
			if (err == 0)
			{
				As_Datei.LoadASData(onlFilestr, false, true, false, global::As_Datei.ASTypes.All);
				Application.DoEvents();

				/*** Find unused Joints ***/
				i += GetAllUnused(As_Datei, MainForm.AsDatei, global::As_Datei.ASTypes.Joints, global::As_Datei.ASSubTypes.All);
				Application.DoEvents();

				/*** Find unused translations ***/
				i += GetAllUnused(As_Datei, MainForm.AsDatei, global::As_Datei.ASTypes.Trans, global::As_Datei.ASSubTypes.All);
				Application.DoEvents();

				/*** Find unused real variables ***/
				i += GetAllUnused(As_Datei, MainForm.AsDatei, global::As_Datei.ASTypes.Reals);
				Application.DoEvents();

				/*** Find unused string variables ***/
				i += GetAllUnused(As_Datei, MainForm.AsDatei, global::As_Datei.ASTypes.Strings);
				Application.DoEvents();

				/*** Find unused integer variables ***/
				i += GetAllUnused(As_Datei, MainForm.AsDatei, global::As_Datei.ASTypes.Integer);
				Application.DoEvents();

				/*** Find unused funktions ***/
				i += GetAllUnused(As_Datei, MainForm.AsDatei, global::As_Datei.ASTypes.Program);
				Application.DoEvents();

				// i adds up the unmatched counts of all six categories, so the message and Close
				// happen only when none of them found anything.
				if (i <= 0)
				{
					MessageBox.Show(MainForm.rm.GetString("no_unused_identifier"), MainForm.rm.GetString("information_info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					Close();
				}
			}
		}

		private void CompareOnOffIdentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			/****** dispose online-file ******/
			As_Datei.Dispose();
			As_Datei = null;
		}

		/// <summary>
		/// searchs all unused datas in the online-file and fills the treeview
		/// </summary>
		/// <param name="onl">online ASDatei</param>
		/// <param name="offl">offline ASDatei</param>
		/// <param name="typ">Data type</param>
		/// <param name="styp">Data sub type</param>
		/// <returns>count</returns>
		private int GetAllUnused(As_Datei.ASDatei onl, As_Datei.ASDatei offl, As_Datei.ASTypes typ, As_Datei.ASSubTypes styp = global::As_Datei.ASSubTypes.All)
		{
			// ai holds online entries, oi offline entries and di the difference; only keys are
			// compared, so a key present in both files is never listed, whatever its value.
			Dictionary<int, IdentData> ai = null;
			Dictionary<int, IdentData> oi = null;
			Dictionary<int, IdentData> di = new Dictionary<int, IdentData>();

			ai = onl.IdentList.FindAll(typ, styp, global::As_Datei.ASSigTypes.All);
			oi = offl.IdentList.FindAll(typ, styp, global::As_Datei.ASSigTypes.All);
			Application.DoEvents();

			foreach (KeyValuePair<int, IdentData> ods in ai)
			{
				/*** if the ident does not exists in offline file then add it to list ***/
				if (oi.ContainsKey(ods.Key) == false)
				{
					di.Add(ods.Key, ods.Value);
				}
				Application.DoEvents();
			}

			// A category node is created only when it has unmatched entries, so empty categories
			// do not appear in the tree.
			if (di.Count > 0)
			{
				TreeNode node = null, cnode;

				switch (typ)
				{
					case global::As_Datei.ASTypes.Joints:
						node = TvIdent.Nodes.Add(MainForm.rmNames.GetString("joints"));
						// Locations use image 3, variables image 2 and programs image 4;
						// BtnOk_Click relies on image 4 to find the program category.
						node.ImageIndex = node.SelectedImageIndex = 3;
						node.StateImageIndex = 1;
						break;
					case global::As_Datei.ASTypes.Trans:
						node = TvIdent.Nodes.Add(MainForm.rmNames.GetString("trans"));
						node.ImageIndex = node.SelectedImageIndex = 3;
						node.StateImageIndex = 1;
						break;
					case global::As_Datei.ASTypes.Reals:
						node = TvIdent.Nodes.Add(MainForm.rmNames.GetString("reals"));
						node.ImageIndex = node.SelectedImageIndex = 2;
						node.StateImageIndex = 1;
						break;
					case global::As_Datei.ASTypes.Strings:
						node = TvIdent.Nodes.Add(MainForm.rmNames.GetString("strings"));
						node.ImageIndex = node.SelectedImageIndex = 2;
						node.StateImageIndex = 1;
						break;
					case global::As_Datei.ASTypes.Integer:
						node = TvIdent.Nodes.Add(MainForm.rmNames.GetString("integer"));
						node.ImageIndex = node.SelectedImageIndex = 2;
						node.StateImageIndex = 1;
						break;
					case global::As_Datei.ASTypes.Program:
						node = TvIdent.Nodes.Add(MainForm.rmNames.GetString("programme"));
						node.ImageIndex = node.SelectedImageIndex = 4;
						node.StateImageIndex = 1;
						break;
				}
				if (node != null)
				{
					node.ToolTipText = string.Format("{0}: {1:D}", MainForm.rmNames.GetString("count"), di.Count);

					foreach (KeyValuePair<int, IdentData> ods in di)
					{
						cnode = node.Nodes.Add(ods.Value.NameArray);
						// Program children get image 0, while every other child takes its
						// category's image.
						if (node.ImageIndex == 4)
						{
							cnode.ImageIndex = cnode.SelectedImageIndex = 0;
						}
						else
						{
							cnode.ImageIndex = cnode.SelectedImageIndex = node.ImageIndex;
						}
						cnode.ToolTipText = ods.Value.Comment;
						// Only children carry an IdentData in Tag, and category nodes keep a null
						// Tag, which TvIdent_NodeMouseClick uses to tell the two apart.
						cnode.Tag = ods.Value;
						cnode.StateImageIndex = 1;
					}
					node.Expand();
				}
			}
			// The count is taken before di is cleared below, since Clear would make it zero.
			int ret = di.Count;

			/*** delete unused Lists from memory ***/
			ai.Clear();
			oi.Clear();
			di.Clear();
			ai = null;
			oi = null;
			di = null;
			return ret;
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			string buffer = "";
			int count = 0;
			TreeNode nPrograms = null;

			Work = true;
			Focus();
			BtnHalt.Visible = true;

			/****** add program code ******/
			count = 0;
			foreach (TreeNode node in TvIdent.Nodes)
			{
				if (Cancel == true)
				{
					break;
				}

				// Only the first category with image 4 is handled, and the break ends the scan
				// there.
				if (node.ImageIndex == 4) //programs-directory
				{
					nPrograms = node;
					foreach (TreeNode cnode in node.Nodes)
					{
						if (Cancel == true)
						{
							break;
						}

						IdentData id = (IdentData) cnode.Tag;
						if (id != null && cnode.StateImageIndex == 1)
						{
							// Each checked program becomes a two-line stub, for example ".PROGRAM
							// main ()" followed by ".END".
							buffer += string.Format(".PROGRAM {0} ()\r\n", id.Name);
							buffer += ".END\r\n";
							count++;
						}
					}
					break;
				}
			}
			List<string> cmd = new List<string>();
			List<string> log = new List<String>();

			/****** send code and create new programs ******/
			MainForm.Instance.PauseInspection = true;
			try
			{
				// buffer is non-empty only if a program was checked, which also means nPrograms
				// was assigned.
				if (buffer != "")
				{
					// The stubs are sent first, and only after that are the DELETE/P/D commands
					// for the same checked programs collected and sent.
					MainForm.Instance.SendToRobot(buffer, null);

					foreach (TreeNode node in nPrograms.Nodes)
					{
						if (Cancel == true)
						{
							break;
						}
						if (node.StateImageIndex == 1)
						{
							cmd.Add(string.Format("DELETE/P/D {0}", node.Text));
							log.Add(string.Format(MainForm.rm.GetString("log_delete_prog"), node.Text));
						}
						// Each visited program child is reset to unchecked, whether or not it was
						// deleted; after a halt, the remaining children keep their state.
						node.StateImageIndex = 0;
					}
					MainForm.Instance.SendCommandsToRobot(cmd, log, this);
					cmd.Clear();
					log.Clear();
				}

				/****** delete idents and programs ******/
				foreach (TreeNode node in TvIdent.Nodes)
				{
					if (Cancel == true)
					{
						break;
					}

					if (node.ImageIndex != 4)
					{
						foreach (TreeNode cnode in node.Nodes)
						{
							if (Cancel == true)
							{
								break;
							}

							IdentData id = (IdentData) cnode.Tag;
							if (cnode.StateImageIndex == 1 && id != null)
							{
								// Trans and Joints map to DELETE/L/D, Strings to DELETE/S/D, Reals
								// to DELETE/R/D and Integer to DELETE/INT/D; any other type adds
								// no command.
								switch (id.Typ)
								{
									case global::As_Datei.ASTypes.Trans:
									case global::As_Datei.ASTypes.Joints:
										cmd.Add(string.Format("DELETE/L/D {0}", id.NameArray));
										log.Add(string.Format(MainForm.rm.GetString("log_delete_loc"), cnode.Text));
										break;
									case global::As_Datei.ASTypes.Strings:
										cmd.Add(string.Format("DELETE/S/D {0}", id.NameArray));
										log.Add(string.Format(MainForm.rm.GetString("log_delete_var"), cnode.Text));
										break;
									case global::As_Datei.ASTypes.Reals:
										cmd.Add(string.Format("DELETE/R/D {0}", id.NameArray));
										log.Add(string.Format(MainForm.rm.GetString("log_delete_var"), cnode.Text));
										break;
									case global::As_Datei.ASTypes.Integer:
										cmd.Add(string.Format("DELETE/INT/D {0}", id.NameArray));
										log.Add(string.Format(MainForm.rm.GetString("log_delete_var"), cnode.Text));
										break;
								}
							}
							cnode.StateImageIndex = 0;
						}
					}
				}
				// Sent even when cmd is empty, for example when nothing outside the program
				// category was checked.
				MainForm.Instance.SendCommandsToRobot(cmd, log, this);
				cmd.Clear();
				log.Clear();
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			MainForm.Instance.PauseInspection = false;
			Work = false;
			BtnHalt.Visible = false;
			// After a halt the form stays open and Cancel is cleared so the next OK runs in full;
			// otherwise setting DialogResult closes a form shown with ShowDialog.
			if (Cancel == true)
			{
				Cancel = false;
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void BtnHalt_Click(object sender, EventArgs e)
		{
			if (Work == true)
			{
				Cancel = true;
			}
		}

		private void TvIdent_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		}

		private void BtnAll_Click(object sender, EventArgs e)
		{
			// Only children are changed here, so category nodes keep their previous state image.
			foreach (TreeNode node in TvIdent.Nodes)
			{
				foreach (TreeNode cnode in node.Nodes)
				{
					cnode.StateImageIndex = 1; //CHECKED
				}
			}
		}

		private void BtnNone_Click(object sender, EventArgs e)
		{
			foreach (TreeNode node in TvIdent.Nodes)
			{
				foreach (TreeNode cnode in node.Nodes)
				{
					cnode.StateImageIndex = 0; //UNCHECKED
				}
			}
		}

		private void TvIdent_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Right-clicking a category node (null Tag) stores it in CmPNode.Tag so MnuAll_Click
			// and MnuNone_Click know which node to change.
			if (e.Button == MouseButtons.Right && e.Node.Tag == null)
			{
				CmPNode.Tag = e.Node;
				CmPNode.Show(TvIdent, new Point(e.X, e.Y));
			}
			if (e.Button == MouseButtons.Left)
			{
				TreeNode parent = e.Node.Parent;
				bool c = false, uc = false;

				// Any state other than 1, including the mixed state 2, toggles to checked.
				if (e.Node.StateImageIndex != 1)
				{
					e.Node.StateImageIndex = 1;
				}
				else
				{
					e.Node.StateImageIndex = 0;
				}

				if (parent != null)
				{
					// The parent state is derived from its children: with three children of which
					// two are checked, both c and uc end up true, so the parent gets 2; all
					// checked gives 1, and all unchecked gives 0.
					foreach (TreeNode n in parent.Nodes)
					{
						if (n.StateImageIndex == 0)
						{
							uc = true;
						}
						else
						{
							c = true;
						}
					}
					if (c == true)
					{
						if (uc == true)
						{
							parent.StateImageIndex = 2;
						}
					}
					if (c == true && uc == false)
					{
						parent.StateImageIndex = 1;
					}
					if (uc == true && c == false)
					{
						parent.StateImageIndex = 0;
					}
				}
				else
				{
					// Clicking a category node pushes its new state down to all of its children.
					foreach (TreeNode n in e.Node.Nodes)
					{
						n.StateImageIndex = e.Node.StateImageIndex;
					}
				}
			}
		}

		private void MnuAll_Click(object sender, EventArgs e)
		{
			if (CmPNode.Tag != null)
			{
				TreeNode node = (TreeNode) CmPNode.Tag;
				foreach (TreeNode n in node.Nodes)
				{
					n.StateImageIndex = 1;
				}
				// The category node is set along with its children, and Tag is cleared so a later
				// menu click without a new right-click changes nothing.
				node.StateImageIndex = 1;
				CmPNode.Tag = null;
			}
		}

		private void MnuNone_Click(object sender, EventArgs e)
		{
			if (CmPNode.Tag != null)
			{
				TreeNode node = (TreeNode) CmPNode.Tag;
				foreach (TreeNode n in node.Nodes)
				{
					n.StateImageIndex = 0;
				}
				node.StateImageIndex = 0;
				CmPNode.Tag = null;
			}
		}
	}
}

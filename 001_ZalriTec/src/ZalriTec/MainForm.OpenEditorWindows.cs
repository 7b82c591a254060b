/*
 * Opens tree-node items as separate windows, each hosting one embedded editor or tool form. Every
 * method reads the NodeData from the node's Tag, gets a host window, adds one borderless,
 * fill-docked child form to it and then shows it. SourceToWin builds its host itself: it sets size
 * and position, hooks handlers, registers the window in Wins and adds a menu entry. All other
 * methods leave host creation to AddWin and pass the placement arguments through unchanged.
 */
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Drawing;
using As_Datei;
using ZalriTec.TabEditors;
using ZalriTec.TabEditors.IFPBuilder;

namespace ZalriTec
{
	public partial class MainForm : Form
	{
		//===============================================================
		//Window aus Source machen und anzeigen
		public void SourceToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			// The cast assumes node.Tag holds a NodeData; any other Tag type throws
			// InvalidCastException here.
			NodeData nd = (NodeData)node.Tag;
			// TopLevel = false must be set before a Form can be added to another control's
			// Controls collection, because WinForms rejects top-level forms as children. With no
			// border and Dock.Fill, the editor appears as the window's own content. Node links the
			// editor back to its tree node.
			TextBoxForm textbox = new TextBoxForm(nd, this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, Node = node };
			// The text comes from the static AsDatei.Quelle, not from nd, unlike ProgToWin, which
			// reads nd.Ident.PrgCode.
			textbox.SetText(AsDatei.Quelle);
			// The caption is the quelltext field, and it is reused as the menu item's text below.
			var win = new Form { Text = quelltext };
			win.Controls.Add(textbox);
			// Tag keeps nd, so code that holds only the window can get the node data back.
			win.Tag = nd;
			// The window takes the tab control's client size and the main form's top-left corner,
			// so it opens over the main form at the size of a tab page.
			win.Size = MainTabCntrl.ClientSize;
			win.Left = Left;
			win.Top = Top;
			// Both handlers are attached before Show, so the first activation already reaches
			// Win_Activated.
			win.FormClosing += Win_FormClosing;
			win.Activated += Win_Activated;
			// The window goes into Wins before it is shown or listed in the menu.
			Wins.Add(win);
			// The node's image-list entry is copied into a Bitmap and turned into an icon handle,
			// so the window icon matches the node's tree image.
			Bitmap bmp = new Bitmap(IlASFile.Images[node.ImageIndex]);
			win.Icon = Icon.FromHandle(bmp.GetHicon());
			// Show is non-modal, so the method goes on to build the menu entry while the window
			// stays open.
			win.Show();
			// The item's Tag holds the window object, so a handler that reads the sender's Tag
			// gets this window; its image is the same image used for the icon.
			var item = new ToolStripMenuItem(win.Text) { Tag = win, Image = IlASFile.Images[node.ImageIndex] };
			item.Click += MnuOpenWin_Click;
			MnuOpenWin.DropDownItems.Add(item);
		}

		//===============================================================
		//Window aus Programm machenund anzeigen
		public void ProgToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			// AddWin gets the node, its data and all placement arguments; this method supplies
			// only the content.
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// The same embedding as in SourceToWin: it is non-top-level, borderless and
			// fill-docked, and it is linked to the node.
			TextBoxForm prg = new TextBoxForm(nd, this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, Node = node };
			// This editor shows the program code held in nd.Ident.
			prg.SetText(nd.Ident.PrgCode);
			win.Controls.Add(prg);
			// Show runs after the child is added, so the window first appears with its content.
			win.Show();
		}
		//===============================================================

		// Some ToolWindows
		public void RobotInfoToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// RobotInfoForm gets no reference to MainForm or to nd; here nd only reaches AddWin.
			RobotInfoForm fm = new RobotInfoForm { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void ErrorLogToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// Like the robot info window, the error log form is built without arguments.
			ErrorLogForm fm = new ErrorLogForm { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void OpLogToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// The operation log form also gets no MainForm reference.
			OperationLogForm fm = new OperationLogForm { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void ProgExLogToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// The program execution form is built without arguments, the last of the parameterless
			// log windows.
			ProgExecutionForm fm = new ProgExecutionForm { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void PrjCmntToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// From here on, each embedded form receives this MainForm through its constructor.
			ProjectCommentsForm fm = new ProjectCommentsForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void IFPanelToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// The IFPForm comes from the IFPBuilder namespace imported above.
			IFPForm fm = new IFPForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void TransToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// Same pattern: the host comes from AddWin, and the content is a TransForm bound to
			// this MainForm.
			TransForm fm = new TransForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void JointToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// JointsForm is embedded like the other tool forms; nd is used only for the host.
			JointsForm fm = new JointsForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void RealsToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// RealsForm is hosted the same way.
			RealsForm fm = new RealsForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void StringsToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// StringsForm is hosted the same way.
			StringsForm fm = new StringsForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void IntegerToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// IntegerForm is hosted the same way.
			IntegerForm fm = new IntegerForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void SigOutToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// There are four signal definition windows (out, in, int, sys), each built on the same
			// pattern with its own form type.
			SigOutDefinitionForm fm = new SigOutDefinitionForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void SigInToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// SigInDefinitionForm is hosted the same way.
			SigInDefinitionForm fm = new SigInDefinitionForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void SigIntToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// SigIntDefinitionForm is hosted the same way.
			SigIntDefinitionForm fm = new SigIntDefinitionForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void SigSysToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// SigSysDefinitionForm is hosted the same way.
			SigSysDefinitionForm fm = new SigSysDefinitionForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void BoolToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// BoolForm is hosted the same way.
			BoolForm fm = new BoolForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void ToolsToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// ToolsForm is hosted the same way.
			ToolsForm fm = new ToolsForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void BaseToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// BaseForm is hosted the same way.
			BaseForm fm = new BaseForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
		//=================================================
		public void FrameToWin(TreeNode node, bool pos_size = false, int x = 0, int y = 0, int w = 0, int h = 0, bool max = false)
		{
			NodeData nd = (NodeData)node.Tag;
			Form win = AddWin(node, nd, pos_size, x, y, w, h, max);
			// FramesForm is hosted the same way; as in every method, the child is added before
			// Show.
			FramesForm fm = new FramesForm(this) { TopLevel = false, Visible = true, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			win.Controls.Add(fm);
			win.Show();
		}
	}
}

/*
 * Edits the list of saved connections, where each row holds a name plus either an IP address and
 * TCP port or a COM port and baud rate, shown as three ListView columns. The constructor fills the
 * list from InitManager.Instance.SavedConnections by splitting each entry on newlines, and Save
 * joins the rows back the same way before writing the list back. Add and Edit enter an edit mode
 * through SetEdit(true), which unlocks the tab pages and the inner OK/Cancel buttons and locks the
 * list and outer buttons. BtnConnOk_Click then validates the input, adds or replaces a row and
 * leaves edit mode. IsDirty, set by OK and cleared by Save or Cancel, decides whether closing asks
 * to save, and the window's size and owner-relative position are kept in application settings.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.IO.Ports;
using System.Threading;
using System.Globalization;

namespace ZalriTec
{

	#region Types

	public class ConnectionSettingForm : Form
	{

		MainForm main;
		/// <summary>
		/// Chooses what BtnConnOk_Click does with the entered data: Add appends a new row, Edit
		/// replaces the selected row, and None (set when edit mode ends) does neither.
		/// </summary>
		private CsEditMode Modus;
		/// <summary>
		/// Set when OK changes the list. Cleared by Save and Cancel, so the closing that follows a
		/// DialogResult assignment does not ask again.
		/// </summary>
		private bool IsDirty;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage tp_ip;
		private System.Windows.Forms.TabPage tp_com;
		private System.Windows.Forms.TextBox TbComName;
		private System.Windows.Forms.Label lb_com_name;
		private System.Windows.Forms.Label lb_baudrate;
		private System.Windows.Forms.Label lb_port;
		private System.Windows.Forms.ComboBox CbComPort;
		private System.Windows.Forms.Button BtnAdd;
		private System.Windows.Forms.Button BtnDelete;
		private System.Windows.Forms.Button BtnEdit;
		private System.Windows.Forms.ListView ConnectionList;
		private System.Windows.Forms.Button btn_com_refresh;
		private System.Windows.Forms.ComboBox CbBaudrate;
		private System.Windows.Forms.TextBox TbIpName;
		private System.Windows.Forms.Label lb_tcp_name;
		private System.Windows.Forms.Label lb_ip;
		private System.Windows.Forms.Label lb_ip_port;
		private System.Windows.Forms.TextBox TbIpPort;
		private IPAddressControlLib.IPAddressControl IpAdress;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button BtnConnCancel;
		private System.Windows.Forms.Button BtnConnOk;
		private System.Windows.Forms.ColumnHeader ChName;
		private System.Windows.Forms.ColumnHeader ChIP;
		private System.Windows.Forms.ColumnHeader ChPort;

		public ConnectionSettingForm(MainForm mainform)
		{
			// Both cultures are set before InitializeComponent so that ApplyResources loads the
			// localized texts and layout for the configured language.
			string lang = AsConfig.ConfigManager.Instance.GetLanguage();
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
			
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			main = mainform;
			this.TabControl.SelectedIndexChanged += new EventHandler(tab1_SelectedIndexChanged);
			
			
			// The port names come from the serial ports present when the dialog opens.
			// btn_com_refresh_Click re-reads them later.
			string[] portnames = System.IO.Ports.SerialPort.GetPortNames();
			CbComPort.DataSource = portnames;				
					
			int[] vals = new int[20] {
				75,
				110,
				134,
				150,
				300,
				600,
				1200,
				1800,
				2400,
				4800,
				7200,
				9600,
				14400,
				19200,
				38400,
				57600,
				115200,
				128000,
				230400,
				256000
			};
			// Binding the int array makes CbBaudrate.Text the number as a string, for example
			// "9600", and that text is what gets stored in the third column.
			CbBaudrate.DataSource = vals;	
			// Preselects 9600. Array.IndexOf finds it at index 11 of the table above.
			CbBaudrate.SelectedIndex = Array.IndexOf(vals,9600);
					
			foreach (string entry in InitManager.Instance.SavedConnections)
			{
				// Each saved entry must contain at least three newline-separated parts (name,
				// address or port, port or baud rate). Fewer parts make the indexing below throw,
				// and any extra parts are ignored.
				string[] stringAry2 = entry.Split(new char[1]
				{
					'\n'
				});
				string[] items = new string[3]
				{
					stringAry2[0],
					stringAry2[1],
					stringAry2[2]
				};
				ListViewItem newItem = new ListViewItem(items);
				ConnectionList.Items.Add(newItem);
			}
		}
		
		//####################################################################		
		#region TabControl
		//####################################################################
		void tab1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		//####################################################################
		#endregion TabControl
		//####################################################################
		
		#region Liste + Schaltflächen
		//####################################################################
		// Liste
		//####################################################################
		#region BtnAdd_Click
		//==================================================================
		// Add new connection
		//==================================================================		
		void btn_add_Click(object sender, EventArgs e)
		{
			// Clears the IP fields only. The COM fields keep their last values as the starting
			// point for a new serial entry.
			TbIpName.Text = "";
			IpAdress.Text = "";
			TbIpPort.Text = "";
			this.Modus = CsEditMode.Add;
		
			this.SetEdit();
		}
		//####################################################################
		#endregion	
		
		#region SetEdit
		//==================================================================
		// Edit für Nutzer sperren
		//==================================================================
		private void SetEdit(bool enable = true)
		{	
			// Everything in edit mode is the mirror of everything outside it: while the tab pages
			// and inner OK/Cancel are enabled, the list and the Add/Edit/Delete/Save/Cancel
			// buttons are disabled, so a row cannot change under an ongoing edit.
			this.TabControl.Enabled = enable;
			this.BtnConnOk.Enabled = enable;
			this.BtnConnCancel.Enabled = enable;
			this.BtnAdd.Enabled = !enable;
			this.BtnEdit.Enabled = !enable;
			this.BtnDelete.Enabled = !enable;
			this.btnCancel.Enabled = !enable;
			this.btnSave.Enabled = !enable;
			this.ConnectionList.Enabled = !enable;
			
			// Leaving edit mode through OK or Cancel resets the mode, so a stray OK cannot repeat
			// an add or edit.
			if (enable == false)
			{
				//OK oder Abbruch
				this.Modus = CsEditMode.None;
			}
			if (enable == true)
			{
				//ErfassungsModus
				if (TabControl.SelectedIndex == 0) {
					ActiveControl = TbIpName;	
					TbIpName.SelectAll();		
				} else {
					ActiveControl = TbComName;		
					TbComName.SelectAll();
				}
				
			
			}
					
		}
		#endregion	
		
		#region AutoSuchenBtn_Click
		//==================================================================
		// Verfügbare Com Ports suchen
		//==================================================================
		private void btn_com_refresh_Click(object sender, EventArgs e)
		{
			string[] portnames = System.IO.Ports.SerialPort.GetPortNames();
			CbComPort.DataSource = portnames;	
			// Add is enabled only while the refreshed combo shows a port. With no serial ports
			// present the text is empty and Add stays disabled.
			if (CbComPort.Text.Length == 0) {		
				BtnAdd.Enabled = false;
			} else {
				BtnAdd.Enabled = true;
			}		
		}
		#endregion
		
		#region EditKeyPress
		//==================================================================
		/// Prüfen dass entweder Backspace oder 0..9 eingegeben wird
		//==================================================================
		void tb_ip_port_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Preview max = 65536 Allow para from 0 to 65536 only
			if ((e.KeyChar != (char)Keys.Back && !Char.IsDigit(e.KeyChar)))
			{
				// Marking the key handled drops it, so only digits and Backspace reach the box.
				e.Handled = true;
			}
			int i; 
			// The value is read from the text as it stands before the current key is inserted.
			if (int.TryParse(TbIpPort.Text, out i))
			{
				if (i > 65536){
					TbIpPort.Text = "65535";
				}
			}
		}
		#endregion
		
		#region BtnDeleteClick
		//==================================================================
		// löschen aus Liste
		//==================================================================
		void btn_delete_Click(object sender, EventArgs e)
		{
			DialogResult result1 = MessageBox.Show(MainForm.rm.GetString("connection_delete"), MainForm.rm.GetString("Question"),
			                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// The question is asked first, and a No answer leaves the list as it is.
			if (result1 == DialogResult.No) return;
			
			if (ConnectionList.SelectedItems.Count == 0) { return;}
			
			// MultiSelect is off, so index 0 is the only selected row.
			int selected = ConnectionList.SelectedIndices[0];
			if (selected >= 0)
			{
				ConnectionList.Items.RemoveAt(selected);
			}
		}
		#endregion	
		
		#region BtnEditClick
		//==================================================================
		// Bearbeiten der Liste
		//==================================================================
		void btn_change_Click(object sender, EventArgs e)
		{
			// Edit mode starts only with exactly one selected row, because BtnConnOk_Click
			// replaces SelectedIndices[0].
			if (ConnectionList.SelectedItems.Count != 1) { return;}
			this.Modus = CsEditMode.Edit;
			this.SetEdit();
		}		
		#endregion
		
		#region ListView1_DoubleClick
		//==================================================================
		// Start des Edit Modus per DoppelklickClick in Liste
		//==================================================================
		void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Enters edit mode on the row under the double-click, whose values
			// ItemSelectionChanged has already copied into the fields.
			this.Modus = CsEditMode.Edit;
			this.SetEdit();
		}
		#endregion
		
		#region SpeicherBtn_Click
		//==================================================================
		// Schreiben der Liste
		//==================================================================
		void btnSave_Click(object sender, EventArgs e)
		{
			List<string> clist = new List<string>();
			string temp = "";
            
			foreach (ListViewItem item1 in ConnectionList.Items)
			{
				// Rebuilds the same newline-joined format the constructor splits, in the list's
				// current display order, so reordering by drag and drop is kept.
				temp = item1.SubItems[0].Text + "\n" +
						item1.SubItems[1].Text + "\n" +
						 item1.SubItems[2].Text;
				clist.Add(temp);
			}
			
			// Cleared before DialogResult is set, because setting it closes the modal dialog and
			// FormClosing would otherwise show the save prompt again.
			IsDirty = false;
			InitManager.Instance.SavedConnections = clist;
			this.DialogResult = DialogResult.OK;
		}
		#endregion
		#region BtnCancel_Click
		//==================================================================
		// verwerfen
		//==================================================================
		void btnCancel_Click(object sender, EventArgs e)
		{
			if (IsDirty)
			{
			    // Yes saves and closes with OK. Cancel keeps the dialog open. No falls through and
			    // closes without saving.
			    DialogResult result1 = MessageBox.Show(MainForm.rm.GetString("mainform_save_quest"), MainForm.rm.GetString("mainform_save_quest_title"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result1 == DialogResult.Yes)
				{
					btnSave_Click(sender, e);
					return;
				}
				if (result1 == DialogResult.Cancel)
				{
					return;
				}
			}
			
			IsDirty = false;
			DialogResult = DialogResult.Cancel;			
		}
		#endregion
		
		#region BtnKrosetClick
		//==================================================================
		// ohne Funktion
		//==================================================================
		void btn_add_Kroset_Click(object sender, EventArgs e)
		{
		}
		#endregion
		
		#region NameKeyPress
		//==================================================================
		/// Prüfen dass der Name keine ungültigen Zeichen enthält
		//==================================================================
		void tb_ip_name_KeyPress(object sender, KeyPressEventArgs e)
		{
			// These characters are rejected as they are typed. BtnConnOk_Click checks the whole
			// name again, because text can reach the box without a KeyPress, for example by
			// pasting.
			string str = "<>?:|/*\"\\";

			if (str.Contains(e.KeyChar.ToString()))
			{
				e.Handled = true;
			}
		}
		#endregion
		#region NameKeyComPress
		//==================================================================
		// Prüfen dass der Name keine ungültigen Zeichen enthält
		//==================================================================
		void tb_com_name_KeyPress(object sender, KeyPressEventArgs e)
		{
			// COM names follow the same character rule as IP names.
			tb_ip_name_KeyPress(sender, e);
		}
		#endregion
		
		#region SchreibeDialog_FormClosing
		//==================================================================
		// Form schließen oder offen lassen ??
		//==================================================================
		void ConnectionSettingForm_Load(object sender, EventArgs e)
		{
			Point targetLocation = new Point();
			// The stored location is relative to the owner window. Adding the owner's position
			// places the dialog at the same offset wherever the main window is now.
			targetLocation = Properties.Settings.Default.ConnectionSettingFormLocation;
			targetLocation.Offset(Owner.Location.X, Owner.Location.Y);
			Location = targetLocation;
			
			Size = Properties.Settings.Default.ConnectionSettingFormSize;
			
			// If the restored bounds fall off every screen, the dialog falls back to the owner's
			// top-left corner.
			if (!MainForm.Instance.IsOnScreen(this))
			{
				Location = this.Owner.Location;
			}
		}		
		void ConnectionSettingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Im Edit modus Schließen nicht möglich
			if (e.Cancel = BtnConnOk.Enabled) { 
				return;
			}
			if (IsDirty)
			{
			    DialogResult result1 = MessageBox.Show(MainForm.rm.GetString("mainform_save_quest"), MainForm.rm.GetString("mainform_save_quest_title"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result1 == DialogResult.Yes)
				{
					// Saving from within FormClosing sets DialogResult to OK, and the close goes
					// on with that result. The size and position below are not stored on this
					// path.
					btnSave_Click(sender, e);
					e.Cancel = false;
					return;
				}
				if (result1 == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			
			// Fenstergröße und Position speichern
			Point targetLocation = new Point();
			// In the maximized or minimized state, RestoreBounds holds the normal-state bounds, so
			// those are stored instead of the current ones.
			if (WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.ConnectionSettingFormSize = Size;
				targetLocation = Location;
				// Stored relative to the owner, the inverse of the offset added in
				// ConnectionSettingForm_Load.
				targetLocation.Offset(-Owner.Location.X, -Owner.Location.Y);
				Properties.Settings.Default.ConnectionSettingFormLocation = targetLocation;
			}
			else
			{
				Properties.Settings.Default.ConnectionSettingFormSize = RestoreBounds.Size;
				targetLocation = RestoreBounds.Location;
				targetLocation.Offset(-Owner.Location.X, -Owner.Location.Y);
				Properties.Settings.Default.ConnectionSettingFormLocation = targetLocation;
			}
			// Without Save the changed settings would live only in memory for this run.
			Properties.Settings.Default.Save();
		}
		#endregion
		
		#region Edit-Switching-------------------------------------------------
		//==================================================================
		// Daten zur Ansicht bringen
		//==================================================================
		void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// ItemSelectionChanged also fires when a row is deselected, and with nothing selected
			// there is nothing to show.
			if (ConnectionList.SelectedItems.Count == 0) { return;}
			int selected = ConnectionList.SelectedIndices[0];
			
			if (selected < 0) { 
				return;
			}
			string text = ConnectionList.Items[selected].SubItems[1].Text;
			// A second column starting with "COM" marks a serial entry. Every other row is treated
			// as an IP entry and shown on the IP page.
			if (text.StartsWith("COM")) {
				this.TabControl.SelectedTab = TabControl.TabPages["tp_com"];
				this.TbComName.Text = ConnectionList.Items[selected].SubItems[0].Text;
				this.CbBaudrate.Text = ConnectionList.Items[selected].SubItems[2].Text;
				string str = ConnectionList.Items[selected].SubItems[1].Text;
				// A stored port that is not present now is appended to a copy of the port names
				// and selected. This keeps it visible and editable and makes Add usable even when
				// no ports were found.
				if (!CbComPort.Items.Contains(str)) {
					string[] strArrayNew = new string[CbComPort.Items.Count+1];
					for (int i = 0; i< CbComPort.Items.Count; i++) {
						strArrayNew[i] = CbComPort.Items[i].ToString();
					}
					strArrayNew[CbComPort.Items.Count] = ConnectionList.Items[selected].SubItems[1].Text;
					CbComPort.DataSource = strArrayNew;
					CbComPort.SelectedIndex = CbComPort.Items.Count-1;
					BtnAdd.Enabled = true;
				} else {
					CbComPort.SelectedItem = str;
				}

			} else {
				this.TabControl.SelectedTab = TabControl.TabPages["tp_ip"];
				this.TbIpName.Text = ConnectionList.Items[selected].SubItems[0].Text;
				this.IpAdress.Text = ConnectionList.Items[selected].SubItems[1].Text;
				this.TbIpPort.Text = ConnectionList.Items[selected].SubItems[2].Text;
			}
		}
		#endregion
		
		#region BtnOkClick
		//==================================================================
		// Ok in Namensfeld Add oder Edit
		//==================================================================
		void BtnConnOk_Click(object sender, EventArgs e)
		{			
			// Holds the same forbidden characters as tb_ip_name_KeyPress. The whole name is
			// scanned here to catch text that did not pass through KeyPress.
			string str = "<>?:|/*\"\\";
			string strName = "";
			string strPort = "";
			string strPort2= "";
			bool InvalChar = true;
			// Page index 1 is the COM page, and this flag selects which set of fields is read and
			// validated.
			bool COM = TabControl.SelectedIndex == 1;
			bool IsAdd = true;
			int ipPort = 0;
			//→Check for invalid char
			
			//→Name
			if (COM)
			{
				strName = TbComName.Text;
				//Muss gesetzt sein
				if (strName.Length == 0)
				{
					MessageBox.Show(MainForm.rm.GetString("connectionform_name", MainForm.cul), MainForm.rm.GetString("information_info"),MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				//Invalid char
				foreach (char chrName in strName)
				{
					if (str.Contains(chrName.ToString()))
					{
						InvalChar = false;
					}
				}
				
			}else
			{
				strName = TbIpName.Text;
				//Muss gesetzt sein
				if (strName.Length == 0)
				{
					MessageBox.Show(MainForm.rm.GetString("connectionform_name", MainForm.cul), MainForm.rm.GetString("information_info"),MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				//Invalid char
				foreach (char chrName in strName)
				{
					if (str.Contains(chrName.ToString()))
					{
						InvalChar = false;
					}
				}
								
			}
			
			if (InvalChar == false)
			{
				MessageBox.Show(MainForm.rm.GetString("connectionform_invalid_char", MainForm.cul), MainForm.rm.GetString("information_info"),MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			//→Ip und  Port
			if (COM)
			{
				// Serial entries are not validated further: the DropDownList combos only offer
				// listed ports and baud rates.
				strPort = CbComPort.Text;
				strPort2 = CbBaudrate.Text;			
			} else 
			{
				strPort =  IpAdress.Text;
				strPort2 = TbIpPort.Text;
			    IPAddress ip;
				// IPAddress.TryParse rejects text that is not a valid address, for example an
				// incompletely filled address control.
				if (!IPAddress.TryParse(strPort, out ip))
				{
					MessageBox.Show(MainForm.rm.GetString("connectionform_invalid_ip", MainForm.cul), MainForm.rm.GetString("information_info"),MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			    // The port must parse and lie between 1 and 65535. For example, "0" and "70000"
			    // both show the invalid-port message, and the dialog stays in edit mode.
			    if (!int.TryParse(strPort2, out ipPort) ||  ipPort <= 0 || ipPort > UInt16.MaxValue)
				{
					MessageBox.Show(MainForm.rm.GetString("connectionform_invalid_port", MainForm.cul), MainForm.rm.GetString("information_info"),MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			string[] items = new string[3]
			{
				strName, 
				strPort, 
				strPort2
			};

			ListViewItem itemy = new ListViewItem(items);
			
			// In Add mode a name that is already in the first column blocks the insert. The
			// duplicate is dropped without a message, and edit mode still ends below.
			if (this.Modus == CsEditMode.Add)
			{
				for (int i=0; i < ConnectionList.Items.Count; i++)
				{
					if (strName == ConnectionList.Items[i].SubItems[0].Text)
					{
						IsAdd = false;
					}
				}
				if (IsAdd)
				{
					ConnectionList.Items.Add(itemy);
					IsDirty = true;					
				}
			}
			else if (this.Modus == CsEditMode.Edit)
			{
				if (ConnectionList.SelectedItems.Count != 0)
				{
					int selected = ConnectionList.SelectedIndices[0];
					if (selected >= 0)
					{
						// Removing and inserting at the same index keeps the row's position.
						// Re-selecting it raises ItemSelectionChanged, which reloads the fields
						// from the new row.
						ConnectionList.Items.RemoveAt(selected);
						ConnectionList.Items.Insert(selected, itemy);
						ConnectionList.Items[selected].Selected = true;
						IsDirty = true;
					}
				}
			}
			
			// Reached after any successful validation, whether or not a row was changed.
			this.SetEdit(false);
		}
		#endregion
		
		#region CancelClick
		//==================================================================
		// im Namensfeld Add oder Edit
		//==================================================================
		void BtnConnCancel_Click(object sender, EventArgs e)
		{			
			this.SetEdit(false);
		}
		#endregion
		#endregion Liste
		
		
		#region Sortieren
		//####################################################################	
		//==================================================================
		// Drag start
		//==================================================================
		void ConnectionList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListViewItem item1 = e.Item as ListViewItem;
			if (item1 != null)
			{
				// The ListViewItem itself is the drag data. DragOver and DragDrop look it up by
				// its type name.
				DoDragDrop(item1, DragDropEffects.Move);
			}
		}
		
		//==================================================================
		// Drag
		//==================================================================
		void ConnectionList_DragOver(object sender, DragEventArgs e)
		{
			ListViewItem item1 = null;
			ListViewItem newnode = null;
			// e.X and e.Y are screen coordinates, so they are converted before asking which row is
			// under the pointer.
			Point pt = ConnectionList.PointToClient(new Point(e.X, e.Y));
			item1 = ConnectionList.GetItemAt(pt.X, pt.Y);
			if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
			{
				newnode = (e.Data.GetData("System.Windows.Forms.ListViewItem") as ListViewItem);
			}
			// Move is allowed only over a row other than the one being dragged. Otherwise the
			// cursor shows that a drop is not possible.
			if ((item1 != null) && (newnode != null) && (newnode != item1)) {
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		
		//==================================================================
		// Drag Ende
		//==================================================================
		void ConnectionList_DragDrop(object sender, DragEventArgs e)
		{
			ListViewItem item1 = null;
			ListViewItem newnode = null;
			Point pt = ConnectionList.PointToClient(new Point(e.X, e.Y));
			item1 = ConnectionList.GetItemAt(pt.X, pt.Y);
			if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
			{
				newnode = e.Data.GetData("System.Windows.Forms.ListViewItem") as ListViewItem;
			}
			if ((item1 != null) && (newnode != null) && (newnode != item1))
			{
				// item1.Index is read after the removal. Dragging row 4 onto row 1 inserts it at 1
				// and pushes the target down. Dragging row 1 onto row 4 shifts the target to index
				// 3, and inserting at 3+1 puts the row after it, back at index 4.
				if (newnode.Index > item1.Index)
				{
					ConnectionList.Items.Remove(newnode);
					ConnectionList.Items.Insert(item1.Index, newnode);
				}
				else
				{
					ConnectionList.Items.Remove(newnode);
					ConnectionList.Items.Insert(item1.Index+1, newnode);
				}
			}
		}
		#endregion Sortieren		

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Control texts, positions and help settings come from the form's resources for the
		/// current UI culture. ConnectionList allows drops for reordering and permits a single
		/// selection only, which the handlers' SelectedIndices[0] lookups depend on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSettingForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.tp_ip = new System.Windows.Forms.TabPage();
			this.lb_ip_port = new System.Windows.Forms.Label();
			this.TbIpPort = new System.Windows.Forms.TextBox();
			this.lb_ip = new System.Windows.Forms.Label();
			this.TbIpName = new System.Windows.Forms.TextBox();
			this.lb_tcp_name = new System.Windows.Forms.Label();
			this.IpAdress = new IPAddressControlLib.IPAddressControl();
			this.tp_com = new System.Windows.Forms.TabPage();
			this.btn_com_refresh = new System.Windows.Forms.Button();
			this.TbComName = new System.Windows.Forms.TextBox();
			this.lb_com_name = new System.Windows.Forms.Label();
			this.lb_baudrate = new System.Windows.Forms.Label();
			this.lb_port = new System.Windows.Forms.Label();
			this.CbComPort = new System.Windows.Forms.ComboBox();
			this.CbBaudrate = new System.Windows.Forms.ComboBox();
			this.BtnAdd = new System.Windows.Forms.Button();
			this.BtnDelete = new System.Windows.Forms.Button();
			this.BtnEdit = new System.Windows.Forms.Button();
			this.ConnectionList = new System.Windows.Forms.ListView();
			this.ChName = new System.Windows.Forms.ColumnHeader();
			this.ChIP = new System.Windows.Forms.ColumnHeader();
			this.ChPort = new System.Windows.Forms.ColumnHeader();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.BtnConnCancel = new System.Windows.Forms.Button();
			this.BtnConnOk = new System.Windows.Forms.Button();
			this.TabControl.SuspendLayout();
			this.tp_ip.SuspendLayout();
			this.tp_com.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Name = "btnCancel";
			this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.Name = "btnSave";
			this.helpProvider1.SetShowHelp(this.btnSave, ((bool)(resources.GetObject("btnSave.ShowHelp"))));
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// TabControl
			// 
			resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.Controls.Add(this.tp_ip);
			this.TabControl.Controls.Add(this.tp_com);
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.helpProvider1.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
			// 
			// tp_ip
			// 
			this.tp_ip.Controls.Add(this.lb_ip_port);
			this.tp_ip.Controls.Add(this.TbIpPort);
			this.tp_ip.Controls.Add(this.lb_ip);
			this.tp_ip.Controls.Add(this.TbIpName);
			this.tp_ip.Controls.Add(this.lb_tcp_name);
			this.tp_ip.Controls.Add(this.IpAdress);
			resources.ApplyResources(this.tp_ip, "tp_ip");
			this.tp_ip.Name = "tp_ip";
			this.helpProvider1.SetShowHelp(this.tp_ip, ((bool)(resources.GetObject("tp_ip.ShowHelp"))));
			this.tp_ip.UseVisualStyleBackColor = true;
			// 
			// lb_ip_port
			// 
			resources.ApplyResources(this.lb_ip_port, "lb_ip_port");
			this.lb_ip_port.Name = "lb_ip_port";
			this.helpProvider1.SetShowHelp(this.lb_ip_port, ((bool)(resources.GetObject("lb_ip_port.ShowHelp"))));
			// 
			// TbIpPort
			// 
			resources.ApplyResources(this.TbIpPort, "TbIpPort");
			this.TbIpPort.Name = "TbIpPort";
			this.helpProvider1.SetShowHelp(this.TbIpPort, ((bool)(resources.GetObject("TbIpPort.ShowHelp"))));
			this.TbIpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ip_port_KeyPress);
			// 
			// lb_ip
			// 
			resources.ApplyResources(this.lb_ip, "lb_ip");
			this.lb_ip.Name = "lb_ip";
			this.helpProvider1.SetShowHelp(this.lb_ip, ((bool)(resources.GetObject("lb_ip.ShowHelp"))));
			// 
			// TbIpName
			// 
			resources.ApplyResources(this.TbIpName, "TbIpName");
			this.TbIpName.Name = "TbIpName";
			this.helpProvider1.SetShowHelp(this.TbIpName, ((bool)(resources.GetObject("TbIpName.ShowHelp"))));
			this.TbIpName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ip_name_KeyPress);
			// 
			// lb_tcp_name
			// 
			resources.ApplyResources(this.lb_tcp_name, "lb_tcp_name");
			this.lb_tcp_name.Name = "lb_tcp_name";
			this.helpProvider1.SetShowHelp(this.lb_tcp_name, ((bool)(resources.GetObject("lb_tcp_name.ShowHelp"))));
			// 
			// IpAdress
			// 
			this.IpAdress.AllowInternalTab = false;
			this.IpAdress.AutoHeight = true;
			this.IpAdress.BackColor = System.Drawing.SystemColors.Window;
			this.IpAdress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IpAdress.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.IpAdress, "IpAdress");
			this.IpAdress.Name = "IpAdress";
			this.IpAdress.ReadOnly = false;
			this.helpProvider1.SetShowHelp(this.IpAdress, ((bool)(resources.GetObject("IpAdress.ShowHelp"))));
			// 
			// tp_com
			// 
			this.tp_com.Controls.Add(this.btn_com_refresh);
			this.tp_com.Controls.Add(this.TbComName);
			this.tp_com.Controls.Add(this.lb_com_name);
			this.tp_com.Controls.Add(this.lb_baudrate);
			this.tp_com.Controls.Add(this.lb_port);
			this.tp_com.Controls.Add(this.CbComPort);
			this.tp_com.Controls.Add(this.CbBaudrate);
			resources.ApplyResources(this.tp_com, "tp_com");
			this.tp_com.Name = "tp_com";
			this.helpProvider1.SetShowHelp(this.tp_com, ((bool)(resources.GetObject("tp_com.ShowHelp"))));
			this.tp_com.UseVisualStyleBackColor = true;
			// 
			// btn_com_refresh
			// 
			resources.ApplyResources(this.btn_com_refresh, "btn_com_refresh");
			this.btn_com_refresh.Name = "btn_com_refresh";
			this.helpProvider1.SetShowHelp(this.btn_com_refresh, ((bool)(resources.GetObject("btn_com_refresh.ShowHelp"))));
			this.btn_com_refresh.UseVisualStyleBackColor = true;
			this.btn_com_refresh.Click += new System.EventHandler(this.btn_com_refresh_Click);
			// 
			// TbComName
			// 
			resources.ApplyResources(this.TbComName, "TbComName");
			this.TbComName.Name = "TbComName";
			this.helpProvider1.SetShowHelp(this.TbComName, ((bool)(resources.GetObject("TbComName.ShowHelp"))));
			this.TbComName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_com_name_KeyPress);
			// 
			// lb_com_name
			// 
			resources.ApplyResources(this.lb_com_name, "lb_com_name");
			this.lb_com_name.Name = "lb_com_name";
			this.helpProvider1.SetShowHelp(this.lb_com_name, ((bool)(resources.GetObject("lb_com_name.ShowHelp"))));
			// 
			// lb_baudrate
			// 
			resources.ApplyResources(this.lb_baudrate, "lb_baudrate");
			this.lb_baudrate.Name = "lb_baudrate";
			this.helpProvider1.SetShowHelp(this.lb_baudrate, ((bool)(resources.GetObject("lb_baudrate.ShowHelp"))));
			// 
			// lb_port
			// 
			resources.ApplyResources(this.lb_port, "lb_port");
			this.lb_port.Name = "lb_port";
			this.helpProvider1.SetShowHelp(this.lb_port, ((bool)(resources.GetObject("lb_port.ShowHelp"))));
			// 
			// CbComPort
			// 
			this.CbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbComPort.FormattingEnabled = true;
			this.CbComPort.Items.AddRange(new object[] {
				resources.GetString("CbComPort.Items")});
			resources.ApplyResources(this.CbComPort, "CbComPort");
			this.CbComPort.Name = "CbComPort";
			this.helpProvider1.SetShowHelp(this.CbComPort, ((bool)(resources.GetObject("CbComPort.ShowHelp"))));
			// 
			// CbBaudrate
			// 
			this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbBaudrate.FormattingEnabled = true;
			resources.ApplyResources(this.CbBaudrate, "CbBaudrate");
			this.CbBaudrate.Name = "CbBaudrate";
			this.helpProvider1.SetShowHelp(this.CbBaudrate, ((bool)(resources.GetObject("CbBaudrate.ShowHelp"))));
			// 
			// BtnAdd
			// 
			this.BtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.BtnAdd, "BtnAdd");
			this.BtnAdd.Name = "BtnAdd";
			this.helpProvider1.SetShowHelp(this.BtnAdd, ((bool)(resources.GetObject("BtnAdd.ShowHelp"))));
			this.BtnAdd.UseVisualStyleBackColor = true;
			this.BtnAdd.Click += new System.EventHandler(this.btn_add_Click);
			// 
			// BtnDelete
			// 
			this.BtnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.BtnDelete, "BtnDelete");
			this.BtnDelete.Name = "BtnDelete";
			this.helpProvider1.SetShowHelp(this.BtnDelete, ((bool)(resources.GetObject("BtnDelete.ShowHelp"))));
			this.BtnDelete.UseVisualStyleBackColor = true;
			this.BtnDelete.Click += new System.EventHandler(this.btn_delete_Click);
			// 
			// BtnEdit
			// 
			this.BtnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.BtnEdit, "BtnEdit");
			this.BtnEdit.Name = "BtnEdit";
			this.helpProvider1.SetShowHelp(this.BtnEdit, ((bool)(resources.GetObject("BtnEdit.ShowHelp"))));
			this.BtnEdit.UseVisualStyleBackColor = true;
			this.BtnEdit.Click += new System.EventHandler(this.btn_change_Click);
			// 
			// ConnectionList
			// 
			this.ConnectionList.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.ConnectionList.AllowDrop = true;
			resources.ApplyResources(this.ConnectionList, "ConnectionList");
			this.ConnectionList.BackColor = System.Drawing.SystemColors.Window;
			this.ConnectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.ChName,
				this.ChIP,
				this.ChPort});
			this.ConnectionList.FullRowSelect = true;
			this.ConnectionList.GridLines = true;
			this.ConnectionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ConnectionList.HideSelection = false;
			this.ConnectionList.MultiSelect = false;
			this.ConnectionList.Name = "ConnectionList";
			this.helpProvider1.SetShowHelp(this.ConnectionList, ((bool)(resources.GetObject("ConnectionList.ShowHelp"))));
			this.ConnectionList.UseCompatibleStateImageBehavior = false;
			this.ConnectionList.View = System.Windows.Forms.View.Details;
			this.ConnectionList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ConnectionList_ItemDrag);
			this.ConnectionList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
			this.ConnectionList.DragDrop += new System.Windows.Forms.DragEventHandler(this.ConnectionList_DragDrop);
			this.ConnectionList.DragOver += new System.Windows.Forms.DragEventHandler(this.ConnectionList_DragOver);
			this.ConnectionList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
			// 
			// ChName
			// 
			resources.ApplyResources(this.ChName, "ChName");
			// 
			// ChIP
			// 
			resources.ApplyResources(this.ChIP, "ChIP");
			// 
			// ChPort
			// 
			resources.ApplyResources(this.ChPort, "ChPort");
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// BtnConnCancel
			// 
			resources.ApplyResources(this.BtnConnCancel, "BtnConnCancel");
			this.BtnConnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnConnCancel.Name = "BtnConnCancel";
			this.helpProvider1.SetShowHelp(this.BtnConnCancel, ((bool)(resources.GetObject("BtnConnCancel.ShowHelp"))));
			this.BtnConnCancel.UseVisualStyleBackColor = true;
			this.BtnConnCancel.Click += new System.EventHandler(this.BtnConnCancel_Click);
			// 
			// BtnConnOk
			// 
			resources.ApplyResources(this.BtnConnOk, "BtnConnOk");
			this.BtnConnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnConnOk.Name = "BtnConnOk";
			this.helpProvider1.SetShowHelp(this.BtnConnOk, ((bool)(resources.GetObject("BtnConnOk.ShowHelp"))));
			this.BtnConnOk.UseVisualStyleBackColor = true;
			this.BtnConnOk.Click += new System.EventHandler(this.BtnConnOk_Click);
			// 
			// ConnectionSettingForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.BtnConnCancel);
			this.Controls.Add(this.BtnConnOk);
			this.Controls.Add(this.ConnectionList);
			this.Controls.Add(this.BtnEdit);
			this.Controls.Add(this.BtnDelete);
			this.Controls.Add(this.BtnAdd);
			this.Controls.Add(this.TabControl);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectionSettingForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectionSettingForm_FormClosing);
			this.Load += new System.EventHandler(this.ConnectionSettingForm_Load);
			this.TabControl.ResumeLayout(false);
			this.tp_ip.ResumeLayout(false);
			this.tp_ip.PerformLayout();
			this.tp_com.ResumeLayout(false);
			this.tp_com.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Designer

	}
	#endregion
}

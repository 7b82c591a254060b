/*
 * Shows the entries of MainForm.AsDatei.OpLog in a list, filtered by a from/to date range chosen
 * with two date pickers or with quick-range buttons. Load and DataChanged fill the list with every
 * entry and stretch the pickers to the earliest and latest entry dates. They then round those
 * dates out to whole days and keep them in DtFirst/DtLast for the All button. Each picker change
 * made while the form is visible calls ShowData, which rebuilds the list from the log. The toolbar
 * downloads a fresh log from the robot, moves the form between a tab page of the main window and a
 * window of its own, or closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace ZalriTec.TabEditors
{
    /// <summary>
    /// Operation log Form
    /// </summary>
    public class OperationLogForm : Form
    {
        /// <summary>
        /// Window position, size and maximised state saved when the form last left a window, handed
        /// to PageToForm; a zero width means none has been saved yet.
        /// </summary>
        private Point LastFormLocation = new Point();
        private Size LastFormSize = new Size();
        /// <summary>
        /// Whole-day bounds of the loaded log: midnight of the earliest entry's day and the last
        /// millisecond of the latest entry's day; BtnAll puts them back into the pickers.
        /// </summary>
        private DateTime DtFirst;
        private DateTime DtLast;
        private bool LastFormMax;
        /// <summary>
        /// Toolbar cursor saved on mouse enter and restored on leave; null while no toolbar button
        /// is hovered.
        /// </summary>
        Cursor SavedCursor;

        private IContainer components = null;
        private SplitContainer splitContainer4;
        private ToolStrip toolStrip1;
        private ToolStripButton BtnDownload;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton BtnTab2Win;
        private ToolStripButton BtnWin2Tab;
        private ToolStripButton BtnClosePage;
        private SplitContainer splitContainer1;
        private GroupBox GbFilter;
        private Button BtnAll;
        private Button BtnMonth;
        private Button BtnWeek;
        private Button BtnYesterday;
        private Button BtnToday;
        private Label label2;
        private DateTimePicker DtBis;
        private DateTimePicker DtVon;
        private Label label1;
        private ListBox LBoxOperation;

        /// <summary>
        /// Default CTOR
        /// </summary>
        public OperationLogForm()
        {
            InitializeComponent();
        }

        private void BtnClosePage_Click(object sender, EventArgs e)
        {
            // Parent is either a standalone Form or a TabPage of the main tab control: a window is
            // closed, a tab page is removed.
            if (Parent is Form)
                ((Form)Parent).Close();
            else
                MainForm.Instance.MainTabCntrl.TabPages.Remove((TabPage)Parent);
        }

        private void OperationLogForm_Load(object sender, EventArgs e)
        {
            int NbrOper = 0;
            // Mono's list takes the fore colour of its container (Control, in a tab of the main window); .NET's keeps
            // WindowText.
            if (Globals.OnMono)
                LBoxOperation.ForeColor = SystemColors.WindowText;
            // While hidden, the pickers' ValueChanged handlers skip ShowData, so the assignments
            // below do not refilter for each entry.
            Visible = false;
            foreach (KeyValuePair<int, As_Datei.OperationLogItem> pair in MainForm.AsDatei.OpLog)
            {
                if (!pair.Value.Generated)
                    pair.Value.Generate();
                LBoxOperation.Items.Add (pair.Value);
                // The first entry sets both pickers to its date and later ones only widen the
                // range; with an empty log the pickers keep their defaults.
                if (NbrOper++ == 0)
                {
                    DtVon.Value = DtBis.Value = pair.Value.Date;
                }
                else
                {
                    if (pair.Value.Date < DtVon.Value)
                        DtVon.Value = pair.Value.Date;
                    if (pair.Value.Date > DtBis.Value)
                        DtBis.Value = pair.Value.Date;
                }
                
            }

            DtFirst = DtVon.Value;
            DtLast = DtBis.Value;
            // Subtracting each time part gives midnight of the same day, e.g. 14:35:12.250 becomes
            // 00:00:00.000.
            DtFirst = DtFirst.AddHours(-DtFirst.Hour);
            DtFirst = DtFirst.AddMinutes(-DtFirst.Minute);
            DtFirst = DtFirst.AddSeconds(-DtFirst.Second);
            DtFirst = DtFirst.AddMilliseconds(-DtFirst.Millisecond);
            // Adding what remains to 23:59:59.999 gives the day's last millisecond, e.g.
            // 14:35:12.250 plus 9 h 24 min 47 s 749 ms.
            DtLast = DtLast.AddHours(23-DtLast.Hour);
            DtLast = DtLast.AddMinutes(59-DtLast.Minute);
            DtLast = DtLast.AddSeconds(59-DtLast.Second);
            DtLast = DtLast.AddMilliseconds(999-DtLast.Millisecond);
            DtVon.Value = DtFirst;
            DtBis.Value = DtLast;
            // Takes the family and style of the current editor colour scheme's font but a fixed 9
            // pt size.
            LBoxOperation.Font = new Font(SyntaxManager.Instance.ActualColorScheme.EditorFont.FontFamily, 9.0f, SyntaxManager.Instance.ActualColorScheme.EditorFont.Style);
            // Mono keeps the form hidden after Load, its lists not laid out and its filters idle, where .NET shows it.
            if (Globals.OnMono)
                Visible = true;
        }

        private void OperationLogForm_Shown(object sender, EventArgs e)
        {
            // Download is offered only once the communication thread has started; setRobEnDisIcons
            // lets other code change this later.
            BtnDownload.Enabled = MainForm.CommThr.Started;
        }

        public void setRobEnDisIcons(bool status)
        {
            BtnDownload.Enabled = status;
        }

        private void BtnTab2Win_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = (Parent is Form);
            BtnWin2Tab.Visible = (Parent is TabPage);

            if (Parent is TabPage)
            {
                // Moving out of a tab reuses the saved window geometry; the second argument tells
                // PageToForm whether any was saved.
                MainForm.Instance.PageToForm((TabPage)Parent, LastFormSize.Width > 0,
                     LastFormLocation.X, LastFormLocation.Y,
                     LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                // Saves the window geometry before returning to a tab, so a later move out can
                // restore it.
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                MainForm.Instance.FormToPage((Form)Parent);
            }
        }

        /// <summary>
        /// Same steps as BtnTab2Win_Click: either button moves the form to the host it is not in.
        /// </summary>
        private void BtnWin2Tab_Click(object sender, EventArgs e)
        {
            BtnTab2Win.Visible = (Parent is Form);
            BtnWin2Tab.Visible = (Parent is TabPage);

            if (Parent is TabPage)
            {
                MainForm.Instance.PageToForm((TabPage)Parent, LastFormSize.Width > 0,
                     LastFormLocation.X, LastFormLocation.Y,
                     LastFormSize.Width, LastFormSize.Height, LastFormMax);
            }
            else
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
                MainForm.Instance.FormToPage((Form)Parent);
            }
        }

        private void BtnToday_Click(object sender, EventArgs e)
        {
            DateTime DT1 = DateTime.Today;
            // Midnight tomorrow minus one second, e.g. 23:59:59 today; every quick range ends
            // here.
            DateTime DT2 = DateTime.Today.AddDays(1).AddSeconds(-1);

            DtVon.Value = DT1;
            DtBis.Value = DT2;
        }

        private void BtnYesterday_Click(object sender, EventArgs e)
        {
            // Starts at midnight of the previous day and runs through the end of today.
            DateTime DT1 = DateTime.Today.AddDays(-1);
            DateTime DT2 = DateTime.Today.AddDays(1).AddSeconds(-1);

            DtVon.Value = DT1;
            DtBis.Value = DT2;
        }

        private void BtnWeek_Click(object sender, EventArgs e)
        {
            // Six days back plus today gives seven calendar days.
            DateTime DT1 = DateTime.Today.AddDays(-6);
            DateTime DT2 = DateTime.Today.AddDays(1).AddSeconds(-1);

            DtVon.Value = DT1;
            DtBis.Value = DT2;
        }

        private void BtnMonth_Click(object sender, EventArgs e)
        {
            // Same day of the previous month, moved to that month's last day when it is shorter,
            // e.g. 31 March gives the last day of February.
            DateTime DT1 = DateTime.Today.AddMonths(-1);
            DateTime DT2 = DateTime.Today.AddDays(1).AddSeconds(-1);

            DtVon.Value = DT1;
            DtBis.Value = DT2;
        }

        private void BtnAll_Click(object sender, EventArgs e)
        {
            // Setting the pickers fires ValueChanged, which refilters the list when the form is
            // visible.
            DtVon.Value = DtFirst;
            DtBis.Value = DtLast;
        }

        private void DtVon_ValueChanged(object sender, EventArgs e)
        {
            if (Visible)
                ShowData();
        }

        private void DtBis_ValueChanged(object sender, EventArgs e)
        {
            if (Visible)
                ShowData();
        }


        /// <summary>
        /// Rebuilds the list with the entries whose Date lies within both picker values inclusive,
        /// generating any entry not yet generated; order follows OpLog's enumeration.
        /// </summary>
        private void ShowData()
        {
            DateTime DV = DtVon.Value;
            DateTime DB = DtBis.Value;

            LBoxOperation.Items.Clear();

            foreach (KeyValuePair<int, As_Datei.OperationLogItem> pair in MainForm.AsDatei.OpLog)
            {
                if (!pair.Value.Generated)
                    pair.Value.Generate();

                if (pair.Value.Date >= DV && pair.Value.Date <= DB)
                    LBoxOperation.Items.Add(pair.Value);
            }
        }

        public void DataChanged()
        {
            // Same fill as Load, but the list is cleared first and Visible is set before the
            // rounding, so the final picker assignments fire ShowData with the whole-day range.
            int NbrOper = 0;
            Visible = false;
            LBoxOperation.Items.Clear();
            foreach (KeyValuePair<int, As_Datei.OperationLogItem> pair in MainForm.AsDatei.OpLog)
            {
                if (!pair.Value.Generated)
                    pair.Value.Generate();
                LBoxOperation.Items.Add(pair.Value);
                if (NbrOper++ == 0)
                {
                    DtVon.Value = DtBis.Value = pair.Value.Date;
                }
                else
                {
                    if (pair.Value.Date < DtVon.Value)
                        DtVon.Value = pair.Value.Date;
                    if (pair.Value.Date > DtBis.Value)
                        DtBis.Value = pair.Value.Date;
                }
            }
            Visible = true;
            DtFirst = DtVon.Value;
            DtLast = DtBis.Value;
            DtFirst = DtFirst.AddHours(-DtFirst.Hour);
            DtFirst = DtFirst.AddMinutes(-DtFirst.Minute);
            DtFirst = DtFirst.AddSeconds(-DtFirst.Second);
            DtFirst = DtFirst.AddMilliseconds(-DtFirst.Millisecond);
            DtLast = DtLast.AddHours(23 - DtLast.Hour);
            DtLast = DtLast.AddMinutes(59 - DtLast.Minute);
            DtLast = DtLast.AddSeconds(59 - DtLast.Second);
            DtLast = DtLast.AddMilliseconds(999 - DtLast.Millisecond);
            DtVon.Value = DtFirst;
            DtBis.Value = DtLast;
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            string Text;
            int ret;

            // The button can be clicked after the thread has stopped, so the state is checked
            // again here.
            if (!MainForm.CommThr.Started)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // Passes the hosting window as owner when there is one, null inside a tab.
            if (Parent is Form)
                ret = MainForm.Instance.RecieveFromRobot (out Text, "", "/FULL", (Form)Parent, false);
            else
                ret = MainForm.Instance.RecieveFromRobot(out Text, "", "/FULL", null, false);
            // A negative return value is an error code and goes into the localized message.
            if (ret < 0)
            {
                MessageBox.Show(string.Format(MainForm.rm.GetString("error_load_data"), ret), MainForm.rm.GetString("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Parses the received text into OpLog and refreshes; the document is marked dirty
                // only when entries were loaded.
                MainForm.AsDatei.LoadOpLog(Text);
                DataChanged();
                if (MainForm.AsDatei.OpLog.Count > 0)
                    MainForm.Instance.SetDirty(true, As_Datei.NodeDataTyp.OpLog, "", true);
            }
            Cursor.Current = Cursors.Default;
        }

        private void OperationLogForm_Enter(object sender, EventArgs e)
        {
            // Shows the button that moves to the other host, and saves the window geometry while
            // the form sits in a window.
            BtnWin2Tab.Visible = (Parent is Form);
            BtnTab2Win.Visible = (Parent is TabPage);
            if (BtnWin2Tab.Visible)
            {
                LastFormLocation = Parent.Location;
                LastFormSize = Parent.Size;
                LastFormMax = ((Form)Parent).WindowState == FormWindowState.Maximized;
            }
        }

        #region ToolBar-Button
        private void ToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // Only the first enter saves the cursor, so a second enter without a leave cannot
            // overwrite it with the hand cursor.
            if (SavedCursor == null)
            {
                if (sender is ToolStripButton)
                {
                    ToolStrip ToolBar = ((ToolStripButton)sender).Owner;
                    SavedCursor = ToolBar.Cursor;
                    ToolBar.Cursor = Cursors.Hand;
                }
            }
        }

        private void ToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            if (SavedCursor != null)
            {
                if (sender is ToolStripButton)
                {
                    ToolStrip ToolBar = ((ToolStripButton)sender).Owner;
                    ToolBar.Cursor = SavedCursor;
                    SavedCursor = null;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar above a second split holding the filter group and the list; both
        /// splits fix Panel1, so the list takes any extra size, and texts and positions come from
        /// the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OperationLogForm));
            this.splitContainer4 = new SplitContainer();
            this.toolStrip1 = new ToolStrip();
            this.BtnDownload = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.BtnTab2Win = new ToolStripButton();
            this.BtnWin2Tab = new ToolStripButton();
            this.BtnClosePage = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.GbFilter = new GroupBox();
            this.BtnAll = new Button();
            this.BtnMonth = new Button();
            this.BtnWeek = new Button();
            this.BtnYesterday = new Button();
            this.BtnToday = new Button();
            this.label2 = new Label();
            this.DtBis = new DateTimePicker();
            this.DtVon = new DateTimePicker();
            this.label1 = new Label();
            this.LBoxOperation = new ListBox();
            ((ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.GbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = FixedPanel.Panel1;
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer4.TabStop = false;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.BtnDownload,
            this.toolStripSeparator1,
            this.BtnTab2Win,
            this.BtnWin2Tab,
            this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // BtnDownload
            // 
            this.BtnDownload.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.BtnDownload, "BtnDownload");
            this.BtnDownload.Image = Properties.Resources.Robi22Down2;
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Click += new EventHandler(this.BtnDownload_Click);
            this.BtnDownload.MouseEnter += new EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnDownload.MouseLeave += new EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // BtnTab2Win
            // 
            this.BtnTab2Win.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnTab2Win.Image = Properties.Resources.arrow_up;
            resources.ApplyResources(this.BtnTab2Win, "BtnTab2Win");
            this.BtnTab2Win.Name = "BtnTab2Win";
            this.BtnTab2Win.Click += new EventHandler(this.BtnTab2Win_Click);
            this.BtnTab2Win.MouseEnter += new EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnTab2Win.MouseLeave += new EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnWin2Tab
            // 
            this.BtnWin2Tab.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnWin2Tab.Image = Properties.Resources.arrow_down;
            resources.ApplyResources(this.BtnWin2Tab, "BtnWin2Tab");
            this.BtnWin2Tab.Name = "BtnWin2Tab";
            this.BtnWin2Tab.Click += new EventHandler(this.BtnWin2Tab_Click);
            this.BtnWin2Tab.MouseEnter += new EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnWin2Tab.MouseLeave += new EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnClosePage
            // 
            this.BtnClosePage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnClosePage.Image = Properties.Resources.Image_circle_with_cross;
            resources.ApplyResources(this.BtnClosePage, "BtnClosePage");
            this.BtnClosePage.Name = "BtnClosePage";
            this.BtnClosePage.Click += new EventHandler(this.BtnClosePage_Click);
            this.BtnClosePage.MouseEnter += new EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnClosePage.MouseLeave += new EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.GbFilter);
            this.splitContainer1.Panel2.Controls.Add(this.LBoxOperation);
            // 
            // GbFilter
            // 
            this.GbFilter.Controls.Add(this.BtnAll);
            this.GbFilter.Controls.Add(this.BtnMonth);
            this.GbFilter.Controls.Add(this.BtnWeek);
            this.GbFilter.Controls.Add(this.BtnYesterday);
            this.GbFilter.Controls.Add(this.BtnToday);
            this.GbFilter.Controls.Add(this.label2);
            this.GbFilter.Controls.Add(this.DtBis);
            this.GbFilter.Controls.Add(this.DtVon);
            this.GbFilter.Controls.Add(this.label1);
            resources.ApplyResources(this.GbFilter, "GbFilter");
            this.GbFilter.Name = "GbFilter";
            this.GbFilter.TabStop = false;
            // 
            // BtnAll
            // 
            this.BtnAll.Cursor = Cursors.Hand;
            this.BtnAll.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.BtnAll, "BtnAll");
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.UseVisualStyleBackColor = true;
            this.BtnAll.Click += new EventHandler(this.BtnAll_Click);
            // 
            // BtnMonth
            // 
            this.BtnMonth.Cursor = Cursors.Hand;
            this.BtnMonth.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.BtnMonth, "BtnMonth");
            this.BtnMonth.Name = "BtnMonth";
            this.BtnMonth.UseVisualStyleBackColor = true;
            this.BtnMonth.Click += new EventHandler(this.BtnMonth_Click);
            // 
            // BtnWeek
            // 
            this.BtnWeek.Cursor = Cursors.Hand;
            this.BtnWeek.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.BtnWeek, "BtnWeek");
            this.BtnWeek.Name = "BtnWeek";
            this.BtnWeek.UseVisualStyleBackColor = true;
            this.BtnWeek.Click += new EventHandler(this.BtnWeek_Click);
            // 
            // BtnYesterday
            // 
            this.BtnYesterday.Cursor = Cursors.Hand;
            this.BtnYesterday.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.BtnYesterday, "BtnYesterday");
            this.BtnYesterday.Name = "BtnYesterday";
            this.BtnYesterday.UseVisualStyleBackColor = true;
            this.BtnYesterday.Click += new EventHandler(this.BtnYesterday_Click);
            // 
            // BtnToday
            // 
            this.BtnToday.Cursor = Cursors.Hand;
            this.BtnToday.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.BtnToday, "BtnToday");
            this.BtnToday.Name = "BtnToday";
            this.BtnToday.UseVisualStyleBackColor = true;
            this.BtnToday.Click += new EventHandler(this.BtnToday_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // DtBis
            // 
            resources.ApplyResources(this.DtBis, "DtBis");
            this.DtBis.Format = DateTimePickerFormat.Short;
            this.DtBis.Name = "DtBis";
            this.DtBis.ValueChanged += new EventHandler(this.DtBis_ValueChanged);
            // 
            // DtVon
            // 
            resources.ApplyResources(this.DtVon, "DtVon");
            this.DtVon.Format = DateTimePickerFormat.Short;
            this.DtVon.Name = "DtVon";
            this.DtVon.ValueChanged += new EventHandler(this.DtVon_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // LBoxOperation
            // 
            resources.ApplyResources(this.LBoxOperation, "LBoxOperation");
            this.LBoxOperation.FormattingEnabled = true;
            this.LBoxOperation.Name = "LBoxOperation";
            // 
            // OperationLogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer4);
            this.Name = "OperationLogForm";
            this.Load += new EventHandler(this.OperationLogForm_Load);
            this.Shown += new EventHandler(this.OperationLogForm_Shown);
            this.Enter += new EventHandler(this.OperationLogForm_Enter);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.GbFilter.ResumeLayout(false);
            this.GbFilter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

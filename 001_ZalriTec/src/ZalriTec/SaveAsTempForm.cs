/*
 * Lets the user pick or type a template name and turns it into a full ".as" path under the
 * configured Templates folder. The constructor creates that folder if it is missing and fills the
 * list with the file names, each cut at its first dot. Selecting an entry copies its name into the
 * name box and shows a comment block read from that file. OK builds the path into TempName, asks
 * before overwriting an existing file, and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using AsConfig;

namespace ZalriTec
{
    public class SaveAsTempForm : Form
    {
        /// <summary>
        /// Built by plain concatenation, so DataPath has to end with a separator for "Templates" to
        /// land inside it.
        /// </summary>
        string TemplateDirName = ConfigManager.Instance.DataPath + @"Templates\";
        public string TempName;
        DirectoryInfo ParentDirectory;
        private System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding(false);

        private IContainer components = null;
        private Button BtnCancel;
        private Button BtnOk;
        private ListBox LbTemplates;
        private Label label1;
        private SplitContainer splitContainer1;
        private Label label3;
        private TextBox TbTempComment;
        private Label label2;
        private TextBox TbTempName;

        public SaveAsTempForm()
        {
            InitializeComponent();

            if (!Directory.Exists(TemplateDirName))
                Directory.CreateDirectory(TemplateDirName);

            ParentDirectory = new DirectoryInfo(TemplateDirName);

            string name;
            int ext;
            foreach (FileInfo fi in ParentDirectory.GetFiles())
            {
                name = fi.Name;
                // Cuts at the first dot, so "a.b.as" is listed as "a".
                ext = name.IndexOf(".");
                if (ext > -1)
                    name = name.Remove(ext);
                LbTemplates.Items.Add(name);
            }
        }

        private void SaveAsTempForm_Shown(object sender, EventArgs e)
        {
        }

        #region ToolCheckButtonEvent
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // DirectoryInfo.FullName keeps the trailing backslash from TemplateDirName, so the
            // name can be appended directly. TempName is assigned on every press, before the
            // overwrite prompt.
            TempName=ParentDirectory.FullName + TbTempName.Text + ".as";
            if (File.Exists(TempName))
            {
                DialogResult res = MessageBox.Show(MainForm.rm.GetString("file_exists"), 
                    MainForm.rm.GetString("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // Returning without setting DialogResult keeps the dialog open, but TempName still
                // holds the rejected path.
                if (res == DialogResult.No)
                    return;
            }
            this.DialogResult = DialogResult.OK;

        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void LbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ind = LbTemplates.SelectedIndex;
            // SelectedIndex is -1 while nothing is selected.
            if (ind > -1 && ind < LbTemplates.Items.Count)
            {
                TbTempName.Text = LbTemplates.Items[ind].ToString();

                string str = GetPrjCmnt(ParentDirectory.FullName + TbTempName.Text + ".as");
                TbTempComment.Text = str;
            }
        }

        /// <summary>
        /// Returns "" when the file is missing, cannot be read (after an error box), or lacks a
        /// marker. Otherwise it returns the lines between the "@@@ PROJECT @@@" line, which must
        /// come after ".PROGRAM COMMENT___ ()", and the "@@@ HISTORY @@@" marker.
        /// </summary>
        private string GetPrjCmnt(string fpath)
        {
            if (!File.Exists(fpath))
                return "";

            string text;
            try
            {
                text = File.ReadAllText(fpath,MainForm.AsEncoding);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message,
                    MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }

            int st;
            st = text.ToUpper().IndexOf(".PROGRAM COMMENT___ ()");
            if (st < 0)
                return "";
            text = text.Remove(0, st);

            st = text.ToUpper().IndexOf("@@@ PROJECT @@@");
            if (st < 0)
                return "";
            text = text.Remove(0, st);

            st = text.IndexOf("\r\n");
            if (st < 0)
                return "";
            // Drops the PROJECT marker line itself, including its CRLF.
            text = text.Remove(0, st + 2);

            st = text.ToUpper().IndexOf("@@@ HISTORY @@@");
            if (st < 0)
                return "";
            text = text.Remove(st);

            // Removes the partial line before the HISTORY marker. For example, "; a\r\n; b\r\n; "
            // becomes "; a\r\n; b".
            st = text.LastIndexOf("\r\n");
            if (st > -1)
                text = text.Remove(st);

            // Splitting on '\r' leaves a '\n' at the start of each line. It becomes a space and is
            // trimmed, while ';' turns into a space, so "; a" ends up as "a".
            List<string> lst = new List<string>(text.Split('\r'));
            for (int i = 0; i < lst.Count; i++)
            {
                string tmp = lst[i];
                tmp = tmp.Replace('\n', ' ');
                tmp = tmp.Replace('\r', ' ');
                tmp = tmp.Replace(';', ' ');
                tmp = tmp.Trim();
                lst[i] = tmp;
            }

            return string.Join("\r\n", lst);
        }

        private void LbTemplates_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same overwrite prompt as the OK button.
            BtnOk_Click(sender, e);
        }

        private void SaveAsTempForm_Load(object sender, EventArgs e)
        {
            this.Icon = MainForm.Instance.Icon;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BtnOk has no preset DialogResult, so only BtnOk_Click closes the dialog with OK, while
        /// BtnCancel presets Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveAsTempForm));
            this.splitContainer1 = new SplitContainer();
            this.LbTemplates = new ListBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.TbTempComment = new TextBox();
            this.label2 = new Label();
            this.TbTempName = new TextBox();
            this.BtnCancel = new Button();
            this.BtnOk = new Button();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.LbTemplates);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.TbTempComment);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.TbTempName);
            // 
            // LbTemplates
            // 
            resources.ApplyResources(this.LbTemplates, "LbTemplates");
            this.LbTemplates.FormattingEnabled = true;
            this.LbTemplates.Name = "LbTemplates";
            this.LbTemplates.SelectedIndexChanged += new EventHandler(this.LbTemplates_SelectedIndexChanged);
            this.LbTemplates.DoubleClick += new EventHandler(this.LbTemplates_DoubleClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // TbTempComment
            // 
            resources.ApplyResources(this.TbTempComment, "TbTempComment");
            this.TbTempComment.Name = "TbTempComment";
            this.TbTempComment.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // TbTempName
            // 
            resources.ApplyResources(this.TbTempName, "TbTempName");
            this.TbTempName.Name = "TbTempName";
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = Cursors.Hand;
            this.BtnCancel.DialogResult = DialogResult.Cancel;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Cursor = Cursors.Hand;
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // SaveAsTempForm
            // 
            this.AcceptButton = this.BtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Name = "SaveAsTempForm";
            this.Load += new EventHandler(this.SaveAsTempForm_Load);
            this.Shown += new EventHandler(this.SaveAsTempForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

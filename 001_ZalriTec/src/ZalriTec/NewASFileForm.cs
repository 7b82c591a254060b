/*
 * Dialog for choosing a template when creating a new AS file. It lists the *.as files in the
 * Templates folder under the configured data path and shows the project comment of the selected
 * one. On OK it leaves the chosen full path in FName, or sets NoTemp when the user asks for no
 * template. The list box and pfade are filled in the same order, so a list index is also an index
 * into pfade. A caller may set FName before showing the dialog to preselect that template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZalriTec
{
    public partial class NewASFileForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Liste der vollständigen Pfadnamen zu den verschiedenen Templates
        /// </summary>
        List<string> pfade;

        /// <summary>
        /// Dateiname der Vorlage-Datei die ausgewählt wurde
        /// </summary>
        public string FName;
        DirectoryInfo ParentDirectory;
        string TemplateDirName = AsConfig.ConfigManager.Instance.DataPath + "Templates\\";

        System.Text.UTF8Encoding UTF8 = new UTF8Encoding(false);

        public bool NoTemp = false;

        public NewASFileForm()
        {
            string lang = AsConfig.ConfigManager.Instance.GetLanguage();
            // The cultures are set before InitializeComponent so the localized resources load in
            // the configured language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);

            InitializeComponent();

            // Errors are swallowed here; ParentDirectory then stays null and LoadTemplates reports
            // the failure in its message box, leaving pfade empty.
            try
            {
                if (Directory.Exists(TemplateDirName) == false)
                {
                    Directory.CreateDirectory(TemplateDirName);

                }
                ParentDirectory = new DirectoryInfo(TemplateDirName);
            }
            catch (Exception)
            {
            }
            LoadTemplates();
        }

        void LoadTemplates()
        {
            try
            {
                // pfade is created before the directory is read, so it exists even when listing
                // fails.
                pfade = new List<string>();

                foreach (FileInfo fi in ParentDirectory.GetFiles("*.as"))
                {
                    string name = fi.Name;
                    // The display name ends at the first dot, so "weld.v2.as" shows as "weld".
                    int i = name.IndexOf(".");
                    if (i > -1)
                        name = name.Remove(i);
                    LbTemplates.Items.Add(name);
                    pfade.Add(ParentDirectory.FullName + fi.Name);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void BtnOK_Click(object sender, EventArgs e)
        {
            int ix = LbTemplates.SelectedIndex;
            NoTemp = cbKeineVorlage.Checked;
            // FName is reset on every attempt so an earlier or preset path is never returned when
            // nothing valid is chosen.
            FName = "";
            if (!NoTemp)
            {
                if (ix > -1 && ix < pfade.Count)
                    FName = pfade[ix];
            }

            // When a template is required but none is selected, the click is ignored and the
            // dialog stays open.
            if (!NoTemp && FName == "")
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        void BtnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        void CbKeineVorlage_CheckedChanged(object sender, EventArgs e)
        {
            if (cbKeineVorlage.Checked)
            {
                LbTemplates.Enabled = false;
            }
            else
            {
                LbTemplates.Enabled = true;
            }
        }

        /// <summary>
        /// Setting the index raises SelectedIndexChanged, which fills the name and comment boxes.
        /// </summary>
        void NeueASDateiForm_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(FName) && pfade.IndexOf(FName) > -1)
            {
                LbTemplates.SelectedIndex = pfade.IndexOf(FName);
            }
        }

        /// <summary>
        /// Returns the lines between the "@@@ PROJECT @@@" line and the "@@@ HISTORY @@@" marker
        /// that follow ".PROGRAM COMMENT___ ()", all matched without regard to case. It returns an
        /// empty string if the file is missing, cannot be read or lacks any marker.
        /// </summary>
        string GetPrjCmnt(string fpath)
        {
            if (!File.Exists(fpath))
            {
                return "";
            }
            
            string source = "";
            try
            {
                source = File.ReadAllText(fpath, MainForm.AsEncoding);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MainForm.rm.GetString("file_open_error") + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }

            int sa = source.ToUpper().IndexOf(".PROGRAM COMMENT___ ()");
            if (sa < 0)
                return "";
            source = source.Remove(0, sa);
            sa = source.ToUpper().IndexOf("@@@ PROJECT @@@");
            if (sa < 0)
                return "";
            source = source.Remove(0, sa);
            sa = source.IndexOf("\r\n");
            if (sa < 0)
                return "";
            // Skips the marker line and its CRLF, so the comment starts on the next line.
            source = source.Remove(0, sa +2);
            sa = source.ToUpper().IndexOf("@@@ HISTORY @@@");
            if (sa < 0)
                return "";
            source = source.Remove(sa);
            // Drops the partial line before the HISTORY marker. For example, "; one\r\n; two\r\n;
            // @@@ HISTORY" leaves "; one\r\n; two", which the loop turns into "one" and "two".
            sa = source.LastIndexOf("\r\n");
            if (sa > -1)
                source = source.Remove(sa);

            List<string> src = new List<string>(source.Split('\r'));

            for (int i = 0; i < src.Count; i++)
            {
                string s = src[i];
                // Semicolons become spaces and the '\n' left by splitting on '\r' is removed, then
                // the ends are trimmed.
                s = s.Replace('\n',' ');
                s = s.Replace('\r',' ');
                s = s.Replace(';',' ');
                s = s.Trim();
                src[i] = s;
            }

            return string.Join("\r\n", src);
        }

        void LbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ix = LbTemplates.SelectedIndex;
            if (ix > -1 && ix < LbTemplates.Items.Count)
            {
                TbTempName.Text = LbTemplates.Items[ix].ToString();
                // The path is rebuilt from the display name plus ".as", not taken from pfade.
                string s = GetPrjCmnt(ParentDirectory.FullName + TbTempName.Text + ".as");
                TbTempComment.Text = s;
            }
        }

        /// <summary>
        /// Double-clicking an entry goes through the same checks as OK.
        /// </summary>
        void LbTemplates_DoubleClick(object sender, EventArgs e)
        {
            BtnOK_Click(sender, e);
        }

        void NewASFileForm_Load(object sender, System.EventArgs e)
        {
            this.Icon = MainForm.Instance.Icon;
        }
    }
}

/*
 * Dialog that records one project history entry made of a date, a time and free text, stored in
 * MainForm.AsDatei.History under the key "dd.MM.yyyy HH:mm:ss", after which the project is marked
 * as changed. A caller may preset Datum and Uhrzeit before showing it; the Shown handler loads
 * them into the pickers, and after OK both fields hold the strings that were stored. When
 * CbProjectComment is ticked, SetProjectComment(false) is called whether the dialog ends with OK
 * or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using AsConfig;


namespace ZalriTec
{
    public partial class NewPrjHistForm : Form
    {
        public string PrjHist;
        public string Datum;
        public string Uhrzeit;

        private MainForm mainForm;


        public NewPrjHistForm(MainForm frm)
        {
            //set the culture
            string CurrLang = ConfigManager.Instance.GetLanguage();

            // Set before InitializeComponent so the resource manager loads the texts of the
            // configured language; this changes the culture of the whole calling thread, not only
            // this form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrLang);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CurrLang);

            InitializeComponent();

            mainForm = frm;
            Datum = "";
            Uhrzeit = "";
        }

        private void NewPrjHistForm_Load(object sender, EventArgs e)
        {
            Icon = MainForm.Instance.Icon;
        }

        private void NewPrjHistForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // An empty string keeps the picker's default. A string Convert.ToDateTime cannot
                // parse ends in the empty catch, and a bad Datum also skips Uhrzeit because both
                // share one try.
                if (Datum != "")
                {
                    EdDate.Value = Convert.ToDateTime(Datum);
                }

                if (Uhrzeit != "")
                {
                    EdTime.Value = Convert.ToDateTime(Uhrzeit);
                }
            }
            catch (Exception ) { }
        }


        private void BtnOk_Click(object sender, EventArgs e)
        {
            char[] Crlf = {'\r', '\n'};
            List<String> NewHist = new List<string>();

            Datum   = EdDate.Value.ToString("dd.MM.yyyy");
            Uhrzeit = EdTime.Value.ToString("HH:mm:ss");

            // The text is split at every CR and every LF character, and the pieces become the
            // entry's lines.
            NewHist.AddRange(EdPrjHist.Text.Split(Crlf).ToList<String>());

            MainForm.AsDatei.History.Add( Datum + " " + Uhrzeit, NewHist);
            mainForm.SetDirty(true, As_Datei.NodeDataTyp.PrjCmnt, "", true);

            if ( CbProjectComment.Checked == true )
            {
                ConfigManager.Instance.SetProjectComment( false );
            }

            DialogResult = DialogResult.OK;
        }


        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (CbProjectComment.Checked == true)
            {
                ConfigManager.Instance.SetProjectComment(false);
            }

            DialogResult = DialogResult.Cancel;
        }
    }
}

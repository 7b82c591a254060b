/*
 * Edits the syntax-highlighting keyword groups held by SyntaxManager in a dialog. When the form is
 * shown, the list box is filled with new KeywordGroup objects built from the manager's groups.
 * Selecting one loads its name, comment, pattern or word list, and prefix/postfix into the panel.
 * Each edit handler writes its field straight into the selected group, but skips this while Upd is
 * set. OK replaces the manager's groups with the list contents and saves them.
 */
using AsConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalriTec
{
    public partial class ASSyntaxForm : Form
    {
        private MainForm mainForm;
        /// <summary>
        /// The group last loaded into the panel by LBoxStyles_SelectedIndexChanged;
        /// UpdateKwGroupData writes every panel field back into it, so it must not be null there.
        /// </summary>
        private KeywordGroup KwGd;
        /// <summary>
        /// Set while code fills the panel or removes and reinserts list items, so the edit handlers
        /// and the selection handler return without acting.
        /// </summary>
        private bool Upd;
        /// <summary>
        /// Index of the previously selected item, -1 for none; its group is regenerated before the
        /// selection moves on.
        /// </summary>
        private int OIdx;

        public ASSyntaxForm(MainForm frm)
        {
            InitializeComponent();

            mainForm = frm;
        }

        private void ASSyntaxForm_Load(object sender, EventArgs e)
        {
            KwGd = null;
            Upd = false;
            this.Icon = MainForm.Instance.Icon;
        }

        // Form is shown; load content
        private void ASSyntaxForm_Shown(object sender, EventArgs e)
        {
            // Stays -1 until the first selection, so the selection handler regenerates nothing
            // while the list is filled.
            OIdx = -1;
            this.LBoxStyles.Items.Clear();
            foreach (KeyValuePair<int, KeywordGroup> pair in SyntaxManager.Instance.KeywordGroups)
            {
                // Edits act on these new objects, and the manager's dictionary is left as it is
                // until BtnOk_Click replaces it.
                LBoxStyles.Items.Add(new KeywordGroup(pair.Value));
            }

            if (LBoxStyles.Items.Count > 0)
            {
                LBoxStyles.SelectedIndex = 0;
                OIdx = 0;
            }
        }

        //
        // Button - OK
        //
        private void BtnOk_Click(object sender, EventArgs e)
        {
            int i = 0;

            // Keys are rebuilt as 0, 1, 2, ... in list order, so added or deleted groups leave no
            // gaps; three remaining items get keys 0 to 2.
            SyntaxManager.Instance.KeywordGroups.Clear();
            foreach (KeywordGroup kg in LBoxStyles.Items)
            {
                // Covers edits to the selected group, which is only regenerated on a selection
                // change otherwise.
                kg.Regenerate();
                SyntaxManager.Instance.KeywordGroups.Add(i++, kg);
            }
            // Save to file
            SyntaxManager.Instance.Generate();
            SyntaxManager.Instance.SaveSyntax();

            this.DialogResult = DialogResult.OK;
        }

        //
        // Button - Cancel
        //
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //
        // LBox - Syntaxgruppe ändern
        //
        private void LBoxStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read before the Upd check, but nothing happens while Upd is set, e.g. during the
            // remove and reinsert done on a rename.
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (Upd)
                return;

            // Änderungen in KeywordGroup in Items übernehmen...
            if (OIdx > -1 && OIdx < LBoxStyles.Items.Count)
            {
                ((KeywordGroup)LBoxStyles.Items[OIdx]).Regenerate();
            }
            // Recorded even when it is -1, so the next change regenerates nothing for it.
            OIdx = LBoxStyles.SelectedIndex;

            if (kg != null)
            {
                // Panel für neue Gruppe anzeigen
                Upd = true;
                // With Upd true, filling these controls does not run the edit handlers, which
                // would otherwise write into kg while it is half loaded.
                TbName.Text = kg.Name;
                TbComment.Text = kg.Comment;
                RbPattern.Checked = !kg.IsWordlist;
                RbWordList.Checked = kg.IsWordlist;
                TbPattern.Enabled = !kg.IsWordlist;
                TbWordList.Enabled = kg.IsWordlist;
                TbPrefix.Enabled = kg.IsWordlist;
                TbPostfix.Enabled = kg.IsWordlist;

                TbWordList.Text = "";
                TbPattern.Text = "";
                // Erweiterung für Präfix/Postfix für Wordliste
                TbPrefix.Text = "";
                TbPostfix.Text = "";
                if (kg.IsWordlist)
                {
                    // Each word is followed by \r\n, so the handlers' split on \r and \n with
                    // empty entries removed gives back the same list.
                    foreach (string s in kg.Words)
                        TbWordList.Text += s + "\r\n";
                    TbPrefix.Text = kg.Prefix;
                    TbPostfix.Text = kg.Postfix;
                }
                else
                    TbPattern.Text = kg.Pattern;
                TbPattern.Text = kg.Pattern;

                Upd = false;
            }
            KwGd = kg;
        }

        /// <summary>
        /// Aktuelle KeywordGroup updaten
        /// </summary>
        private void UpdateKwGroupData()
        {
            // Restored after the remove and reinsert below, which would otherwise leave the
            // selection changed.
            int sIdx = LBoxStyles.SelectedIndex;

            Upd = true;

            KwGd.Name = TbName.Text;
            KwGd.Comment = TbComment.Text;
            // Splitting on both \r and \n with empty entries removed drops blank lines, e.g.
            // "if\r\n\r\nelse" becomes ["if", "else"].
            KwGd.Words = TbWordList.Text.Split(new char[2] { '\r', '\n' },
                StringSplitOptions.RemoveEmptyEntries).ToList();
            KwGd.Pattern = TbPattern.Text;
            KwGd.Prefix = TbPrefix.Text;
            KwGd.Postfix = TbPostfix.Text;
            KwGd.IsWordlist = RbWordList.Checked;

            // Immer ein Remove/Insert auf ListBox durchführen
            // damit wird bei Namensänderung in Beschreibung fix die neue
            // Gruppe erkannt
            int idx;
            idx = LBoxStyles.Items.IndexOf(KwGd);
            if (idx > -1)
            {
                LBoxStyles.Items.Remove(KwGd);
                // After Remove the count is one lower, so a group that was last (idx equal to the
                // new count) is appended.
                if (idx < LBoxStyles.Items.Count)
                {
                    LBoxStyles.Items.Insert(idx, KwGd);
                }
                else
                    LBoxStyles.Items.Add(KwGd);
            }

            LBoxStyles.SelectedIndex = sIdx;

            Upd = false;
        }

        //
        // Syntaxgruppe hinzufügen
        //
        private void button1_Click(object sender, EventArgs e)
        {
            KeywordGroup kg = new KeywordGroup();

            kg.Name = "** neu **";
            LBoxStyles.Items.Add(kg);
            // Selecting the new item runs LBoxStyles_SelectedIndexChanged, which shows its name in
            // TbName for editing.
            LBoxStyles.SelectedItem = kg;
        }

        //
        // Syntaxgruppe löschen
        //
        private void button2_Click(object sender, EventArgs e)
        {
            int sIdx = LBoxStyles.SelectedIndex;

            if (sIdx > -1)
                LBoxStyles.Items.Remove(LBoxStyles.SelectedItem);

            // Keeps the selection at the same position, or one earlier if the last item went:
            // deleting index 2 of three selects index 1, and deleting the only item leaves -1 and
            // no selection.
            if (sIdx >= LBoxStyles.Items.Count)
                sIdx--;

            if (sIdx > -1)
                LBoxStyles.SelectedIndex = sIdx;
        }

        //
        // Namen in der KwList ändern
        //
        private void TbName_TextChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;
            String lang = ConfigManager.Instance.GetLanguage();
            int sIdx = LBoxStyles.SelectedIndex;

            if (kg == null || Upd)
                return;
            // While the item is removed and reinserted, Upd makes LBoxStyles_SelectedIndexChanged
            // return early instead of reloading the panel and overwriting TbName during typing.
            Upd = true;

            try
            {
                // Eingabetext dem Sprach-Feld zuordnen
                if (String.IsNullOrEmpty(kg.Name))
                    // Noch Name gesetzt? Wenn leer, setze alle Beschreibungsfelder
                    kg.Name = kg.NameDe = kg.NameEn = TbName.Text;
                else if (lang == "de")
                    kg.Name = kg.NameDe = TbName.Text;
                else if (lang == "en")
                    kg.Name = kg.NameEn = TbName.Text;
                else if (lang == "zh")
                    kg.Name = kg.NameZh = TbName.Text;
                else
                    // Unsupported Language, 1:1 woommen
                    kg.Name = TbName.Text;

                // Immer ein Remove/Insert auf ListBox durchführen
                // damit wird bei Namensänderung fix die neue
                // Gruppe in Liste identifiziert
                if ( sIdx > -1 && sIdx < LBoxStyles.Items.Count)
                {
                    // Suppresses redrawing between removal and reinsertion, so the list shows the
                    // new name in one repaint.
                    LBoxStyles.BeginUpdate();
                    LBoxStyles.Items.RemoveAt(sIdx);
                    LBoxStyles.Items.Insert(sIdx, kg);
                    LBoxStyles.SelectedIndex = sIdx;
                    LBoxStyles.EndUpdate();
                }
            }
            catch (Exception)
            { }

            // Any exception from the list operations is swallowed above, and Upd is still cleared
            // here so later edits are not ignored.
            Upd = false;
        }

        //
        // Beschreibung der aktuellen Syntaxgruppe ändern
        //
        private void TbComment_TextChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;
            String lang = ConfigManager.Instance.GetLanguage();

            if (kg == null || Upd)
                return;

            // An empty comment sets all four comment fields, including CommentZh; no Upd guard is
            // needed because the list box is not touched.
            if (string.IsNullOrEmpty(kg.Comment))
                kg.Comment = kg.CommentDe = kg.CommentEn = kg.CommentZh = TbComment.Text;
            else if (lang == "de")
                kg.Comment = kg.CommentDe = TbComment.Text;
            else if (lang == "en")
                kg.Comment = kg.CommentEn = TbComment.Text;
            else if (lang == "zh")
                kg.Comment = kg.CommentZh = TbComment.Text;
            else
                // Unsupported Language, 1:1 woommen
                kg.Comment = TbComment.Text;
        }

        private void TbPattern_TextChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (kg == null || Upd)
                return;
            // Regenerate is not called here; it runs when the selection moves away or on OK.
            kg.Pattern = TbPattern.Text;
        }

        private void TbWordList_TextChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (kg == null || Upd)
                return;

            kg.Words = TbWordList.Text.Split(new char[2] { '\r', '\n' },
                StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private void TbPrefix_TextChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (kg == null || Upd)
                return;
            kg.Prefix = TbPrefix.Text;
        }

        private void TbPostfix_TextChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (kg == null || Upd)
                return;
            kg.Postfix = TbPostfix.Text;
        }

        private void RbPattern_Click(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (kg == null || Upd)
                return;
            // Clicking this button also unchecks RbWordList, whose CheckedChanged handler sets the
            // same state.
            kg.IsWordlist = false;
            TbPattern.Enabled = true;
            TbWordList.Enabled = false;
            TbPrefix.Enabled = false;
            TbPostfix.Enabled = false;
        }

        private void RbWordList_CheckedChanged(object sender, EventArgs e)
        {
            KeywordGroup kg = (KeywordGroup)LBoxStyles.SelectedItem;

            if (kg == null || Upd)
                return;
            // Fires on both checking and unchecking, so it keeps IsWordlist and the enabled text
            // boxes in step with either radio button.
            bool wl = RbWordList.Checked;
            kg.IsWordlist = wl;
            TbPattern.Enabled = !wl;
            TbWordList.Enabled = wl;
            TbPrefix.Enabled = wl;
            TbPostfix.Enabled = wl;
        }
    }
}

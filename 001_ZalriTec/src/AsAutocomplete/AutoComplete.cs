/*
 * Builds and refreshes the autocomplete popup for a FastColoredTextBox editor. The constructor
 * configures the menu, fills it once and registers the instance with ConfigManager; ForceToSync
 * rebuilds the list, and OnDelete removes the registration. The list joins syntax keywords with
 * their help text, global identifiers (one per name, arrays shown with bracket placeholders), the
 * entries of LocalVars, and snippets. Ctrl+K opens the menu, and after an item containing '[' is
 * chosen the caret is moved inside the brackets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using  AsConfig;
using System.Reflection;
using FastColoredTextBoxNS;
using ZalriTec;

namespace AsAutocomplete
{
    public class AutoComplete
    {
        private AutocompleteMenu PopupMenu;
        private FastColoredTextBox TBox;

        /// <summary>
        /// Stays null until set from outside and is read only in InitAutoComplete, so changes show
        /// up only after the next rebuild through ForceToSync.
        /// </summary>
        public Dictionary<string, LocalVar> LocalVars = null;

        public AutoComplete(FastColoredTextBox tbox)
        {
            TBox = tbox;
            PopupMenu = new AutocompleteMenu(tbox);
            PopupMenu.MinFragmentLength = 1;
            PopupMenu.ForeColor = Color.Black;
            PopupMenu.BackColor = Color.GhostWhite;
            PopupMenu.SelectedColor = Color.OrangeRed;
            PopupMenu.AllowTabKey = true;
            // The typed fragment is matched on word characters plus '.', '#', '@' and '$', so
            // names containing those characters still filter the menu.
            PopupMenu.SearchPattern = "[\\w\\.#@\\$]";
            PopupMenu.Selected += AutocompleteMenu_OnSelected;

            InitAutoComplete();

            // Registering here lets ConfigManager reach this instance; OnDelete removes it again.
            ConfigManager.Instance.AddAutoComplete_Listener(this);
        }

        private void InitAutoComplete()
        {
            List<string> _list = null;
            List<string> _snippets = null;
            List<AutocompleteItem> items = new List<AutocompleteItem>();
            List<string> _temp_namelist = new List<string>();

            // Init Normal Keywordlist and user content code
            Dictionary<int, IdentData> global_vars = ZalriTec.MainForm.AsDatei.IdentList.FindAllOnce();
            _list = ZalriTec.SyntaxManager.Instance.GetAllKeywords();

            // With no keywords, no globals and no local vars, snippets are skipped as well and the
            // menu receives an empty list.
            if ((_list.Count > 0) || global_vars.Count > 0 || (LocalVars!=null && LocalVars.Count>0))
            {
                // Keywords
                string s;
                foreach (string key in _list)
                {
                    // Help is looked up by the upper-cased keyword while the item keeps the
                    // original spelling; keywords without help get an empty description.
                    if (InitManager.Instance.HelpList.ContainsKey(key.ToUpper()))
                    {
                        InitManager.Instance.HelpList.TryGetValue(key.ToUpper(), out s);
                        items.Add(new AutocompleteItem(key, 0,key, key, s));
                    }
                    else
                    {
                        items.Add(new AutocompleteItem(key, 0,key, key,""));
                    }

                }

                _list.Clear();

                // Global Vars an Module Vars
                foreach (KeyValuePair<int, IdentData> d in global_vars)
                {
                    // Only the first identifier with a given name is added, whatever its array
                    // dimensions; keywords and local vars are not checked against this list.
                    if (!_temp_namelist.Contains(d.Value.Name))
                    {
                        _temp_namelist.Add(d.Value.Name);
                        
                        if (d.Value.IsArray)
                        {
                            // The number of dimensions is read from ArrayIndex: -1 in slot 1 means
                            // one, -1 in slot 2 means two, otherwise three. For example, a name A
                            // with ArrayIndex {5,-1,-1} is listed with the strings A[], A[x] and
                            // A.
                            if (d.Value.ArrayIndex[1] == -1)
                            {
                                items.Add(new AutocompleteItem(d.Value.Name + "[]", 0,  d.Value.Name + "[x]", d.Value.Name,d.Value.ContentToAutoComplete()));
                            }
                            else if (d.Value.ArrayIndex[2] == -1)
                            {
                                items.Add(new AutocompleteItem(d.Value.Name + "[,]", 0,  d.Value.Name + "[x,y]", d.Value.Name, d.Value.ContentToAutoComplete()));
                            }
                            else
                            {
                                items.Add(new AutocompleteItem(d.Value.Name + "[,,]", 0,  d.Value.Name + "[x,y,z]", d.Value.Name, d.Value.ContentToAutoComplete()));
                            }
                        }
                        else
                        {
                            items.Add(new AutocompleteItem(d.Value.Name, 0,  d.Value.Name, d.Value.Name, d.Value.ContentToAutoComplete()));
                        }
                    }
                }

                //  Local Vars
                if (LocalVars != null)
                {
                    foreach (KeyValuePair<string, LocalVar> pair in LocalVars)
                    {
                        items.Add(new AutocompleteItem(pair.Value.Name, 0,  pair.Value.Name, pair.Value.Name, pair.Value.Comment));
                    }
                }
                // Snippets
                _snippets = ConfigManager.Instance.getSnippetsOnly();

                foreach (string key in _snippets)
                {
                    // Snippets get image index 1.
                    items.Add(new SnippetAutocompleteItem (key)
                    {
                        ImageIndex = 1,
                    });
                }

                _snippets.Clear();
            }

            _list = null;
            _snippets = null;

            // The whole item set is replaced on every call, so a rebuild drops all entries from
            // the previous one.
            PopupMenu.Items.SetAutocompleteItems(items);
            PopupMenu.Items.MaximumSize = new Size(300, 400);
            PopupMenu.Items.Width = 300;
            PopupMenu.ToolTip.AutomaticDelay = 10000;

            global_vars.Clear();
            global_vars = null;
            _temp_namelist.Clear();
            _temp_namelist = null;
        }

#region INTAKE_SYNC

        /// <summary>
        /// New version of synchronisation update autocompletion list
        /// </summary>
        internal void ForceToSync()
        {
            InitAutoComplete();
        }

#endregion

        public void OnDelete()
        {
            ConfigManager.Instance.DeleteAutoCompleteItem(this);
        }

        public void KeyDown(Object sender, KeyEventArgs e)
        {

            // Only the exact Ctrl+K combination matches; marking the event handled keeps the key
            // from being processed further.
            if (e.KeyData == (Keys.Control|Keys.K))
            {
                PopupMenu.Show(true);
                e.Handled= true;
            }


        }


        // Nachdem eine Auswahl für AutoComplete ausgesucht wurde, soll der Cursor noch zwischen die [] verschoben werden 
        public void AutocompleteMenu_OnSelected(Object sender, SelectedEventArgs ea)
        {
            string str = ea.Item.Text;
            int first = str.IndexOf('[');
            int selPosition = ea.Tb.SelectionStart;
            // Assuming the caret sits at the end of the inserted text: for "A[x]" (length 4, '['
            // at 1) with the caret at 10, the new position is 10 - 4 + 1 + 1 = 8, just after '['.
            // Text without '[' leaves the caret where it is.
            if (first > -1) { ea.Tb.SelectionStart = selPosition - str.Length + first + 1; }

        }

    }


}

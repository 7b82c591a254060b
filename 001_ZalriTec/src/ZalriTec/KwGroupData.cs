/*
 * Holds one highlighting group: its colours, font style, and either a whitespace-separated word
 * list or a free regular expression. In word-list mode SetKeywords splits and de-duplicates the
 * text, fills Keywords (with prefix) and Words (bare), and builds Pattern as a regex alternation.
 * Regenerate later rebuilds Keywords and Pattern from Words alone. In content mode Pattern is just
 * the trimmed text and both lists are emptied, while the copy constructor and SetData copy every
 * field, list contents included.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using AsSyntax;

namespace ZalriTec
{
    class KwGroupData
    {
        #region Properties

        public string Name;
        public string Comment;
        public List<string> Keywords;
        public List<string> Words;
        public string Prefix;
        public string Postfix;
        public string Pattern;

        public bool IsWordlist;

        public Color ForeColor;
        public Color BackColor;

        public FontStyle FontStyle;

        #endregion

        #region Constructors

        public KwGroupData()
        {
            Keywords = new List<string>();
            Words = new List<string>();

            Name = "";
            Comment = "";
            Prefix = "";
            Postfix = "";
            Pattern = "";

            IsWordlist = false;

            ForeColor = Color.Black;
            BackColor = Color.White;

            FontStyle = FontStyle.Regular;
        }

        /// <summary>
        /// fg and bg are packed ARGB integers and fs is cast to FontStyle flags; SetKeywords runs
        /// last because it reads IsWordlist, Prefix and Postfix.
        /// </summary>
        public KwGroupData(string name, string comment, string txt, string prefix, string postfix, bool wl, int fg, int bg, int fs)
        {
            Keywords = new List<string>();
            Words = new List<string>();

            Name = name;
            Comment = comment;
            Pattern = "";
            Prefix = prefix;
            Postfix = postfix;

            IsWordlist = wl;

            ForeColor = Color.FromArgb(fg);
            BackColor = Color.FromArgb(bg);
            FontStyle = (FontStyle)fs;

            SetKeywords(txt);
        }

        /// <summary>
        /// Fills new lists, so later edits to either object's lists do not reach the other.
        /// </summary>
        public KwGroupData(KwGroupData gd)
        {
            Keywords = new List<string>();
            Keywords.AddRange(gd.Keywords);
            Words = new List<string>();
            Words.AddRange(gd.Words);
            Name = gd.Name;
            Comment = gd.Comment;
            Pattern = gd.Pattern;
            Prefix = gd.Prefix;
            Postfix = gd.Postfix;
            IsWordlist = gd.IsWordlist;
            ForeColor = gd.ForeColor;
            BackColor = gd.BackColor;
            FontStyle = gd.FontStyle;
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Refills the existing list objects instead of replacing them, so any reference to
        /// Keywords or Words held elsewhere sees the new entries.
        /// </summary>
        public void SetData(KwGroupData gd)
        {
            Keywords.Clear();
            Keywords.AddRange(gd.Keywords);
            Words.Clear();
            Words.AddRange(gd.Words);
            Name = gd.Name;
            Comment = gd.Comment;
            Pattern = gd.Pattern;
            Prefix = gd.Prefix;
            Postfix = gd.Postfix;
            IsWordlist = gd.IsWordlist;
            ForeColor = gd.ForeColor;
            BackColor = gd.BackColor;
            FontStyle = gd.FontStyle;
        }

        public void SetKeywords(string txt)
        {
            // Content-driven groups take txt as a raw regex; Prefix and Postfix are not applied to
            // it.
            if (!IsWordlist)
            {
                // Inhaltsgesteuerte Gruppen
                Keywords.Clear();
                Words.Clear();
                Pattern = txt.Trim();
                return;
            }

            // Wordlist
            Keywords = txt.Split(new char[] { ' ', '\n', '\r' }).ToList();

            // Doppelte Einträge entfernen
            ListHelper lh = new ListHelper();
            // Split keeps empty entries, e.g. "a\r\nb" yields "a", "", "b"; Keywords is replaced
            // here, not cleared.
            Keywords = lh.deleteDump(Keywords);


            // Prefix am Anfang des Patterns prüfen
            if (Prefix == "") Pattern = @"(\b(";
            else if (Prefix.IndexOf("^") > -1) Pattern = "([" + Prefix + "]" + @"\b(";
            else Pattern = @"([\" + Prefix + "]" + @"\b(";

            // A Prefix containing ^ goes into the character class as written, while any other
            // Prefix gets a backslash before its first character, e.g. "$" gives ([\$]\b(.
            string s;
            int i;
            for (int a = 0; a < Keywords.Count; a++)
            {
                s = Keywords[a].Trim();   // Leerzeichen entfernen
                // Only a Prefix without ^ is stored on each keyword; Words always receives the
                // bare trimmed entry.
                if (Prefix.IndexOf("^") == -1) Keywords[a] = Prefix + s;   // Prefix in der Liste
                else Keywords[a] = s;   // kein Prefix in der Liste

                Words.Add(s);               // für Highlighting; ohne Pre- und Postfix

                // Backslashes einfügen
                i = s.IndexOf("/");
                // Only the first / and the first . get a backslash, and only when not at index 0;
                // e.g. "a.b.c" becomes "a\.b.c".
                if (i > 0) s = s.Insert(i, "\\");
                i = s.IndexOf(".");
                if (i > 0) s = s.Insert(i, "\\");

                // The last entry gets no trailing |, so the alternation has no empty branch at its
                // end.
                if (a == Keywords.Count - 1)
                    Pattern += s + Postfix;
                else Pattern += s + Postfix + "|";
            }
            // With empty Prefix and Postfix, entries "a.b" and "foo" give (\b(a\.b|foo)\b).
            Pattern += @")\b)";

        }

        /// <summary>
        /// Rebuilds Keywords and Pattern from the bare Words, e.g. after Prefix or Postfix changed,
        /// with the same prefix and escaping rules as SetKeywords; Words itself is neither changed
        /// nor de-duplicated.
        /// </summary>
        public void Regenerate()
        {
            // A content-driven group keeps its current Pattern; only the lists are emptied.
            if (!IsWordlist)
            {
                // inhaltsgesteuerte Gruppe
                Keywords.Clear();
                Words.Clear();
                return;
            }
            // Wordlist
            Keywords.Clear();

            // Prefix am Anfang des Patterns prüfen
            if (Prefix == "") Pattern = @"(\b(";
            else if (Prefix.IndexOf("^") > -1) Pattern = "([" + Prefix + "]" + @"\b(";
            else Pattern = @"([\" + Prefix + "]" + @"\b(";

            string s;
            int i;
            for (int a = 0; a < Words.Count; a++)
            {
                s = Words[a].Trim();   // Leerzeichen entfernen
                if (Prefix.IndexOf("^") == -1) Keywords.Add(Prefix + s);   // Prefix in der Liste
                else Keywords.Add(s);   // kein Prefix in der Liste

                // Backslashes einfügen
                i = s.IndexOf("/");
                if (i > 0) s = s.Insert(i, "\\");
                i = s.IndexOf(".");
                if (i > 0) s = s.Insert(i, "\\");

                if (a == Words.Count - 1)
                    Pattern += s + Postfix;
                else Pattern += s + Postfix + "|";
            }
            // With no Words the loop is skipped, so for an empty Prefix Pattern ends as (\b()\b).
            Pattern += @")\b)";

        }
        #endregion
    }
}

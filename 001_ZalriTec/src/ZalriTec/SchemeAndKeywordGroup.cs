/*
 * Holds editor styling data: a ColorScheme bundles a name, a font, default fore and back colors
 * and a dictionary of ColorItem styles keyed by int. A KeywordGroup holds localized names and
 * comments, colors and either a word list or a raw regex. SetKeywords splits input text into words
 * and builds a single alternation regex in Pattern. Regenerate rebuilds Keywords and Pattern from
 * the stored Words using the current Prefix and Postfix. The KeywordGroup copy constructor and
 * SetData copy list contents, while the ColorScheme copy constructor shares the dictionary
 * instance.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZalriTec
{
	class ColorScheme
	{
		private string _Name;
		private Font _EditFont;
		private Dictionary<int, ColorItem> _ColorItems = new Dictionary<int, ColorItem>();

        private Color _ForeColor;
        private Color _BackColor;
		
		
		public string Name
		{
			get { return _Name; }
			set{ _Name = value; }
		}
		public Dictionary<int, ColorItem> ColorItems
		{
			get { return _ColorItems; }
			set { _ColorItems = value; }
		}
		
			public Color ForeColor
		{
			get { return _ForeColor; }
			set { _ForeColor = value; }
		}
		
			public Color BackColor
		{
			get { return _BackColor; }
			set { _BackColor = value; }
		}
		
		public Font EditorFont
		{
			get{ return _EditFont; }
			set { _EditFont = value; }
		}
		
		public ColorScheme()
		{
			_Name = "";
			
		}
		/// <summary>
		/// Assigns the same ColorItems dictionary reference, so adding, removing or clearing items
		/// through the copy also changes the source scheme, and the reverse.
		/// </summary>
		public ColorScheme(ColorScheme cs)
		{
			_Name = cs.Name;
			_ColorItems = cs.ColorItems;
			_EditFont = cs.EditorFont;
			_ForeColor = cs.ForeColor;
			_BackColor = cs.BackColor;
		}
		
		/// <summary>
		/// Resets only the name and the item dictionary, and leaves the font and default colors
		/// unchanged.
		/// </summary>
		public void Clear()
		{
			Name = "";
			
			_ColorItems.Clear();
		}
		
		public override string ToString()
		{
			return Name;
		}
	}
	
	class ColorItem
	{
		public string Name;
		public Color ForeColor;
		public Color BackColor;
		public FontStyle Style;
		
		public ColorItem()
		{
			Name = "";
			ForeColor = Color.Black;
			BackColor = Color.White;
			Style = FontStyle.Regular;
		}
		
		public ColorItem(Color fc, Color bc, FontStyle st, string name="")
		{
			Name = name;
			ForeColor = fc;
			BackColor = bc;
			Style = st;
		}
		
		public ColorItem(ColorItem item)
		{
			Name = item.Name;
			ForeColor = item.ForeColor;
			BackColor = item.BackColor;
			Style = item.Style;
		}
		public void Clear()
		{
			Name = "";
			ForeColor = Color.Black;
			BackColor = Color.White;
			Style = FontStyle.Regular;
		}
		public override string ToString()
		{
			return Name;
		}
	}
	
	class KeywordGroup
	{
		public string Name;
		public string NameDe;
		public string NameEn;
		public string NameZh;
		public string Comment;
		public string CommentDe;
		public string CommentEn;
		public string CommentZh;
		
		public List<string> Keywords;
		public List<string> Words;
		public string Prefix;	// list of pretexts e.g. <+-%$
		public string Postfix;	// list of postexts e.g. >=-
		public string Pattern;
		public bool IsWordlist;	// else it's a regex pattern
		public bool UseInSource;	// create a regexpattern from this group

		public Color ForeColor;
		public Color BackColor;
		public FontStyle FontStyle;

		public KeywordGroup()
		{
			Keywords	= new List<string>();
			Words = new List<string>();
			Name		= "";
			NameDe	= "";
			NameEn	= "";
			NameZh	= "";
			Comment	= "";
			CommentDe = "";
			CommentEn = "";
			CommentZh = "";
			Prefix = "";
			Postfix = "";
			Pattern = "";
			IsWordlist = false;
			ForeColor = Color.Black;
			BackColor = Color.White;
			FontStyle = FontStyle.Regular;
		}

		/// <summary>
		/// fg and bg are ARGB integers passed to Color.FromArgb, and fs is cast directly to the
		/// FontStyle flags. IsWordlist, Prefix and Postfix are assigned before SetKeywords runs,
		/// because SetKeywords branches on them.
		/// </summary>
		public KeywordGroup(string name, string name_de, string name_en, string name_zh, string comment, string comment_de, string comment_en, string comment_zh, string txt, string prefix, string postfix, bool wl, int fg, int bg, int fs, bool in_source = true)
		{
			Keywords = new List<string>();
			Words = new List<string>();
			Name = name;
			NameDe = name_de;
			NameEn = name_en;
			NameZh = name_zh;
			Comment = comment;
			CommentDe = comment_de;
			CommentEn = comment_en;
			CommentZh = comment_zh;
			Pattern = "";
			Prefix = prefix;
			Postfix = postfix;
			IsWordlist = wl;
			UseInSource = in_source;

			ForeColor = Color.FromArgb(fg);
			BackColor = Color.FromArgb(bg);
			FontStyle = (FontStyle)fs;

			SetKeywords(txt);
		}

		/// <summary>
		/// Fills new lists with AddRange, so the copy's Keywords and Words are separate lists from
		/// the source's.
		/// </summary>
		public KeywordGroup(KeywordGroup gd)
		{
			Keywords = new List<string>();
			Keywords.AddRange(gd.Keywords);
			Words = new List<string>();
			Words.AddRange(gd.Words);
			Name = gd.Name;
			NameDe = gd.NameDe;
			NameEn = gd.NameEn;
			NameZh = gd.NameZh;
			Comment = gd.Comment;
			CommentDe = gd.CommentDe;
			CommentEn = gd.CommentEn;
			CommentZh = gd.CommentZh;
			Pattern = gd.Pattern;
			Prefix = gd.Prefix;
			Postfix = gd.Postfix;
			IsWordlist = gd.IsWordlist;
			UseInSource = gd.UseInSource;

			ForeColor = gd.ForeColor;
			BackColor = gd.BackColor;
			FontStyle = gd.FontStyle;
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Refills the existing lists in place instead of replacing them, so any other holder of
		/// these list references sees the new contents.
		/// </summary>
		public void SetData(KeywordGroup gd)
		{
			Keywords.Clear();
			Keywords.AddRange(gd.Keywords);
			Words.Clear();
			Words.AddRange(gd.Words);
			Name = gd.Name;
			NameDe = gd.NameDe;
			NameEn = gd.NameEn;
			NameZh = gd.NameZh;
			Comment = gd.Comment;
			CommentDe = gd.CommentDe;
			CommentEn = gd.CommentEn;
			CommentZh = gd.CommentZh;
			Pattern = gd.Pattern;
			Prefix = gd.Prefix;
			Postfix = gd.Postfix;
			IsWordlist = gd.IsWordlist;
			UseInSource = gd.UseInSource;

			ForeColor = gd.ForeColor;
			BackColor = gd.BackColor;
			FontStyle = gd.FontStyle;
		}

		/// <summary>
		/// When IsWordlist is false, the text is treated as a ready-made regex: it is trimmed into
		/// Pattern, and both lists are emptied.
		/// </summary>
		public void SetKeywords(string txt)
		{
			if (!IsWordlist)
			{
				Keywords.Clear();
				Words.Clear();
				Pattern = txt.Trim();
				return;
			}
			string kw;
			int i, j;

			// Splits on single spaces, CR and LF. Consecutive separators, such as a CR LF pair,
			// yield empty entries before ListHelper post-processes the list.
			Keywords = txt.Split(' ', '\n', '\r').ToList();
			Keywords = new AsSyntax.ListHelper().deleteDump(Keywords);

			// With a Prefix, the pattern opens with a character class, so one prefix character
			// must precede the word boundary.
			if (string.IsNullOrEmpty(Prefix))
				Pattern = "(\\b(";
			else
				Pattern = "(["+Prefix+"]\\b(";	// syntax before (<+-%$) | (^*;) negation?

			for (j = 0; j < Keywords.Count; j++)
			{
				kw = Keywords[j].Trim();
				// A Prefix containing '^' is not prepended to the stored keyword. In both cases
				// Words receives the bare trimmed word.
				if (!Prefix.Contains('^'))
					Keywords[j] = Prefix + kw;
				else
					Keywords[j] = kw;
				Words.Add(kw);
				i = kw.IndexOf(".");
				// Escapes each dot for the regex. For "b.c", i = 1 gives "b\.c", and the next
				// search starts at i + 2, past the inserted backslash and the dot.
				while (i > 0)
				{
					kw = kw.Insert(i, "\\");
					i = kw.IndexOf(".", i + 2);
				}

				// The last keyword gets no trailing "|". For example, words "a b.c" with an empty
				// Prefix and Postfix produce (\b(a|b\.c)\b).
				if (j == Keywords.Count - 1)
				{
					Pattern += kw + Postfix;
				}
				else
				{
					Pattern += kw + Postfix + "|";
				}
			}
			Pattern += ")\\b)";
		}

		/// <summary>
		/// Unlike SetKeywords, a non-wordlist group keeps its existing Pattern here, and only the
		/// lists are cleared.
		/// </summary>
		public void Regenerate()
		{
			if (!IsWordlist)
			{
				Keywords.Clear();
				Words.Clear();
				return;
			}
			Keywords.Clear();
			if (string.IsNullOrEmpty(Prefix))
				Pattern = "(\\b(";
			else
				Pattern = "(["+Prefix+"]\\b(";	// syntax before (<+-%$) | (^*;) negation?

			string kw;
			int i;

			// Rebuilds from Words rather than from input text. Words itself is not modified, so
			// the prefixed forms appear only in Keywords and Pattern.
			for (int j = 0; j < Words.Count; j++)
			{

				kw = Words[j].Trim();
				if (!Prefix.Contains('^'))
					Keywords.Add(Prefix + kw);
				else
					Keywords.Add(kw);
				i = kw.IndexOf(".");
				while (i > 0)
				{
					kw = kw.Insert(i, "\\");
					i = kw.IndexOf(".", i + 2);
				}
				if (j == Words.Count - 1)
				{
					Pattern += kw + Postfix;
				}
				else
				{
					Pattern += kw + Postfix + "|";
				}
			}
			Pattern += ")\\b)";
		}
	}
}

/*
 * Holds the editor's colour schemes and keyword groups, read from Color.xml and Syntax.xml under
 * the configured data path when the shared instance is first requested. The constructor loads the
 * schemes, then the keyword groups, then calls Generate, which copies the current scheme's colours
 * onto the groups. Keyword group i is paired with colour item i of a scheme, so both sets depend
 * on keys counted from 0 in file order. The save methods write both files back in the layout the
 * loaders read, and a list of registered highlighters is kept alongside.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using AsConfig;
using AsSyntax;

namespace ZalriTec
{
	internal class SyntaxManager
	{
		// Singleton Pattern
		static SyntaxManager instance;
		/// <summary>
		/// The instance is created on first access, so both XML files are read at that moment.
		/// </summary>
		public static SyntaxManager Instance
		{
			get
			{
				if ( instance == null )
				{
					instance = new SyntaxManager();
				}
				return instance;
			}
		}

		// Global access to all ColorSchemes
		Dictionary<int, ColorScheme> _ColorSchemes = new Dictionary<int, ColorScheme>();
		public Dictionary<int, ColorScheme> ColorSchemes
		{
			get
			{
				return _ColorSchemes;
			}
			set
			{
				_ColorSchemes = value;
			}
		}

		/// <summary>
		/// Keyed 0, 1, 2… in the order the groups appear in Syntax.xml; Generate pairs each key
		/// with the colour item that has the same key.
		/// </summary>
		Dictionary<int, KeywordGroup> _KeywordGroups = new Dictionary<int, KeywordGroup>();
		public Dictionary<int, KeywordGroup> KeywordGroups
		{
			get
			{
				return _KeywordGroups;
			}
			set
			{
				_KeywordGroups = value;
			}
		}

		List<SyntaxHighlighter> _HighlighterList = new List<SyntaxHighlighter>();
		public List<SyntaxHighlighter> HighlighterList
		{
			get
			{
				return _HighlighterList;
			}
			set
			{
				_HighlighterList = value;
			}
		}

		ColorScheme _ActualColorScheme = new ColorScheme();
		public ColorScheme ActualColorScheme
		{
			get
			{
				return _ActualColorScheme;
			}
			set
			{
				_ActualColorScheme = value;
			}
		}

		Color _EditorForeColor = Color.Yellow;
		public Color EditorForeColor
		{
			get
			{
				return _EditorForeColor;
			}
			set
			{
				_EditorForeColor = value;
			}
		}

		Color _EditorBackColor = Color.Navy;
		public Color EditorBackColor
		{
			get
			{
				return _EditorBackColor;
			}
			set
			{
				_EditorBackColor = value;
			}
		}

		Font _EditorFont = new Font("DejaVu Sans Mono", 9, FontStyle.Regular);
		public Font EditorFont
		{
			get
			{
				return _EditorFont;
			}
			set
			{
				_EditorFont = value;
			}
		}

		public SyntaxManager()
		{
			LoadFromXML();
		}

		void LoadFromXML()
		{
			LoadColorScheme();
			LoadSyntax();
			Generate();
		}

		void LoadColorScheme()
		{
			string actualScheme = string.Empty;

			XmlDocument docLanguage = new XmlDocument();
			// A null XmlResolver keeps the document from fetching external resources such as DTDs.
			docLanguage.XmlResolver = null;
			// Stays null when no scheme is loaded; when no scheme name matches ActualScheme,
			// scheme 0 becomes the current one, as Generate colours with it.
			_ActualColorScheme = null;
			_ColorSchemes.Clear();

			// On a missing or malformed file, the error is shown in a message box and the method
			// returns with no schemes, leaving Generate nothing to apply.
			try
			{
				docLanguage.Load(ConfigManager.Instance.DataPath + "Color.xml");
			}
			catch ( Exception ex )
			{
				MessageBox.Show(string.Format("{0} [LoadColorScheme]:\n ", MainForm.rm.GetString("error")) + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK);
				return;
			}
			XmlNode word = docLanguage.SelectSingleNode("ColorSchemes");
			// Without a ColorSchemes root element, loading stops with an empty scheme set.
			if ( word == null ) return;

			XmlNode node = word.SelectSingleNode("ActualScheme");
			if ( node != null )
			{
				actualScheme = node.InnerText;
			}

			int n = 0;
			int f;
			int b;
			int s;
			float size;

			foreach ( XmlNode wordNode in word.ChildNodes )
			{
				int cnt = wordNode.ChildNodes.Count;
				// Only children with at least two child nodes count as schemes, so the
				// ActualScheme element, whose single child is its text, is skipped; a scheme is
				// kept only if it has two or more colour groups. Scheme keys follow file order
				// from 0.
				if ( cnt > 1 )
				{
					ColorScheme colorScheme = new ColorScheme();
					colorScheme.Name = GetTextItem(wordNode, "name");

					// Fore- and Backcolors are stored as int values. 
					// Get int values and convert them to Colors
					if ( !int.TryParse(GetTextItem(wordNode, "forecolor"), out f) )
						f = Color.White.ToArgb();
					if ( !int.TryParse(GetTextItem(wordNode, "backcolor"), out b) )
						b = Color.White.ToArgb();

					// Style is a FontStyle flag value; the default 1 means Bold, and the size
					// defaults to 12 points.
					if ( !int.TryParse(GetTextItem(wordNode, "style"), out s) )
						s = 1;
					// FontSize as float.
					if ( !float.TryParse(GetTextItem(wordNode, "size"), out size) )
						size = 12;

					colorScheme.ForeColor = Color.FromArgb(f);
					colorScheme.BackColor = Color.FromArgb(b);
					colorScheme.EditorFont = new Font(GetTextItem(wordNode, "fontname"), size, (FontStyle)s);

					// Every ColorScheme contains an set of ColorItems
					int cs = 0;
					// Items are keyed by position from 0, so element names such as ColorGroup01
					// are never read; only their order counts.
					foreach ( XmlNode item in wordNode.ChildNodes )
					{
						ColorItem colorItem = new ColorItem();

						// Fore- and Backcolors are stored as int values. 
						// Get int values and convert them to Colors
						if ( !int.TryParse(GetTextItem(item, "forecolor"), out f) )
							f = Color.White.ToArgb();
						if ( !int.TryParse(GetTextItem(item, "backcolor"), out b) )
							b = Color.White.ToArgb();

						if ( !int.TryParse(GetTextItem(item, "style"), out s) )
							s = 1;

						colorItem.ForeColor = Color.FromArgb(f);
						colorItem.BackColor = Color.FromArgb(b);
						colorItem.Style = (FontStyle)s;

						colorScheme.ColorItems.Add(cs++, colorItem);
					}

					// Add ColorScheme
					_ColorSchemes.Add(n++, colorScheme);
				}
			}

			// Find actual ColorScheme
			foreach ( KeyValuePair<int, ColorScheme> keyValuePair in _ColorSchemes )
			{
				// Names are compared case-insensitively through ToUpper; the loop does not stop at
				// a match, so when names are duplicated the last match wins.
				if ( keyValuePair.Value.Name.ToUpper() == actualScheme.ToUpper() )
				{
					_ActualColorScheme = keyValuePair.Value;
				}
			}
			if ( _ActualColorScheme == null )
				_ColorSchemes.TryGetValue(0, out _ActualColorScheme);
		}

		void LoadSyntax()
		{
			string name, nameDe, nameEn, nameZh, commentDe, commentEn, commentZh, comment, usein, prefix, postfix, wordlist;

			// For a language code such as "en", the display name and comment come from name_en and
			// comment_en; the three fixed language variants are read as well.
			string lang = ConfigManager.Instance.GetLanguage();
			string nname = string.Format("name_{0}", lang);
			string cname = string.Format("comment_{0}", lang);

			int n = 0;
			XmlDocument docLanguage = new XmlDocument();
			docLanguage.XmlResolver = null;
			try
			{
				docLanguage.Load(ConfigManager.Instance.DataPath + "Syntax.xml");
			}
			catch ( Exception ex )
			{
				MessageBox.Show(string.Format("{0} [LoadSyntax]:\n ", MainForm.rm.GetString("error")) + ex.Message, MainForm.rm.GetString("error"), MessageBoxButtons.OK);
				return;
			}

			XmlNode word = docLanguage.SelectSingleNode("/Keywords");
			foreach ( XmlNode wordNode in word.ChildNodes )
			{
				// The Font element that SaveSyntax writes first holds no keywords and is skipped.
				if ( wordNode.Name != "Font" )
				{
					name = GetTextItem(wordNode, nname);
					nameDe = GetTextItem(wordNode, "name_de");
					nameEn = GetTextItem(wordNode, "name_en");
					nameZh = GetTextItem(wordNode, "name_zh");

					comment = GetTextItem(wordNode, cname);
					commentDe = GetTextItem(wordNode, "comment_de");
					commentEn = GetTextItem(wordNode, "comment_en");
					commentZh = GetTextItem(wordNode, "comment_zh");

					prefix = GetTextItem(wordNode, "prefix");
					postfix = GetTextItem(wordNode, "postfix");

					wordlist = GetTextItem(wordNode, "wordlist");

					XmlNode xnUseInSource = wordNode.SelectSingleNode("use_in_source");
					usein = GetTextItem(wordNode, "use_in_source");
					// A missing use_in_source attribute counts as "1", so groups are used in
					// source by default.
					if ( string.IsNullOrEmpty(usein) ) { usein = "1"; }

					// The element text holds either the space-separated word list or the pattern,
					// as SaveSyntax writes it.
					string pattern = wordNode.InnerText;

					// Any wordlist value other than "0", including a missing attribute, marks the
					// group as a word list.
					KeywordGroup kwg = new KeywordGroup(name, nameDe, nameEn, nameZh, comment, commentDe, commentEn, commentZh,
						pattern, prefix, postfix, wordlist != "0", 0, 0, 0, usein.Equals("1"));
					_KeywordGroups.Add(n++, kwg);
				}
			}
		}

		/// <summary>
		/// Public so it can be rerun after ActualColorScheme changes; it falls back to scheme 0 and
		/// does nothing when there is no scheme at all.
		/// </summary>
		public void Generate()
		{
			ColorScheme wordscheme = _ActualColorScheme;
			if ( wordscheme == null )
			{
				if ( !_ColorSchemes.TryGetValue(0, out wordscheme) )
					return;
			}

			KeywordGroup keywordgroup;
			ColorItem coloritem;
			// Keys are looked up by index 0..Count-1; a group whose scheme has no item at that
			// index keeps its previous colours and style.
			for ( int i = 0; i < _KeywordGroups.Count; i++ )
			{
				if ( _KeywordGroups.TryGetValue(i, out keywordgroup) )
				{
					// Assign actual ColorScheme to KeywordGroups
					if ( wordscheme.ColorItems.TryGetValue(i, out coloritem) )
					{
						keywordgroup.ForeColor = coloritem.ForeColor;
						keywordgroup.BackColor = coloritem.BackColor;
						keywordgroup.FontStyle = coloritem.Style;
					}

					// Store name of ColorItems
					foreach ( KeyValuePair<int, ColorScheme> keyValuePair in _ColorSchemes )
					{
						if ( keyValuePair.Value.ColorItems.TryGetValue(i, out coloritem) )
							coloritem.Name = keywordgroup.Name;
					}
				}
			}
		}

		/// <summary>
		/// Overwrites Color.xml in the layout LoadColorScheme reads: an ActualScheme element, then
		/// one Scheme element per scheme, carrying its attributes and one child per colour item.
		/// </summary>
		public void SaveColorScheme()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.NewLineOnAttributes = true;
			XmlWriter xmlWriter = XmlWriter.Create(ConfigManager.Instance.DataPath + "Color.xml", settings);

			xmlWriter.WriteStartElement("ColorSchemes");

			// Store Name of actual ColorScheme
			xmlWriter.WriteStartElement("ActualScheme");
			// On load, this name is matched again to pick the current scheme.
			xmlWriter.WriteString(_ActualColorScheme.Name);
			xmlWriter.WriteEndElement();

			foreach ( KeyValuePair<int, ColorScheme> keyValuePair in _ColorSchemes )
			{
				xmlWriter.WriteStartElement("Scheme");
				xmlWriter.WriteAttributeString("name", keyValuePair.Value.Name);
				xmlWriter.WriteAttributeString("fontname", keyValuePair.Value.EditorFont.Name);
				xmlWriter.WriteAttributeString("size", keyValuePair.Value.EditorFont.Size.ToString());
				xmlWriter.WriteAttributeString("style", ((int)keyValuePair.Value.EditorFont.Style).ToString());
				// Store Colors as int values
				xmlWriter.WriteAttributeString("forecolor", keyValuePair.Value.ForeColor.ToArgb().ToString());
				xmlWriter.WriteAttributeString("backcolor", keyValuePair.Value.BackColor.ToArgb().ToString());

				// For every color group
				int i = 1;
				// The element names are numbered from 01, but the loader ignores them and keys
				// items by the order written here.
				foreach ( KeyValuePair<int, ColorItem> entry in keyValuePair.Value.ColorItems )
				{
					string n = string.Format("ColorGroup{0:D2}", i++);
					xmlWriter.WriteStartElement(n);
					// Store Colors as int values
					xmlWriter.WriteAttributeString("forecolor", entry.Value.ForeColor.ToArgb().ToString());
					xmlWriter.WriteAttributeString("backcolor", entry.Value.BackColor.ToArgb().ToString());
					xmlWriter.WriteAttributeString("style", ((int)entry.Value.Style).ToString());
					xmlWriter.WriteEndElement();
				}

				xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteEndElement();
			xmlWriter.Close();
			xmlWriter.Dispose();
		}

		/// <summary>
		/// Overwrites Syntax.xml with a Font element holding the editor font name, then one
		/// KeywordGroup element per group, whose attributes mirror what LoadSyntax reads.
		/// </summary>
		public void SaveSyntax()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.NewLineOnAttributes = true;
			XmlWriter xmlWriter = XmlWriter.Create(ConfigManager.Instance.DataPath + "Syntax.xml", settings);

			xmlWriter.WriteStartElement("Keywords");

			// Store editor font
			xmlWriter.WriteStartElement("Font");
			xmlWriter.WriteAttributeString("name", this.EditorFont.Name);
			xmlWriter.WriteEndElement();

			foreach ( KeyValuePair<int, KeywordGroup> kv in KeywordGroups )
			{
				xmlWriter.WriteStartElement("KeywordGroup");
				xmlWriter.WriteAttributeString("name", kv.Value.Name);
				xmlWriter.WriteAttributeString("name_de", kv.Value.NameDe);
				xmlWriter.WriteAttributeString("name_en", kv.Value.NameEn);
				xmlWriter.WriteAttributeString("name_zh", kv.Value.NameZh);
				xmlWriter.WriteAttributeString("comment", kv.Value.Comment);
				xmlWriter.WriteAttributeString("comment_de", kv.Value.CommentDe);
				xmlWriter.WriteAttributeString("comment_en", kv.Value.CommentEn);
				xmlWriter.WriteAttributeString("comment_zh", kv.Value.CommentZh);
				xmlWriter.WriteAttributeString("prefix", kv.Value.Prefix);
				xmlWriter.WriteAttributeString("postfix", kv.Value.Postfix);
				xmlWriter.WriteAttributeString("wordlist", kv.Value.IsWordlist ? "1" : "0");
				xmlWriter.WriteAttributeString("use_in_source", kv.Value.UseInSource ? "1" : "0");
				// Word lists are written as space-separated words, wrapped with a line break and
				// tab indent once a line passes 100 characters; with five-letter words each word
				// adds 6, so the break comes after the 17th word at 102.
				if ( kv.Value.IsWordlist )
				{
					string str = "\r\n\t\t\t\t\t\t\t\t";
					int cntLen = 0;
					foreach ( string s in kv.Value.Words )
					{
						str += s;
						str += " ";
						cntLen += s.Length + 1;
						if ( cntLen > 100 )
						{
							cntLen = 0;
							str += "\r\n\t\t\t\t\t\t\t\t";
						}
					}
					xmlWriter.WriteString(str + "\r\n\t");
				}
				else
				{
					// Groups that are not word lists store their pattern as the element text,
					// which LoadSyntax reads back as InnerText.
					xmlWriter.WriteString(" " + kv.Value.Pattern + "\r\n\t");
				}

				xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteEndElement();
			xmlWriter.Close();
			xmlWriter.Dispose();
		}

		/// <summary>
		/// Returns an empty string for a missing attribute, so callers never get null and TryParse
		/// falls through to its defaults.
		/// </summary>
		string GetTextItem(XmlNode node, string name)
		{
			XmlNode attr = node.Attributes.GetNamedItem(name);
			if ( attr == null ) return "";
			return attr.InnerText;
		}

		/// <summary>
		/// Merges the Keywords of all groups into one list, sorted with the default string
		/// comparer; duplicates across groups are kept.
		/// </summary>
		public List<string> GetAllKeywords()
		{
			List<string> lstKeyword = new List<string>();

			// Collect keywords from all groups
			foreach ( KeyValuePair<int, KeywordGroup> keyValuePair in KeywordGroups )
			{
				lstKeyword.AddRange(keyValuePair.Value.Keywords);
			}

			// Sort
			lstKeyword.Sort();
			return lstKeyword;
		}

		/// <summary>
		/// Works like GetAllKeywords, but over each group's Words.
		/// </summary>
		public List<string> GetAllWords()
		{
			List<string> lstWords = new List<string>();

			// Collect words from all groups
			foreach ( KeyValuePair<int, KeywordGroup> keyValuePair in KeywordGroups )
			{
				lstWords.AddRange(keyValuePair.Value.Words);
			}

			// Sort
			lstWords.Sort();
			return lstWords;
		}

		public void AddHighlighter(SyntaxHighlighter item)
		{
			_HighlighterList.Add(item);
		}

		/// <summary>
		/// Removes the first matching entry; an item not in the list is ignored.
		/// </summary>
		public void DeleteHighlighter(SyntaxHighlighter item)
		{
			if ( _HighlighterList.Contains(item) )
			{
				_HighlighterList.Remove(item);
			}
		}
	}
}

/*
 * Lets the user edit syntax-highlighting color schemes on private copies and hands them to
 * SyntaxManager only on OK. Load copies every scheme and its ColorItems, fills the scheme combo
 * box and selects the entry whose name matches the current scheme; the combo's selection handler
 * then makes that listed copy ActualColorScheme and fills the style list. Editor font and colors
 * change the selected scheme, while item colors and the bold, italic and underline boxes change
 * the selected ColorItem in place, with LbEditor and LbSample as previews. Cancel leaves
 * SyntaxManager untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec
{
    /// <summary>
    /// Form to configure the color scheme of the syntax highlighting
    /// </summary>
    public partial class ColorSettingsForm : Form
	{
		Dictionary<int, ColorScheme> ColorSchemes;
		ColorScheme ActualColorScheme;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ColorSettingsForm()
		{
			InitializeComponent();
		}

		private void ColorSettingsForm_Load(object sender, EventArgs e)
		{
			Icon = MainForm.Instance.Icon;
			// This is a new dictionary holding copies of the ColorScheme objects
			// SyntaxManager holds, and of their ColorItems (the ColorScheme copy shares
			// them), so edits to a listed scheme stay here until OK.
			ColorSchemes = new Dictionary<int, ColorScheme>();
			foreach (KeyValuePair<int, ColorScheme> pair in SyntaxManager.Instance.ColorSchemes)
			{
				ColorScheme copy = new ColorScheme(pair.Value);
				copy.ColorItems = new Dictionary<int, ColorItem>();
				foreach (KeyValuePair<int, ColorItem> entry in pair.Value.ColorItems)
				{
					copy.ColorItems.Add(entry.Key, new ColorItem(entry.Value));
				}
				ColorSchemes.Add(pair.Key, copy);
			}
			// This separate copy is replaced by the listed scheme once a name matches below,
			// because setting SelectedIndex raises SelectedIndexChanged.
			ActualColorScheme = new ColorScheme(SyntaxManager.Instance.ActualColorScheme);

			//Set schemes
			CBoxScheme.Items.Clear();

			int i;
			foreach (KeyValuePair<int, ColorScheme> pair in ColorSchemes)
			{
				i = CBoxScheme.Items.Add(pair.Value);
				// Schemes are matched by name, not by reference; if none matches, nothing is
				// selected and ActualColorScheme stays the separate copy.
				if (pair.Value.Name == ActualColorScheme.Name)
				{
					CBoxScheme.SelectedIndex = i;
				}
			}

			//Set styles
			LBoxStyles.Items.Clear();
			foreach (KeyValuePair<int, ColorItem> pair in ActualColorScheme.ColorItems)
			{
				LBoxStyles.Items.Add(pair.Value);
			}
		}

		private void ColorSettingsForm_Shown(object sender, EventArgs e)
		{
			// Repeats the selection handler's preview and list fill, and also selects the first
			// style so LbSample shows it.
			ColorScheme scheme = (ColorScheme) CBoxScheme.SelectedItem;
			if (scheme != null)
			{
				LbEditor.BackColor = scheme.BackColor;
				LbEditor.ForeColor = scheme.ForeColor;
				LbEditor.Font = new Font(scheme.EditorFont, scheme.EditorFont.Style);

				LBoxStyles.Items.Clear();
				foreach (KeyValuePair<int, ColorItem> pair in scheme.ColorItems)
				{
					LBoxStyles.Items.Add(pair.Value);
				}
				if (LBoxStyles.Items.Count > 0)
				{
					LBoxStyles.SelectedIndex = 0;
				}
			}
		}

		private void ColorSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			// The new dictionary holds the same edited scheme objects, so the edits reach
			// SyntaxManager; Generate and SaveColorScheme are then called on that state.
			SyntaxManager.Instance.ColorSchemes = new Dictionary<int, ColorScheme>(ColorSchemes);
			SyntaxManager.Instance.ActualColorScheme = new ColorScheme(ActualColorScheme);
			SyntaxManager.Instance.Generate();
			SyntaxManager.Instance.SaveColorScheme();
			DialogResult = DialogResult.OK;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void CBoxScheme_SelectedIndexChanged(object sender, EventArgs e)
		{
			ColorScheme scheme = (ColorScheme)CBoxScheme.SelectedItem;
			if (scheme != null)
			{
				LbEditor.BackColor = scheme.BackColor;
				LbEditor.ForeColor = scheme.ForeColor;
				LbEditor.Font = new Font(scheme.EditorFont, scheme.EditorFont.Style);

				// Edits made before switching stay on the previous scheme's copy, since each
				// listed scheme keeps its own objects.
				ActualColorScheme = scheme;

				LBoxStyles.Items.Clear();
				foreach (KeyValuePair<int, ColorItem> pair in scheme.ColorItems)
				{
					LBoxStyles.Items.Add(pair.Value);
				}

				if (LBoxStyles.Items.Count > 0)
				{
					LBoxStyles.SelectedIndex = 0;
				}
			}
		}

		private void LBoxStyles_SelectedIndexChanged(object sender, EventArgs e)
		{
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;
			ColorScheme scheme = (ColorScheme)CBoxScheme.SelectedItem;
			if (item != null)
			{
				LbSample.BackColor = item.BackColor;
                LbSample.ForeColor = item.ForeColor;

				LbSample.Font = new Font(scheme.EditorFont, item.Style);
				// Example: Style Bold|Underline (1|4 = 5) checks Bold (5&1 = 1) and Underline, and
				// leaves Italic (5&2 = 0) unchecked.
				CbBold.Checked = (item.Style & FontStyle.Bold) > 0;
				CbItalic.Checked = (item.Style & FontStyle.Italic) > 0;
				CbUnderline.Checked = (item.Style & FontStyle.Underline) > 0;
			}
		}

		private void BtnFont_Click(object sender, EventArgs e)
		{
			ColorScheme scheme = (ColorScheme)CBoxScheme.SelectedItem;

			FontDialog.Font = LbEditor.Font;
			if (FontDialog.ShowDialog() == DialogResult.OK)
			{
				// The editor preview always shows Regular, the sample keeps its current style, and
				// the scheme stores the style chosen in the dialog.
				LbEditor.Font = new Font(FontDialog.Font, FontStyle.Regular);
				LbSample.Font = new Font(FontDialog.Font, LbSample.Font.Style);
				if (scheme != null)
				{
					scheme.EditorFont = new Font(FontDialog.Font, FontDialog.Font.Style);
				}
			}
		}

		private void BtnForeColor_Click(object sender, EventArgs e)
		{
			ColorScheme scheme = (ColorScheme)CBoxScheme.SelectedItem;

			ColorDialog.Color = LbEditor.ForeColor;
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{
				LbEditor.ForeColor = ColorDialog.Color;
				if (scheme != null)
				{
					scheme.ForeColor = ColorDialog.Color;
				}
			}
		}

		private void BtnBackColor_Click(object sender, EventArgs e)
		{
			ColorScheme scheme = (ColorScheme)CBoxScheme.SelectedItem;
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;

			ColorDialog.Color = LbEditor.BackColor;
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{
				// Items whose background equals the old editor background follow the change: with
				// the old background Navy, item A Navy and item B Black, picking White turns A
				// White while B stays Black.
				foreach (ColorItem it in LBoxStyles.Items)
				{
					if (LbEditor.BackColor == it.BackColor)
					{
						it.BackColor = ColorDialog.Color;
					}
				}
				LbEditor.BackColor = ColorDialog.Color;
				if (scheme != null)
				{
					scheme.BackColor = ColorDialog.Color;
				}
				if (item != null)
				{
					// Refreshes the sample because the selected item may just have been recolored
					// by the loop above.
					LbSample.BackColor = item.BackColor;
				}
			}
		}

		private void BtnItemForeColor_Click(object sender, EventArgs e)
		{
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;
			if (item == null)
			{
				return;
			}

			ColorDialog.Color = item.ForeColor;
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{
				LbSample.ForeColor = ColorDialog.Color;

				// Changes the listed ColorItem object itself, which is the copy held in
				// ColorSchemes, so the change is handed over on OK.
				item.ForeColor = ColorDialog.Color;
			}
		}

		private void BtnItemBackColor_Click(object sender, EventArgs e)
		{
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;
			if (item == null)
			{
				return;
			}

			ColorDialog.Color = item.BackColor;
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{
				LbSample.BackColor = ColorDialog.Color;

				item.BackColor = ColorDialog.Color;
			}
		}

		private void CbBold_Click(object sender, EventArgs e)
		{
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;
			if (item == null)
			{
				return;
			}

			if (CbBold.Checked)
			{
				item.Style |= FontStyle.Bold;
			}
			else
			{
				// Unchecking clears Bold with XOR; the box is checked only when the bit is set,
				// per the sync in LBoxStyles_SelectedIndexChanged, so the flip removes the bit.
				item.Style ^= FontStyle.Bold;
			}

			// The sample is rebuilt from its current font with the item's full style, so the other
			// style flags are kept.
			LbSample.Font = new Font(LbSample.Font, item.Style);
		}

		private void CbItalic_Click(object sender, EventArgs e)
		{
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;
			if (item == null)
			{
				return;
			}

			if (CbItalic.Checked)
			{
				item.Style |= FontStyle.Italic;
			}
			else
			{
				item.Style ^= FontStyle.Italic;
			}

			LbSample.Font = new Font(LbSample.Font, item.Style);
		}

		private void CbUnderline_Click(object sender, EventArgs e)
		{
			ColorItem item = (ColorItem)LBoxStyles.SelectedItem;
			if (item == null)
			{
				return;
			}

			if (CbUnderline.Checked)
			{
				item.Style |= FontStyle.Underline;
			}
			else
			{
				item.Style ^= FontStyle.Underline;
			}

			LbSample.Font = new Font(LbSample.Font, item.Style);
		}
	}
}

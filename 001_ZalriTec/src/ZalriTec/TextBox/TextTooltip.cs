/*
 * Fills in tooltips for the text box: a non-empty hovered word becomes the tooltip title, and no
 * other tooltip text is set.
 */
using FastColoredTextBoxNS;

namespace ZalriTec.TextBoxTools
{
    class TextTooltip
    {
        public TextTooltip()
        {
        }

        public void Fctb_ToolTipNeeded(object sender, ToolTipNeededEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.HoveredWord))
            {
                e.ToolTipTitle = e.HoveredWord;
            }
        }
    }
}

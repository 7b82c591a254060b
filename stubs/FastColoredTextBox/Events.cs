// Stand-in for the editor control library FastColoredTextBox (namespace FastColoredTextBoxNS), which no registry
// here serves. Event arguments, enums and the colours of the folding markers.
using System;
using System.Drawing;

namespace FastColoredTextBoxNS
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        /// <summary>Whole lines, from the first changed line to the last line of the new text.</summary>
        public Range ChangedRange { get; set; }
    }

    /// <summary>Raised before a user's edit; Cancel keeps the text as it is.</summary>
    public class TextChangingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>Raised on Enter for the line left and for the new line; Shift moves that line, ShiftNextLines the ones after.</summary>
    public class AutoIndentEventArgs : EventArgs
    {
        internal AutoIndentEventArgs(string lineText, int tabLength)
        {
            LineText = lineText;
            TabLength = tabLength;
        }

        public string LineText { get; private set; }
        public int TabLength { get; private set; }
        public int Shift { get; set; }
        public int ShiftNextLines { get; set; }
    }

    /// <summary>Raised when the mouse rests on a word; a title or text set by a handler is shown as a tooltip.</summary>
    public class ToolTipNeededEventArgs : EventArgs
    {
        internal ToolTipNeededEventArgs(Place place, string hoveredWord)
        {
            Place = place;
            HoveredWord = hoveredWord;
        }

        public Place Place { get; private set; }
        public string HoveredWord { get; private set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipText { get; set; }
    }

    public class CustomActionEventArgs : EventArgs
    {
        internal CustomActionEventArgs(FCTBAction action)
        {
            Action = action;
        }

        public FCTBAction Action { get; private set; }
    }

    public class SelectedEventArgs : EventArgs
    {
        internal SelectedEventArgs(AutocompleteItem item, FastColoredTextBox tb)
        {
            Item = item;
            Tb = tb;
        }

        public AutocompleteItem Item { get; private set; }
        public FastColoredTextBox Tb { get; private set; }
    }

    /// <summary>Actions that Hotkeys binds to keys; pressing such a key raises CustomAction with the action.</summary>
    public enum FCTBAction
    {
        None,
        CollapseAllFolding,
        ExpandAllFolding,
        AddAsTrans,
        AddAsJoint,
        AddAsDouble,
        AddAsInteger,
        AddAsString
    }

    /// <summary>Strategy1: the bracket just before the caret is matched; Strategy2: the one after it, else before it.</summary>
    public enum BracketsHighlightStrategy
    {
        Strategy1,
        Strategy2
    }

    /// <summary>Strategy1: a fold ends at the next line with its end marker; Strategy2: nested folds with the same marker are skipped.</summary>
    public enum FindEndOfFoldingBlockStrategy
    {
        Strategy1,
        Strategy2
    }

    /// <summary>Colours of the folding markers in the left margin; the forms read a serialized instance from their resources.</summary>
    [Serializable]
    public class ServiceColors
    {
        private Color foldedSignColor = Color.DarkRed;
        private Color openSignColor = Color.DarkGreen;
        private Color markerBackColor = Color.White;
        private Color markerBorderColor = Color.Silver;

        /// <summary>The plus sign on a collapsed fold.</summary>
        internal Color FoldedSignColor { get { return foldedSignColor; } }

        /// <summary>The minus sign on an open fold.</summary>
        internal Color OpenSignColor { get { return openSignColor; } }

        internal Color MarkerBackColor { get { return markerBackColor; } }

        internal Color MarkerBorderColor { get { return markerBorderColor; } }
    }
}

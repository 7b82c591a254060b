// Stand-in for the outside library IPAddressControlLib (its IPAddressControl), which no package
// registry serves. Written from its one caller, ZalriTec's ConnectionSettingForm: a UserControl that
// edits a dotted IPv4 address in four fields and hands it on through Text. Only the members that
// the caller sets are here: AllowInternalTab, AutoHeight, ReadOnly (BorderStyle, BackColor and
// Cursor come from UserControl).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>
    /// Four fields of 0..255, digits only; '.' moves to the next field. Text is "a.b.c.d", or ""
    /// while every field is empty.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];
        private readonly Label[] dots = new Label[3];
        private bool allowInternalTab;
        private bool autoHeight;
        private bool readOnly;

        public IPAddressControl()
        {
            SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.TabIndex = i;
                field.TabStop = i == 0;
                field.KeyPress += Field_KeyPress;
                field.KeyDown += Field_KeyDown;
                field.TextChanged += Field_TextChanged;
                fields[i] = field;
                Controls.Add(field);
                if (i < dots.Length)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.TextAlign = ContentAlignment.MiddleCenter;
                    dots[i] = dot;
                    Controls.Add(dot);
                }
            }
            BackColor = SystemColors.Window;
            ResumeLayout(false);
        }

        /// <summary>Tab also moves between the four fields; otherwise it leaves the control.</summary>
        public bool AllowInternalTab
        {
            get { return allowInternalTab; }
            set
            {
                allowInternalTab = value;
                for (int i = 1; i < fields.Length; i++) fields[i].TabStop = value;
            }
        }

        /// <summary>The height follows the font, as a single-line TextBox does.</summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set { autoHeight = value; PerformLayout(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (TextBox field in fields) field.ReadOnly = value;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                bool empty = true;
                foreach (TextBox field in fields) empty &= field.TextLength == 0;
                if (empty) return "";
                string[] parts = new string[4];
                for (int i = 0; i < parts.Length; i++)
                    parts[i] = fields[i].TextLength == 0 ? "" : int.Parse(fields[i].Text).ToString();
                return string.Join(".", parts);
            }
            set
            {
                string[] parts = (value ?? "").Trim().Split('.');
                for (int i = 0; i < fields.Length; i++)
                    fields[i].Text = i < parts.Length ? Clamp(parts[i].Trim()) : "";
            }
        }

        /// <summary>Keeps the first three digits and caps the value at 255.</summary>
        private static string Clamp(string s)
        {
            string digits = "";
            foreach (char c in s)
                if (c >= '0' && c <= '9' && digits.Length < 3) digits += c;
            return digits.Length > 0 && int.Parse(digits) > 255 ? "255" : digits;
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int i = Array.IndexOf(fields, field);
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (field.TextLength > 0 && field.SelectionLength == 0 && i < fields.Length - 1) MoveTo(i + 1);
            }
            else if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int i = Array.IndexOf(fields, field);
            // Backspace in an empty field and the arrow keys at a field's edge step to its neighbour.
            if ((e.KeyCode == Keys.Back && field.TextLength == 0 || e.KeyCode == Keys.Left && field.SelectionStart == 0 && field.SelectionLength == 0) && i > 0)
            {
                MoveTo(i - 1);
                fields[i - 1].SelectionStart = fields[i - 1].TextLength;
                e.SuppressKeyPress = e.KeyCode == Keys.Back;
            }
            else if (e.KeyCode == Keys.Right && field.SelectionStart == field.TextLength && i < fields.Length - 1)
            {
                MoveTo(i + 1);
                fields[i + 1].SelectionStart = 0;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            string valid = Clamp(field.Text);
            if (field.Text != valid)
            {
                field.Text = valid;
                field.SelectionStart = valid.Length;
                return;
            }
            OnTextChanged(EventArgs.Empty);
        }

        private void MoveTo(int i)
        {
            fields[i].Focus();
            fields[i].SelectAll();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (autoHeight)
            {
                int height = fields[0].PreferredHeight + Height - ClientSize.Height;
                if (Height != height) Height = height;
            }
            int dotWidth = TextRenderer.MeasureText(".", Font).Width;
            int fieldWidth = Math.Max(0, (ClientSize.Width - dotWidth * dots.Length) / fields.Length);
            int x = 0;
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetBounds(x, (ClientSize.Height - fields[i].Height) / 2, fieldWidth, fields[i].Height);
                x += fieldWidth;
                if (i < dots.Length)
                {
                    dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
                    x += dotWidth;
                }
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox field in fields) field.BackColor = BackColor;
        }
    }
}

/*
 * Steps a fixed-size dialog through seven embedded pages, Fbi1Form to Fbi7Form, shown one at a
 * time inside Panel. Load places the first page. The Prev and Next handlers move the shared page
 * counter Idx, build a fresh page form for the new position and swap it in as the panel's only
 * child. They then enable or disable the two buttons from the counter, and Cancel ends the dialog.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace ZalriTec.Feedback
{
    public partial class FeedbackInfoForm : Form
    {
        /// <summary>
        /// Current page number, 1-based, so 1 means Fbi1Form; it starts at 1 because Load shows the
        /// first page, and both navigation handlers rely on it matching the page in the panel.
        /// </summary>
        private int Idx = 1;

        public FeedbackInfoForm()
        {
            InitializeComponent();
        }

        private void FeedbackInfoForm_Load(object sender, EventArgs e)
        {
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection, and Visible is set because a child form starts hidden; docking with no
            // border makes the page fill the panel like a plain control.
            Fbi1Form f = new Fbi1Form {
                TopLevel = false,
                Visible = true,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };
            // This makes the first page the panel's single child, which the RemoveAt(0) calls in
            // Prev and Next depend on.
            this.Panel.Controls.Add(f);
        }

        private void FeedbackInfoForm_Shown(object sender, EventArgs e)
        {
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally and returns Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // The counter is decremented before the switch, so the matched case is the page to
            // show; coming back from page 7 lands on case 6, which is why no case 7 exists here.
            Idx--;
            switch (Idx) {
                case 1:
                    Fbi1Form f1= new Fbi1Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    // Removes the page currently shown; a new page instance is built on every move
                    // rather than reusing the one removed.
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f1);
                    break;
                case 2:
                    Fbi2Form f2= new Fbi2Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f2);
                    break;
                case 3:
                    Fbi3Form f3 = new Fbi3Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f3);
                    break;
                case 4:
                    Fbi4Form f4 = new Fbi4Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f4);
                    break;
                case 5:
                    Fbi5Form f5 = new Fbi5Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f5);
                    break;
                case 6:
                    Fbi6Form f6 = new Fbi6Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f6);
                    break;
                // A counter below 1 is put back to 1 without changing the page shown.
                default:
                    Idx = 1;
                    break;
            }
            // Example: moving from page 2 to 1 leaves Idx at 1, so Prev is disabled and Next
            // enabled; moving from page 7 to 6 leaves both enabled.
            BtnPrev.Enabled = (Idx > 1);
            BtnNext.Enabled = (Idx < 7);
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Incremented first, so the case is the page being moved to; page 1 is never a target
            // from here, hence the cases start at 2.
            Idx++;
            switch (Idx) {
                case 2:
                    Fbi2Form f2= new Fbi2Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f2);
                    break;
                case 3:
                    Fbi3Form f3 = new Fbi3Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f3);
                    break;
                case 4:
                    Fbi4Form f4 = new Fbi4Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f4);
                    break;
                case 5:
                    Fbi5Form f5 = new Fbi5Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f5);
                    break;
                case 6:
                    Fbi6Form f6 = new Fbi6Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f6);
                    break;
                // Page 7 is the last; after it the check below disables Next.
                case 7:
                    Fbi7Form f7 = new Fbi7Form {
                        TopLevel = false,
                        Visible = true,
                        FormBorderStyle = FormBorderStyle.None,
                        Dock = DockStyle.Fill
                    };
                    this.Panel.Controls.RemoveAt(0);
                    this.Panel.Controls.Add(f7);
                    break;
                default:
                    Idx = 5;
                    break;
            }
            BtnPrev.Enabled = (Idx > 1);
            BtnNext.Enabled = (Idx < 7);
        }
    }
}

/*
 * Runs a five-page wizard that collects four points (origin, X direction, Y direction and start)
 * and then builds a frame from them on the robot controller. Each page is a borderless child form
 * docked alone in the right panel of splitContainer2, and SetForms swaps it when the page changes
 * while also updating the checklist labels and icons on the left. The public SetPkt and SetPrepare
 * methods record points in Pkt, PktSet and PktNew and refresh the summary labels, and the Accept
 * button is enabled only once all four points are set. Accepting sends the points as a .TRANS
 * block, builds the frame from temporary locations, deletes those locations, and reads the frame's
 * values back from the controller's listing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalriTec.FrameBuilder {
    public partial class FrameBuilderForm : Form {

        public FrameBuilderForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Builds index arrays so that page n uses LbPkt[n - 1] and PbPkt[n - 1], and point k uses
        /// LbPkt[k + 1] and PbPkt[k + 1]. The preparation entry has no icon, so PbPkt[0] is null
        /// and the loop starts at 1. FrameId must be assigned before the form loads, because its
        /// NameArray is read here.
        /// </summary>
        private void FrameBuilderForm_Load(object sender, EventArgs e) {
            Font f = new Font(Font.FontFamily, Font.Size, FontStyle.Regular);
            LbPkt[0] = LbPrepare;
            LbPkt[1] = LbOrg;
            LbPkt[2] = LbX;
            LbPkt[3] = LbY;
            LbPkt[4] = LbStart;
            PbPkt[0] = null;
            PbPkt[1] = PbOrg;
            PbPkt[2] = PbX;
            PbPkt[3] = PbY;
            PbPkt[4] = PbStart;
            for(int pkt = 1; pkt < 5; pkt++) {
                LbPkt[pkt].Font = f;
                PbPkt[pkt].Image = IlSelect.Images[2];
            }
            // The first page is added here so that SetForms always finds a control at index 0 to
            // replace; no points exist yet, hence false.
            FbBeginForm form = new FbBeginForm(this, ZUp, false);
            form.TopLevel = false;
            form.Visible = true;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            splitContainer2.Panel2.Controls.Add(form);
            LbFrame.Text = FrameId.NameArray;
        }

        /// <summary>
        /// Only the up/down icon is refreshed; with no base or tool passed, both labels keep their
        /// designed text.
        /// </summary>
        private void FrameBuilderForm_Shown(object sender, EventArgs e) {
            SetPrepare(ZUp);
        }

        private void FrameBuilderForm_FormClosing(object sender, FormClosingEventArgs e) {
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Page stays within 1 to 5. Leaving page 5 swaps Accept back to Next, and SetForms runs
        /// only when the page actually changed.
        /// </summary>
        private void BtnPrev_Click(object sender, EventArgs e) {
            int old_page = Page;
            if(Page > 1) {
                Page--;
                BtnNext.Visible = true;
                BtnAccept.Visible = false;
                if(Page == 1) {
                    BtnPrev.Enabled = false;
                }
            } else {
                BtnPrev.Enabled = false;
            }
            if(Page != old_page) {
                SetForms(Page, old_page);
            }
        }

        /// <summary>
        /// Reaching page 5 replaces Next with Accept, which is enabled only when all four points
        /// are set.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e) {
            int old_page = Page;
            if(Page < 5) {
                Page++;
                BtnPrev.Enabled = true;
                if(Page == 5) {
                    BtnNext.Visible = false;
                    BtnAccept.Visible = true;
                    BtnAccept.Enabled = PktSet[0] && PktSet[1] && PktSet[2] && PktSet[3];
                }
            } else {
                BtnNext.Visible = false;
                BtnAccept.Visible = true;
                BtnAccept.Enabled = PktSet[0] && PktSet[1] && PktSet[2] && PktSet[3];
            }
            if(Page != old_page) {
                SetForms(Page, old_page);
            }
        }

        /// <summary>
        /// Does nothing unless the communication thread has started. After the user confirms, the
        /// points are uploaded first, because the POINT commands below refer to them by name.
        /// </summary>
        private void BtnAccept_Click(object sender, EventArgs e) {
            Dictionary<int, IdentData> PktDict = new Dictionary<int, IdentData>();
            List<string> index;
            NumberFormatInfo format = new CultureInfo("en-US").NumberFormat;
            DialogResult dr;
            string trans = "";
            string rx;
            // Temporary location names that hold copies of the four points only while the frame is
            // computed; they are deleted right after.
            string orgn = "f_.o", xn = "f_.x", yn = "f_.y", sn = "f_.s";

            if(!MainForm.CommThr.Started) {
                return;
            }
            dr = MessageBox.Show(MainForm.rm.GetString("framebuilder_build_text"), MainForm.rm.GetString("framebuilder_build_title"), 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(dr == DialogResult.Yes) {
                // All four points are added, so PktDict.Count is always 4 and the .TRANS block is
                // always sent. Points flagged in PktNew are also added to the identifier list, and
                // autocomplete is refreshed once if any were added.
                for(int pkt = 0; pkt < 4; pkt++) {
                    PktDict.Add(pkt, Pkt[pkt]);
                }
                if(PktDict.Count > 0) {
                    trans =
                        ".TRANS\r\n";
                    bool new_ident = false;
                    foreach(KeyValuePair<int, IdentData> data in PktDict) {
                        trans += data.Value.ContentToString() + "\r\n"; ;
                        if(PktNew[data.Key]) {
                            MainForm.AsDatei.IdentList.Add(data.Value);
                            new_ident = true;
                        }
                    }
                    if(new_ident) {
                        MainForm.Instance.SyncAutoComplete();
                    }
                    trans += ".END\r\n";
                    MainForm.Instance.SendToRobot(trans, this);
                    MainForm.Instance.TransChanged(true);
                }

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                List<string> commands = new List<string>();
                List<string> info = new List<string>();
                // set locations
                commands.Add(string.Format("POINT {0} = {1}", orgn, Pkt[0].NameArray));
                commands.Add(string.Format("POINT {0} = {1}", xn, Pkt[1].NameArray));
                commands.Add(string.Format("POINT {0} = {1}", yn, Pkt[2].NameArray));
                // When UseOrg is set, the start location reuses the origin point instead of
                // Pkt[3].
                commands.Add(string.Format("POINT {0} = {1}", sn, UseOrg ? Pkt[0].NameArray : Pkt[3].NameArray));
                info.Add(string.Format(MainForm.rm.GetString("log_set_loc"), orgn));
                info.Add(string.Format(MainForm.rm.GetString("log_set_loc"), xn));
                info.Add(string.Format(MainForm.rm.GetString("log_set_loc"), yn));
                info.Add(string.Format(MainForm.rm.GetString("log_set_loc"), sn));
                // set frame
                commands.Add(string.Format("POINT {0} = FRAME ({1},{2},{3},{4})", FrameId.NameArray, orgn, xn, yn, sn));
                info.Add(string.Format(MainForm.rm.GetString("log_set_frame"), FrameId.NameArray));
                // delete calculation locations
                commands.Add(string.Format("DELETE/L/D {0}", orgn));
                commands.Add(string.Format("DELETE/L/D {0}", xn));
                commands.Add(string.Format("DELETE/L/D {0}", yn));
                commands.Add(string.Format("DELETE/L/D {0}", sn));
                info.Add(string.Format(MainForm.rm.GetString("log_delete_loc"), orgn));
                info.Add(string.Format(MainForm.rm.GetString("log_delete_loc"), xn));
                info.Add(string.Format(MainForm.rm.GetString("log_delete_loc"), yn));
                info.Add(string.Format(MainForm.rm.GetString("log_delete_loc"), sn));

                // Commands and their log lines are built in matching order so that each info entry
                // describes the command at the same index.
                MainForm.Instance.SendCommandsToRobot(commands, info, this);
                commands.Clear();
                info.Clear();

                // Requests the location listing, passing the parent form only when the wizard is
                // hosted inside one.
                if(Parent is Form) {
                    MainForm.Instance.RecieveFromRobot(out rx, "/L/SEL", "", (Form)Parent, false);
                } else {
                    MainForm.Instance.RecieveFromRobot(out rx, "/L/SEL", "", null, false);
                }
                // Cuts the reply down to the lines between the .TRANS header line and .END. For
                // example, "X\r\n.TRANS\r\nF1 1 2 3 4 5 6\r\n.END" becomes "F1 1 2 3 4 5 6\r\n".
                // Any missing marker returns before FramesChanged and the finish message.
                rx = rx.ToUpper();
                int pos, pos2;
                string line;
                pos = rx.IndexOf(".TRANS");
                if(pos < 0) {
                    return;
                }
                pos2 = rx.IndexOf("\r\n", pos);
                if(pos2 < 0) {
                    return;
                }
                rx = rx.Remove(0, pos2 + 2);
                pos = rx.IndexOf(".END");
                if(pos < 0) {
                    return;
                }
                rx = rx.Remove(pos);
                // Prefixing "\r\n" lets a name on the first line match. Because the prefix and the
                // matched "\r\n" have the same length, pos is where the name starts in rx. The
                // trailing space keeps "F1" from matching "F10".
                pos = ("\r\n" + rx.ToUpper()).IndexOf("\r\n" + FrameId.NameArray.ToUpper() + " ");
                if(pos > -1) {
                    pos2 = rx.ToUpper().IndexOf("\r\n", pos);
                    if(pos2 > -1) {
                        line = rx.Substring(pos, pos2 - pos);
                        // index[0] is the name and the values follow it, so at least seven tokens
                        // are needed. Up to NumAxis values are copied, and a token that fails to
                        // parse becomes 0. With en-US formatting, "F1 100.5 0 250 0 90 0" gives
                        // Values[0] = 100.5 and Values[2] = 250.
                        index = line.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if(index.Count >= 7) {
                            for(int axis = 1; axis <= MainForm.AsDatei.NumAxis && axis < index.Count; axis++) {
                                if(!double.TryParse(index[axis], NumberStyles.Number, format, out FrameId.Values[axis - 1])) {
                                    FrameId.Values[axis - 1] = 0;
                                }
                            }
                        }
                    }
                }
                MainForm.Instance.FramesChanged(true);

                Cursor.Current = Cursors.Default;
                MessageBox.Show(MainForm.rm.GetString("framebuilder_finish"), MainForm.rm.GetString("note"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a successful build, the cancel button becomes a close button and Accept is
                // hidden, so the build cannot be repeated.
                BtnCancel.Text = MainForm.rm.GetString("close");
                BtnAccept.Visible = false;
            }
        }

        /// <summary>
        /// The page being left gets a set or unset icon according to its point: page p (2 to 5)
        /// maps to point p - 2 and icon PbPkt[p - 1]. For example, leaving page 3 checks PktSet[1]
        /// and updates PbX. Page 1 has no icon. The old page's label turns regular and the new
        /// page's label turns bold.
        /// </summary>
        private void SetForms(int new_page, int old_page) {
            if(old_page > 0) {
                if(old_page > 1) {
                    if(PktSet[old_page - 2]) {
                        PbPkt[old_page - 1].Image = IlSelect.Images[0];
                    } else {
                        PbPkt[old_page - 1].Image = IlSelect.Images[2];
                    }
                }
                LbPkt[old_page - 1].Font = new Font(Font.FontFamily, Font.Size, FontStyle.Regular);
            }
            if(new_page > 0) {
                LbPkt[new_page - 1].Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
            }
            FbBeginForm form_begin;
            FbOrgForm form_org;
            FbXForm form_x;
            FbYForm form_y;
            FbStartForm form_start;

            // ZUp is read from the begin page before it is replaced, so a change made there
            // carries into later pages. This relies on the panel holding exactly one control, at
            // index 0.
            switch(old_page) {
                case 1:
                    form_begin = splitContainer2.Panel2.Controls[0] as FbBeginForm;
                    ZUp = form_begin.ZUp;
                    break;
            }
            switch(new_page) {
                case 1:
                    // The begin page is told whether any point has already been set.
                    form_begin = new FbBeginForm(this, ZUp, PktSet[0] || PktSet[1] || PktSet[2] || PktSet[3]);
                    form_begin.TopLevel = false;
                    form_begin.Visible = true;
                    form_begin.FormBorderStyle = FormBorderStyle.None;
                    form_begin.Dock = DockStyle.Fill;
                    splitContainer2.Panel2.Controls.RemoveAt(0);
                    splitContainer2.Panel2.Controls.Add(form_begin);
                    break;
                case 2:
                    form_org = new FbOrgForm(this, ZUp, Pkt[0]);
                    form_org.TopLevel = false;
                    form_org.Visible = true;
                    form_org.FormBorderStyle = FormBorderStyle.None;
                    form_org.Dock = DockStyle.Fill;
                    splitContainer2.Panel2.Controls.RemoveAt(0);
                    splitContainer2.Panel2.Controls.Add(form_org);
                    break;
                case 3:
                    form_x = new FbXForm(this, ZUp, Pkt[1]);
                    form_x.TopLevel = false;
                    form_x.Visible = true;
                    form_x.FormBorderStyle = FormBorderStyle.None;
                    form_x.Dock = DockStyle.Fill;
                    splitContainer2.Panel2.Controls.RemoveAt(0);
                    splitContainer2.Panel2.Controls.Add(form_x);
                    break;
                case 4:
                    form_y = new FbYForm(this, ZUp, Pkt[2]);
                    form_y.TopLevel = false;
                    form_y.Visible = true;
                    form_y.FormBorderStyle = FormBorderStyle.None;
                    form_y.Dock = DockStyle.Fill;
                    splitContainer2.Panel2.Controls.RemoveAt(0);
                    splitContainer2.Panel2.Controls.Add(form_y);
                    break;
                case 5:
                    // The start page also receives UseOrg, so it can show whether the origin is
                    // reused.
                    form_start = new FbStartForm(this, ZUp, Pkt[3], UseOrg);
                    form_start.TopLevel = false;
                    form_start.Visible = true;
                    form_start.FormBorderStyle = FormBorderStyle.None;
                    form_start.Dock = DockStyle.Fill;
                    splitContainer2.Panel2.Controls.RemoveAt(0);
                    splitContainer2.Panel2.Controls.Add(form_start);
                    break;
            }
        }

        public void SetPrepare(bool up, IdentData base_id = null, IdentData tool_id = null) {
            if(up) {
                PbUpDown.Image = IlUpDown.Images[1];
            } else {
                PbUpDown.Image = IlUpDown.Images[0];
            }
            string text;
            int start, end;
            if(base_id != null && base_id.NameArray != "") {
                text = LbBase.Text;
                start = text.IndexOf("<");
                if(start > -1) {
                    end = text.IndexOf(">", start);
                    if(end > -1) {
                        text = text.Remove(start + 1, end - start - 1);
                        text = text.Insert(start + 1, base_id.NameArray);
                    }
                }
                LbBase.Text = text;
            }
            if(tool_id != null && tool_id.NameArray != "") {
                text = LbTool.Text;
                start = text.IndexOf("<");
                if(start > -1) {
                    end = text.IndexOf(">", start);
                    if(end > -1) {
                        text = text.Remove(start + 1, end - start - 1);
                        text = text.Insert(start + 1, tool_id.NameArray);
                    }
                }
                LbTool.Text = text;
            }
        }

        /// <summary>
        /// Indices outside 0 to 3 are ignored. Point 3 counts as set only if it reuses an origin
        /// that is already set or if id has a non-empty Name.
        /// </summary>
        public void SetPkt(int no, IdentData id, bool is_new, bool use_org = false) {
            if(no < 0 || no > 3) {
                return;
            }
            Pkt[no] = id;
            PktSet[no] = true;
            PktNew[no] = is_new;
            if(no == 3) {
                UseOrg = use_org;
                PktSet[no] = (use_org && PktSet[0]) || id.Name != "";
            }
            int start, end;
            // Replaces the text between '{' and the next '}' in the point's label with its name,
            // or with the origin's name when point 3 reuses the origin; a label without braces
            // keeps its text.
            string text = LbPkt[no + 1].Text;
            start = text.IndexOf("{");
            if(start > -1) {
                end = text.IndexOf("}", start);
                if(end > -1) {
                    text = text.Remove(start + 1, end - start - 1);
                    if(no != 3 || !use_org) {
                        text = text.Insert(start + 1, Pkt[no].NameArray);
                    } else {
                        text = text.Insert(start + 1, Pkt[0].NameArray);
                    }
                    LbPkt[no + 1].Text = text;
                }
            }
            if(PktSet[no]) {
                PbPkt[no + 1].Image = IlSelect.Images[0];
            } else {
                PbPkt[no + 1].Image = IlSelect.Images[2];
            }
            // Accept's enabled state is recomputed on every call, even while the button is hidden
            // before page 5.
            BtnAccept.Enabled = PktSet[0] && PktSet[1] && PktSet[2] && PktSet[3];
        }
    }
}

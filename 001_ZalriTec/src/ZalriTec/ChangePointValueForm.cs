/*
 * Edits one point variable, either joint or transformation type, in a fixed dialog of 16 axis
 * rows, each with old, new, offset and current-position boxes. The caller must assign Id before
 * the form is shown. Load shows as many rows as the larger of the project file and controller axis
 * counts. Shown fills the labels, the stored offsets and the controller's current values. The
 * buttons then add offsets, copy a freshly read position, or send a .JOINTS or .TRANS block to the
 * robot. The per-row control arrays and BtnCurPos.Tag, used as a two-step toggle, are shared
 * across these handlers.
 */
using AsConfig;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using System.Resources;

namespace ZalriTec
{
    public partial class ChangePointValueForm : Form
    {
        /// <summary>
        /// Starts as null; Shown, BtnOk_Click, BtnCalc_Click and BtnCurPos_Click all read it
        /// directly, so it must be set between construction and showing.
        /// </summary>
        public IdentData Id;
        private MainForm mainForm;
        private Button BtnCancel;
        private Button BtnOk;
        private Label label1;
        private TextBox TbOld1;
        private TextBox TbOld2;
        private TextBox TbOld3;
        private TextBox TbOld4;
        private TextBox TbOld5;
        private TextBox TbOld6;
        private TextBox TbOld7;
        private TextBox TbOld8;
        private TextBox TbOld9;
        private TextBox TbOld10;
        private TextBox TbOld11;
        private TextBox TbOld12;
        private TextBox TbNew12;
        private TextBox TbNew11;
        private TextBox TbNew10;
        private TextBox TbNew9;
        private TextBox TbNew8;
        private TextBox TbNew7;
        private TextBox TbNew6;
        private TextBox TbNew5;
        private TextBox TbNew4;
        private TextBox TbNew3;
        private TextBox TbNew2;
        private TextBox TbNew1;
        private Label label2;
        private Label Lb1;
        private Label Lb2;
        private Label Lb3;
        private Label Lb4;
        private Label Lb5;
        private Label Lb6;
        private Label Lb8;
        private Label Lb9;
        private Label Lb10;
        private Label Lb11;
        private Label Lb12;
        private Label Lb7;
        private Label Lb13;
        private TextBox TbNew13;
        private TextBox TbOld13;
        private Label Lb14;
        private TextBox TbNew14;
        private TextBox TbOld14;
        private Label Lb15;
        private TextBox TbNew15;
        private TextBox TbOld15;
        private Label Lb16;
        private TextBox TbNew16;
        private TextBox TbOld16;
        private TextBox TbCalc16;
        private TextBox TbCalc15;
        private TextBox TbCalc14;
        private TextBox TbCalc13;
        private TextBox TbCalc12;
        private TextBox TbCalc11;
        private TextBox TbCalc10;
        private TextBox TbCalc9;
        private TextBox TbCalc8;
        private TextBox TbCalc7;
        private TextBox TbCalc6;
        private TextBox TbCalc5;
        private TextBox TbCalc4;
        private TextBox TbCalc3;
        private TextBox TbCalc2;
        private TextBox TbCalc1;
        private Label label3;
        private Button BtnCalc;
        private Button BtnCurPos;
        private TextBox TbCur16;
        private TextBox TbCur15;
        private TextBox TbCur14;
        private TextBox TbCur13;
        private TextBox TbCur12;
        private TextBox TbCur11;
        private TextBox TbCur10;
        private TextBox TbCur9;
        private TextBox TbCur8;
        private TextBox TbCur7;
        private TextBox TbCur6;
        private TextBox TbCur5;
        private TextBox TbCur4;
        private TextBox TbCur3;
        private TextBox TbCur2;
        private TextBox TbCur1;
        private Label label4;
        private Label LbMark7;
        private Label LbMark8;
        private Label LbMark10;
        private Label LbMark9;
        private Label LbMark12;
        private Label LbMark11;
        private Label LbMark14;
        private Label LbMark13;
        private Label LbMark16;
        private Label LbMark15;
        private ToolTip MarkTooltip;
        /// <summary>
        /// Row-indexed views of the numbered designer fields, index 0 being row 1, so loops can
        /// address row i instead of naming each control.
        /// </summary>
        private Label[] Lb = new Label[16];
        /// <summary>
        /// Only entries 6 to 15 are filled, because marks exist just for rows 7 to 16; entries 0 to
        /// 5 stay null and must not be touched.
        /// </summary>
        private Label[] LbMark = new Label[16];
        private TextBox[] TbOld = new TextBox[16];
        private TextBox[] TbNew = new TextBox[16];
        private TextBox[] TbCalc = new TextBox[16];
        private TextBox[] TbCur = new TextBox[16];


        public ChangePointValueForm(MainForm frm)
        {
            // Must run before the array assignments below, which copy the control references it
            // creates.
            InitializeComponent();

            mainForm = frm;
            Id = null;

            TbOld[0] = TbOld1;
            TbOld[1] = TbOld2;
            TbOld[2] = TbOld3;
            TbOld[3] = TbOld4;
            TbOld[4] = TbOld5;
            TbOld[5] = TbOld6;
            TbOld[6] = TbOld7;
            TbOld[7] = TbOld8;
            TbOld[8] = TbOld9;
            TbOld[9] = TbOld10;
            TbOld[10] = TbOld11;
            TbOld[11] = TbOld12;
            TbOld[12] = TbOld13;
            TbOld[13] = TbOld14;
            TbOld[14] = TbOld15;
            TbOld[15] = TbOld16;

            TbNew[0] = TbNew1;
            TbNew[1] = TbNew2;
            TbNew[2] = TbNew3;
            TbNew[3] = TbNew4;
            TbNew[4] = TbNew5;
            TbNew[5] = TbNew6;
            TbNew[6] = TbNew7;
            TbNew[7] = TbNew8;
            TbNew[8] = TbNew9;
            TbNew[9] = TbNew10;
            TbNew[10] = TbNew11;
            TbNew[11] = TbNew12;
            TbNew[12] = TbNew13;
            TbNew[13] = TbNew14;
            TbNew[14] = TbNew15;
            TbNew[15] = TbNew16;

            TbCalc[0] = TbCalc1;
            TbCalc[1] = TbCalc2;
            TbCalc[2] = TbCalc3;
            TbCalc[3] = TbCalc4;
            TbCalc[4] = TbCalc5;
            TbCalc[5] = TbCalc6;
            TbCalc[6] = TbCalc7;
            TbCalc[7] = TbCalc8;
            TbCalc[8] = TbCalc9;
            TbCalc[9] = TbCalc10;
            TbCalc[10] = TbCalc11;
            TbCalc[11] = TbCalc12;
            TbCalc[12] = TbCalc13;
            TbCalc[13] = TbCalc14;
            TbCalc[14] = TbCalc15;
            TbCalc[15] = TbCalc16;

            TbCur[0] = TbCur1;
            TbCur[1] = TbCur2;
            TbCur[2] = TbCur3;
            TbCur[3] = TbCur4;
            TbCur[4] = TbCur5;
            TbCur[5] = TbCur6;
            TbCur[6] = TbCur7;
            TbCur[7] = TbCur8;
            TbCur[8] = TbCur9;
            TbCur[9] = TbCur10;
            TbCur[10] = TbCur11;
            TbCur[11] = TbCur12;
            TbCur[12] = TbCur13;
            TbCur[13] = TbCur14;
            TbCur[14] = TbCur15;
            TbCur[15] = TbCur16;

            Lb[0] = Lb1;
            Lb[1] = Lb2;
            Lb[2] = Lb3;
            Lb[3] = Lb4;
            Lb[4] = Lb5;
            Lb[5] = Lb6;
            Lb[6] = Lb7;
            Lb[7] = Lb8;
            Lb[8] = Lb9;
            Lb[9] = Lb10;
            Lb[10] = Lb11;
            Lb[11] = Lb12;
            Lb[12] = Lb13;
            Lb[13] = Lb14;
            Lb[14] = Lb15;
            Lb[15] = Lb16;

            LbMark[6] = LbMark7;
            LbMark[7] = LbMark8;
            LbMark[8] = LbMark9;
            LbMark[9] = LbMark10;
            LbMark[10] = LbMark11;
            LbMark[11] = LbMark12;
            LbMark[12] = LbMark13;
            LbMark[13] = LbMark14;
            LbMark[14] = LbMark15;
            LbMark[15] = LbMark16;
        }



        private void ChangePointValueForm_Load(object sender, EventArgs e)
        {
            // Row count is the larger of the two sides; for example, a file with 6 axes and a
            // controller with 7 gives 7 visible rows.
            int MaxAxis = MainForm.AsDatei.NumAxis;
            ToolTip MyTT = new ToolTip();

            if (MaxAxis < MainForm.CommThr.NumAxis)
                MaxAxis = MainForm.CommThr.NumAxis;

            for (int i = 0; i < 16; i++)
            {
                TbOld[i].Visible = (i < MaxAxis);
                TbNew[i].Visible = (i < MaxAxis);
                TbCalc[i].Visible = (i < MaxAxis);
                TbCur[i].Visible = (i < MaxAxis);
                Lb[i].Visible = (i < MaxAxis);

                // From row 7 on, a row that exists on only one side gets a red mark whose tooltip
                // names the side that holds the value; a row missing on both sides cannot occur
                // because i stays below MaxAxis.
                if ((i > 5) && (i < MaxAxis))
                {
                    if (i >= MainForm.AsDatei.NumAxis)
                    {
                        LbMark[i].Visible = true;
                        MyTT.SetToolTip(LbMark[i], string.Format("Value for JT{0} is only set for controller side!", i + 1));
                    }
                    if (i >= MainForm.CommThr.NumAxis)
                    {
                        LbMark[i].Visible = true;
                        MyTT.SetToolTip(LbMark[i], string.Format("Value for JT{0} is only set for KIDE project side!", i + 1));
                    }
                }

                // At the first hidden row the form is shortened to end 100 px below it, and both
                // buttons move 26 px below the last visible label; with 16 or more axes this
                // branch never runs and the designer layout stays.
                if (i == MaxAxis)
                {
                    this.Height = Lb[i].Top + Lb[i].Height + 100;
                    BtnCalc.Top = Lb[i - 1].Top + 26;
                    BtnCurPos.Top = Lb[i - 1].Top + 26;
                }
            }
            // The designer stores the string "0" here, but BtnCurPos_Click casts Tag to int, so
            // this integer must be in place before the first click.
            BtnCurPos.Tag = 0;
        }



        private void ChangePointValueForm_Shown(object sender, EventArgs e)
        {
            string[] SAktPos;
            // The out calls below replace this array; the loops read indices 0 to 15, so the
            // arrays InitManager returns need at least 16 entries.
            double[] CalcPos = new double[20];

            if (AsConfig.ConfigManager.Instance.GetLanguage().Equals("de"))
                this.Text = "Inhalt der Positionsvariablen <" + Id.NameArray + "> ändern";
            else
                this.Text = "Change content of point variable <" + Id.NameArray + ">";

            // Only the first six labels are renamed for the point type; rows 7 to 16 keep the
            // texts from the resources.
            if (Id.Typ == As_Datei.ASTypes.Joints)
            {
                Lb[0].Text = "JT1";
                Lb[1].Text = "JT2";
                Lb[2].Text = "JT3";
                Lb[3].Text = "JT4";
                Lb[4].Text = "JT5";
                Lb[5].Text = "JT6";

                // Shows the offsets last stored for joint points, formatted with six decimals in
                // the current culture.
                InitManager.Instance.GetCalcJoint(out CalcPos);
                for (int i = 0; i < 16; i++)
                    TbCalc[i].Text = string.Format("{0:0.000000}", CalcPos[i]);
            }
            else
            {
                Lb[0].Text = "X";
                Lb[1].Text = "Y";
                Lb[2].Text = "Z";
                Lb[3].Text = "O";
                Lb[4].Text = "A";
                Lb[5].Text = "T";

                InitManager.Instance.GetCalcTrans(out CalcPos);
                for (int i = 0; i < 16; i++)
                    TbCalc[i].Text = string.Format("{0:0.000000}", CalcPos[i]);
            }

            // Without a connection the Old and New boxes stay empty. When connected, the value
            // string is split at '|', and each of the first min(controller axes, 16) rows whose
            // piece exists gets it trimmed into both boxes. The first New box is then focused and
            // selected, so typing replaces it.
            if (MainForm.CommThr.IsConnected)
            {
                Id.GetAktValues(false);
                string s = Id.AktValueString;

                SAktPos = s.Split('|');
                for (int i = 0; ((i < MainForm.CommThr.NumAxis) && (i < 16)); i++)
                {
                    if (i < SAktPos.Count())
                        TbOld[i].Text = TbNew[i].Text = SAktPos[i].Trim();
                }
                this.ActiveControl = TbNew[0];
                TbNew[0].SelectAll();
            }
        }


        /// <summary>
        /// Example with a joint variable p1 and three controller axes holding "1", "2" and "x",
        /// where "x" does not parse: the text ".JOINTS\r\np1 1 2 0\r\n.END\r\n" is sent.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            string SCmd = "";

            if (MainForm.CommThr.IsConnected)
            {
                if (Id.Typ == As_Datei.ASTypes.Joints)
                {
                    SCmd = ".JOINTS" + "\r\n";
                }
                else
                {
                    SCmd = ".TRANS" + "\r\n";
                }

                SCmd += Id.NameArray;

                double dval;
                // Rows are limited by the controller axis count, not the visible row count, so
                // rows shown only for the file side are not sent.
                for (int i = 0; (i < MainForm.CommThr.NumAxis) && (i < 16); i++)
                {
                    string v = TbNew[i].Text.Replace(',', '.');
                    if (double.TryParse(v, NumberStyles.Number, MainForm.AsDatei.ASNumCulture, out dval))
                        SCmd += " " + string.Format(MainForm.AsDatei.ASNumCulture, "{0}", dval);
                    else
                        SCmd += " 0";
                }

                SCmd += "\r\n";
                SCmd += ".END" + "\r\n";

                // Only reached when connected; otherwise the dialog still closes with OK and
                // nothing is sent.
                MainForm.Instance.SendToRobot(SCmd, this);
            }

            // Setting DialogResult on a modal form closes it and returns this value to the caller.
            DialogResult = DialogResult.OK;
        }



        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel; nothing is sent and no stored offsets are changed.
            DialogResult = DialogResult.Cancel;
        }



        private void BtnCalc_Click(object sender, EventArgs e)
        {
            double[] values;
            double dval;
            // values points at this 20-element array, so entries past the parsed rows stay 0 in
            // what gets stored.
            double[] cs = new double[20];
            int i;

            values = cs;

            // Uses the project file axis count, which can differ from the controller count used
            // when sending.
            for (i = 0; (i < MainForm.AsDatei.NumAxis) && (i < 16); i++)
            {
                // A comma is treated as a dot, then ASNumCulture parses the value. Only the first
                // AsDatei.NumAxis rows are offset. A field that fails to parse counts as 0. For
                // example, New 10.5 plus Calc 0.25 gives 10.750000.
                if (!double.TryParse(TbCalc[i].Text.Replace(',', '.'), NumberStyles.Number, MainForm.AsDatei.ASNumCulture, out values[i]))
                    values[i] = 0;
                if (!double.TryParse(TbNew[i].Text.Replace(',', '.'), NumberStyles.Number, MainForm.AsDatei.ASNumCulture, out dval))
                    dval = 0;
                dval += values[i];
                // Written back with six decimals in the current culture; the comma-to-dot replace
                // lets a later click or OK re-read it even where the culture writes a comma.
                TbNew[i].Text = string.Format("{0:0.000000}", dval);
            }

            // The offsets are stored, not the sums, so the next dialog for the same point type
            // shows them again in the offset column.
            if (Id.Typ == As_Datei.ASTypes.Joints)
            {
                InitManager.Instance.SetCalcJoint(values);
            }
            else
            {
                InitManager.Instance.SetCalcTrans(values);
            }
        }



        private void BtnCurPos_Click(object sender, EventArgs e)
        {
            // Reads through a copy of Id, disposed at the end, so the position read does not
            // change Id's own values.
            IdentData myId = new IdentData(Id);

            // The first click reads the position into the current-position boxes and relabels the
            // button; later clicks only copy those boxes into New. Tag is reset only in Load, so
            // the position is not read again while this form is open.
            if ((int)BtnCurPos.Tag == 0)
            {
                BtnCurPos.Text = MainForm.rm.GetString("set_pos");
                // OK is disabled while the position is read.
                BtnOk.Enabled = false;
                myId.ReadAktPos();
                BtnOk.Enabled = true;
                // AktValues must hold at least as many entries as the controller axis count, up to
                // 16.
                for (int i = 0; (i < MainForm.CommThr.NumAxis) && (i < 16); i++)
                {
                    TbCur[i].Text = string.Format("{0:0.000000}", myId.AktValues[i]);
                }
                BtnCurPos.Tag = 1;
            }
            else
            {
                for (int i = 0; (i < MainForm.CommThr.NumAxis) && (i < 16); i++)
                {
                    // Copies the shown text unchanged; it is parsed later when OK or the offset
                    // button is pressed.
                    TbNew[i].Text = TbCur[i].Text;
                }
            }
            myId.Dispose();
        }
    }
}

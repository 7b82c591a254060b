using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec.TabEditors
{
    partial class RobotInfoForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RobotInfoForm));
            this.splitContainer4 = new SplitContainer();
            this.toolStrip1 = new ToolStrip();
            this.BtnOnOff = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.BtnTab2Win = new ToolStripButton();
            this.BtnWin2Tab = new ToolStripButton();
            this.BtnClosePage = new ToolStripButton();
            this.label17 = new Label();
            this.TbLang = new TextBox();
            this.label16 = new Label();
            this.TbExtAxis = new TextBox();
            this.label15 = new Label();
            this.TbIntAxis = new TextBox();
            this.label14 = new Label();
            this.TbAxisCount = new TextBox();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.TbCntBrke = new TextBox();
            this.label9 = new Label();
            this.TbCntEStop = new TextBox();
            this.label10 = new Label();
            this.TbCntMOn = new TextBox();
            this.label8 = new Label();
            this.TbUptimeServo = new TextBox();
            this.label7 = new Label();
            this.TbUptimeCntrl = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.PicBox = new PictureBox();
            this.label5 = new Label();
            this.TbIP2 = new TextBox();
            this.label3 = new Label();
            this.TbIP1 = new TextBox();
            this.label2 = new Label();
            this.TbServo = new TextBox();
            this.TbRobotType = new TextBox();
            this.TbFirmware = new TextBox();
            this.TbSerialNo = new TextBox();
            ((ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.PicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.FixedPanel = FixedPanel.Panel1;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.label17);
            this.splitContainer4.Panel2.Controls.Add(this.TbLang);
            this.splitContainer4.Panel2.Controls.Add(this.label16);
            this.splitContainer4.Panel2.Controls.Add(this.TbExtAxis);
            this.splitContainer4.Panel2.Controls.Add(this.label15);
            this.splitContainer4.Panel2.Controls.Add(this.TbIntAxis);
            this.splitContainer4.Panel2.Controls.Add(this.label14);
            this.splitContainer4.Panel2.Controls.Add(this.TbAxisCount);
            this.splitContainer4.Panel2.Controls.Add(this.label13);
            this.splitContainer4.Panel2.Controls.Add(this.label12);
            this.splitContainer4.Panel2.Controls.Add(this.label11);
            this.splitContainer4.Panel2.Controls.Add(this.TbCntBrke);
            this.splitContainer4.Panel2.Controls.Add(this.label9);
            this.splitContainer4.Panel2.Controls.Add(this.TbCntEStop);
            this.splitContainer4.Panel2.Controls.Add(this.label10);
            this.splitContainer4.Panel2.Controls.Add(this.TbCntMOn);
            this.splitContainer4.Panel2.Controls.Add(this.label8);
            this.splitContainer4.Panel2.Controls.Add(this.TbUptimeServo);
            this.splitContainer4.Panel2.Controls.Add(this.label7);
            this.splitContainer4.Panel2.Controls.Add(this.TbUptimeCntrl);
            this.splitContainer4.Panel2.Controls.Add(this.label1);
            this.splitContainer4.Panel2.Controls.Add(this.label4);
            this.splitContainer4.Panel2.Controls.Add(this.label6);
            this.splitContainer4.Panel2.Controls.Add(this.PicBox);
            this.splitContainer4.Panel2.Controls.Add(this.label5);
            this.splitContainer4.Panel2.Controls.Add(this.TbIP2);
            this.splitContainer4.Panel2.Controls.Add(this.label3);
            this.splitContainer4.Panel2.Controls.Add(this.TbIP1);
            this.splitContainer4.Panel2.Controls.Add(this.label2);
            this.splitContainer4.Panel2.Controls.Add(this.TbServo);
            this.splitContainer4.Panel2.Controls.Add(this.TbRobotType);
            this.splitContainer4.Panel2.Controls.Add(this.TbFirmware);
            this.splitContainer4.Panel2.Controls.Add(this.TbSerialNo);
            this.splitContainer4.TabStop = false;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(22, 22);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.BtnOnOff,
                this.toolStripSeparator1,
                this.BtnTab2Win,
                this.BtnWin2Tab,
                this.BtnClosePage});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // BtnOnOff
            // 
            this.BtnOnOff.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnOnOff.Image = Properties.Resources.exchange_positions;
            resources.ApplyResources(this.BtnOnOff, "BtnOnOff");
            this.BtnOnOff.Name = "BtnOnOff";
            this.BtnOnOff.Click += new System.EventHandler(this.BtnOnOffline_Click);
            this.BtnOnOff.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnOnOff.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // BtnTab2Win
            // 
            this.BtnTab2Win.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnTab2Win.Image = Properties.Resources.arrow_up;
            resources.ApplyResources(this.BtnTab2Win, "BtnTab2Win");
            this.BtnTab2Win.Name = "BtnTab2Win";
            this.BtnTab2Win.Click += new System.EventHandler(this.BtnTab2Win_Click);
            this.BtnTab2Win.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnTab2Win.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnWin2Tab
            // 
            this.BtnWin2Tab.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnWin2Tab.Image = Properties.Resources.arrow_down;
            resources.ApplyResources(this.BtnWin2Tab, "BtnWin2Tab");
            this.BtnWin2Tab.Name = "BtnWin2Tab";
            this.BtnWin2Tab.Click += new System.EventHandler(this.BtnWin2Tab_Click);
            this.BtnWin2Tab.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnWin2Tab.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // BtnClosePage
            // 
            this.BtnClosePage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BtnClosePage.Image = Properties.Resources.Image_circle_with_cross;
            resources.ApplyResources(this.BtnClosePage, "BtnClosePage");
            this.BtnClosePage.Name = "BtnClosePage";
            this.BtnClosePage.Click += new System.EventHandler(this.BtnClosePage_Click);
            this.BtnClosePage.MouseEnter += new System.EventHandler(this.ToolStripButton_MouseEnter);
            this.BtnClosePage.MouseLeave += new System.EventHandler(this.ToolStripButton_MouseLeave);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = SystemColors.ControlText;
            this.label17.Name = "label17";
            // 
            // TbLang
            // 
            resources.ApplyResources(this.TbLang, "TbLang");
            this.TbLang.Name = "TbLang";
            this.TbLang.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = SystemColors.ControlText;
            this.label16.Name = "label16";
            // 
            // TbExtAxis
            // 
            resources.ApplyResources(this.TbExtAxis, "TbExtAxis");
            this.TbExtAxis.Name = "TbExtAxis";
            this.TbExtAxis.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = SystemColors.ControlText;
            this.label15.Name = "label15";
            // 
            // TbIntAxis
            // 
            resources.ApplyResources(this.TbIntAxis, "TbIntAxis");
            this.TbIntAxis.Name = "TbIntAxis";
            this.TbIntAxis.ReadOnly = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // TbAxisCount
            // 
            resources.ApplyResources(this.TbAxisCount, "TbAxisCount");
            this.TbAxisCount.Name = "TbAxisCount";
            this.TbAxisCount.ReadOnly = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = SystemColors.ControlText;
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = SystemColors.ControlText;
            this.label11.Name = "label11";
            // 
            // TbCntBrke
            // 
            resources.ApplyResources(this.TbCntBrke, "TbCntBrke");
            this.TbCntBrke.Name = "TbCntBrke";
            this.TbCntBrke.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // TbCntEStop
            // 
            resources.ApplyResources(this.TbCntEStop, "TbCntEStop");
            this.TbCntEStop.Name = "TbCntEStop";
            this.TbCntEStop.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // TbCntMOn
            // 
            resources.ApplyResources(this.TbCntMOn, "TbCntMOn");
            this.TbCntMOn.Name = "TbCntMOn";
            this.TbCntMOn.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // TbUptimeServo
            // 
            resources.ApplyResources(this.TbUptimeServo, "TbUptimeServo");
            this.TbUptimeServo.Name = "TbUptimeServo";
            this.TbUptimeServo.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // TbUptimeCntrl
            // 
            resources.ApplyResources(this.TbUptimeCntrl, "TbUptimeCntrl");
            this.TbUptimeCntrl.Name = "TbUptimeCntrl";
            this.TbUptimeCntrl.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // PicBox
            // 
            this.PicBox.BackColor = Color.White;
            resources.ApplyResources(this.PicBox, "PicBox");
            this.PicBox.Name = "PicBox";
            this.PicBox.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // TbIP2
            // 
            resources.ApplyResources(this.TbIP2, "TbIP2");
            this.TbIP2.Name = "TbIP2";
            this.TbIP2.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // TbIP1
            // 
            resources.ApplyResources(this.TbIP1, "TbIP1");
            this.TbIP1.Name = "TbIP1";
            this.TbIP1.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // TbServo
            // 
            resources.ApplyResources(this.TbServo, "TbServo");
            this.TbServo.Name = "TbServo";
            this.TbServo.ReadOnly = true;
            // 
            // TbRobotType
            // 
            resources.ApplyResources(this.TbRobotType, "TbRobotType");
            this.TbRobotType.Name = "TbRobotType";
            this.TbRobotType.ReadOnly = true;
            // 
            // TbFirmware
            // 
            resources.ApplyResources(this.TbFirmware, "TbFirmware");
            this.TbFirmware.Name = "TbFirmware";
            this.TbFirmware.ReadOnly = true;
            // 
            // TbSerialNo
            // 
            resources.ApplyResources(this.TbSerialNo, "TbSerialNo");
            this.TbSerialNo.Name = "TbSerialNo";
            this.TbSerialNo.ReadOnly = true;
            // 
            // RobotInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer4);
            this.Name = "RobotInfoForm";
            this.Shown += new System.EventHandler(this.RobotInfoForm_Shown);
            this.Enter += new System.EventHandler(this.RobotInfoForm_Enter);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.PicBox)).EndInit();
            this.ResumeLayout(false);
        }

        private PictureBox PicBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox TbRobotType;
        private TextBox TbSerialNo;
        private TextBox TbFirmware;
        private TextBox TbServo;
        private Label label5;
        private TextBox TbIP1;
        private TextBox TbIP2;
        private Label label6;
        private SplitContainer splitContainer4;
        private ToolStrip toolStrip1;
        private ToolStripButton BtnTab2Win;
        private ToolStripButton BtnWin2Tab;
        private ToolStripButton BtnClosePage;
        private Label label11;
        private TextBox TbCntBrke;
        private Label label9;
        private TextBox TbCntEStop;
        private Label label10;
        private TextBox TbCntMOn;
        private Label label8;
        private TextBox TbUptimeServo;
        private Label label7;
        private TextBox TbUptimeCntrl;
        private Label label13;
        private Label label12;
        private ToolStripButton BtnOnOff;
        private ToolStripSeparator toolStripSeparator1;
        private Label label14;
        private TextBox TbAxisCount;
        private Label label16;
        private TextBox TbExtAxis;
        private Label label15;
        private TextBox TbIntAxis;
        private Label label17;
        private TextBox TbLang;
    }
}

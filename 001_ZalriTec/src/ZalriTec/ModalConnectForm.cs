/*
 * Shows a modal dialog that calls Connect on MainForm.CommThr as soon as it is shown, using the
 * name, address and port given at construction. It closes with OK when Connect returns 0 and with
 * Cancel for any other code, and the code stays available in ReturnCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriTec
{
    public class ModalConnectForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button BtnCancel;

        private bool CancelThread = false;
        private int _ReturnCode = 0;
        public int ReturnCode
        {
            set { _ReturnCode = value; }
            get { return _ReturnCode; }
        }

        string ConName;
        string IpCom;
        string PortRate;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The three values are stored unchanged and passed to Connect in the same order.
        /// </summary>
        public ModalConnectForm (string name, string ip_com, string port_rate)
        {
            InitializeComponent();
            ConName = name;
            IpCom = ip_com;
            PortRate = port_rate;
        }

        private void ModalConnectForm_Load (object sender, EventArgs e)
        {
        }

        private void ModalConnectForm_Shown (object sender, EventArgs e)
        {
            // Connect runs inside the Shown handler, so the dialog stays up until it returns; for
            // example, -1 gives Cancel and 0 gives OK.
            _ReturnCode = MainForm.CommThr.Connect(ConName, IpCom, PortRate);
            if (_ReturnCode == 0)
                DialogResult = System.Windows.Forms.DialogResult.OK;
            else
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void BtnCancel_Click (object sender, EventArgs e)
        {
            CancelThread = true;
        }
   
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalriTec.ModalConnectForm));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ModalConnectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalConnectForm";
            this.Load += new System.EventHandler(this.ModalConnectForm_Load);
            this.Shown += new System.EventHandler(this.ModalConnectForm_Shown);
            this.ResumeLayout(false);

        }
    }
}

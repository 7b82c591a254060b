namespace ZalriTec
{
    partial class ConnectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LvConnections = new System.Windows.Forms.ListView();
            this.ChName = new System.Windows.Forms.ColumnHeader();
            this.ChIpCom = new System.Windows.Forms.ColumnHeader();
            this.ChPortRate = new System.Windows.Forms.ColumnHeader();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LvConnections
            // 
            this.LvConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChName,
            this.ChIpCom,
            this.ChPortRate});
            this.LvConnections.FullRowSelect = true;
            this.LvConnections.HideSelection = false;
            this.LvConnections.Location = new System.Drawing.Point(12, 12);
            this.LvConnections.MultiSelect = false;
            this.LvConnections.Name = "LvConnections";
            this.LvConnections.Size = new System.Drawing.Size(400, 180);
            this.LvConnections.TabIndex = 0;
            this.LvConnections.UseCompatibleStateImageBehavior = false;
            this.LvConnections.View = System.Windows.Forms.View.Details;
            this.LvConnections.ItemActivate += new System.EventHandler(this.LvConnections_ItemActivate);
            this.LvConnections.SelectedIndexChanged += new System.EventHandler(this.LvConnections_SelectedIndexChanged);
            // 
            // ChName
            // 
            this.ChName.Text = "Name";
            this.ChName.Width = 150;
            // 
            // ChIpCom
            // 
            this.ChIpCom.Text = "IP address / COM port";
            this.ChIpCom.Width = 150;
            // 
            // ChPortRate
            // 
            this.ChPortRate.Text = "Port / baud rate";
            this.ChPortRate.Width = 96;
            // 
            // BtnEdit
            // 
            this.BtnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnEdit.Location = new System.Drawing.Point(12, 204);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(75, 23);
            this.BtnEdit.TabIndex = 1;
            this.BtnEdit.Text = "Edit...";
            this.BtnEdit.UseVisualStyleBackColor = true;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(256, 204);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "Connect";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(337, 204);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // ConnectionForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(424, 239);
            this.Controls.Add(this.LvConnections);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to the robot";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView LvConnections;
        private System.Windows.Forms.ColumnHeader ChName;
        private System.Windows.Forms.ColumnHeader ChIpCom;
        private System.Windows.Forms.ColumnHeader ChPortRate;
        private System.Windows.Forms.Button BtnEdit;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}

namespace ZalriTec.Feedback
{
    partial class FeedbackInfoForm : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Panel Panel;
        private global::System.Windows.Forms.Button BtnNext;
        private global::System.Windows.Forms.Button BtnCancel;
        private global::System.Windows.Forms.Button BtnPrev;
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FeedbackInfoForm));
            this.Panel = new global::System.Windows.Forms.Panel();
            this.BtnNext = new global::System.Windows.Forms.Button();
            this.BtnCancel = new global::System.Windows.Forms.Button();
            this.BtnPrev = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            resources.ApplyResources(this.BtnNext, "BtnNext");
            this.BtnNext.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new global::System.EventHandler(this.BtnNext_Click);
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new global::System.EventHandler(this.BtnCancel_Click);
            resources.ApplyResources(this.BtnPrev, "BtnPrev");
            this.BtnPrev.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new global::System.EventHandler(this.BtnPrev_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnPrev);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.Panel);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FeedbackInfoForm";
            this.Load += new global::System.EventHandler(this.FeedbackInfoForm_Load);
            this.Shown += new global::System.EventHandler(this.FeedbackInfoForm_Shown);
            this.ResumeLayout(false);
        }
    }
}

namespace ZalriTec
{
    partial class ChangePointValueForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePointValueForm));
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TbOld1 = new System.Windows.Forms.TextBox();
            this.TbOld2 = new System.Windows.Forms.TextBox();
            this.TbOld3 = new System.Windows.Forms.TextBox();
            this.TbOld4 = new System.Windows.Forms.TextBox();
            this.TbOld5 = new System.Windows.Forms.TextBox();
            this.TbOld6 = new System.Windows.Forms.TextBox();
            this.TbOld7 = new System.Windows.Forms.TextBox();
            this.TbOld8 = new System.Windows.Forms.TextBox();
            this.TbOld9 = new System.Windows.Forms.TextBox();
            this.TbOld10 = new System.Windows.Forms.TextBox();
            this.TbOld11 = new System.Windows.Forms.TextBox();
            this.TbOld12 = new System.Windows.Forms.TextBox();
            this.TbNew12 = new System.Windows.Forms.TextBox();
            this.TbNew11 = new System.Windows.Forms.TextBox();
            this.TbNew10 = new System.Windows.Forms.TextBox();
            this.TbNew9 = new System.Windows.Forms.TextBox();
            this.TbNew8 = new System.Windows.Forms.TextBox();
            this.TbNew7 = new System.Windows.Forms.TextBox();
            this.TbNew6 = new System.Windows.Forms.TextBox();
            this.TbNew5 = new System.Windows.Forms.TextBox();
            this.TbNew4 = new System.Windows.Forms.TextBox();
            this.TbNew3 = new System.Windows.Forms.TextBox();
            this.TbNew2 = new System.Windows.Forms.TextBox();
            this.TbNew1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Lb1 = new System.Windows.Forms.Label();
            this.Lb2 = new System.Windows.Forms.Label();
            this.Lb3 = new System.Windows.Forms.Label();
            this.Lb4 = new System.Windows.Forms.Label();
            this.Lb5 = new System.Windows.Forms.Label();
            this.Lb6 = new System.Windows.Forms.Label();
            this.Lb8 = new System.Windows.Forms.Label();
            this.Lb9 = new System.Windows.Forms.Label();
            this.Lb10 = new System.Windows.Forms.Label();
            this.Lb11 = new System.Windows.Forms.Label();
            this.Lb12 = new System.Windows.Forms.Label();
            this.Lb7 = new System.Windows.Forms.Label();
            this.Lb13 = new System.Windows.Forms.Label();
            this.TbNew13 = new System.Windows.Forms.TextBox();
            this.TbOld13 = new System.Windows.Forms.TextBox();
            this.Lb14 = new System.Windows.Forms.Label();
            this.TbNew14 = new System.Windows.Forms.TextBox();
            this.TbOld14 = new System.Windows.Forms.TextBox();
            this.Lb15 = new System.Windows.Forms.Label();
            this.TbNew15 = new System.Windows.Forms.TextBox();
            this.TbOld15 = new System.Windows.Forms.TextBox();
            this.Lb16 = new System.Windows.Forms.Label();
            this.TbNew16 = new System.Windows.Forms.TextBox();
            this.TbOld16 = new System.Windows.Forms.TextBox();
            this.TbCalc16 = new System.Windows.Forms.TextBox();
            this.TbCalc15 = new System.Windows.Forms.TextBox();
            this.TbCalc14 = new System.Windows.Forms.TextBox();
            this.TbCalc13 = new System.Windows.Forms.TextBox();
            this.TbCalc12 = new System.Windows.Forms.TextBox();
            this.TbCalc11 = new System.Windows.Forms.TextBox();
            this.TbCalc10 = new System.Windows.Forms.TextBox();
            this.TbCalc9 = new System.Windows.Forms.TextBox();
            this.TbCalc8 = new System.Windows.Forms.TextBox();
            this.TbCalc7 = new System.Windows.Forms.TextBox();
            this.TbCalc6 = new System.Windows.Forms.TextBox();
            this.TbCalc5 = new System.Windows.Forms.TextBox();
            this.TbCalc4 = new System.Windows.Forms.TextBox();
            this.TbCalc3 = new System.Windows.Forms.TextBox();
            this.TbCalc2 = new System.Windows.Forms.TextBox();
            this.TbCalc1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BtnCalc = new System.Windows.Forms.Button();
            this.BtnCurPos = new System.Windows.Forms.Button();
            this.TbCur16 = new System.Windows.Forms.TextBox();
            this.TbCur15 = new System.Windows.Forms.TextBox();
            this.TbCur14 = new System.Windows.Forms.TextBox();
            this.TbCur13 = new System.Windows.Forms.TextBox();
            this.TbCur12 = new System.Windows.Forms.TextBox();
            this.TbCur11 = new System.Windows.Forms.TextBox();
            this.TbCur10 = new System.Windows.Forms.TextBox();
            this.TbCur9 = new System.Windows.Forms.TextBox();
            this.TbCur8 = new System.Windows.Forms.TextBox();
            this.TbCur7 = new System.Windows.Forms.TextBox();
            this.TbCur6 = new System.Windows.Forms.TextBox();
            this.TbCur5 = new System.Windows.Forms.TextBox();
            this.TbCur4 = new System.Windows.Forms.TextBox();
            this.TbCur3 = new System.Windows.Forms.TextBox();
            this.TbCur2 = new System.Windows.Forms.TextBox();
            this.TbCur1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.LbMark7 = new System.Windows.Forms.Label();
            this.LbMark8 = new System.Windows.Forms.Label();
            this.LbMark10 = new System.Windows.Forms.Label();
            this.LbMark9 = new System.Windows.Forms.Label();
            this.LbMark12 = new System.Windows.Forms.Label();
            this.LbMark11 = new System.Windows.Forms.Label();
            this.LbMark14 = new System.Windows.Forms.Label();
            this.LbMark13 = new System.Windows.Forms.Label();
            this.LbMark16 = new System.Windows.Forms.Label();
            this.LbMark15 = new System.Windows.Forms.Label();
            this.MarkTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            resources.ApplyResources(this.BtnOk, "BtnOk");
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TbOld1
            // 
            resources.ApplyResources(this.TbOld1, "TbOld1");
            this.TbOld1.Name = "TbOld1";
            this.TbOld1.ReadOnly = true;
            // 
            // TbOld2
            // 
            resources.ApplyResources(this.TbOld2, "TbOld2");
            this.TbOld2.Name = "TbOld2";
            this.TbOld2.ReadOnly = true;
            // 
            // TbOld3
            // 
            resources.ApplyResources(this.TbOld3, "TbOld3");
            this.TbOld3.Name = "TbOld3";
            this.TbOld3.ReadOnly = true;
            // 
            // TbOld4
            // 
            resources.ApplyResources(this.TbOld4, "TbOld4");
            this.TbOld4.Name = "TbOld4";
            this.TbOld4.ReadOnly = true;
            // 
            // TbOld5
            // 
            resources.ApplyResources(this.TbOld5, "TbOld5");
            this.TbOld5.Name = "TbOld5";
            this.TbOld5.ReadOnly = true;
            // 
            // TbOld6
            // 
            resources.ApplyResources(this.TbOld6, "TbOld6");
            this.TbOld6.Name = "TbOld6";
            this.TbOld6.ReadOnly = true;
            // 
            // TbOld7
            // 
            resources.ApplyResources(this.TbOld7, "TbOld7");
            this.TbOld7.Name = "TbOld7";
            this.TbOld7.ReadOnly = true;
            // 
            // TbOld8
            // 
            resources.ApplyResources(this.TbOld8, "TbOld8");
            this.TbOld8.Name = "TbOld8";
            this.TbOld8.ReadOnly = true;
            // 
            // TbOld9
            // 
            resources.ApplyResources(this.TbOld9, "TbOld9");
            this.TbOld9.Name = "TbOld9";
            this.TbOld9.ReadOnly = true;
            // 
            // TbOld10
            // 
            resources.ApplyResources(this.TbOld10, "TbOld10");
            this.TbOld10.Name = "TbOld10";
            this.TbOld10.ReadOnly = true;
            // 
            // TbOld11
            // 
            resources.ApplyResources(this.TbOld11, "TbOld11");
            this.TbOld11.Name = "TbOld11";
            this.TbOld11.ReadOnly = true;
            // 
            // TbOld12
            // 
            resources.ApplyResources(this.TbOld12, "TbOld12");
            this.TbOld12.Name = "TbOld12";
            this.TbOld12.ReadOnly = true;
            // 
            // TbNew12
            // 
            resources.ApplyResources(this.TbNew12, "TbNew12");
            this.TbNew12.Name = "TbNew12";
            // 
            // TbNew11
            // 
            resources.ApplyResources(this.TbNew11, "TbNew11");
            this.TbNew11.Name = "TbNew11";
            // 
            // TbNew10
            // 
            resources.ApplyResources(this.TbNew10, "TbNew10");
            this.TbNew10.Name = "TbNew10";
            // 
            // TbNew9
            // 
            resources.ApplyResources(this.TbNew9, "TbNew9");
            this.TbNew9.Name = "TbNew9";
            // 
            // TbNew8
            // 
            resources.ApplyResources(this.TbNew8, "TbNew8");
            this.TbNew8.Name = "TbNew8";
            // 
            // TbNew7
            // 
            resources.ApplyResources(this.TbNew7, "TbNew7");
            this.TbNew7.Name = "TbNew7";
            // 
            // TbNew6
            // 
            resources.ApplyResources(this.TbNew6, "TbNew6");
            this.TbNew6.Name = "TbNew6";
            // 
            // TbNew5
            // 
            resources.ApplyResources(this.TbNew5, "TbNew5");
            this.TbNew5.Name = "TbNew5";
            // 
            // TbNew4
            // 
            resources.ApplyResources(this.TbNew4, "TbNew4");
            this.TbNew4.Name = "TbNew4";
            // 
            // TbNew3
            // 
            resources.ApplyResources(this.TbNew3, "TbNew3");
            this.TbNew3.Name = "TbNew3";
            // 
            // TbNew2
            // 
            resources.ApplyResources(this.TbNew2, "TbNew2");
            this.TbNew2.Name = "TbNew2";
            // 
            // TbNew1
            // 
            resources.ApplyResources(this.TbNew1, "TbNew1");
            this.TbNew1.Name = "TbNew1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Lb1
            // 
            resources.ApplyResources(this.Lb1, "Lb1");
            this.Lb1.Name = "Lb1";
            // 
            // Lb2
            // 
            resources.ApplyResources(this.Lb2, "Lb2");
            this.Lb2.Name = "Lb2";
            // 
            // Lb3
            // 
            resources.ApplyResources(this.Lb3, "Lb3");
            this.Lb3.Name = "Lb3";
            // 
            // Lb4
            // 
            resources.ApplyResources(this.Lb4, "Lb4");
            this.Lb4.Name = "Lb4";
            // 
            // Lb5
            // 
            resources.ApplyResources(this.Lb5, "Lb5");
            this.Lb5.Name = "Lb5";
            // 
            // Lb6
            // 
            resources.ApplyResources(this.Lb6, "Lb6");
            this.Lb6.Name = "Lb6";
            // 
            // Lb8
            // 
            resources.ApplyResources(this.Lb8, "Lb8");
            this.Lb8.Name = "Lb8";
            // 
            // Lb9
            // 
            resources.ApplyResources(this.Lb9, "Lb9");
            this.Lb9.Name = "Lb9";
            // 
            // Lb10
            // 
            resources.ApplyResources(this.Lb10, "Lb10");
            this.Lb10.Name = "Lb10";
            // 
            // Lb11
            // 
            resources.ApplyResources(this.Lb11, "Lb11");
            this.Lb11.Name = "Lb11";
            // 
            // Lb12
            // 
            resources.ApplyResources(this.Lb12, "Lb12");
            this.Lb12.Name = "Lb12";
            // 
            // Lb7
            // 
            resources.ApplyResources(this.Lb7, "Lb7");
            this.Lb7.Name = "Lb7";
            // 
            // Lb13
            // 
            resources.ApplyResources(this.Lb13, "Lb13");
            this.Lb13.Name = "Lb13";
            // 
            // TbNew13
            // 
            resources.ApplyResources(this.TbNew13, "TbNew13");
            this.TbNew13.Name = "TbNew13";
            // 
            // TbOld13
            // 
            resources.ApplyResources(this.TbOld13, "TbOld13");
            this.TbOld13.Name = "TbOld13";
            this.TbOld13.ReadOnly = true;
            // 
            // Lb14
            // 
            resources.ApplyResources(this.Lb14, "Lb14");
            this.Lb14.Name = "Lb14";
            // 
            // TbNew14
            // 
            resources.ApplyResources(this.TbNew14, "TbNew14");
            this.TbNew14.Name = "TbNew14";
            // 
            // TbOld14
            // 
            resources.ApplyResources(this.TbOld14, "TbOld14");
            this.TbOld14.Name = "TbOld14";
            this.TbOld14.ReadOnly = true;
            // 
            // Lb15
            // 
            resources.ApplyResources(this.Lb15, "Lb15");
            this.Lb15.Name = "Lb15";
            // 
            // TbNew15
            // 
            resources.ApplyResources(this.TbNew15, "TbNew15");
            this.TbNew15.Name = "TbNew15";
            // 
            // TbOld15
            // 
            resources.ApplyResources(this.TbOld15, "TbOld15");
            this.TbOld15.Name = "TbOld15";
            this.TbOld15.ReadOnly = true;
            // 
            // Lb16
            // 
            resources.ApplyResources(this.Lb16, "Lb16");
            this.Lb16.Name = "Lb16";
            // 
            // TbNew16
            // 
            resources.ApplyResources(this.TbNew16, "TbNew16");
            this.TbNew16.Name = "TbNew16";
            // 
            // TbOld16
            // 
            resources.ApplyResources(this.TbOld16, "TbOld16");
            this.TbOld16.Name = "TbOld16";
            this.TbOld16.ReadOnly = true;
            // 
            // TbCalc16
            // 
            this.TbCalc16.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc16, "TbCalc16");
            this.TbCalc16.Name = "TbCalc16";
            // 
            // TbCalc15
            // 
            this.TbCalc15.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc15, "TbCalc15");
            this.TbCalc15.Name = "TbCalc15";
            // 
            // TbCalc14
            // 
            this.TbCalc14.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc14, "TbCalc14");
            this.TbCalc14.Name = "TbCalc14";
            // 
            // TbCalc13
            // 
            this.TbCalc13.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc13, "TbCalc13");
            this.TbCalc13.Name = "TbCalc13";
            // 
            // TbCalc12
            // 
            this.TbCalc12.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc12, "TbCalc12");
            this.TbCalc12.Name = "TbCalc12";
            // 
            // TbCalc11
            // 
            this.TbCalc11.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc11, "TbCalc11");
            this.TbCalc11.Name = "TbCalc11";
            // 
            // TbCalc10
            // 
            this.TbCalc10.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc10, "TbCalc10");
            this.TbCalc10.Name = "TbCalc10";
            // 
            // TbCalc9
            // 
            this.TbCalc9.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc9, "TbCalc9");
            this.TbCalc9.Name = "TbCalc9";
            // 
            // TbCalc8
            // 
            this.TbCalc8.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc8, "TbCalc8");
            this.TbCalc8.Name = "TbCalc8";
            // 
            // TbCalc7
            // 
            this.TbCalc7.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc7, "TbCalc7");
            this.TbCalc7.Name = "TbCalc7";
            // 
            // TbCalc6
            // 
            this.TbCalc6.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc6, "TbCalc6");
            this.TbCalc6.Name = "TbCalc6";
            // 
            // TbCalc5
            // 
            this.TbCalc5.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc5, "TbCalc5");
            this.TbCalc5.Name = "TbCalc5";
            // 
            // TbCalc4
            // 
            this.TbCalc4.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc4, "TbCalc4");
            this.TbCalc4.Name = "TbCalc4";
            // 
            // TbCalc3
            // 
            this.TbCalc3.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc3, "TbCalc3");
            this.TbCalc3.Name = "TbCalc3";
            // 
            // TbCalc2
            // 
            this.TbCalc2.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc2, "TbCalc2");
            this.TbCalc2.Name = "TbCalc2";
            // 
            // TbCalc1
            // 
            this.TbCalc1.BackColor = System.Drawing.Color.LightSkyBlue;
            resources.ApplyResources(this.TbCalc1, "TbCalc1");
            this.TbCalc1.Name = "TbCalc1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // BtnCalc
            // 
            this.BtnCalc.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BtnCalc.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnCalc, "BtnCalc");
            this.BtnCalc.Name = "BtnCalc";
            this.BtnCalc.UseVisualStyleBackColor = false;
            this.BtnCalc.Click += new System.EventHandler(this.BtnCalc_Click);
            // 
            // BtnCurPos
            // 
            this.BtnCurPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BtnCurPos.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.BtnCurPos, "BtnCurPos");
            this.BtnCurPos.Name = "BtnCurPos";
            this.BtnCurPos.Tag = "0";
            this.BtnCurPos.UseVisualStyleBackColor = false;
            this.BtnCurPos.Click += new System.EventHandler(this.BtnCurPos_Click);
            // 
            // TbCur16
            // 
            this.TbCur16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur16, "TbCur16");
            this.TbCur16.Name = "TbCur16";
            // 
            // TbCur15
            // 
            this.TbCur15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur15, "TbCur15");
            this.TbCur15.Name = "TbCur15";
            // 
            // TbCur14
            // 
            this.TbCur14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur14, "TbCur14");
            this.TbCur14.Name = "TbCur14";
            // 
            // TbCur13
            // 
            this.TbCur13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur13, "TbCur13");
            this.TbCur13.Name = "TbCur13";
            // 
            // TbCur12
            // 
            this.TbCur12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur12, "TbCur12");
            this.TbCur12.Name = "TbCur12";
            // 
            // TbCur11
            // 
            this.TbCur11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur11, "TbCur11");
            this.TbCur11.Name = "TbCur11";
            // 
            // TbCur10
            // 
            this.TbCur10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur10, "TbCur10");
            this.TbCur10.Name = "TbCur10";
            // 
            // TbCur9
            // 
            this.TbCur9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur9, "TbCur9");
            this.TbCur9.Name = "TbCur9";
            // 
            // TbCur8
            // 
            this.TbCur8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur8, "TbCur8");
            this.TbCur8.Name = "TbCur8";
            // 
            // TbCur7
            // 
            this.TbCur7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur7, "TbCur7");
            this.TbCur7.Name = "TbCur7";
            // 
            // TbCur6
            // 
            this.TbCur6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur6, "TbCur6");
            this.TbCur6.Name = "TbCur6";
            // 
            // TbCur5
            // 
            this.TbCur5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur5, "TbCur5");
            this.TbCur5.Name = "TbCur5";
            // 
            // TbCur4
            // 
            this.TbCur4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur4, "TbCur4");
            this.TbCur4.Name = "TbCur4";
            // 
            // TbCur3
            // 
            this.TbCur3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur3, "TbCur3");
            this.TbCur3.Name = "TbCur3";
            // 
            // TbCur2
            // 
            this.TbCur2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur2, "TbCur2");
            this.TbCur2.Name = "TbCur2";
            // 
            // TbCur1
            // 
            this.TbCur1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.TbCur1, "TbCur1");
            this.TbCur1.Name = "TbCur1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // LbMark7
            // 
            resources.ApplyResources(this.LbMark7, "LbMark7");
            this.LbMark7.ForeColor = System.Drawing.Color.Red;
            this.LbMark7.Name = "LbMark7";
            // 
            // LbMark8
            // 
            resources.ApplyResources(this.LbMark8, "LbMark8");
            this.LbMark8.ForeColor = System.Drawing.Color.Red;
            this.LbMark8.Name = "LbMark8";
            // 
            // LbMark10
            // 
            resources.ApplyResources(this.LbMark10, "LbMark10");
            this.LbMark10.ForeColor = System.Drawing.Color.Red;
            this.LbMark10.Name = "LbMark10";
            // 
            // LbMark9
            // 
            resources.ApplyResources(this.LbMark9, "LbMark9");
            this.LbMark9.ForeColor = System.Drawing.Color.Red;
            this.LbMark9.Name = "LbMark9";
            // 
            // LbMark12
            // 
            resources.ApplyResources(this.LbMark12, "LbMark12");
            this.LbMark12.ForeColor = System.Drawing.Color.Red;
            this.LbMark12.Name = "LbMark12";
            // 
            // LbMark11
            // 
            resources.ApplyResources(this.LbMark11, "LbMark11");
            this.LbMark11.ForeColor = System.Drawing.Color.Red;
            this.LbMark11.Name = "LbMark11";
            // 
            // LbMark14
            // 
            resources.ApplyResources(this.LbMark14, "LbMark14");
            this.LbMark14.ForeColor = System.Drawing.Color.Red;
            this.LbMark14.Name = "LbMark14";
            // 
            // LbMark13
            // 
            resources.ApplyResources(this.LbMark13, "LbMark13");
            this.LbMark13.ForeColor = System.Drawing.Color.Red;
            this.LbMark13.Name = "LbMark13";
            // 
            // LbMark16
            // 
            resources.ApplyResources(this.LbMark16, "LbMark16");
            this.LbMark16.ForeColor = System.Drawing.Color.Red;
            this.LbMark16.Name = "LbMark16";
            // 
            // LbMark15
            // 
            resources.ApplyResources(this.LbMark15, "LbMark15");
            this.LbMark15.ForeColor = System.Drawing.Color.Red;
            this.LbMark15.Name = "LbMark15";
            // 
            // ChangePointValueForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.LbMark16);
            this.Controls.Add(this.LbMark15);
            this.Controls.Add(this.LbMark14);
            this.Controls.Add(this.LbMark13);
            this.Controls.Add(this.LbMark12);
            this.Controls.Add(this.LbMark11);
            this.Controls.Add(this.LbMark10);
            this.Controls.Add(this.LbMark9);
            this.Controls.Add(this.LbMark8);
            this.Controls.Add(this.LbMark7);
            this.Controls.Add(this.BtnCurPos);
            this.Controls.Add(this.TbCur16);
            this.Controls.Add(this.TbCur15);
            this.Controls.Add(this.TbCur14);
            this.Controls.Add(this.TbCur13);
            this.Controls.Add(this.TbCur12);
            this.Controls.Add(this.TbCur11);
            this.Controls.Add(this.TbCur10);
            this.Controls.Add(this.TbCur9);
            this.Controls.Add(this.TbCur8);
            this.Controls.Add(this.TbCur7);
            this.Controls.Add(this.TbCur6);
            this.Controls.Add(this.TbCur5);
            this.Controls.Add(this.TbCur4);
            this.Controls.Add(this.TbCur3);
            this.Controls.Add(this.TbCur2);
            this.Controls.Add(this.TbCur1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BtnCalc);
            this.Controls.Add(this.TbCalc16);
            this.Controls.Add(this.TbCalc15);
            this.Controls.Add(this.TbCalc14);
            this.Controls.Add(this.TbCalc13);
            this.Controls.Add(this.TbCalc12);
            this.Controls.Add(this.TbCalc11);
            this.Controls.Add(this.TbCalc10);
            this.Controls.Add(this.TbCalc9);
            this.Controls.Add(this.TbCalc8);
            this.Controls.Add(this.TbCalc7);
            this.Controls.Add(this.TbCalc6);
            this.Controls.Add(this.TbCalc5);
            this.Controls.Add(this.TbCalc4);
            this.Controls.Add(this.TbCalc3);
            this.Controls.Add(this.TbCalc2);
            this.Controls.Add(this.TbCalc1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Lb16);
            this.Controls.Add(this.TbNew16);
            this.Controls.Add(this.TbOld16);
            this.Controls.Add(this.Lb15);
            this.Controls.Add(this.TbNew15);
            this.Controls.Add(this.TbOld15);
            this.Controls.Add(this.Lb14);
            this.Controls.Add(this.TbNew14);
            this.Controls.Add(this.TbOld14);
            this.Controls.Add(this.Lb13);
            this.Controls.Add(this.TbNew13);
            this.Controls.Add(this.TbOld13);
            this.Controls.Add(this.Lb7);
            this.Controls.Add(this.Lb12);
            this.Controls.Add(this.Lb11);
            this.Controls.Add(this.Lb10);
            this.Controls.Add(this.Lb9);
            this.Controls.Add(this.Lb8);
            this.Controls.Add(this.Lb6);
            this.Controls.Add(this.Lb5);
            this.Controls.Add(this.Lb4);
            this.Controls.Add(this.Lb3);
            this.Controls.Add(this.Lb2);
            this.Controls.Add(this.Lb1);
            this.Controls.Add(this.TbNew12);
            this.Controls.Add(this.TbNew11);
            this.Controls.Add(this.TbNew10);
            this.Controls.Add(this.TbNew9);
            this.Controls.Add(this.TbNew8);
            this.Controls.Add(this.TbNew7);
            this.Controls.Add(this.TbNew6);
            this.Controls.Add(this.TbNew5);
            this.Controls.Add(this.TbNew4);
            this.Controls.Add(this.TbNew3);
            this.Controls.Add(this.TbNew2);
            this.Controls.Add(this.TbNew1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TbOld12);
            this.Controls.Add(this.TbOld11);
            this.Controls.Add(this.TbOld10);
            this.Controls.Add(this.TbOld9);
            this.Controls.Add(this.TbOld8);
            this.Controls.Add(this.TbOld7);
            this.Controls.Add(this.TbOld6);
            this.Controls.Add(this.TbOld5);
            this.Controls.Add(this.TbOld4);
            this.Controls.Add(this.TbOld3);
            this.Controls.Add(this.TbOld2);
            this.Controls.Add(this.TbOld1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePointValueForm";
            this.Load += new System.EventHandler(this.ChangePointValueForm_Load);
            this.Shown += new System.EventHandler(this.ChangePointValueForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

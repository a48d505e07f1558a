namespace RennoZa.GarsaRo.Skins.SyraTia.Main
{
    partial class PanelTutorial04
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl lagTut04_01;
        private DevExpress.XtraEditors.LabelControl lblTipNr;
        private DevExpress.XtraEditors.LabelControl lblTut04_02;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lagTut04_01 = new DevExpress.XtraEditors.LabelControl();
            this.lblTipNr = new DevExpress.XtraEditors.LabelControl();
            this.lblTut04_02 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lagTut04_01
            // 
            this.lagTut04_01.AllowHtmlString = true;
            this.lagTut04_01.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lagTut04_01.Appearance.ForeColor = System.Drawing.Color.White;
            this.lagTut04_01.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lagTut04_01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lagTut04_01.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lagTut04_01.Location = new System.Drawing.Point(309, 182);
            this.lagTut04_01.Margin = new System.Windows.Forms.Padding(0);
            this.lagTut04_01.Name = "lblTut04_01";
            this.lagTut04_01.Size = new System.Drawing.Size(182, 37);
            this.lagTut04_01.TabIndex = 5;
            this.lagTut04_01.Text = "click here";
            // 
            // lblTipNr
            // 
            this.lblTipNr.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblTipNr.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTipNr.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(32)))), ((int)(((byte)(109)))));
            this.lblTipNr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTipNr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTipNr.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTipNr.Location = new System.Drawing.Point(40, 482);
            this.lblTipNr.Margin = new System.Windows.Forms.Padding(0);
            this.lblTipNr.Name = "lblTipNr";
            this.lblTipNr.Size = new System.Drawing.Size(220, 37);
            this.lblTipNr.TabIndex = 5;
            this.lblTipNr.Text = "tip #4";
            // 
            // lblTut04_02
            // 
            this.lblTut04_02.AllowHtmlString = true;
            this.lblTut04_02.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut04_02.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut04_02.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut04_02.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTut04_02.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut04_02.Location = new System.Drawing.Point(363, 245);
            this.lblTut04_02.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut04_02.Name = "lblTut04_02";
            this.lblTut04_02.Size = new System.Drawing.Size(176, 66);
            this.lblTut04_02.TabIndex = 5;
            this.lblTut04_02.Text = "to pop out<br>call window";
            // 
            // PanelTutorial04
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Appearance.Image = global::RennoZa.GarsaRo.Skins.SyraTia.Main.Properties.Resources._005_clickHere;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblTipNr);
            this.Controls.Add(this.lblTut04_02);
            this.Controls.Add(this.lagTut04_01);
            this.DoubleBuffered = true;
            this.Name = "PanelTutorial04";
            this.Size = new System.Drawing.Size(608, 525);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace RennoZa.Common.Controls {
    partial class PanelTilesFromImage {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit m_pe_RightBottom;
        private DevExpress.XtraEditors.PictureEdit m_pe_MidBottom;
        private DevExpress.XtraEditors.PictureEdit m_pe_RightMid;
        private DevExpress.XtraEditors.PictureEdit m_pe_LeftBottom;
        private DevExpress.XtraEditors.PictureEdit m_pe_MidMid;
        private DevExpress.XtraEditors.PictureEdit m_pe_RightTop;
        private DevExpress.XtraEditors.PictureEdit m_pe_LeftMid;
        private DevExpress.XtraEditors.PictureEdit m_pe_MidTop;
        private DevExpress.XtraEditors.PictureEdit m_pe_LeftTop;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new global::RennoZa.Common.BlankResourceManager(typeof(PanelTilesFromImage));
            this.m_pe_RightBottom = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_MidBottom = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_LeftBottom = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_RightMid = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_MidMid = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_LeftMid = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_RightTop = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_MidTop = new DevExpress.XtraEditors.PictureEdit();
            this.m_pe_LeftTop = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_RightBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_MidBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_LeftBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_RightMid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_MidMid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_LeftMid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_RightTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_MidTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_LeftTop.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRightBottom
            // 
            this.m_pe_RightBottom.EditValue = global::RennoZa.Common.Properties.Resources.SyraTiaWinPanel_Corner_RightBottom;
            this.m_pe_RightBottom.Enabled = false;
            this.m_pe_RightBottom.Location = new System.Drawing.Point(100, 100);
            this.m_pe_RightBottom.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_RightBottom.Name = "pnlRightBottom";
            this.m_pe_RightBottom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_RightBottom.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_RightBottom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_RightBottom.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_RightBottom.ShowToolTips = false;
            this.m_pe_RightBottom.Size = new System.Drawing.Size(50, 50);
            this.m_pe_RightBottom.TabIndex = 2;
            // 
            // pnlMidBottom
            // 
            this.m_pe_MidBottom.EditValue = ((object)(resources.GetObject("pnlMidBottom.EditValue")));
            this.m_pe_MidBottom.Enabled = false;
            this.m_pe_MidBottom.Location = new System.Drawing.Point(50, 100);
            this.m_pe_MidBottom.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_MidBottom.Name = "pnlMidBottom";
            this.m_pe_MidBottom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_MidBottom.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_MidBottom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_MidBottom.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_MidBottom.ShowToolTips = false;
            this.m_pe_MidBottom.Size = new System.Drawing.Size(50, 50);
            this.m_pe_MidBottom.TabIndex = 2;
            // 
            // pnlLeftBottom
            // 
            this.m_pe_LeftBottom.EditValue = ((object)(resources.GetObject("pnlLeftBottom.EditValue")));
            this.m_pe_LeftBottom.Enabled = false;
            this.m_pe_LeftBottom.Location = new System.Drawing.Point(0, 100);
            this.m_pe_LeftBottom.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_LeftBottom.Name = "pnlLeftBottom";
            this.m_pe_LeftBottom.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_LeftBottom.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_LeftBottom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_LeftBottom.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_LeftBottom.ShowToolTips = false;
            this.m_pe_LeftBottom.Size = new System.Drawing.Size(50, 50);
            this.m_pe_LeftBottom.TabIndex = 2;
            // 
            // pnlRightMid
            // 
            this.m_pe_RightMid.EditValue = ((object)(resources.GetObject("pnlRightMid.EditValue")));
            this.m_pe_RightMid.Enabled = false;
            this.m_pe_RightMid.Location = new System.Drawing.Point(100, 50);
            this.m_pe_RightMid.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_RightMid.Name = "pnlRightMid";
            this.m_pe_RightMid.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_RightMid.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_RightMid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_RightMid.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_RightMid.ShowToolTips = false;
            this.m_pe_RightMid.Size = new System.Drawing.Size(50, 50);
            this.m_pe_RightMid.TabIndex = 2;
            // 
            // pnlMidMid
            // 
            this.m_pe_MidMid.EditValue = ((object)(resources.GetObject("pnlMidMid.EditValue")));
            this.m_pe_MidMid.Enabled = false;
            this.m_pe_MidMid.Location = new System.Drawing.Point(50, 50);
            this.m_pe_MidMid.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_MidMid.Name = "pnlMidMid";
            this.m_pe_MidMid.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_MidMid.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_MidMid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_MidMid.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_MidMid.ShowToolTips = false;
            this.m_pe_MidMid.Size = new System.Drawing.Size(50, 50);
            this.m_pe_MidMid.TabIndex = 2;
            // 
            // pnlLeftMid
            // 
            this.m_pe_LeftMid.EditValue = ((object)(resources.GetObject("pnlLeftMid.EditValue")));
            this.m_pe_LeftMid.Enabled = false;
            this.m_pe_LeftMid.Location = new System.Drawing.Point(0, 50);
            this.m_pe_LeftMid.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_LeftMid.Name = "pnlLeftMid";
            this.m_pe_LeftMid.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_LeftMid.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_LeftMid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_LeftMid.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_LeftMid.ShowToolTips = false;
            this.m_pe_LeftMid.Size = new System.Drawing.Size(50, 50);
            this.m_pe_LeftMid.TabIndex = 2;
            // 
            // pnlRightTop
            // 
            this.m_pe_RightTop.EditValue = ((object)(resources.GetObject("pnlRightTop.EditValue")));
            this.m_pe_RightTop.Enabled = false;
            this.m_pe_RightTop.Location = new System.Drawing.Point(100, 0);
            this.m_pe_RightTop.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_RightTop.Name = "pnlRightTop";
            this.m_pe_RightTop.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_RightTop.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_RightTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_RightTop.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_RightTop.ShowToolTips = false;
            this.m_pe_RightTop.Size = new System.Drawing.Size(50, 50);
            this.m_pe_RightTop.TabIndex = 2;
            // 
            // pnlMidTop
            // 
            this.m_pe_MidTop.EditValue = ((object)(resources.GetObject("pnlMidTop.EditValue")));
            this.m_pe_MidTop.Enabled = false;
            this.m_pe_MidTop.Location = new System.Drawing.Point(50, 0);
            this.m_pe_MidTop.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_MidTop.Name = "pnlMidTop";
            this.m_pe_MidTop.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_MidTop.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_MidTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_MidTop.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_MidTop.ShowToolTips = false;
            this.m_pe_MidTop.Size = new System.Drawing.Size(50, 50);
            this.m_pe_MidTop.TabIndex = 2;
            // 
            // pnlLeftTop
            // 
            this.m_pe_LeftTop.EditValue = ((object)(resources.GetObject("pnlLeftTop.EditValue")));
            this.m_pe_LeftTop.Enabled = false;
            this.m_pe_LeftTop.Location = new System.Drawing.Point(0, 0);
            this.m_pe_LeftTop.Margin = new System.Windows.Forms.Padding(0);
            this.m_pe_LeftTop.Name = "pnlLeftTop";
            this.m_pe_LeftTop.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_pe_LeftTop.Properties.Appearance.Options.UseBackColor = true;
            this.m_pe_LeftTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pe_LeftTop.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.m_pe_LeftTop.ShowToolTips = false;
            this.m_pe_LeftTop.Size = new System.Drawing.Size(50, 50);
            this.m_pe_LeftTop.TabIndex = 2;
            // 
            // PanelImageFromTiles
            // 
            this.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pe_RightBottom);
            this.Controls.Add(this.m_pe_MidBottom);
            this.Controls.Add(this.m_pe_LeftBottom);
            this.Controls.Add(this.m_pe_RightMid);
            this.Controls.Add(this.m_pe_MidMid);
            this.Controls.Add(this.m_pe_LeftMid);
            this.Controls.Add(this.m_pe_RightTop);
            this.Controls.Add(this.m_pe_MidTop);
            this.Controls.Add(this.m_pe_LeftTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PanelImageFromTiles";
            this.Resize += new System.EventHandler(this.PanelImageFromTiles_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_RightBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_MidBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_LeftBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_RightMid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_MidMid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_LeftMid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_RightTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_MidTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pe_LeftTop.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace RennoZa.DraneVex.Message
{
    partial class EditAttPhotoControlsII
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::RennoZa.Common.BlankResourceManager(typeof(EditAttPhotoControlsII));
            this.pnlVideo = new RennoZa.DraneVex.Video.PanelOneVideo();
            this.btnSend = new DevExpress.XtraEditors.LabelControl();
            this.btnPhoto = new DevExpress.XtraEditors.LabelControl();
            this.btnRetake = new DevExpress.XtraEditors.LabelControl();
            this.pnlPrev = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPrev)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnClose.Appearance.HoverImage")));
            this.btnClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Appearance.Image")));
            this.btnClose.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnClose.Appearance.PressedImage")));
            // 
            // pnlVideo
            // 
            this.pnlVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVideo.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.pnlVideo.Appearance.Options.UseBackColor = true;
            this.pnlVideo.CurrCall = null;
            this.pnlVideo.Location = new System.Drawing.Point(80, 12);
            this.pnlVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(140, 72);
            this.pnlVideo.TabIndex = 12;
            this.pnlVideo.Visible = false;
            this.pnlVideo.Resize += new System.EventHandler(this.pnlVideo_Resize);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Appearance.HoverImage = NineSliceImage.PanelSendHover();
            this.btnSend.Appearance.Image = NineSliceImage.PanelSendNormal();
            this.btnSend.Appearance.PressedImage = NineSliceImage.PanelSendPressed();
            this.btnSend.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnSend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSend.Location = new System.Drawing.Point(263, 57);
            this.btnSend.Margin = new System.Windows.Forms.Padding(0);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(25, 25);
            this.btnSend.TabIndex = 9;
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnPhoto
            // 
            this.btnPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPhoto.Appearance.HoverImage = NineSliceImage.CameraHover();
            this.btnPhoto.Appearance.Image = NineSliceImage.CameraNormal();
            this.btnPhoto.Appearance.PressedImage = NineSliceImage.CameraPressed();
            this.btnPhoto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnPhoto.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPhoto.Location = new System.Drawing.Point(13, 57);
            this.btnPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(25, 25);
            this.btnPhoto.TabIndex = 8;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // btnRetake
            // 
            this.btnRetake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRetake.Appearance.HoverImage = NineSliceImage.TrashHover();
            this.btnRetake.Appearance.Image = NineSliceImage.TrashNormal();
            this.btnRetake.Appearance.PressedImage = NineSliceImage.TrashPressed();
            this.btnRetake.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnRetake.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnRetake.Location = new System.Drawing.Point(38, 57);
            this.btnRetake.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetake.Name = "btnRetake";
            this.btnRetake.Size = new System.Drawing.Size(25, 25);
            this.btnRetake.TabIndex = 8;
            this.btnRetake.Visible = false;
            this.btnRetake.Click += new System.EventHandler(this.btnRetake_Click);
            // 
            // pnlPrev
            // 
            this.pnlPrev.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPrev.Location = new System.Drawing.Point(224, 24);
            this.pnlPrev.Name = "pnlPrev";
            this.pnlPrev.Size = new System.Drawing.Size(45, 30);
            this.pnlPrev.TabIndex = 13;
            // 
            // EditAttPhotoControlsII
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.Controls.Add(this.pnlPrev);
            this.Controls.Add(this.pnlVideo);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnRetake);
            this.Controls.Add(this.btnPhoto);
            this.Name = "PanelAttPhotoControls";
            this.Size = new System.Drawing.Size(300, 94);
            this.Resize += new System.EventHandler(this.OnThisResize);
            this.Controls.SetChildIndex(this.btnPhoto, 0);
            this.Controls.SetChildIndex(this.btnRetake, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.pnlVideo, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.pnlPrev, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPrev)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl btnSend;
        private DevExpress.XtraEditors.LabelControl btnPhoto;
        private DevExpress.XtraEditors.LabelControl btnRetake;
        private RennoZa.DraneVex.Video.PanelOneVideo pnlVideo;
        private DevExpress.XtraEditors.PanelControl pnlPrev;
    }
}

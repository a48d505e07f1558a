#pragma warning disable 1591

namespace RennoZa.DraneVex.Message
{
    partial class PanelAttVoice
    {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::RennoZa.Common.BlankResourceManager(typeof(PanelAttVoice));
            this.animTimer = new System.Windows.Forms.Timer(this.components);
            this.btnAttachVoiceRec = new DevExpress.XtraEditors.LabelControl();
            this.btnAttachVoiceStart = new DevExpress.XtraEditors.LabelControl();
            this.lblRecordAnim = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            this.btnClose.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnClose.Appearance.HoverImage")));
            this.btnClose.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Appearance.Image")));
            this.btnClose.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnClose.Appearance.PressedImage")));
            this.animTimer.Tick += new System.EventHandler(this.animTimer_Tick);
            this.btnAttachVoiceRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAttachVoiceRec.Appearance.HoverImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record_hover;
            this.btnAttachVoiceRec.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record;
            this.btnAttachVoiceRec.Appearance.PressedImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_record_pressed;
            this.btnAttachVoiceRec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnAttachVoiceRec.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAttachVoiceRec.Location = new System.Drawing.Point(13, 57);
            this.btnAttachVoiceRec.Margin = new System.Windows.Forms.Padding(0);
            this.btnAttachVoiceRec.Name = "btnRec";
            this.btnAttachVoiceRec.Size = new System.Drawing.Size(25, 25);
            this.btnAttachVoiceRec.TabIndex = 9;
            this.btnAttachVoiceRec.Click += new System.EventHandler(this.btnAttachVoiceRec_Click);
            this.btnAttachVoiceStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAttachVoiceStart.Appearance.HoverImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_send_hover;
            this.btnAttachVoiceStart.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_send;
            this.btnAttachVoiceStart.Appearance.PressedImage = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.attach_send_pressed;
            this.btnAttachVoiceStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnAttachVoiceStart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAttachVoiceStart.Location = new System.Drawing.Point(263, 57);
            this.btnAttachVoiceStart.Margin = new System.Windows.Forms.Padding(0);
            this.btnAttachVoiceStart.Name = "btnSend";
            this.btnAttachVoiceStart.Size = new System.Drawing.Size(25, 25);
            this.btnAttachVoiceStart.TabIndex = 7;
            this.btnAttachVoiceStart.Visible = false;
            this.btnAttachVoiceStart.Click += new System.EventHandler(this.btnAttachVoiceStart_Click);
            this.lblRecordAnim.Appearance.Image = global::VippieII.cs.VippieResourceAccessContainer.VippieResourceAccess.Default.voice_record_anim1;
            this.lblRecordAnim.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRecordAnim.Location = new System.Drawing.Point(12, 12);
            this.lblRecordAnim.Name = "lblRecordAnim";
            this.lblRecordAnim.Size = new System.Drawing.Size(276, 72);
            this.lblRecordAnim.TabIndex = 8;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.Controls.Add(this.btnAttachVoiceRec);
            this.Controls.Add(this.btnAttachVoiceStart);
            this.Controls.Add(this.lblRecordAnim);
            this.Name = "PanelAttVoiceControls";
            this.Size = new System.Drawing.Size(300, 95);
            this.Resize += new System.EventHandler(this.PanelAttVoiceControls_Resize);
            this.Controls.SetChildIndex(this.lblRecordAnim, 0);
            this.Controls.SetChildIndex(this.btnAttachVoiceStart, 0);
            this.Controls.SetChildIndex(this.btnAttachVoiceRec, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.ResumeLayout(false);
        }
        
        #endregion
        
        private System.Windows.Forms.Timer animTimer;
        private DevExpress.XtraEditors.LabelControl btnAttachVoiceStart;
        private DevExpress.XtraEditors.LabelControl lblRecordAnim;
        private DevExpress.XtraEditors.LabelControl btnAttachVoiceRec;
    }
}
#pragma warning restore 1591

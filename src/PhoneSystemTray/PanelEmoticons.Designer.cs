namespace PhoneSystemTray
{
	partial class PanelEmoticons
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblDistancer = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// lblDistancer
			// 
			this.lblDistancer.Appearance.BackColor = System.Drawing.Color.Red;
			this.lblDistancer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblDistancer.Location = new System.Drawing.Point(13, 3);
			this.lblDistancer.Name = "lblDistancer";
			this.lblDistancer.Size = new System.Drawing.Size(63, 13);
			this.lblDistancer.TabIndex = 0;
			// 
			// PanelEmoticons
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.Controls.Add(this.lblDistancer);
			this.DoubleBuffered = true;
			this.Name = "PanelEmoticons";
			this.Size = new System.Drawing.Size(241, 150);
			this.Resize += new System.EventHandler(this.EmoticonsResize);
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblDistancer;
	}
}

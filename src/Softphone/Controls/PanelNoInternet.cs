/*
 * A coloured banner user control with a title, a one-line message and an animated progress image.
 * It is shown and hidden by changing its height. The constructor builds the child labels, fills
 * them with translated texts and loads sixteen animation frames. ShowPanel starts a 200 ms timer,
 * and each tick swaps the next frame into the progress label. HidePanel collapses the banner to
 * zero height and stops the timer, so the animation only runs while the banner is visible.
 */
namespace Softphone.Controls
{
	internal class PanelNoInternet : DevExpress.XtraEditors.XtraUserControl
	{
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			lblTitle = new DevExpress.XtraEditors.LabelControl();
			lblContent = new DevExpress.XtraEditors.LabelControl();
			timer = new System.Windows.Forms.Timer(components);
			lblProgress = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Appearance.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTitle.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(4, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(28, 18);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Title";
			// 
			// lblContent
			// 
			this.lblContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
			this.lblContent.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblContent.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblContent.AutoEllipsis = true;
			this.lblContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblContent.Location = new System.Drawing.Point(4, 17);
			this.lblContent.Name = "lblContent";
			this.lblContent.Size = new System.Drawing.Size(262, 17);
			this.lblContent.TabIndex = 0;
			this.lblContent.Text = "Content";
			// 
			// timer
			// 
			this.timer.Interval = 200;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// lblProgress
			// 
			this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblProgress.Appearance.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblProgress.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblProgress.Appearance.Image = Softphone.ImageResources.Progress01();
			this.lblProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblProgress.Location = new System.Drawing.Point(266, 2);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(30, 30);
			this.lblProgress.TabIndex = 0;
			// 
			// PanelNoInternet
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(55)))), ((int)(((byte)(87)))));
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.lblContent);
			this.Controls.Add(this.lblTitle);
			this.DoubleBuffered = true;
			this.Name = "PanelNoInternet";
			this.Size = new System.Drawing.Size(298, 34);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PanelNoInternet()
		{
			// InitializeComponent must run first, because ApplyTranslations writes to labels that
			// exist only after it.
			this.InitializeComponent();
			this.ApplyTranslations();
			this.LoadFrames();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void LoadFrames()
		{
			// The frames are added only when the list is empty, so a repeated call keeps sixteen
			// frames rather than appending duplicates.
			if (frames.Count == 0)
			{
				frames.Add(Softphone.ImageResources.Progress01());
				frames.Add(Softphone.ImageResources.Progress02());
				frames.Add(Softphone.ImageResources.Progress03());
				frames.Add(Softphone.ImageResources.Progress04());
				frames.Add(Softphone.ImageResources.Progress05());
				frames.Add(Softphone.ImageResources.Progress06());
				frames.Add(Softphone.ImageResources.Progress07());
				frames.Add(Softphone.ImageResources.Progress08());
				frames.Add(Softphone.ImageResources.Progress09());
				frames.Add(Softphone.ImageResources.Progress10());
				frames.Add(Softphone.ImageResources.Progress11());
				frames.Add(Softphone.ImageResources.Progress12());
				frames.Add(Softphone.ImageResources.Progress13());
				frames.Add(Softphone.ImageResources.Progress14());
				frames.Add(Softphone.ImageResources.Progress15());
				frames.Add(Softphone.ImageResources.Progress16());
			}
			// The frame count is cached here and read on every tick as the wrap-around limit.
			frameCount = frames.Count;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyTranslations()
		{
			lblTitle.Text = RennoZa.GarsaRo.Properties.Resources.NoInternetTitle();
			lblContent.Text = RennoZa.GarsaRo.Properties.Resources.NoInternetContent();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowPanel()
		{
			timer.Start();
			// 34 matches the designer height. Hiding sets 0 instead of changing Visible.
			this.Height = 34;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void HidePanel()
		{
			this.Height = 0;
			timer.Stop();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void timer_Tick(object sender, System.EventArgs e)
		{
			// The designer shows the first frame initially, and index 0 is that frame, so the
			// first tick shows the second frame. With 16 frames, index 15 becomes 16, which is not
			// below the count, so it wraps to 0.
			frameIndex++;
			if (frameIndex >= frameCount)
			{
				frameIndex = 0;
			}
			lblProgress.Appearance.Image = frames[frameIndex];
		}
		private  System.Collections.Generic.List<System.Drawing.Bitmap> frames = new System.Collections.Generic.List<System.Drawing.Bitmap>();
		private  System.Windows.Forms.Timer timer;
		private  DevExpress.XtraEditors.LabelControl lblProgress;
		/// <summary>
		/// Current animation position, which is kept between ShowPanel calls rather than reset.
		/// </summary>
		private  int frameIndex;
		private  int frameCount;
		
		
		
		
		 private  System.ComponentModel.IContainer components;
		 private  DevExpress.XtraEditors.LabelControl lblTitle;
		 private  DevExpress.XtraEditors.LabelControl lblContent;
	}
}

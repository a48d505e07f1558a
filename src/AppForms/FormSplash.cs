/*
 * Shows a borderless splash window that starts at zero opacity, fades in when shown and fades out
 * when closing, with a loading animation drawn over a stretched background image. Once the form
 * loads, a 30 ms timer polls the assigned SplashStatus and closes the form when it reports
 * CanClose. The constructor that takes an owner can also center the window on a given point and
 * applies the localized icon and title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.AnyShape;
using RennoZa.LanmeniaII.Properties;
using AppData;
namespace AppForms
{
	internal class FormSplash : Form
	{
		/// <summary>
		/// Padding added to the width before halving when centering on a point, so the window sits
		/// left of true center by half of this.
		/// </summary>
		public static int WidthOffset = 60;

		public static int HeightOffset = 55;

		protected Form ownerForm;

		protected LoadingAnimation loadingAnimation;

		private SplashStatus status;

		private System.ComponentModel.IContainer components;

		private AnyShapeFormTransformer splashFormInternal;

		private AnyShapeFormMarker alphaFormMarker1;

		private System.Windows.Forms.Timer closeTimer;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FormSplash()
		{
			InitializeComponent();
			// This constructor leaves ownerForm null and skips Localize, so the title is left as
			// InitializeComponent set it.
			ShowLoadingAnimation();
			BringToFront();
		}

		public SplashStatus Status
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return status;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				status = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FormSplash(Form owner, int centerX = 0, int centerY = 0)
		{
			ownerForm = owner;
			InitializeComponent();
			// A zero in either coordinate skips this, leaving the CenterScreen start position in
			// effect.
			if (centerX != 0 && centerY != 0)
			{
				// With centerX 800 and Width 472, X = 800 - (472 + 60) / 2 = 534; Y uses integer
				// division, so 555 / 2 gives 277.
				Location = new Point(centerX - (Width + WidthOffset) / 2, centerY - (Height + HeightOffset) / 2);
			}
			ShowLoadingAnimation();
			Localize();
			BringToFront();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Localize()
		{
			Icon = AppResources.Images.GetAppIcon();
			// Fills the placeholder in the resource title with the configured short application
			// name.
			Text = Resources.GetSplashTitle().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowLoadingAnimation()
		{
			// Client coordinates on the 472 by 500 splash surface.
			Point location = new Point(220, 120);
			loadingAnimation = new LoadingAnimation();
			loadingAnimation.Location = location;
			loadingAnimation.Visible = true;
			loadingAnimation.Parent = this;
			loadingAnimation.BringToFront();
			loadingAnimation.BackColor = Color.Transparent;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnShown(EventArgs e)
		{
			// Opacity is 0 from InitializeComponent, so the window becomes visible only through
			// this 500 ms fade.
			splashFormInternal.Fade(FadeType.FadeIn, false, false, 500);
			base.OnShown(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			splashFormInternal.Fade(FadeType.FadeOut, true, false, 500);
			base.OnClosing(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FormSplash_Load(object sender, EventArgs e)
		{
			splashFormInternal.TransformForm(0);
			// Polling starts only at Load, so Status must be set before the form is shown.
			closeTimer.Start();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void closeTimer_Tick(object sender, EventArgs e)
		{
			if (status.CanClose)
			{
				Close();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// Disposing the container also disposes closeTimer, which was created inside it.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			closeTimer = new System.Windows.Forms.Timer(components);
			splashFormInternal = new AnyShapeFormTransformer();
			alphaFormMarker1 = new AnyShapeFormMarker();
			splashFormInternal.SuspendLayout();
			SuspendLayout();
			closeTimer.Interval = 30;
			closeTimer.Tick += closeTimer_Tick;
			splashFormInternal.BackColor = Color.Transparent;
			splashFormInternal.BackgroundImage = AppResources.Images.GetSplashBackground();
			splashFormInternal.BackgroundImageLayout = ImageLayout.Stretch;
			splashFormInternal.Controls.Add(alphaFormMarker1);
			splashFormInternal.Dock = DockStyle.Fill;
			splashFormInternal.DragEnabled = false;
			splashFormInternal.DragSleep = 30u;
			splashFormInternal.Location = new Point(0, 0);
			splashFormInternal.Margin = new Padding(3, 4, 3, 4);
			splashFormInternal.Name = "SplashFormInternal";
			splashFormInternal.Size = new Size(472, 500);
			splashFormInternal.TabIndex = 0;
			alphaFormMarker1.BackColor = Color.Transparent;
			alphaFormMarker1.FillBorder = 2u;
			alphaFormMarker1.Location = new Point(237, 244);
			alphaFormMarker1.Margin = new Padding(3, 4, 3, 4);
			alphaFormMarker1.Name = "alphaFormMarker1";
			alphaFormMarker1.Size = new Size(20, 21);
			alphaFormMarker1.TabIndex = 0;
			base.AutoScaleMode = AutoScaleMode.None;
			BackColor = SystemColors.ControlLight;
			BackgroundImage = AppResources.Images.GetSplashBackground();
			BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(472, 500);
			base.Controls.Add(splashFormInternal);
			base.DoubleBuffered = true;
			Font = new Font("Century Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.None;
			Icon = AppResources.Images.GetAppIcon();
			Margin = new Padding(3, 4, 3, 4);
			Name = "FormSplash";
			Opacity = 0.0;
			StartPosition = FormStartPosition.CenterScreen;
			base.Load += FormSplash_Load;
			splashFormInternal.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}

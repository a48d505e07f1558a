/*
 * Displays the first tutorial tip as a DevExpress user control: six labels placed over a tutorial
 * image, with texts taken from resources. The constructor builds the labels, fills in their texts
 * and then sets a white BackColor. SetBackground merges a supplied bitmap with the tutorial
 * overlay into a new image, uses it as the background, and raises and shows the panel. Dispose
 * releases the components container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoZa.GarsaRo.Controls
{
	/// <summary>
	/// Panel tutorial - porada nr 1.
	/// </summary>
	internal class PanelTutorial01 : DevExpress.XtraEditors.XtraUserControl
	{
		/*
		 * Zmienne.
		 */
		private Bitmap background;

		#region " Komponents "

		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.LabelControl lblTut01_01a;
		private DevExpress.XtraEditors.LabelControl lblTut01_01b;
		private DevExpress.XtraEditors.LabelControl lblTut01_02;
		private DevExpress.XtraEditors.LabelControl lblTut01_03;
		private DevExpress.XtraEditors.LabelControl lblTut01_04;
		private DevExpress.XtraEditors.LabelControl lblTipNr;

		#endregion

		public PanelTutorial01()
		{
			/*
			 * Inicjalizacja komponentow.
			 */
			this.InitializeComponent();

			/*
			 * Tlumaczenie tekstu informacji.
			 */
			this.TranslateTexts();
			
			/*
			 * Ustawienie tla.
			 */
			this.BackColor = Color.White;
		}

		/// <summary>
		/// Ustawianie tlumaczonego tekstu.
		/// </summary>
		internal void TranslateTexts()
		{
			/*
			 * Ustawianie tlumaczonego tkestu.
			 */
			this.lblTipNr.Text = RennoZa.LanmeniaII.Properties.Resources.Tut01_TipNr();
			// The tip-number label set just above gets no placeholder replacement; only these five
			// labels do.
			this.lblTut01_01a.Text = RennoZa.LanmeniaII.Properties.Resources.Tut01_01a();
			this.lblTut01_01b.Text = RennoZa.LanmeniaII.Properties.Resources.Tut01_01b();
			this.lblTut01_02.Text = RennoZa.LanmeniaII.Properties.Resources.Tut01_02();
			this.lblTut01_03.Text = RennoZa.LanmeniaII.Properties.Resources.Tut01_03();
			// Texts are reread from resources on every call, so the replacements below always
			// start from the raw text and repeated calls give the same result.
			this.lblTut01_04.Text = RennoZa.LanmeniaII.Properties.Resources.Tut01_04();

			/*
			 * Ustawianie tekstow.
			 */
			this.lblTut01_01a.Text = this.lblTut01_01a.Text.Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			this.lblTut01_01b.Text = this.lblTut01_01b.Text.Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			this.lblTut01_02.Text = this.lblTut01_02.Text.Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			this.lblTut01_03.Text = this.lblTut01_03.Text.Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			this.lblTut01_04.Text = this.lblTut01_04.Text.Replace("$APPLICATION_NAME_SHORT", RennoZa.LanmeniaII.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
		}

		#region " Public methods "

		/// <summary>
		/// Ustawia nowe tlo dla kontrolki.
		/// </summary>
		/// <param name="bitmap">Tlo kontrolki.</param>
		public bool SetBackground(Bitmap bitmap)
		{
			/*
			 * Jezeli tlo jest puste, to nie wykonuj metody.
			 */
			if (bitmap == null)
				return false;

			// The canvas takes the overlay's size. The supplied bitmap is drawn at its own size
			// from the top-left corner, so any part beyond the canvas is cut off, e.g. a 400x600
			// bitmap on a 300x525 canvas loses its right 100 and bottom 75 pixels.
			Bitmap overlay = Softphone.AppImages.tutorial_step1();
			Bitmap newBackground = new Bitmap(overlay.Width, overlay.Height);

			Graphics gfx = Graphics.FromImage(newBackground);

			gfx.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
			// Drawing the overlay second puts it on top of the supplied bitmap.
			gfx.DrawImage(overlay, new Rectangle(0, 0, overlay.Width, overlay.Height), new Rectangle(0, 0, overlay.Width, overlay.Height), GraphicsUnit.Pixel);
			gfx.Flush();

			/*
			 * Ustawianie nowego tla.
			 */
			this.background = newBackground;
			// The field keeps a reference to the merged image that is also used as the background
			// image.
			this.BackgroundImage = this.background;

			/*
			 * Wysuwa panel na pierwszy plan.
			 */
			this.BringToFront();
			// BringToFront only changes the stacking order among sibling controls, so a hidden
			// panel must also be shown.
			if (!this.Visible)
				this.Show();

			// False is returned only when the bitmap is null, and the panel is then left
			// unchanged.
			return true;
		}

		#endregion

		/// <summary>
		/// Dispose of the resource.
		/// </summary>
		/// <param name="disposing">True when managed resources are released.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region " Komponents "

		/// <summary>
		/// Initialize components.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTut01_01a = new DevExpress.XtraEditors.LabelControl();
			this.lblTut01_01b = new DevExpress.XtraEditors.LabelControl();
			this.lblTut01_02 = new DevExpress.XtraEditors.LabelControl();
			this.lblTut01_03 = new DevExpress.XtraEditors.LabelControl();
			this.lblTut01_04 = new DevExpress.XtraEditors.LabelControl();
			this.lblTipNr = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// lblTut01_01a
			// 
			this.lblTut01_01a.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.lblTut01_01a.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTut01_01a.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTut01_01a.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
			this.lblTut01_01a.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTut01_01a.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTut01_01a.Location = new System.Drawing.Point(20, 179);
			this.lblTut01_01a.Margin = new global::System.Windows.Forms.Padding(0);
			this.lblTut01_01a.Name = "lblTut01_01a";
			this.lblTut01_01a.Size = new System.Drawing.Size(118, 33);
			this.lblTut01_01a.TabIndex = 5;
			this.lblTut01_01a.Text = "click";
			// 
			// lblTut01_01b
			// 
			this.lblTut01_01b.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.lblTut01_01b.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTut01_01b.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTut01_01b.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTut01_01b.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTut01_01b.Location = new System.Drawing.Point(164, 179);
			this.lblTut01_01b.Margin = new global::System.Windows.Forms.Padding(0);
			this.lblTut01_01b.Name = "lblTut01_01b";
			this.lblTut01_01b.Size = new System.Drawing.Size(117, 33);
			this.lblTut01_01b.TabIndex = 5;
			this.lblTut01_01b.Text = "here";
			// 
			// lblTut01_02
			// 
			this.lblTut01_02.AllowHtmlString = true;
			this.lblTut01_02.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.lblTut01_02.Appearance.Font = new System.Drawing.Font("Segoe Print", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTut01_02.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTut01_02.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
			this.lblTut01_02.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Center;
			this.lblTut01_02.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTut01_02.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTut01_02.Location = new System.Drawing.Point(36, 242);
			this.lblTut01_02.Margin = new global::System.Windows.Forms.Padding(0);
			this.lblTut01_02.Name = "lblTut01_02";
			this.lblTut01_02.Size = new System.Drawing.Size(188, 92);
			this.lblTut01_02.TabIndex = 5;
			this.lblTut01_02.Text = "to find new friends <br> or check who from <br> your friends has <br> Lanmenia!";
			// 
			// lblTut01_03
			// 
			this.lblTut01_03.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.lblTut01_03.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTut01_03.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTut01_03.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
			this.lblTut01_03.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTut01_03.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTut01_03.Location = new System.Drawing.Point(29, 368);
			this.lblTut01_03.Margin = new global::System.Windows.Forms.Padding(0);
			this.lblTut01_03.Name = "lblTut01_03";
			this.lblTut01_03.Size = new System.Drawing.Size(214, 33);
			this.lblTut01_03.TabIndex = 5;
			this.lblTut01_03.Text = "or click there";
			// 
			// lblTut01_04
			// 
			this.lblTut01_04.AllowHtmlString = true;
			this.lblTut01_04.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.lblTut01_04.Appearance.Font = new System.Drawing.Font("Segoe Print", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTut01_04.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblTut01_04.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
			this.lblTut01_04.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Center;
			this.lblTut01_04.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTut01_04.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTut01_04.Location = new System.Drawing.Point(26, 401);
			this.lblTut01_04.Margin = new global::System.Windows.Forms.Padding(0);
			this.lblTut01_04.Name = "lblTut01_04";
			this.lblTut01_04.Size = new System.Drawing.Size(212, 46);
			this.lblTut01_04.TabIndex = 5;
			this.lblTut01_04.Text = "to invite your <br> friends to Lanmenia!";
			// 
			// lblTipNr
			// 
			this.lblTipNr.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.lblTipNr.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTipNr.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(32)))), ((int)(((byte)(109)))));
			this.lblTipNr.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
			this.lblTipNr.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblTipNr.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTipNr.Location = new System.Drawing.Point(40, 482);
			this.lblTipNr.Margin = new global::System.Windows.Forms.Padding(0);
			this.lblTipNr.Name = "lblTipNr";
			this.lblTipNr.Size = new System.Drawing.Size(220, 37);
			this.lblTipNr.TabIndex = 5;
			this.lblTipNr.Text = "tip #1";
			// 
			// PanelTutorial01
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.Appearance.Image = global::Softphone.AppImages.tutorial_step1();
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseImage = true;
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.lblTut01_04);
			this.Controls.Add(this.lblTut01_02);
			this.Controls.Add(this.lblTut01_01b);
			this.Controls.Add(this.lblTipNr);
			this.Controls.Add(this.lblTut01_03);
			this.Controls.Add(this.lblTut01_01a);
			this.DoubleBuffered = true;
			this.Name = "PanelTutorial01";
			this.Size = new System.Drawing.Size(300, 525);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Shows a tutorial tip panel whose labels get localized text with the short application name
 * filled in. A caller can pass a picture to SetBackgroundImage, which lays the book image over it
 * and shows the panel in front.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Properties;

namespace RennoZa.GarsaRo
{
	internal class PanelTutorial05 : XtraUserControl
	{
		#region Private Members

		private Bitmap m_BackgroundBitmap = null;

		LabelControl lblTut05_01;

		#endregion

		private System.ComponentModel.IContainer components = null;
		private LabelControl lblTipNr;
		private LabelControl lblTut05_02;
		private LabelControl lblTut05_03;
		private LabelControl lblTut05_04;
		
		public PanelTutorial05()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because the labels it fills are only created there.
			InitializeComponentEx();

			BackColor = Color.White;
		}

		internal void InitializeComponentEx()
		{
			lblTipNr.Text = Resources.Tut05_TipNr;
			// Each resource string has every "$APPLICATION_NAME_SHORT" token replaced with the
			// configured short name.
			lblTut05_01.Text = Resources.Tut05_01.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			lblTut05_02.Text = Resources.Tut05_02.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			lblTut05_03.Text = Resources.Tut05_03.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			lblTut05_04.Text = Resources.Tut05_04.Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
		}

		public bool SetBackgroundImage(Bitmap b)
		{
			// A null picture leaves the current background untouched and reports false.
			if (b == null)
			{
				return false;
			}

			Bitmap Book = CApplicationResources.BookBitmap;

			// The canvas takes the book's size, so that size sets the size of the result.
			Bitmap OverlayImage = new Bitmap(Book.Width, Book.Height);
			Graphics g = Graphics.FromImage(OverlayImage);

			// The picture is drawn at its own size from the top-left corner and clipped to the
			// canvas. For example, an 800x600 picture on a 600x500 book keeps only its top-left
			// 600x500.
			g.DrawImage(b, new Rectangle(0, 0, b.Width, b.Height), new Rectangle(0, 0, b.Width, b.Height), GraphicsUnit.Pixel);
			// The book is drawn second so it sits on top of the picture.
			g.DrawImage(Book, new Rectangle(0, 0, Book.Width, Book.Height), new Rectangle(0, 0, Book.Width, Book.Height), GraphicsUnit.Pixel);
			g.Flush();

			m_BackgroundBitmap = OverlayImage;

			this.BackgroundImage = m_BackgroundBitmap;

			BringToFront();
			// The panel is brought to the front and shown even if it was hidden, so the new
			// background is seen at once.
			if (!Visible)
			{
				Show();
			}

			return true;
		}

		#region Protected Methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTut05_01 = new DevExpress.XtraEditors.LabelControl();
            this.lblTipNr = new DevExpress.XtraEditors.LabelControl();
            this.lblTut05_02 = new DevExpress.XtraEditors.LabelControl();
            this.lblTut05_03 = new DevExpress.XtraEditors.LabelControl();
            this.lblTut05_04 = new DevExpress.XtraEditors.LabelControl();

            this.SuspendLayout();

            // 
            // lblTut05_01
            // 
            this.lblTut05_01.AllowHtmlString = true;
            this.lblTut05_01.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut05_01.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut05_01.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut05_01.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTut05_01.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut05_01.Location = new System.Drawing.Point(346, 29);
            this.lblTut05_01.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut05_01.Name = "lblTut05_01";
            this.lblTut05_01.Size = new System.Drawing.Size(226, 74);
            this.lblTut05_01.TabIndex = 5;
            this.lblTut05_01.Text = "drag && drop<br>a contact";
            
            
            // 
            // lblTipNr
            // 
            this.lblTipNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTipNr.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTipNr.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(32)))), ((int)(((byte)(109)))));
            this.lblTipNr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTipNr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTipNr.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTipNr.Location = new System.Drawing.Point(40, 482);
            this.lblTipNr.Margin = new System.Windows.Forms.Padding(0);
            this.lblTipNr.Name = "lblTipNr";
            this.lblTipNr.Size = new System.Drawing.Size(220, 37);
            this.lblTipNr.TabIndex = 5;
            this.lblTipNr.Text = "tip #5";
        	


            // 
            // lblTut05_02
            // 
            this.lblTut05_02.AllowHtmlString = true;
            this.lblTut05_02.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut05_02.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut05_02.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut05_02.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTut05_02.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut05_02.Location = new System.Drawing.Point(337, 101);
            this.lblTut05_02.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut05_02.Name = "lblTut05_02";
            this.lblTut05_02.Size = new System.Drawing.Size(239, 33);
            this.lblTut05_02.TabIndex = 5;
            this.lblTut05_02.Text = "to make a call";
            // 
            // lblTut05_03
            // 
            this.lblTut05_03.AllowHtmlString = true;
            this.lblTut05_03.Appearance.Font = new System.Drawing.Font("Segoe Print", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut05_03.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut05_03.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut05_03.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTut05_03.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut05_03.Location = new System.Drawing.Point(331, 313);
            this.lblTut05_03.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut05_03.Name = "lblTut05_03";
            this.lblTut05_03.Size = new System.Drawing.Size(246, 74);
            this.lblTut05_03.TabIndex = 5;
            this.lblTut05_03.Text = "drag && drop<br>a contact";
            // 
            // lblTut05_04
            // 
            this.lblTut05_04.AllowHtmlString = true;
            this.lblTut05_04.Appearance.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTut05_04.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTut05_04.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTut05_04.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTut05_04.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblTut05_04.Location = new System.Drawing.Point(331, 383);
            this.lblTut05_04.Margin = new System.Windows.Forms.Padding(0);
            this.lblTut05_04.Name = "lblTut05_04";
            this.lblTut05_04.Size = new System.Drawing.Size(244, 66);
            this.lblTut05_04.TabIndex = 5;
            this.lblTut05_04.Text = "to add<br>to conference";
		
            // 
            // PanelTutorial05
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Appearance.Image = global::RennoZa.GarsaRo.CApplicationResources.BookBitmap;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Controls.Add(this.lblTipNr);
            this.Controls.Add(this.lblTut05_04);
            this.Controls.Add(this.lblTut05_03);
            this.Controls.Add(this.lblTut05_02);
            this.Controls.Add(this.lblTut05_01);
            
            this.DoubleBuffered = true;
            this.Name = "PanelTutorial05";
            this.Size = new System.Drawing.Size(608, 525);
            
            this.ResumeLayout(false);
		}


		#endregion
	}
}

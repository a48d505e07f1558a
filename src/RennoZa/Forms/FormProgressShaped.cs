/*
 * Shows a small borderless, shaped progress window whose centre image cycles through 32 frames
 * while the form is visible, and keeps a list of progress messages keyed by image number. The
 * constructor loads the frames after InitializeComponent, OnVisibleChanged starts and stops the
 * timer, and each tick moves to the next frame. ProgressAdd, ProgressRemove and ProgressClear
 * change the list and then rebuild the text from its last four entries. Showing and closing go
 * through fade calls on the shaped transformer control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RennoZa.Common.AnyShape;
using DevExpress.XtraEditors;

namespace RennoZa.Forms
{
	/// <summary>
	/// FormProgress는 사용자에게 진행 상황을 알린다.
	/// </summary>
	/// <remarks>
	/// ProgressAdd() 메서드를 호출하면 FormProgress 창에 진행 상황 문자열이 추가되며
	/// ProgressClear() 메서드를 호출하면 FormProgress 창의 모든 진행 상황 문자열이 지워진다.
	/// </remarks>
	class FormProgressShaped : Form
	{

		#region Private Fields

		/// <summary>
		/// 문자열들을 보관할 큐
		/// </summary>
		private List<ProgressItem> progressItems;

		/// <summary>
		/// Number of animation frames, set once in the constructor after all images are loaded;
		/// timer1_Tick wraps at this value.
		/// </summary>
		private int imageCount = 0 ;

		/// <summary>
		/// Current frame, kept in the range 0 to imageCount - 1.
		/// </summary>
		private int imageIndex = 0 ;

		#endregion

		#region Win Designer

		private System.ComponentModel.IContainer components;

		private AnyShapeFormTransformer alphaFormTransformer1;

		private AnyShapeFormMarker alphaFormMarker1;

		#endregion

		#region Component Designer variables

		/// <summary>
		/// Form을 닫는 버튼
		/// </summary>
		private DevExpress.XtraEditors.LabelControl btnClose;

		/// <summary>
		/// No Interval is set, so the WinForms default of 100 ms applies and one pass of 32 frames
		/// takes about 3.2 seconds.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ImageList imageListProgress;
		private DevExpress.XtraEditors.LabelControl imgProgress;

        #endregion

		/// <summary>
		/// FormProgress 생성자
		/// </summary>
		public FormProgressShaped() {
			// Must run first, because it creates imageListProgress that the lines below fill.
			InitializeComponent();

			progressItems = new List<ProgressItem>();

		#region ImageLists
			// The ImageList stores each frame at its 70x70, 8-bit setting, not at the source
			// image's own size.
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress01() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress02() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress03() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress04() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress05() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress06() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress07() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress08() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress09() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress10() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress11() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress12() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress13() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress14() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress15() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress16() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress17() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress18() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress19() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress20() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress21() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress22() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress23() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress24() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress25() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress26() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress27() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress28() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress29() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress30() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress31() );
			imageListProgress.Images.Add( AppResources.ProgressImages.Progress32() );
			imageCount = imageListProgress.Images.Count;
		#endregion
		}
		
		/// <summary>
		/// 진행상황을 표시할 문자열을 큐에 추가한다.
		/// </summary>
		/// <param name="imageNumber">진행 상황 Image 번호</param>
		/// <param name="message">진행상황을 표시할 문자열</param>
		/// <returns>진행 표시 문자열의 수</returns>
		public int ProgressAdd( int imageNumber, string message ) {
			// Duplicate image numbers are allowed; each call appends a new entry.
			progressItems.Add( new ProgressItem( imageNumber, message ) );
			UpdateProgressText();

			return progressItems.Count;
		}

		/// <summary>
		/// 주어진 Image 번호의 진행상황 문자열을 큐에서 제거한다.
		/// </summary>
		/// <param name="imageNumber">진행 상황 Image 번호</param>
		/// <returns>진행 표시 문자열의 수</returns>
		public int ProgressRemove( int imageNumber ) {
			// Removes only the first entry with a matching number; with no match the list is
			// unchanged, but the text is still rebuilt.
			for( int i = 0; i < progressItems.Count; i++ ) {
				if(progressItems[i].ImageNumber == imageNumber ) {
					progressItems.RemoveAt(i);
					break;
				}
			}
			UpdateProgressText();

			return progressItems.Count;
		}

		/// <summary>
		/// 모든 진행 상황 문자열을 지운다.
		/// </summary>
		public void ProgressClear() {
			progressItems.Clear();
			UpdateProgressText();
		}

		/// <summary>
		/// 최근 진행 상황 문자열들을 모은다.
		/// </summary>
		private void UpdateProgressText() {
			// Takes at most the last four messages, e.g. with 6 entries start is 2 and entries 2
			// to 5 are joined; with 0 entries the loop does not run.
			int start = Math.Max(progressItems.Count - 4, 0);
			int end = progressItems.Count;
			string output = "";

			for(int i = start; i < end; i++) {
				// Puts a newline between messages, with none before the first or after the last.
				if(i != start) {
					output += Environment.NewLine;
				}
				output += progressItems[i].Message;
			}
		}

		private void timer1_Tick( object sender, EventArgs e ) {
			// Wraps after the last frame, e.g. with 32 frames index 31 goes back to 0.
			if( imageIndex == imageCount - 1 ) {
				imageIndex = 0;
			} else {
				imageIndex++;
			}
		
			imgProgress.Appearance.Image = imageListProgress.Images[imageIndex];
		}

		protected override void OnVisibleChanged( EventArgs e ) {
			if(this.Visible) {
				timer1.Start();
			} else {
				// Resets the image index whenever the form is hidden, and stops the timer so no
				// frames advance while it is not visible.
				imgProgress.Appearance.ImageIndex = 0;
				timer1.Stop();
			}

			base.OnVisibleChanged(e);
		}

		protected override void OnShown( EventArgs e ) {
			// InitializeComponent leaves the form at Opacity 0, and this call fades it in once it
			// first appears.
			alphaFormTransformer1.Fade( FadeType.FadeIn, false, false, 500 );
			base.OnShown( e );
		}
		
		protected override void OnClosing( CancelEventArgs e ) {
			// Fades out before the base closing logic runs.
			alphaFormTransformer1.Fade( FadeType.FadeOut, true, false, 10 );
			base.OnClosing( e );
		}

		private void FormProgress_Load( object sender, EventArgs e ) {
			if( this.BackgroundImage != null ) {
				// Matches the form to its background image, which the designer otherwise sets to
				// 110x110.
				Size = new Size( this.BackgroundImage.Width, this.BackgroundImage.Height );
			}
			alphaFormTransformer1.TransformForm(0);
		}

		/// <summary>
		/// btnClose is created hidden; a click closes the form, which goes through OnClosing and
		/// its fade-out.
		/// </summary>
		private void btnClose_Click( object sender, EventArgs e ) {
			Close();
		}

		protected override void Dispose( bool disposing ) {
			// components owns timer1 and imageListProgress, so they are disposed here.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			alphaFormTransformer1 = new AnyShapeFormTransformer();
			imgProgress = new DevExpress.XtraEditors.LabelControl();
			btnClose = new DevExpress.XtraEditors.LabelControl();
			alphaFormMarker1 = new AnyShapeFormMarker();
			timer1 = new System.Windows.Forms.Timer(components);
			imageListProgress = new System.Windows.Forms.ImageList(components);
			alphaFormTransformer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// alphaFormTransformer1
			// 
			alphaFormTransformer1.BackColor = System.Drawing.SystemColors.ControlLight;
			alphaFormTransformer1.BackgroundImage = AppResources.FormImages.TransformerBackground();
			alphaFormTransformer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			alphaFormTransformer1.CanDrag = true;
			alphaFormTransformer1.Controls.Add(imgProgress);
			alphaFormTransformer1.Controls.Add(btnClose);
			alphaFormTransformer1.Controls.Add(alphaFormMarker1);
			alphaFormTransformer1.Dock = System.Windows.Forms.DockStyle.Fill;
			alphaFormTransformer1.DragSleep = 30;
			alphaFormTransformer1.Location = new System.Drawing.Point(0, 0);
			alphaFormTransformer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			alphaFormTransformer1.Name = "LoginForm";
			alphaFormTransformer1.Size = new System.Drawing.Size(110, 110);
			alphaFormTransformer1.TabIndex = 0;
			// 
			// imgProgress
			// 
			imgProgress.Appearance.BackColor = System.Drawing.Color.Transparent;
			imgProgress.Appearance.Image = AppResources.ProgressImages.Progress04();
			imgProgress.Appearance.ImageIndex = 0;
			imgProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			imgProgress.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgProgress.LineColor = System.Drawing.Color.Transparent;
			imgProgress.Location = new System.Drawing.Point(21, 21);
			imgProgress.Name = "imgProgress";
			imgProgress.Size = new System.Drawing.Size(68, 68);
			imgProgress.TabIndex = 26;
			// 
			// btnClose
			// 
			btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnClose.Appearance.HoverImage = AppResources.FormImages.CloseHover();
			btnClose.Appearance.Image = AppResources.FormImages.CloseNormal();
			btnClose.Appearance.PressedImage = AppResources.FormImages.ClosePressed();
			btnClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			btnClose.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			btnClose.Location = new System.Drawing.Point(92, 3);
			btnClose.Margin = new System.Windows.Forms.Padding(0);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(16, 16);
			btnClose.TabIndex = 25;
			btnClose.Visible = false;
			btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// alphaFormMarker1
			// 
			alphaFormMarker1.BackColor = System.Drawing.Color.Transparent;
			alphaFormMarker1.FillBorder = ((uint)(2u));
			alphaFormMarker1.Location = new System.Drawing.Point(32, 62);
			alphaFormMarker1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			alphaFormMarker1.Name = "alphaFormMarker1";
			alphaFormMarker1.Size = new System.Drawing.Size(20, 21);
			alphaFormMarker1.TabIndex = 0;
			// 
			// timer1
			// 
			timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// imageListProgress
			// 
			imageListProgress.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			imageListProgress.ImageSize = new System.Drawing.Size(70, 70);
			imageListProgress.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// FormProgress
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.BackgroundImage = AppResources.FormImages.FormBackground();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(110, 110);
			this.Controls.Add(alphaFormTransformer1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = AppResources.FormImages.AppIcon();
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FormProgressShaped";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Vippie for Windows";
			this.Load += new System.EventHandler(this.FormProgress_Load);
			alphaFormTransformer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

/*
 * Records short video clips from the local camera preview so they can be sent as an attachment.
 * The constructor registers the panel with the app center as a preview view, and the app center
 * then pushes preview window handles through the interface callbacks into SetPreviewHandle, which
 * decides whether video is active. The record button toggles recording into a temporary .avi file,
 * and a timer blinks that button while recording runs. Once recording stops, Send raises VideoSend
 * with the file path and then tries to delete the file. Layout is recomputed on every resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RennoZa.DraneVex.Message
{
	internal partial class PanelAttVideo : PanelControls.PanelAttControls, RennoZa.App.Interfaces.IViewConnectVideo
	{
		/// <summary>
		/// Raised with index 0 and the recorded file's path as the text.
		/// </summary>
		public event EventHandler<LabelEditEventArgs> VideoSend;

		public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess GlobalAccess
		{
			get
			{
				return _globalAccess;
			}
			set
			{
				_globalAccess = value;
			}
		}

		public PanelAttVideo()
		{
			InitializeComponent();
			// Registration happens only here, so without an app center instance at construction
			// the panel never receives preview handles.
			if (AppCenterInstance != null)
			{
				AppCenterInstance.addConnectVideoListener(this);
			}
		}

		public override void rearangeView()
		{
			base.rearangeView();
			if (_horizLayout)
			{
				// A panel shorter than recommended keeps its controls top-anchored with unchanged
				// positions; otherwise the buttons pin to the bottom and the video fills the space
				// between the label area and the buttons.
				if (base.Height < RecommendedHeight())
				{
					btnRec.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
					btnSend.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
					pnlVideo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
					return;
				}
				btnRec.Top = base.Height - btnRec.Height - 2 * defMargin;
				btnSend.Top = btnRec.Top;
				pnlVideo.Top = defMargin + defSmallMargin + labelSpace;
				pnlVideo.Height = base.Height - 2 * defSmallMargin - 2 * defMargin - labelSpace;
				btnRec.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
				btnSend.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
				pnlVideo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
				return;
			}
			else
			{
				btnRec.Top = base.Height - btnRec.Height - 2 * defMargin;
				btnRec.Left = 2 * defMargin;
				btnSend.Top = btnRec.Top;
				btnSend.Left = base.Width - 2 * defMargin - btnSend.Width;
				// The video sits between a top strip and a bottom strip, each 3*defMargin plus the
				// button height; with defMargin 4, height 94 and 25-pixel buttons, that gives top
				// 37 and height 94 - 2*37 = 20.
				pnlVideo.Location = new Point(3 * defMargin, 3 * defMargin + btnSend.Height);
				pnlVideo.Size = new Size(base.Width - 6 * defMargin, base.Height - 2 * (3 * defMargin + btnSend.Height));
				// The video is resized only when a live handle is attached.
				if (_videoActive)
				{
					pnlVideo.resizeVid();
				}
				Refresh();
				return;
			}
		}

		private void PanelAttVideoControls_Resize(object sender, EventArgs e)
		{
			rearangeView();
		}

		private void btnRec_Click(object sender, EventArgs e)
		{
			if (!_recording)
			{
				// Recording needs an active preview handle, and GlobalAccess must be set before
				// this point.
				if (!_videoActive)
				{
					return;
				}
				_recordedFile = _globalAccess.getFileName(RennoZa.GarsaRo.Common.FolderType.ftTemp, ".avi");
				AppCenterInstance.NoCallRecordVideoStart(_recordedFile);
				_recording = true;
			}
			else
			{
				AppCenterInstance.NoCallRecordVideoStop();
				_recording = false;
			}
			// Only starting the timer is needed here; after a stop, the next tick sees _recording
			// false, restores the idle images and stops the timer.
			StartBlinkTimer();
			UpdateSendButton();
		}

		public bool IsVideoActive
		{
			get
			{
				return _videoActive;
			}
		}

		public IntPtr ReleaseVideoHandle()
		{
			// Hands the current handle to the caller and clears active and preview state without
			// touching pnlVideo.
			IntPtr result = _videoHwnd;
			_videoActive = false;
			_videoHwnd = IntPtr.Zero;
			_previewOn = false;
			return result;
		}

		public void StartBlinkTimer()
		{
			if (_recording)
			{
				tmrRecord.Start();
			}
		}

		public void UpdateSendButton()
		{
			// Send is shown only between the end of a recording and its send or discard.
			btnSend.Visible = (!_recording && !string.IsNullOrEmpty(_recordedFile));
		}

		public void StartPreview()
		{
			_recordedFile = "";
			UpdateSendButton();
			_previewOn = true;
			pnlVideo.Show();
			AppCenterInstance.StartLocalCameraPreview();
		}

		public void StopPreview()
		{
			_recordedFile = "";
			UpdateSendButton();
			_previewOn = false;
			pnlVideo.Hide();
			AppCenterInstance.StopLocalCameraPreview();
		}

		/// <summary>
		/// While preview is on, the panel receives every handle, including zero, but only a
		/// non-zero handle marks video active; in every other case the handle and active flag are
		/// cleared.
		/// </summary>
		private void SetPreviewHandle(IntPtr hwnd)
		{
			if (_previewOn)
			{
				pnlVideo.setVidHwnd(hwnd);
			}
			if (_previewOn && hwnd != IntPtr.Zero)
			{
				pnlVideo.resizeVid();
				_videoHwnd = hwnd;
				_videoActive = true;
				return;
			}
			_videoHwnd = IntPtr.Zero;
			_videoActive = false;
		}

		Control RennoZa.App.Interfaces.IViewConnectVideo.TheVideoForm
		{
			get
			{
				return this;
			}
		}

		void RennoZa.App.Interfaces.IViewConnectVideo.ConnectVideo(RennoZa.App.DataTypes.ConnectVideoData data)
		{
		}

		void RennoZa.App.Interfaces.IViewConnectVideo.DisconnectVideo(RennoZa.App.DataTypes.DisconnectVideoData data)
		{
		}

		void RennoZa.App.Interfaces.IViewConnectVideo.LocalCameraPreviewConfigChanged(IntPtr hwnd)
		{
			SetPreviewHandle(hwnd);
		}

		void RennoZa.App.Interfaces.IViewConnectVideo.LocalCameraPreviewInActiveCallChanged(IntPtr hwnd)
		{
			SetPreviewHandle(hwnd);
		}

		RennoZa.Common.Enumerations.EnumVidInterfaceType RennoZa.App.Interfaces.IViewConnectVideo.InterfaceType
		{
			get
			{
				return RennoZa.Common.Enumerations.EnumVidInterfaceType.vitPreview;
			}
		}

		private void pnlVideo_Resize(object sender, EventArgs e)
		{
			if (_videoActive)
			{
				pnlVideo.resizeVid();
			}
		}

		private void tmrRecord_Tick(object sender, EventArgs e)
		{
			if (!_recording)
			{
				tmrRecord.Stop();
				btnRec.Appearance.Image = Softphone.AppImages.attach_record();
				btnRec.Appearance.HoverImage = Softphone.AppImages.attach_record_hover();
				btnRec.Appearance.PressedImage = Softphone.AppImages.attach_record_pressed();
				return;
			}
			_blinkPhase++;
			// The phase cycles 2, 3, 4, 1; with the initial value 1, the first tick shows frame 2.
			if (_blinkPhase > 4)
			{
				_blinkPhase = 1;
			}
			switch (_blinkPhase)
			{
			case 1:
				btnRec.Appearance.Image = Softphone.AppImages.attach_recording1();
				break;
			case 2:
				btnRec.Appearance.Image = Softphone.AppImages.attach_recording2();
				break;
			case 3:
				btnRec.Appearance.Image = Softphone.AppImages.attach_recording3();
				break;
			case 4:
				btnRec.Appearance.Image = Softphone.AppImages.attach_recording4();
				break;
			}
			// Hover and pressed images copy the frame so that hovering does not interrupt the
			// blink.
			btnRec.Appearance.HoverImage = btnRec.Appearance.Image;
			btnRec.Appearance.PressedImage = btnRec.Appearance.Image;
		}

		public override int VertMargin()
		{
			// Matches the top strip height used by the vertical layout.
			return btnSend.Height + 3 * defMargin;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_recordedFile) && VideoSend != null)
			{
				// Handlers run synchronously and the file is deleted right after they return, so
				// they must use it before returning.
				VideoSend(this, new LabelEditEventArgs(0, _recordedFile));
			}
			btnSend.Visible = false;
			// If deletion throws, the error is swallowed and _recordedFile keeps its path.
			try
			{
				System.IO.File.Delete(_recordedFile);
				_recordedFile = "";
			}
			catch
			{
			}
		}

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
			components = new Container();
			ComponentResourceManager componentResourceManager = new global::RennoZa.Common.BlankResourceManager(typeof(PanelAttVideo));
			tmrRecord = new Timer(components);
			pnlVideo = new RennoZa.DraneVex.Video.PanelOneVideo();
			btnSend = new LabelControl();
			btnRec = new LabelControl();
			base.SuspendLayout();
			btnClose.Appearance.HoverImage = (Image)componentResourceManager.GetObject("btnClose.Appearance.HoverImage");
			btnClose.Appearance.Image = (Image)componentResourceManager.GetObject("btnClose.Appearance.Image");
			btnClose.Appearance.PressedImage = (Image)componentResourceManager.GetObject("btnClose.Appearance.PressedImage");
			tmrRecord.Tick += tmrRecord_Tick;
			pnlVideo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pnlVideo.Appearance.BackColor = Color.FromArgb(77, 77, 77);
			pnlVideo.Appearance.Options.UseBackColor = true;
			pnlVideo.CurrCall = null;
			pnlVideo.Location = new Point(80, 12);
			pnlVideo.Margin = new Padding(0);
			pnlVideo.Name = "pnlVideo";
			pnlVideo.Size = new Size(140, 72);
			pnlVideo.TabIndex = 12;
			pnlVideo.Visible = false;
			pnlVideo.Resize += pnlVideo_Resize;
			btnSend.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnSend.Appearance.HoverImage = Softphone.AppImages.attach_send_hover();
			btnSend.Appearance.Image = Softphone.AppImages.attach_send();
			btnSend.Appearance.PressedImage = Softphone.AppImages.attach_send_pressed();
			btnSend.AutoSizeMode = LabelAutoSizeMode.None;
			btnSend.BorderStyle = BorderStyles.NoBorder;
			btnSend.Location = new Point(263, 57);
			btnSend.Margin = new Padding(0);
			btnSend.Name = "btnSend";
			btnSend.Size = new Size(25, 25);
			btnSend.TabIndex = 9;
			btnSend.Visible = false;
			btnSend.Click += btnSend_Click;
			btnRec.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btnRec.Appearance.HoverImage = Softphone.AppImages.attach_record_hover();
			btnRec.Appearance.Image = Softphone.AppImages.attach_record();
			btnRec.Appearance.PressedImage = Softphone.AppImages.attach_record_pressed();
			btnRec.AutoSizeMode = LabelAutoSizeMode.None;
			btnRec.BorderStyle = BorderStyles.NoBorder;
			btnRec.Location = new Point(13, 57);
			btnRec.Margin = new Padding(0);
			btnRec.Name = "btnRec";
			btnRec.Size = new Size(25, 25);
			btnRec.TabIndex = 8;
			btnRec.Click += btnRec_Click;
			BackColor = Color.FromArgb(77, 77, 77);
			base.Controls.Add(pnlVideo);
			base.Controls.Add(btnSend);
			base.Controls.Add(btnRec);
			base.Name = "PanelAttVideoControls";
			base.Size = new Size(300, 94);
			Resize += PanelAttVideoControls_Resize;
			base.Controls.SetChildIndex(btnRec, 0);
			base.Controls.SetChildIndex(btnSend, 0);
			base.Controls.SetChildIndex(pnlVideo, 0);
			base.Controls.SetChildIndex(btnClose, 0);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The blink phase stays between 1 and 4.
		/// </summary>
		private int _blinkPhase = 1;

		private string _recordedFile = "";

		private RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess _globalAccess;

		private bool _recording;

		private Random _random = new Random();

		private bool _previewOn;

		/// <summary>
		/// The handle is non-zero only while _videoActive is true.
		/// </summary>
		private IntPtr _videoHwnd = IntPtr.Zero;

		private bool _videoActive;

		private IContainer components;

		private Timer tmrRecord;

		private LabelControl btnSend;

		private LabelControl btnRec;

		private RennoZa.DraneVex.Video.PanelOneVideo pnlVideo;
	}
}

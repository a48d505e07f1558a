/*
 * Settings dialog that reloads its tabs from AppCenter.Instance and its AppConf each time it
 * becomes visible, and writes them back when Apply or OK is pressed. Device lists are kept in
 * member lists in the same order as the combo box items, so a selected combo index maps straight
 * back to a device ID. The resolution combo and the m_videoQuality string are kept in step in both
 * directions. DoApply pushes every value through AppConf setters and then calls SaveAppData. The
 * device lists must be filled before the ID setters run, because those setters search the member
 * lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RennoZa.App;

using DevExpress.XtraEditors;


namespace RennoZa.DraneVex.Settings
{
	/// <summary>
	/// Dlg Settings
	/// </summary>
	public class SettingsDlg : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base form
		/// dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTab.XtraTabControl tabContr;
		private DevExpress.XtraTab.XtraTabPage tabGeneral;
		private DevExpress.XtraTab.XtraTabPage tabVideo;
		private DevExpress.XtraTab.XtraTabPage tabNotification;
		private DevExpress.XtraEditors.ComboBoxEdit cmbCamera;
		private CodecsPnl vidCodecsPanel;
		private DevExpress.XtraTab.XtraTabPage tabAudio;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnApply;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.GroupControl groupVidDevice;
		private DevExpress.XtraEditors.CheckButton checkButton1;
		private DevExpress.XtraEditors.GroupControl groupResolution;
		private DevExpress.XtraEditors.ComboBoxEdit cmbResolution;
		private DevExpress.XtraEditors.GroupControl groupVidCodecs;
		private DevExpress.XtraEditors.GroupControl groupAudioCodecs;
		private CodecsPnl audioCodecsPanel;
		private DevExpress.XtraEditors.GroupControl groupAudioDevice;
		private DevExpress.XtraEditors.ComboBoxEdit cmbRecDevice;
		private DevExpress.XtraEditors.ComboBoxEdit cmbOutDevice;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TrackBarControl trkMicrophone;
		private DevExpress.XtraEditors.LabelControl lblMicrophone;
		private DevExpress.XtraEditors.TrackBarControl trkVolume;
		private DevExpress.XtraEditors.LabelControl lblVolume;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.tabContr = new DevExpress.XtraTab.XtraTabControl();
			this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
			this.tabNotification = new DevExpress.XtraTab.XtraTabPage();
			this.tabAudio = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.trkMicrophone = new DevExpress.XtraEditors.TrackBarControl();
			this.lblMicrophone = new DevExpress.XtraEditors.LabelControl();
			this.trkVolume = new DevExpress.XtraEditors.TrackBarControl();
			this.lblVolume = new DevExpress.XtraEditors.LabelControl();
			this.groupAudioDevice = new DevExpress.XtraEditors.GroupControl();
			this.cmbOutDevice = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbRecDevice = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupAudioCodecs = new DevExpress.XtraEditors.GroupControl();
			this.audioCodecsPanel = new CodecsPnl();
			this.tabVideo = new DevExpress.XtraTab.XtraTabPage();
			this.checkButton1 = new DevExpress.XtraEditors.CheckButton();
			this.groupResolution = new DevExpress.XtraEditors.GroupControl();
			this.cmbResolution = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupVidCodecs = new DevExpress.XtraEditors.GroupControl();
			this.vidCodecsPanel = new CodecsPnl();
			this.groupVidDevice = new DevExpress.XtraEditors.GroupControl();
			this.cmbCamera = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.tabContr)).BeginInit();
			this.tabContr.SuspendLayout();
			this.tabAudio.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkMicrophone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkMicrophone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkVolume.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupAudioDevice)).BeginInit();
			this.groupAudioDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbOutDevice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRecDevice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupAudioCodecs)).BeginInit();
			this.groupAudioCodecs.SuspendLayout();
			this.tabVideo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupResolution)).BeginInit();
			this.groupResolution.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbResolution.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupVidCodecs)).BeginInit();
			this.groupVidCodecs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupVidDevice)).BeginInit();
			this.groupVidDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbCamera.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabContr
			// 
			this.tabContr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabContr.Location = new System.Drawing.Point(0, 0);
			this.tabContr.Name = "tabContr";
			this.tabContr.SelectedTabPage = this.tabGeneral;
			this.tabContr.Size = new System.Drawing.Size(506, 545);
			this.tabContr.TabIndex = 1;
			this.tabContr.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.tabGeneral,
				this.tabNotification,
				this.tabAudio,
				this.tabVideo});
			// 
			// tabGeneral
			// 
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(506, 522);
			this.tabGeneral.Text = "General";
			// 
			// tabNotification
			// 
			this.tabNotification.Name = "tabNotification";
			this.tabNotification.Size = new System.Drawing.Size(506, 522);
			this.tabNotification.Text = "Notification";
			// 
			// tabAudio
			// 
			this.tabAudio.Controls.Add(this.groupControl1);
			this.tabAudio.Controls.Add(this.groupAudioDevice);
			this.tabAudio.Controls.Add(this.groupAudioCodecs);
			this.tabAudio.Name = "tabAudio";
			this.tabAudio.Size = new System.Drawing.Size(506, 522);
			this.tabAudio.Text = "Audio";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.trkMicrophone);
			this.groupControl1.Controls.Add(this.lblMicrophone);
			this.groupControl1.Controls.Add(this.trkVolume);
			this.groupControl1.Controls.Add(this.lblVolume);
			this.groupControl1.Location = new System.Drawing.Point(11, 97);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(301, 120);
			this.groupControl1.TabIndex = 8;
			this.groupControl1.Text = "groupAudioDevice";
			// 
			// trkMicrophone
			// 
			this.trkMicrophone.EditValue = 50;
			this.trkMicrophone.Location = new System.Drawing.Point(89, 70);
			this.trkMicrophone.Name = "trkMicrophone";
			this.trkMicrophone.Properties.LargeChange = 10;
			this.trkMicrophone.Properties.Maximum = 100;
			this.trkMicrophone.Properties.TickFrequency = 10;
			this.trkMicrophone.Size = new System.Drawing.Size(206, 45);
			this.trkMicrophone.TabIndex = 10;
			this.trkMicrophone.Value = 50;
			// 
			// lblMicrophone
			// 
			this.lblMicrophone.Location = new System.Drawing.Point(8, 78);
			this.lblMicrophone.Name = "lblMicrophone";
			this.lblMicrophone.Size = new System.Drawing.Size(65, 13);
			this.lblMicrophone.TabIndex = 9;
			this.lblMicrophone.Text = "lblMicrophone";
			// 
			// trkVolume
			// 
			this.trkVolume.EditValue = 50;
			this.trkVolume.Location = new System.Drawing.Point(89, 22);
			this.trkVolume.Name = "trkVolume";
			this.trkVolume.Properties.LargeChange = 10;
			this.trkVolume.Properties.Maximum = 100;
			this.trkVolume.Properties.SmallChange = 10;
			this.trkVolume.Properties.TickFrequency = 10;
			this.trkVolume.Size = new System.Drawing.Size(206, 45);
			this.trkVolume.TabIndex = 10;
			this.trkVolume.Value = 50;
			// 
			// lblVolume
			// 
			this.lblVolume.Location = new System.Drawing.Point(8, 30);
			this.lblVolume.Name = "lblVolume";
			this.lblVolume.Size = new System.Drawing.Size(44, 13);
			this.lblVolume.TabIndex = 9;
			this.lblVolume.Text = "lblVolume";
			// 
			// groupAudioDevice
			// 
			this.groupAudioDevice.Controls.Add(this.cmbOutDevice);
			this.groupAudioDevice.Controls.Add(this.cmbRecDevice);
			this.groupAudioDevice.Location = new System.Drawing.Point(11, 11);
			this.groupAudioDevice.Name = "groupAudioDevice";
			this.groupAudioDevice.Size = new System.Drawing.Size(301, 80);
			this.groupAudioDevice.TabIndex = 8;
			this.groupAudioDevice.Text = "groupAudioDevice";
			// 
			// cmbOutDevice
			// 
			this.cmbOutDevice.EditValue = "Play1";
			this.cmbOutDevice.Location = new System.Drawing.Point(7, 52);
			this.cmbOutDevice.Name = "cmbOutDevice";
			this.cmbOutDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbOutDevice.Properties.Items.AddRange(new object[] {
				"Camera1",
				"Camera2"});
			this.cmbOutDevice.Size = new System.Drawing.Size(288, 20);
			this.cmbOutDevice.TabIndex = 2;
			// 
			// cmbRecDevice
			// 
			this.cmbRecDevice.EditValue = "Record1";
			this.cmbRecDevice.Location = new System.Drawing.Point(7, 26);
			this.cmbRecDevice.Name = "cmbRecDevice";
			this.cmbRecDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbRecDevice.Properties.Items.AddRange(new object[] {
				"Camera1",
				"Camera2"});
			this.cmbRecDevice.Size = new System.Drawing.Size(288, 20);
			this.cmbRecDevice.TabIndex = 2;
			// 
			// groupAudioCodecs
			// 
			this.groupAudioCodecs.Controls.Add(this.audioCodecsPanel);
			this.groupAudioCodecs.Location = new System.Drawing.Point(11, 223);
			this.groupAudioCodecs.Name = "groupAudioCodecs";
			this.groupAudioCodecs.Size = new System.Drawing.Size(301, 188);
			this.groupAudioCodecs.TabIndex = 7;
			this.groupAudioCodecs.Text = "groupAudioCodecs";
			// 
			// audioCodecsPanel
			// 
			this.audioCodecsPanel.Location = new System.Drawing.Point(8, 21);
			this.audioCodecsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.audioCodecsPanel.Name = "audioCodecsPanel";
			this.audioCodecsPanel.Padding = new System.Windows.Forms.Padding(3);
			this.audioCodecsPanel.Size = new System.Drawing.Size(290, 165);
			this.audioCodecsPanel.TabIndex = 4;
			// 
			// tabVideo
			// 
			this.tabVideo.Controls.Add(this.checkButton1);
			this.tabVideo.Controls.Add(this.groupResolution);
			this.tabVideo.Controls.Add(this.groupVidCodecs);
			this.tabVideo.Controls.Add(this.groupVidDevice);
			this.tabVideo.Name = "tabVideo";
			this.tabVideo.Size = new System.Drawing.Size(506, 522);
			this.tabVideo.Text = "Video";
			// 
			// checkButton1
			// 
			this.checkButton1.Location = new System.Drawing.Point(375, 285);
			this.checkButton1.Name = "checkButton1";
			this.checkButton1.Size = new System.Drawing.Size(75, 23);
			this.checkButton1.TabIndex = 8;
			this.checkButton1.Text = "checkButton1";
			// 
			// groupResolution
			// 
			this.groupResolution.Controls.Add(this.cmbResolution);
			this.groupResolution.Location = new System.Drawing.Point(11, 267);
			this.groupResolution.Name = "groupResolution";
			this.groupResolution.Size = new System.Drawing.Size(301, 58);
			this.groupResolution.TabIndex = 7;
			this.groupResolution.Text = "groupResolution";
			// 
			// cmbResolution
			// 
			this.cmbResolution.EditValue = "QVGA (320 x 240)";
			this.cmbResolution.Location = new System.Drawing.Point(7, 26);
			this.cmbResolution.Name = "cmbResolution";
			this.cmbResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbResolution.Properties.Items.AddRange(new object[] {
				"QCIF (176 x 144)",
				"QVGA (320 x 240)",
				"CIF (352 x 288)",
				"VGA (640 x 480)",
				"HD (1280 x 720)"});
			this.cmbResolution.Size = new System.Drawing.Size(288, 20);
			this.cmbResolution.TabIndex = 0;
			this.cmbResolution.SelectedIndexChanged += new System.EventHandler(this.cmbResolution_SelectedIndexChanged);
			// 
			// groupVidCodecs
			// 
			this.groupVidCodecs.Controls.Add(this.vidCodecsPanel);
			this.groupVidCodecs.Location = new System.Drawing.Point(11, 72);
			this.groupVidCodecs.Name = "groupVidCodecs";
			this.groupVidCodecs.Size = new System.Drawing.Size(301, 188);
			this.groupVidCodecs.TabIndex = 6;
			this.groupVidCodecs.Text = "groupVidCodecs";
			// 
			// vidCodecsPanel
			// 
			this.vidCodecsPanel.Location = new System.Drawing.Point(8, 21);
			this.vidCodecsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.vidCodecsPanel.Name = "vidCodecsPanel";
			this.vidCodecsPanel.Padding = new System.Windows.Forms.Padding(3);
			this.vidCodecsPanel.Size = new System.Drawing.Size(290, 165);
			this.vidCodecsPanel.TabIndex = 4;
			// 
			// groupVidDevice
			// 
			this.groupVidDevice.Controls.Add(this.cmbCamera);
			this.groupVidDevice.Location = new System.Drawing.Point(11, 11);
			this.groupVidDevice.Name = "groupVidDevice";
			this.groupVidDevice.Size = new System.Drawing.Size(301, 54);
			this.groupVidDevice.TabIndex = 5;
			this.groupVidDevice.Text = "groupVidDevice";
			// 
			// cmbCamera
			// 
			this.cmbCamera.EditValue = "Camera1";
			this.cmbCamera.Location = new System.Drawing.Point(7, 26);
			this.cmbCamera.Name = "cmbCamera";
			this.cmbCamera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbCamera.Properties.Items.AddRange(new object[] {
				"Camera1",
				"Camera2"});
			this.cmbCamera.Size = new System.Drawing.Size(288, 20);
			this.cmbCamera.TabIndex = 2;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnApply);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 513);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(506, 32);
			this.panelControl1.TabIndex = 3;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(264, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnApply.Location = new System.Drawing.Point(345, 4);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "btnApply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(426, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SettingsDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 545);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.tabContr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.IsMdiContainer = true;
			this.Name = "SettingsDlg";
			this.Text = "Settings";
			this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.tabContr)).EndInit();
			this.tabContr.ResumeLayout(false);
			this.tabAudio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkMicrophone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkMicrophone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkVolume.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupAudioDevice)).EndInit();
			this.groupAudioDevice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbOutDevice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRecDevice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupAudioCodecs)).EndInit();
			this.groupAudioCodecs.ResumeLayout(false);
			this.tabVideo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupResolution)).EndInit();
			this.groupResolution.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbResolution.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupVidCodecs)).EndInit();
			this.groupVidCodecs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupVidDevice)).EndInit();
			this.groupVidDevice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbCamera.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Settings diraloge
		/// </summary>
		public SettingsDlg()
		{
			// InitializeMembers only sets member defaults; the controls themselves come from
			// InitializeComponent.
			InitializeComponent();
			InitializeMembers();
		}

		#region Helpers

		/// <summary>
		/// InitializeMembers
		/// </summary>
		protected void InitializeMembers()
		{
			// Audio device lists start empty rather than null, so setAudioInID and setAudioOutID
			// can loop over them safely. The webcam list stays null until setWebcamDeviceList
			// runs, and checkVideoAvailble treats null as video unavailable.
			m_audioInDeviceList = new List<IntStrData>();
			m_audioOutDeviceList = new List<IntStrData>();

			m_videoEnabled = false;
			// The camera index is stored one below the combo index, so -1 stands for the first
			// combo item.
			m_selectedCamera = -1;
			// Prefix shown in front of camera entries whose ID is -1.
			m_default = "Default - ";
		}

		/// <summary>
		/// Load current setting to UI and fill in device sections
		/// </summary>
		private void FillCurSettings()
		{
			AppCenter mc = AppCenter.Instance;
			
			// First fill all combo boxes to get correct indexing later

			//Get web cam device list
			setWebcamDeviceList(mc.AppConf.EnumVideoDevices());
			//Video codec list
			setVideoCodecsList(mc.AppConf.GetVideoCodecs());

			// Get codecs list
			setAudioCodecsList(mc.AppConf.GetAudioCodecs());

			// Get audio device list
			setAudioRecDeviceList(mc.AppConf.EnumAudioMicDevices());
			// All lists are filled before any ID or selection is set, because the ID setters look
			// up positions in these member lists.
			setAudioOutDeviceList(mc.AppConf.EnumAudioOutDevices());

			// Init all other stuff
			setVideoQuality(mc.GetVideoQuality());
			// FPS and bandwidth have no control on the dialog. They are only held in fields and
			// passed back unchanged by DoApply.
			setVideoFPS(mc.GetVideoFPS());
			setVideoBandwidth(mc.GetVideoBandwidth());
			
			//Webcam ID
			setWebcamID(mc.AppConf.GetWebcamID());
			//Audio in id
			setAudioInID(mc.AppConf.GetAudioInID());
			//Audio out id
			setAudioOutID(mc.AppConf.GetAudioOutID());

			// AppConf levels are fractions scaled to the 0–100 track bars, e.g. 0.35 becomes 35;
			// the int cast truncates any remainder.
			trkVolume.Value = (int)(mc.AppConf.GetVolLevel() * 100.0f);
			trkMicrophone.Value = (int)(mc.AppConf.GetMicLevel() * 100.0f);
		}

		#region Video graphics
		/// <summary>
		/// Set webcamer combo bo items list
		/// </summary>
		public void setWebcamDeviceList(List<IntStrData> newCDL)
		{
			// Stored so that combo item i always corresponds to list entry i, which DoApply relies
			// on to find the camera ID.
			m_webCamDeviceList = IntStrProcessor.CopyList(newCDL);

			string oldItem = "";
			// Captures the text of the current selection, combo index m_selectedCamera + 1, so
			// that it can be reselected after the rebuild.
			if (cmbCamera.Properties.Items.Count > (m_selectedCamera + 1))
			{
				oldItem = cmbCamera.Properties.Items[m_selectedCamera + 1].ToString();
			}

			//Rebuid the list
			cmbCamera.Properties.Items.Clear();

			// An empty device list leaves the combo disabled and without items.
			cmbCamera.Enabled = (newCDL.Count > 0);

			if (0 < newCDL.Count)
			{
				foreach (IntStrData sd in newCDL)
				{
					// Entries with ID -1 are shown with the "Default - " prefix in front of their
					// name.
					cmbCamera.Properties.Items.Add((sd.ID == -1) ? m_default + sd.Name : sd.Name);
				}

				m_selectedCamera = -1;
				// The last item whose text matches oldItem wins, stored one lower, e.g. match at 2
				// gives m_selectedCamera 1 and SelectedIndex 2. With no match it stays -1 and the
				// first item is selected.
				for (int i = 0; i < newCDL.Count; ++i)
				{
					if (cmbCamera.Properties.Items[i].ToString() == oldItem)
					{
						m_selectedCamera = i - 1;
					}
				}
				cmbCamera.SelectedIndex = (m_selectedCamera + 1);
			}

			// The enabled flag depends on the device list, so it is recomputed after every
			// rebuild.
			checkVideoAvailble();
		}

		/// <summary>
		/// Set codecs combo box items list
		/// </summary>
		public void setVideoCodecsList(List<IntStrData> newCDL)
		{
			m_vidCodecsList = IntStrProcessor.CopyList(newCDL);
			// The codec panel is handed the stored list, and DoApply later reads codec priorities
			// from m_vidCodecsList.
			vidCodecsPanel.CodecsList = m_vidCodecsList;
		}

		/// <summary>
		/// setVideoQuality
		/// </summary>
		/// <param name="newVideoQuality"></param>
		public void setVideoQuality(string newVideoQuality)
		{
			m_videoQuality = newVideoQuality;
			// Maps the quality name to its combo position; any name other than the four listed,
			// including "HD", selects index 4.
			if (m_videoQuality == "QCIF")
				cmbResolution.SelectedIndex = 0;
			else if (m_videoQuality == "QVGA")
				cmbResolution.SelectedIndex = 1;
			else if (m_videoQuality == "CIF")
				cmbResolution.SelectedIndex = 2;
			else if (m_videoQuality == "VGA")
				cmbResolution.SelectedIndex = 3;
			else
				cmbResolution.SelectedIndex = 4;		
		}

		/// <summary>
		/// setVideoFPS
		/// </summary>
		/// <param name="newVideoFPS"></param>
		public void setVideoFPS(int newVideoFPS)
		{
			m_videoFPS = newVideoFPS;
		}

		/// <summary>
		/// Set video bandwidth
		/// </summary>
		public void setVideoBandwidth(string newVideoBandwidth)
		{
			m_videoBandwidth = newVideoBandwidth;
		}

		/// <summary>
		/// Check video availble
		/// </summary>
		public bool checkVideoAvailble()
		{
			// Video stays disabled until both the webcam and the video codec lists have been set.
			if ((null == m_webCamDeviceList)||(null == m_vidCodecsList))
			{
				m_videoEnabled = false;
				return false;
			}

			bool bDeviceOk = true;
			if (0 == m_webCamDeviceList.Count)
				bDeviceOk = false;

			// At least one codec must have a positive ID, the value DoApply saves as that codec's
			// priority.
			bool bCodecOk = false;
			foreach (IntStrData ivd in m_vidCodecsList)
			{
				if (ivd.ID > 0)
				{
					bCodecOk = true;
				}
			}

			// Video is enabled only when both checks pass; the result is cached in m_videoEnabled
			// as well as returned.
			m_videoEnabled = (bDeviceOk == false)||(bCodecOk == false) ? false : true;
			
			return m_videoEnabled;
		}
		#endregion

		#region Audio Controles

		/// <summary>
		/// Set audio codecs combo box items list
		/// </summary>
		public void setAudioCodecsList(List<IntStrData> newCDL)
		{
			m_audioCodecsList = IntStrProcessor.CopyList(newCDL);
			audioCodecsPanel.CodecsList = m_audioCodecsList;
		}

		/// <summary>
		/// Set audio recording device list
		/// </summary>
		public void setAudioRecDeviceList(List<IntStrData> newCDL)
		{
			m_audioInDeviceList = IntStrProcessor.CopyList(newCDL);

			string oldItem = "";
			// The previous recording device is found by m_selectedAudioIn, which is 0 on the first
			// call because the field is never initialised elsewhere.
			if (cmbRecDevice.Properties.Items.Count > m_selectedAudioIn)
			{
				oldItem = cmbRecDevice.Properties.Items[m_selectedAudioIn].ToString();
			}

			// Clear the device list
			cmbRecDevice.Properties.Items.Clear();

			cmbRecDevice.Enabled = (newCDL.Count > 0);

			if (0 < newCDL.Count)
			{
				foreach (IntStrData sd in newCDL)
				{
					cmbRecDevice.Properties.Items.Add(sd.Name);
				}

				// Falls back to the first device when the old name is gone; otherwise the last
				// matching name wins.
				m_selectedAudioIn = 0;	//Default value
				for (int i = 0; i < newCDL.Count; ++i)
				{
					if (cmbRecDevice.Properties.Items[i].ToString() == oldItem)
					{
						m_selectedAudioIn = i;
					}
				}
				cmbRecDevice.SelectedIndex = m_selectedAudioIn;
			}
		}

		/// <summary>
		/// Set audio output device list
		/// </summary>
		public void setAudioOutDeviceList(List<IntStrData> newCDL)
		{
			// Follows the same remember, rebuild and reselect pattern as the recording list,
			// tracked with m_selectedAudioOut.
			m_audioOutDeviceList = IntStrProcessor.CopyList(newCDL);

			string oldItem = "";
			if (cmbOutDevice.Properties.Items.Count > m_selectedAudioIn)
			{
				oldItem = cmbOutDevice.Properties.Items[m_selectedAudioOut].ToString();
			}

			// Clear the device list
			cmbOutDevice.Properties.Items.Clear();

			cmbOutDevice.Enabled = (newCDL.Count > 0);

			if (0 < newCDL.Count)
			{
				foreach (IntStrData sd in newCDL)
				{
					cmbOutDevice.Properties.Items.Add(sd.Name);
				}

				m_selectedAudioOut = 0;	//Default value
				for (int i = 0; i < newCDL.Count; ++i)
				{
					if (cmbOutDevice.Properties.Items[i].ToString() == oldItem)
					{
						m_selectedAudioOut = i;
					}
				}
				cmbOutDevice.SelectedIndex = m_selectedAudioOut;
			}
		}

		/// <summary>
		/// setWebcamID
		/// </summary>
		public void setWebcamID(int newID)
		{
			// Selects the combo index of the first entry with a matching ID. If no entry matches,
			// the current selection is left as it was.
			for (int i = 0; i < m_webCamDeviceList.Count; ++i)
			{
				if (newID == m_webCamDeviceList[i].ID)
				{
					cmbCamera.SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// setAudioInID
		/// </summary>
		public void setAudioInID(int newID)
		{
			// Same lookup as setWebcamID, applied to the recording device list.
			for (int i = 0; i < m_audioInDeviceList.Count; ++i)
			{
				if (newID == m_audioInDeviceList[i].ID)
				{
					cmbRecDevice.SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// setAudioOutID
		/// </summary>
		public void setAudioOutID(int newID)
		{
			// Same lookup as setWebcamID, applied to the output device list.
			for (int i = 0; i < m_audioOutDeviceList.Count; ++i)
			{
				if (newID == m_audioOutDeviceList[i].ID)
				{
					cmbOutDevice.SelectedIndex = i;
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// Save current Settings UI settings
		/// </summary>
		private void DoApply(bool close)
		{
			// Writes every setting to AppConf, saves once, and closes only when called from OK.
			AppCenter mc = AppCenter.Instance;
			
			//Audio controle save
			mc.AppConf.SetMicLevel(trkMicrophone.Value / 100.0f);
			// Track values go back to fractions, e.g. 50 becomes 0.5.
			mc.AppConf.SetVolLevel(trkVolume.Value / 100.0f);

			//Save codecs list
			for (int i = 0; i < m_audioCodecsList.Count; ++i)
			{
				// Each codec is saved by name, with its ID as the priority value.
				mc.AppConf.SetAudioCodecPriority(m_audioCodecsList[i].Name, m_audioCodecsList[i].ID);
			}
			for (int i = 0; i < m_vidCodecsList.Count; ++i)
			{
				mc.AppConf.SetVidCodecPriority(m_vidCodecsList[i].Name, m_vidCodecsList[i].ID);
			}

			//Video
			mc.AppConf.SetVideoQuality(m_videoQuality);
			mc.AppConf.SetVideoFPS(m_videoFPS);
			mc.AppConf.SetVideoBandwidth(m_videoBandwidth);

			//Audio and video device selection
			if (cmbCamera.SelectedIndex >= 0 && cmbCamera.SelectedIndex < m_webCamDeviceList.Count)
				mc.AppConf.SetWebcamID(m_webCamDeviceList[cmbCamera.SelectedIndex].ID);
			// As with the camera, an ID is saved only when the selected index lies inside the
			// member list; -1 (nothing selected) skips the setter.
			if (cmbRecDevice.SelectedIndex >= 0 && cmbRecDevice.SelectedIndex < m_audioInDeviceList.Count)
				mc.AppConf.SetAudioInID(m_audioInDeviceList[cmbRecDevice.SelectedIndex].ID);
			if (cmbOutDevice.SelectedIndex >= 0 && cmbOutDevice.SelectedIndex < m_audioOutDeviceList.Count)
				mc.AppConf.SetAudioOutID(m_audioOutDeviceList[cmbOutDevice.SelectedIndex].ID);

			// Saving comes after all setters, so a single save carries every change.
			mc.SaveAppData();

			if (close)
				Close();
		}

		/// <summary>
		/// On Ok btn press
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK applies the settings and then closes the dialog.
			DoApply(true);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel closes without writing anything; edits are discarded because the next showing
			// refills the controls from AppConf.
			Close();
		}

		/// <summary>
		/// On Apply btn press
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			// Apply saves the settings but keeps the dialog open.
			DoApply(false);
		}

		// Occurs when the control is visiible
		private void OnVisibleChanged(object sender, EventArgs e)
		{
			// Reloads on every showing, so values that were not applied are replaced by the stored
			// configuration.
			if (Visible == true)
			{
				FillCurSettings();
			}
		}

		/// <summary>
		/// Handel video quolity combo box
		/// </summary>
		private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Inverse of setVideoQuality. The default label shares case 4, so index -1 (nothing
			// selected) or any other index yields "HD".
			switch (cmbResolution.SelectedIndex)
			{
				case 0:
					m_videoQuality = "QCIF";
					break;
				case 1:
					m_videoQuality = "QVGA";
					break;
				case 2:
					m_videoQuality = "CIF";
					break;
				case 3:
					m_videoQuality = "VGA";
					break;
				default:
				case 4:
					m_videoQuality = "HD";
					break;
			}
}

		private List<IntStrData> m_audioInDeviceList;
		private List<IntStrData> m_audioOutDeviceList;

		private List<IntStrData> m_webCamDeviceList;
		private List<IntStrData> m_vidCodecsList;
		private bool m_videoEnabled;

		/// <summary>
		/// Selections are kept across list rebuilds; the camera value is one below its combo index,
		/// the audio values equal theirs.
		/// </summary>
		private int m_selectedCamera;
		private int m_selectedAudioIn;
		private int m_selectedAudioOut;

		private List<IntStrData> m_audioCodecsList;

		// Video
		private string m_videoQuality;
		/// <summary>
		/// Held only to be written back unchanged by DoApply.
		/// </summary>
		private int m_videoFPS;
		private string m_videoBandwidth;

		/// <summary>
		/// Set once in InitializeMembers.
		/// </summary>
		private string m_default;

		#endregion //Helpers
	}
}

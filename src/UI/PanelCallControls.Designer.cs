using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    internal partial class PanelCallControls : UserControl
    {
        #region --- Init/Close ---

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.photoTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonControlKeysTimer = new System.Windows.Forms.Timer(this.components);
            this.lblArrow = new DevExpress.XtraEditors.LabelControl();
            this.btnHangup = new DevExpress.XtraEditors.LabelControl();
            this.btnMainDialpad = new DevExpress.XtraEditors.LabelControl();
            this.btnMainRecord = new DevExpress.XtraEditors.LabelControl();
            this.btnMainRecordStop = new DevExpress.XtraEditors.LabelControl();
            this.btnMainChat = new DevExpress.XtraEditors.LabelControl();
            this.btnMainAtt = new DevExpress.XtraEditors.LabelControl();
            this.btnMainStopVideo = new DevExpress.XtraEditors.LabelControl();
            this.btnMainMute = new DevExpress.XtraEditors.LabelControl();
            this.btnMainVolume = new DevExpress.XtraEditors.LabelControl();
            this.btnMainUnmute = new DevExpress.XtraEditors.LabelControl();
            this.btnMainHold = new DevExpress.XtraEditors.LabelControl();
            this.btnMainStartVideo = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnHangupPart = new DevExpress.XtraEditors.LabelControl();
            this.btnAudioPart = new DevExpress.XtraEditors.LabelControl();
            this.btnVideoPart = new DevExpress.XtraEditors.LabelControl();
            this.btnMainUnhold = new DevExpress.XtraEditors.LabelControl();
            this.pnlStolen = new DevExpress.XtraEditors.LabelControl();
            this.callTimer = new System.Windows.Forms.Timer(this.components);
            this.btnCallNew = new DevExpress.XtraEditors.LabelControl();
            this.tmHide = new System.Windows.Forms.Timer(this.components);
            this.pnlAttPhoto = new CallPanels.AttPhotoPanel();
            this.pnlAttVideo = new CallPanels.AttVideoPanel();
            this.pnlAttVoice = new CallPanels.AttVoicePanel();
            this.pnlDialpad = new DialpadPanel();
            this.pnlMessages = new CallPanels.MessagePanel();
            this.pnlAttachments = new GUI_Attachments();
            this.SuspendLayout();
            // 
            // photoTimer
            // 
            this.photoTimer.Interval = 250;
            this.photoTimer.Tick += new System.EventHandler(this.photoTimer_Tick);
            // 
            // buttonControlKeysTimer
            // 
            this.buttonControlKeysTimer.Interval = 20;
            this.buttonControlKeysTimer.Tick += new System.EventHandler(this.buttonControlKeysTimer_Tick);
            // 
            // lblArrow
            // 
            this.lblArrow.Appearance.Image = Properties.Resources.PlayDown();
            this.lblArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblArrow.Location = new System.Drawing.Point(51, 41);
            this.lblArrow.Name = "lblArrow";
            this.lblArrow.Size = new System.Drawing.Size(27, 11);
            this.lblArrow.TabIndex = 9;
            this.lblArrow.Visible = false;
            // 
            // btnHangup
            // 
            this.btnHangup.Appearance.HoverImage = Properties.Resources.HangupOverButton();
            this.btnHangup.Appearance.Image = Properties.Resources.HangupButton();
            this.btnHangup.Appearance.PressedImage = Properties.Resources.HangupDownButton();
            this.btnHangup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHangup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHangup.Location = new System.Drawing.Point(108, 3);
            this.btnHangup.Margin = new System.Windows.Forms.Padding(0);
            this.btnHangup.Name = "btnHangup";
            this.btnHangup.Size = new System.Drawing.Size(80, 38);
            this.btnHangup.TabIndex = 6;
            this.btnHangup.Click += new System.EventHandler(this.btnHangup_Click);
            // 
            // btnMainDialpad
            // 
            this.btnMainDialpad.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnMainDialpad.Appearance.HoverImage = Properties.Resources.DialpadRollover();
            this.btnMainDialpad.Appearance.Image = Properties.Resources.Dialpad();
            this.btnMainDialpad.Appearance.PressedImage = Properties.Resources.DialpadDown();
            this.btnMainDialpad.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainDialpad.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainDialpad.Location = new System.Drawing.Point(81, 0);
            this.btnMainDialpad.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainDialpad.Name = "btnMainDialpad";
            this.btnMainDialpad.Size = new System.Drawing.Size(27, 41);
            this.btnMainDialpad.TabIndex = 6;
            this.btnMainDialpad.Click += new System.EventHandler(this.btnMainDialpad_Click);
            // 
            // btnMainRecord
            // 
            this.btnMainRecord.Appearance.HoverImage = Properties.Resources.RecordRollover();
            this.btnMainRecord.Appearance.Image = Properties.Resources.Record();
            this.btnMainRecord.Appearance.PressedImage = Properties.Resources.RecordDown();
            this.btnMainRecord.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainRecord.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainRecord.Location = new System.Drawing.Point(188, 0);
            this.btnMainRecord.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainRecord.Name = "btnMainRecord";
            this.btnMainRecord.Size = new System.Drawing.Size(27, 41);
            this.btnMainRecord.TabIndex = 6;
            this.btnMainRecord.Click += new System.EventHandler(this.btnMainRecord_Click);
            // 
            // btnMainRecordStop
            // 
            this.btnMainRecordStop.Appearance.HoverImage = Properties.Resources.RecordRollover();
            this.btnMainRecordStop.Appearance.Image = Properties.Resources.Record();
            this.btnMainRecordStop.Appearance.PressedImage = Properties.Resources.RecordDown();
            this.btnMainRecordStop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainRecordStop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainRecordStop.Location = new System.Drawing.Point(188, 43);
            this.btnMainRecordStop.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainRecordStop.Name = "btnMainRecordStop";
            this.btnMainRecordStop.Size = new System.Drawing.Size(27, 41);
            this.btnMainRecordStop.TabIndex = 7;
            this.btnMainRecordStop.Visible = false;
            this.btnMainRecordStop.Click += new System.EventHandler(this.btnMainRecordStop_Click);
            // 
            // btnMainChat
            // 
            this.btnMainChat.Appearance.HoverImage = Properties.Resources.MessagesRollover();
            this.btnMainChat.Appearance.Image = Properties.Resources.Messages();
            this.btnMainChat.Appearance.PressedImage = Properties.Resources.MessagesDown();
            this.btnMainChat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainChat.Location = new System.Drawing.Point(0, 0);
            this.btnMainChat.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainChat.Name = "btnMainChat";
            this.btnMainChat.Size = new System.Drawing.Size(27, 41);
            this.btnMainChat.TabIndex = 6;
            this.btnMainChat.Click += new System.EventHandler(this.btnMainChat_Click);
            // 
            // btnMainAtt
            // 
            this.btnMainAtt.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnMainAtt.Appearance.HoverImage = Properties.Resources.AttachmentsRollover();
            this.btnMainAtt.Appearance.Image = Properties.Resources.Attachments();
            this.btnMainAtt.Appearance.PressedImage = Properties.Resources.AttachmentsDown();
            this.btnMainAtt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainAtt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainAtt.Location = new System.Drawing.Point(54, 0);
            this.btnMainAtt.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainAtt.Name = "btnMainAtt";
            this.btnMainAtt.Size = new System.Drawing.Size(27, 41);
            this.btnMainAtt.TabIndex = 6;
            this.btnMainAtt.Click += new System.EventHandler(this.btnMainAtt_Click);
            // 
            // btnMainStopVideo
            // 
            this.btnMainStopVideo.Appearance.HoverImage = Properties.Resources.StopVideoRollover();
            this.btnMainStopVideo.Appearance.Image = Properties.Resources.StopVideo();
            this.btnMainStopVideo.Appearance.PressedImage = Properties.Resources.StopVideoDown();
            this.btnMainStopVideo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainStopVideo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainStopVideo.Location = new System.Drawing.Point(27, 42);
            this.btnMainStopVideo.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainStopVideo.Name = "btnMainStopVideo";
            this.btnMainStopVideo.Size = new System.Drawing.Size(27, 41);
            this.btnMainStopVideo.TabIndex = 6;
            this.btnMainStopVideo.Visible = false;
            this.btnMainStopVideo.Click += new System.EventHandler(this.btnMainStopVideo_Click);
            // 
            // btnMainMute
            // 
            this.btnMainMute.Appearance.HoverImage = Properties.Resources.MuteRollover();
            this.btnMainMute.Appearance.Image = Properties.Resources.Mute();
            this.btnMainMute.Appearance.PressedImage = Properties.Resources.MuteDown();
            this.btnMainMute.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainMute.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainMute.Location = new System.Drawing.Point(215, 43);
            this.btnMainMute.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainMute.Name = "btnMainMute";
            this.btnMainMute.Size = new System.Drawing.Size(27, 41);
            this.btnMainMute.TabIndex = 6;
            this.btnMainMute.Click += new System.EventHandler(this.btnMainMute_Click);
            // 
            // btnMainVolume
            // 
            this.btnMainVolume.Appearance.HoverImage = Properties.Resources.VolumeRollover();
            this.btnMainVolume.Appearance.Image = Properties.Resources.Volume();
            this.btnMainVolume.Appearance.PressedImage = Properties.Resources.VolumeDown();
            this.btnMainVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainVolume.Location = new System.Drawing.Point(269, 0);
            this.btnMainVolume.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainVolume.Name = "btnMainVolume";
            this.btnMainVolume.Size = new System.Drawing.Size(27, 41);
            this.btnMainVolume.TabIndex = 6;
            this.btnMainVolume.Click += new System.EventHandler(this.btnMainVolume_Click);
            // 
            // btnMainUnmute
            // 
            this.btnMainUnmute.Appearance.HoverImage = Properties.Resources.UnmuteOverButton();
            this.btnMainUnmute.Appearance.Image = Properties.Resources.UnmuteButton();
            this.btnMainUnmute.Appearance.PressedImage = Properties.Resources.UnmuteDownButton();
            this.btnMainUnmute.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainUnmute.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainUnmute.Location = new System.Drawing.Point(215, 0);
            this.btnMainUnmute.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainUnmute.Name = "btnMainUnmute";
            this.btnMainUnmute.Size = new System.Drawing.Size(27, 41);
            this.btnMainUnmute.TabIndex = 6;
            this.btnMainUnmute.Click += new System.EventHandler(this.btnMainUnmute_Click);
            // 
            // btnMainHold
            // 
            this.btnMainHold.Appearance.HoverImage = Properties.Resources.HoldRollover();
            this.btnMainHold.Appearance.Image = Properties.Resources.Hold();
            this.btnMainHold.Appearance.PressedImage = Properties.Resources.HoldDown();
            this.btnMainHold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainHold.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainHold.Location = new System.Drawing.Point(242, 0);
            this.btnMainHold.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainHold.Name = "btnMainHold";
            this.btnMainHold.Size = new System.Drawing.Size(27, 41);
            this.btnMainHold.TabIndex = 6;
            this.btnMainHold.Click += new System.EventHandler(this.btnMainHold_Click);
            // 
            // btnMainStartVideo
            // 
            this.btnMainStartVideo.Appearance.HoverImage = Properties.Resources.VideoRollover();
            this.btnMainStartVideo.Appearance.Image = Properties.Resources.Video();
            this.btnMainStartVideo.Appearance.PressedImage = Properties.Resources.VideoDown();
            this.btnMainStartVideo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainStartVideo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainStartVideo.Location = new System.Drawing.Point(27, 0);
            this.btnMainStartVideo.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainStartVideo.Name = "btnMainStartVideo";
            this.btnMainStartVideo.Size = new System.Drawing.Size(27, 41);
            this.btnMainStartVideo.TabIndex = 6;
            this.btnMainStartVideo.Click += new System.EventHandler(this.btnMainStartVideo_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // btnHangupPart
            // 
            this.btnHangupPart.Appearance.HoverImage = Properties.Resources.HangupOverButtonPart();
            this.btnHangupPart.Appearance.Image = Properties.Resources.HangupButtonPart();
            this.btnHangupPart.Appearance.PressedImage = Properties.Resources.HangupDownButtonPart();
            this.btnHangupPart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnHangupPart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHangupPart.Location = new System.Drawing.Point(108, 32);
            this.btnHangupPart.Margin = new System.Windows.Forms.Padding(0);
            this.btnHangupPart.Name = "btnHangupPart";
            this.btnHangupPart.Size = new System.Drawing.Size(40, 38);
            this.btnHangupPart.TabIndex = 6;
            this.btnHangupPart.Visible = false;
            this.btnHangupPart.Click += new System.EventHandler(this.btnHangup_Click);
            // 
            // btnAudioPart
            // 
            this.btnAudioPart.Appearance.HoverImage = Properties.Resources.AudioOverButton();
            this.btnAudioPart.Appearance.Image = Properties.Resources.AudioButton();
            this.btnAudioPart.Appearance.PressedImage = Properties.Resources.AudioDownButton();
            this.btnAudioPart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnAudioPart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAudioPart.Location = new System.Drawing.Point(148, 32);
            this.btnAudioPart.Margin = new System.Windows.Forms.Padding(0);
            this.btnAudioPart.Name = "btnAudioPart";
            this.btnAudioPart.Size = new System.Drawing.Size(40, 38);
            this.btnAudioPart.TabIndex = 6;
            this.btnAudioPart.Visible = false;
            this.btnAudioPart.Click += new System.EventHandler(this.btnAudioPart_Click);
            // 
            // btnVideoPart
            // 
            this.btnVideoPart.Appearance.HoverImage = Properties.Resources.VideoOverButton();
            this.btnVideoPart.Appearance.Image = Properties.Resources.VideoButton();
            this.btnVideoPart.Appearance.PressedImage = Properties.Resources.VideoDownButton();
            this.btnVideoPart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnVideoPart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnVideoPart.Location = new System.Drawing.Point(126, 32);
            this.btnVideoPart.Margin = new System.Windows.Forms.Padding(0);
            this.btnVideoPart.Name = "btnVideoPart";
            this.btnVideoPart.Size = new System.Drawing.Size(40, 38);
            this.btnVideoPart.TabIndex = 6;
            this.btnVideoPart.Visible = false;
            this.btnVideoPart.Click += new System.EventHandler(this.btnVideoPart_Click);
            // 
            // btnMainUnhold
            // 
            this.btnMainUnhold.Appearance.HoverImage = Properties.Resources.UnholdRollover();
            this.btnMainUnhold.Appearance.Image = Properties.Resources.Unhold();
            this.btnMainUnhold.Appearance.PressedImage = Properties.Resources.UnholdDown();
            this.btnMainUnhold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMainUnhold.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMainUnhold.Location = new System.Drawing.Point(242, 43);
            this.btnMainUnhold.Margin = new System.Windows.Forms.Padding(0);
            this.btnMainUnhold.Name = "btnMainUnhold";
            this.btnMainUnhold.Size = new System.Drawing.Size(27, 41);
            this.btnMainUnhold.TabIndex = 6;
            this.btnMainUnhold.Visible = false;
            this.btnMainUnhold.Click += new System.EventHandler(this.btnMainUnhold_Click);
            // 
            // pnlStolen
            // 
            this.pnlStolen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.pnlStolen.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStolen.Location = new System.Drawing.Point(0, 0);
            this.pnlStolen.Name = "pnlStolen";
            this.pnlStolen.Size = new System.Drawing.Size(300, 0);
            this.pnlStolen.TabIndex = 10;
            this.pnlStolen.Text = "-----------";
            // 
            // callTimer
            // 
            this.callTimer.Tick += new System.EventHandler(this.callTimer_Tick);
            // 
            // btnCallNew
            // 
            this.btnCallNew.Appearance.HoverImage = Properties.Resources.CallNewOverButton();
            this.btnCallNew.Appearance.Image = Properties.Resources.CallNewButton();
            this.btnCallNew.Appearance.PressedImage = Properties.Resources.CallNewDownButton();
            this.btnCallNew.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnCallNew.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCallNew.Location = new System.Drawing.Point(108, 14);
            this.btnCallNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnCallNew.Name = "btnCallNew";
            this.btnCallNew.Size = new System.Drawing.Size(80, 38);
            this.btnCallNew.TabIndex = 6;
            this.btnCallNew.Visible = false;
            this.btnCallNew.Click += new System.EventHandler(this.btnCallNew_Click);
            // 
            // tmHide
            // 
            this.tmHide.Interval = 500;
            this.tmHide.Tick += new System.EventHandler(this.tmHide_Tick);
            // 
            // pnlAttPhoto
            // 
            this.pnlAttPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttPhoto.Appearance.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnlAttPhoto.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlAttPhoto.Appearance.Options.UseBackColor = true;
            this.pnlAttPhoto.Appearance.Options.UseForeColor = true;
            this.pnlAttPhoto.SetCloseVisible(true);
            this.pnlAttPhoto.Location = new System.Drawing.Point(0, 442);
            this.pnlAttPhoto.SetCollapsedHeight(70);
            this.pnlAttPhoto.Name = "pnlAttPhoto";
            this.pnlAttPhoto.Size = new System.Drawing.Size(300, 70);
            this.pnlAttPhoto.TabIndex = 8;
            this.pnlAttPhoto.SetContact(null);
            this.pnlAttPhoto.Visible = false;
            this.pnlAttPhoto.PhotoAction += new System.EventHandler<System.Windows.Forms.LabelEditEventArgs>(this.pnlAttPhoto_PhotoAction);
            // 
            // pnlAttVideo
            // 
            this.pnlAttVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttVideo.Appearance.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnlAttVideo.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlAttVideo.Appearance.Options.UseBackColor = true;
            this.pnlAttVideo.Appearance.Options.UseForeColor = true;
            this.pnlAttVideo.SetCloseVisible(true);
            this.pnlAttVideo.Location = new System.Drawing.Point(0, 361);
            this.pnlAttVideo.SetCollapsedHeight(70);
            this.pnlAttVideo.Name = "pnlAttVideo";
            this.pnlAttVideo.Size = new System.Drawing.Size(300, 76);
            this.pnlAttVideo.TabIndex = 8;
            this.pnlAttVideo.SetContact(null);
            this.pnlAttVideo.Visible = false;
            this.pnlAttVideo.VideoAction += new System.EventHandler<System.Windows.Forms.LabelEditEventArgs>(this.pnlAttVideo_VideoAction);
            // 
            // pnlAttVoice
            // 
            this.pnlAttVoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttVoice.Appearance.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnlAttVoice.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlAttVoice.Appearance.Options.UseBackColor = true;
            this.pnlAttVoice.Appearance.Options.UseForeColor = true;
            this.pnlAttVoice.SetCloseVisible(true);
            this.pnlAttVoice.Location = new System.Drawing.Point(0, 263);
            this.pnlAttVoice.SetCollapsedHeight(70);
            this.pnlAttVoice.Name = "pnlAttVoice";
            this.pnlAttVoice.Size = new System.Drawing.Size(300, 83);
            this.pnlAttVoice.TabIndex = 8;
            this.pnlAttVoice.SetContact(null);
            this.pnlAttVoice.Visible = false;
            this.pnlAttVoice.VoiceAction += new System.EventHandler<System.Windows.Forms.LabelEditEventArgs>(this.pnlAttVoice_VoiceAction);
            // 
            // pnlDialpad
            // 
            this.pnlDialpad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDialpad.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnlDialpad.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlDialpad.Location = new System.Drawing.Point(0, 136);
            this.pnlDialpad.Name = "pnlDialpad";
            this.pnlDialpad.Size = new System.Drawing.Size(300, 41);
            this.pnlDialpad.TabIndex = 8;
            this.pnlDialpad.KeyPressed += new System.EventHandler<RennoZa.Common.Delegates.DialpadEventArgs>(this.pnlDialpad_KeyPressed);
            // 
            // pnlMessages
            // 
            this.pnlMessages.SetExpandable(false);
            this.pnlMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessages.SetCollapsedHeight(63);
            this.pnlMessages.Appearance.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnlMessages.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlMessages.Appearance.Options.UseBackColor = true;
            this.pnlMessages.Appearance.Options.UseForeColor = true;
            this.pnlMessages.SetDate(new System.DateTime(((long)(0))));
            this.pnlMessages.ShowDate = true;
            this.pnlMessages.Highlited = false;
            this.pnlMessages.SetIsIncoming(false);
            this.pnlMessages.SetIsUnread(false);
            this.pnlMessages.SetIsSelected(false);
            this.pnlMessages.IsGrayedMode = false;
            this.pnlMessages.SetShowAvatar(false);
            this.pnlMessages.SetTextColor(System.Drawing.Color.White);
            this.pnlMessages.Location = new System.Drawing.Point(0, 193);
            this.pnlMessages.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMessages.Name = "pnlMessages";
            this.pnlMessages.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlMessages.Size = new System.Drawing.Size(300, 63);
            this.pnlMessages.TabIndex = 8;
            this.pnlMessages.SetContact(null);
            this.pnlMessages.SetText(null);
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAttachments.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.pnlAttachments.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.pnlAttachments.Location = new System.Drawing.Point(0, 82);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(300, 41);
            this.pnlAttachments.TabIndex = 8;
            this.pnlAttachments.PhotoSelected += new System.EventHandler(this.pnlAttachments_PhotoSelected);
            this.pnlAttachments.VideoSelected += new System.EventHandler(this.pnlAttachments_VideoSelected);
            this.pnlAttachments.VoiceSelected += new System.EventHandler(this.pnlAttachments_VoiceSelected);
            this.pnlAttachments.FileSelected += new System.EventHandler(this.pnlAttachments_FileSelected);
            // 
            // PanelCallControls
            // 
            this.BackColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.Controls.Add(this.pnlAttPhoto);
            this.Controls.Add(this.pnlAttVideo);
            this.Controls.Add(this.pnlAttVoice);
            this.Controls.Add(this.pnlDialpad);
            this.Controls.Add(this.pnlMessages);
            this.Controls.Add(this.pnlAttachments);
            this.Controls.Add(this.btnAudioPart);
            this.Controls.Add(this.btnVideoPart);
            this.Controls.Add(this.btnHangupPart);
            this.Controls.Add(this.btnCallNew);
            this.Controls.Add(this.pnlStolen);
            this.Controls.Add(this.lblArrow);
            this.Controls.Add(this.btnHangup);
            this.Controls.Add(this.btnMainRecordStop);
            this.Controls.Add(this.btnMainStopVideo);
            this.Controls.Add(this.btnMainMute);
            this.Controls.Add(this.btnMainDialpad);
            this.Controls.Add(this.btnMainAtt);
            this.Controls.Add(this.btnMainStartVideo);
            this.Controls.Add(this.btnMainChat);
            this.Controls.Add(this.btnMainRecord);
            this.Controls.Add(this.btnMainUnmute);
            this.Controls.Add(this.btnMainUnhold);
            this.Controls.Add(this.btnMainHold);
            this.Controls.Add(this.btnMainVolume);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Name = "PanelCallControls";
            this.Size = new System.Drawing.Size(300, 530);
            this.Resize += new System.EventHandler(this.PanelCallControls_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

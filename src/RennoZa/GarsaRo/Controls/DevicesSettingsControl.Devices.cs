namespace RennoZa.GarsaRo.Controls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RennoZa.App;
    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.GarsaRo.Properties;
    using WebApiResponses;
    using System.Collections.Generic;

    internal partial class DevicesSettingsControl : XtraUserControl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnimationTimer_Tick(object b, EventArgs c) {
            bool flag = false;
            if (this.section1Expanded) {
                if (!this.section1ContentShown) {
                    this.ShowContent(this.section1Content);
                    this.section1ContentShown = true;
                }
                if (this.section1Panel.Height < this.section1MaxHeight) {
                    this.section1Panel.Height = Math.Min(this.section1MaxHeight, this.section1Panel.Height + this.animationStep);
                    flag = true;
                }
            }
            else {
                if (this.section1Panel.Height > this.section1MinHeight) {
                    this.section1Panel.Height = Math.Max(this.section1MinHeight, this.section1Panel.Height - this.animationStep);
                    flag = true;
                }
                if ((this.section1Panel.Height == this.section1MinHeight) && this.section1ContentShown) {
                    this.HideContent(this.section1Content);
                    this.section1ContentShown = false;
                }
            }
            if (this.section2Expanded) {
                if (!this.section2ContentShown) {
                    this.ShowContent(this.section2Content);
                    this.section2ContentShown = true;
                }
                if (this.section2Panel.Height < this.section2MaxHeight) {
                    this.section2Panel.Height = Math.Min(this.section2MaxHeight, this.section2Panel.Height + this.animationStep);
                    flag = true;
                }
            }
            else {
                if (this.section2Panel.Height > this.section2MinHeight) {
                    this.section2Panel.Height = Math.Max(this.section2MinHeight, this.section2Panel.Height - this.animationStep);
                    flag = true;
                }
                if ((this.section2Panel.Height == this.section2MinHeight) && this.section2ContentShown) {
                    this.HideContent(this.section2Content);
                    this.section2ContentShown = false;
                }
            }
            if (this.section3Expanded) {
                if (!this.section3ContentShown) {
                    this.ShowContent(this.section3Content);
                    this.section3ContentShown = true;
                }
                if (this.section3Panel.Height < this.section3MaxHeight) {
                    this.section3Panel.Height = Math.Min(this.section3MaxHeight, this.section3Panel.Height + this.animationStep);
                    flag = true;
                }
            }
            else {
                if (this.section3Panel.Height > this.section3MinHeight) {
                    this.section3Panel.Height = Math.Max(this.section3MinHeight, this.section3Panel.Height - this.animationStep);
                    flag = true;
                }
                if ((this.section3Panel.Height == this.section3MinHeight) && this.section3ContentShown) {
                    this.HideContent(this.section3Content);
                    this.section3ContentShown = false;
                }
            }
            if (this.savePanelVisible) {
                if (!this.savePanelContentShown) {
                    this.ShowContent(this.savePanel);
                    this.savePanelContentShown = true;
                }
                if (this.savePanel.Height < this.savePanelMaxHeight) {
                    this.savePanel.Height = Math.Min(this.savePanelMaxHeight, this.savePanel.Height + this.animationStep);
                    flag = true;
                }
            }
            else {
                if (this.savePanel.Height > this.savePanelMinHeight) {
                    this.savePanel.Height = Math.Max(this.savePanelMinHeight, this.savePanel.Height - this.animationStep);
                    flag = true;
                }
                if ((this.savePanel.Height == this.savePanelMinHeight) && this.savePanelContentShown) {
                    this.HideContent(this.savePanel);
                    this.savePanelContentShown = false;
                }
            }
            if (this.section5Expanded) {
                if (!this.section5ContentShown) {
                    this.ShowSection5Content(this.section5Content);
                    this.section5ContentShown = true;
                }
                if (this.section5Panel.Height < this.section5MaxHeight) {
                    this.section5Panel.Height = Math.Min(this.section5MaxHeight, this.section5Panel.Height + this.animationStep);
                    flag = true;
                }
            }
            else {
                if (this.section5Panel.Height > this.section5MinHeight) {
                    this.section5Panel.Height = Math.Max(this.section5MinHeight, this.section5Panel.Height - this.animationStep);
                    flag = true;
                }
                if ((this.section5Panel.Height == this.section5MinHeight) && this.section5ContentShown) {
                    this.HideSection5Content(this.section5Content);
                    this.section5ContentShown = false;
                }
            }
            if (!flag)
            {
                this.animationTimer.Stop();
            }
            else {
                this.containerPanel.Height = this.section5Panel.Top + this.section5Panel.Height;
            }
            this.scrollableContainer.VerticalScroll.Value = this.scrollableContainer.VerticalScroll.Maximum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Section1Header_Click(object b, EventArgs c) {
            this.section1Expanded = !this.section1Expanded;
            this.animationTimer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Section2Header_Click(object b, EventArgs c) {
            this.section2Expanded = !this.section2Expanded;
            this.animationTimer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Section3Header_Click(object b, EventArgs c) {
            this.section3Expanded = !this.section3Expanded;
            this.animationTimer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Section5Header_Click(object b, EventArgs c) {
            this.section5Expanded = !this.section5Expanded;
            this.animationTimer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshChangesState() {
            bool flag = this.HasChanges();
            if (flag != this.savePanelVisible) {
                this.savePanelVisible = flag;
                this.animationTimer.Start();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveButton_Click(object b, EventArgs c) {
            if (this.SaveClicked != null) {
                this.SaveClicked(b, c);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyVoicemailSettings(VoicemailSettingsResponse b) {
            if ((b.ResCode == 200) && (b.GetVoicemailData() != null)) {
                VMdata dataObject;
                try {
                    dataObject = b.GetVoicemailData();
                    this.voicemailMode = dataObject.vm;
                    this.voicemailEmail = dataObject.em;
                }
                catch {
                    this.voicemailMode = 0;
                    this.voicemailEmail = "";
                }
                this.originalVoicemailMode = this.voicemailMode;
                this.originalVoicemailEmail = this.voicemailEmail;
                this.UpdateVoicemailControls();
                this.UpdateVoicemailEmailControls();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVideoFps() {
            return this.appCenter.GetVideoFPS();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVideoFps(int fps) {
            AppCenter localCenter1 = this.appCenter;
            localCenter1.AppConf.SetVideoFPS(fps);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVideoDevices(List<IntStrData> newCDL) {
            this.videoDevices = IntStrProcessor.CopyList(newCDL);
            this.videoDeviceCombo.Properties.Items.Clear();
            this.videoDeviceCombo.Properties.Items.Add("Default");
            foreach (IntStrData data2 in newCDL) {
                this.videoDeviceCombo.Properties.Items.Add(data2.Name);
            }
            this.videoDeviceCombo.Enabled = newCDL.Count > 0;
            this.HasVideoDevices();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVideoQuality(string newQualityID) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasVideoDevices() {
            if (this.videoDevices == null) {
                return (this.hasVideoDevices = false);
            }
            bool flag = true;
            if (this.videoDevices.Count == 0) {
                flag = false;
            }
            this.hasVideoDevices = flag;
            return this.hasVideoDevices;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMicDevices(List<IntStrData> newCDL) {
            this.micDevices = IntStrProcessor.CopyList(newCDL);
            this.micDeviceCombo.Properties.Items.Clear();
            this.micDeviceCombo.Properties.Items.Add(Resources.GetDefaultDeviceText());
            foreach (IntStrData data2 in newCDL) {
                this.micDeviceCombo.Properties.Items.Add(data2.Name);
            }
            this.micDeviceCombo.Enabled = newCDL.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSpeakerDevices(List<IntStrData> newCDL) {
            this.speakerDevices = IntStrProcessor.CopyList(newCDL);
            this.speakerDeviceCombo.Properties.Items.Clear();
            this.speakerDeviceCombo.Properties.Items.Add(Resources.GetDefaultDeviceText());
            foreach (IntStrData data2 in newCDL) {
                this.speakerDeviceCombo.Properties.Items.Add(data2.Name);
            }
            this.speakerDeviceCombo.Enabled = newCDL.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectVideoDevice(int deviceID) {
            if (deviceID == -1) {
                this.videoDeviceCombo.SelectedIndex = 0;
            }
            else {
                for (int i = 0; i < this.videoDevices.Count; i++) {
                    if (deviceID == this.videoDevices[i].ID) {
                        this.videoDeviceCombo.SelectedIndex = i + 1;
                        return;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectMicDevice(int deviceID) {
            if (deviceID == -1) {
                this.micDeviceCombo.SelectedIndex = 0;
            }
            else {
                for (int i = 0; i < this.micDevices.Count; i++) {
                    if (deviceID == this.micDevices[i].ID) {
                        this.micDeviceCombo.SelectedIndex = i + 1;
                        return;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectSpeakerDevice(int deviceID) {
            if (deviceID == -1) {
                this.speakerDeviceCombo.SelectedIndex = 0;
            }
            else {
                for (int i = 0; i < this.speakerDevices.Count; i++) {
                    if (deviceID == this.speakerDevices[i].ID) {
                        this.speakerDeviceCombo.SelectedIndex = i + 1;
                        return;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasChanges() {
            if (this.webcamId != this.originalWebcamId) {
                return true;
            }
            if (this.audioInId != this.originalAudioInId) {
                return true;
            }
            if (this.audioOutId != this.originalAudioOutId) {
                return true;
            }
            if (this.micLevel != this.originalMicLevel) {
                return true;
            }
            if (this.volumeLevel != this.originalVolumeLevel) {
                return true;
            }
            if (this.originalVoicemailMode != this.voicemailMode) {
                return true;
            }
            if (this.originalVoicemailEmail != this.voicemailEmail) {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSettings() {
            if (this.appCenter == null) {
                this.appCenter = AppCenter.Instance;
            }
            this.SetVideoDevices(this.appCenter.AppConf.EnumVideoDevices());
            this.SetMicDevices(this.appCenter.AppConf.EnumAudioMicDevices());
            this.SetSpeakerDevices(this.appCenter.AppConf.EnumAudioOutDevices());
            this.SetVideoQuality(this.appCenter.GetVideoQuality());
            this.webcamId = this.appCenter.AppConf.GetWebcamID();
            this.originalWebcamId = this.webcamId;
            this.audioInId = this.appCenter.AppConf.GetAudioInID();
            this.originalAudioInId = this.audioInId;
            this.audioOutId = this.appCenter.AppConf.GetAudioOutID();
            this.originalAudioOutId = this.audioOutId;
            this.volumeLevel = (int)Math.Round((double)(this.appCenter.AppConf.GetVolLevel() * 100.0));
            this.originalVolumeLevel = this.volumeLevel;
            this.micLevel = (int)Math.Round((double)(this.appCenter.AppConf.GetMicLevel() * 100.0));
            this.originalMicLevel = this.micLevel;
        }
    }
}

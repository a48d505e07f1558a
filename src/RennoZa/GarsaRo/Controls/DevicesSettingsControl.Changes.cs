/*
 * Tracks pending edits to device and voicemail settings against their last saved values, then
 * commits or discards them. Control event handlers copy user choices into working fields and call
 * RefreshChangesState unless fillingControls is set. UpdateDeviceControls and
 * UpdateVoicemailEmailControls push working values back into the controls with fillingControls
 * raised, so that refresh is not taken as a user edit. Saving writes changed device and level
 * values to AppConf, persists app data and sends voicemail changes through webApiClient, whose
 * callback either adopts or rolls back the voicemail fields. Cancel copies the saved values back
 * and refreshes the controls.
 */
using System;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.Common.Threading;
using RennoZa.LanmeniaII.Properties;
using RennoZa.LanmeniaII.WebApi;
using System.Diagnostics;
using System.Text.RegularExpressions;
using RennoZa.DraneVex.WebApiClient;

namespace RennoZa.GarsaRo.Controls
{
    internal partial class DevicesSettingsControl : DevExpress.XtraEditors.XtraUserControl
	{
        /// <summary>
        /// Only the working fields change here, so the controls keep showing the discarded values
        /// until the caller refreshes them, as btnCancel_Click does next.
        /// </summary>
        public void RestoreOriginalValues() {
            this.webcamId = this.originalWebcamId;
            this.audioInId = this.originalAudioInId;
            this.audioOutId = this.originalAudioOutId;
            this.volumeLevel = this.originalVolumeLevel;
            this.micLevel = this.originalMicLevel;
            this.voicemailMode = this.originalVoicemailMode;
            this.voicemailEmail = this.originalVoicemailEmail;
        }

		public void UpdateDeviceControls() {			
			// Raised while the controls are set, so change handlers fired by these assignments
			// update the working fields without calling RefreshChangesState.
			this.fillingControls =true;
			this.SelectVideoDevice(this.webcamId);
			this.SelectMicDevice(this.audioInId);
		    this.SelectSpeakerDevice(this.audioOutId);
			this.volumeLevelTrackBar.Value =this.volumeLevel;
			this.micLevelTrackBar.Value =this.micLevel;
			this.fillingControls =false;
		}

		public void UpdateVoicemailEmailControls() {			
            this.fillingControls =true;
			string b =this.voicemailEmail;
			// "NULL" is what voicemailEmailTextEdit_TextChanged stores for an empty box, so it
			// maps back to an empty text box.
			if (string.IsNullOrEmpty(b)|| b =="NULL")
			{
				this.voicemailEmailTextEdit.Text ="";
			}
			else
			{
				this.voicemailEmailTextEdit.Text =b;
			}
			this.fillingControls =false;
		}

		public void UpdateVoicemailControls() {			
			// Mode 0 shows the email radio checked; any other value, including the -1 set by
			// VoicemailOff_Click, shows the off radio checked.
			if (this.voicemailMode ==0)
			{
				this.lblVoicemailToEmailIcon.Appearance.Image = Softphone.AppImages.voicemail_email_radio_checked();
				this.lblVoicemailOffIcon.Appearance.Image = Softphone.AppImages.voicemail_off_radio_unchecked();
			}
			else
			{
				this.lblVoicemailToEmailIcon.Appearance.Image = Softphone.AppImages.voicemail_email_radio_unchecked();
                this.lblVoicemailOffIcon.Appearance.Image = Softphone.AppImages.voicemail_off_radio_checked();
			}
		}

		public bool ValidateVoicemailEmail() {	
			// Mode -1 (voicemail off) skips validation entirely.
			if (this.voicemailMode >= 0)
			{
				string b =this.voicemailEmail;
                // A cleared box stores "NULL" in voicemailEmail, so the text box length check is
                // what lets an empty address pass.
                if (b.Length > 0 && this.voicemailEmailTextEdit.Text.Length > 0)
				{
                    if (b.Length < 3 || !Regex.IsMatch(b, @"^[_A-Za-z0-9-\+]+(\.[_A-Za-z0-9-]+)*@[A-Za-z0-9-]+(\.[A-Za-z0-9]+)*(\.[A-Za-z]{2,})$"))
					{
						// Returning false makes btnSave_Click skip saving.
						new ThreadedMessageBox(this, Resources.SettingsVoicemailEmailInvalid(), Resources.ErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
				}
			}
			return true;
		}		

		public void SaveChanges() {
			
			// Falls back to AppCenter.Instance when no instance was assigned.
			if (this.AppCenterInstance == null)
			{
                this.AppCenterInstance = AppCenter.Instance;
			}
			// save changes
			if (this.originalWebcamId !=this.webcamId)
			{
				this.originalWebcamId =this.webcamId;
				// The working id is the combo index minus one, so -1 (the first combo entry) is
				// written as -1. Example: combo index 3 gives webcamId 2, and videoDevices[2].ID
				// is stored.
				if (this.originalWebcamId >= 0)
				{
					this.AppCenterInstance.AppConf.SetWebcamID(this.videoDevices[this.originalWebcamId].ID);
				}
				else
				{
					this.AppCenterInstance.AppConf.SetWebcamID(-1);
				}
			}
			if (this.originalAudioInId != this.audioInId)
			{
				this.originalAudioInId = this.audioInId;
				if (this.originalAudioInId >= 0)
				{
					this.AppCenterInstance.AppConf.SetAudioInID(this.micDevices[this.originalAudioInId].ID);
				}
				else
				{
					this.AppCenterInstance.AppConf.SetAudioInID(-1);
				}
			}
			if (this.originalAudioOutId != this.audioOutId)
			{
				this.originalAudioOutId = this.audioOutId;
				if (this.originalAudioOutId >= 0)
				{
					this.AppCenterInstance.AppConf.SetAudioOutID(this.speakerDevices[this.originalAudioOutId].ID);
				}
				else
				{
					this.AppCenterInstance.AppConf.SetAudioOutID(-1);
				}
			}
			if (this.originalMicLevel != this.micLevel)
			{
				this.originalMicLevel = this.micLevel;
				// Track bar values are scaled down by 100, so a level of 75 is stored as 0.75.
				this.AppCenterInstance.AppConf.SetMicLevel((float)(this.originalMicLevel/100.0f));
			}
			if (this.originalVolumeLevel != this.volumeLevel)
			{
				this.originalVolumeLevel = this.volumeLevel;
				this.AppCenterInstance.AppConf.SetVolLevel((float)(this.originalVolumeLevel/100.0f));
			}
            // Device and level settings are persisted before the voicemail request, so they stay
            // saved whatever the server answers.
            this.AppCenterInstance.SaveAppData();
			// The voicemail originals are not updated here but in OnVoicemailSettingsSaved once
			// the server responds. Nothing is sent when webApiClient is null.
			if (this.originalVoicemailEmail != this.voicemailEmail || this.originalVoicemailMode !=this.voicemailMode)
			{
				if (this.webApiClient != null)
				{
					this.webApiClient.setVoicemailSettings(this.voicemailMode, this.voicemailEmail,new System.Action<WebApiDataSetVoicemail>(OnVoicemailSettingsSaved),this);
				}
			}
		}

		public void CollapseSections() {
			
			this.section1Expanded =false;
			this.section2Expanded =false;
			this.section3Expanded =false;
			this.savePanelVisible =false;
			this.section5Expanded =false;
			// The flags are cleared before animationTimer starts.
			this.animationTimer.Start();
		}

		private void btnSave_Click(object b , EventArgs c) {			
			// Nothing is saved or collapsed when the email fails validation.
			if (this.ValidateVoicemailEmail())
			{
				this.SaveChanges();
				this.CollapseSections();
				this.UpdateDeviceControls();
				this.UpdateVoicemailEmailControls();
				this.UpdateVoicemailControls();
			}
		}

		private void btnCancel_Click(object b , EventArgs c) {
			// Restores first because the update methods read the working fields.
			this.RestoreOriginalValues();
			this.UpdateDeviceControls();
			this.UpdateVoicemailEmailControls();
			this.UpdateVoicemailControls();
			this.CollapseSections();
		}

        public void OnVoicemailSettingsSaved(WebApiDataSetVoicemail b) {
		    // On result code 200 the working voicemail values become the saved ones, and the email
		    // becomes "NULL" when voicemail is off. Any other code rolls the working values back
		    // to the saved ones.
		    if (b.ResCode == 200)
			{
				this.originalVoicemailMode = this.voicemailMode;
				if (this.voicemailMode < 0)
				{
					this.voicemailEmail ="NULL";
				}
				this.originalVoicemailEmail = this.voicemailEmail;
			}
			else
			{
				this.voicemailMode = this.originalVoicemailMode;
				this.voicemailEmail = this.originalVoicemailEmail;
			}
			this.UpdateVoicemailEmailControls();
			this.UpdateVoicemailControls();
			// Called after the fields settle, so the change state reflects the server outcome.
			this.RefreshChangesState();
		}

		private void RequestVoicemailSettings() {			
			if (this.webApiClient != null)
			{
				// The response is handed to ApplyVoicemailSettings. Nothing is requested without a
				// client.
				this.webApiClient.getVoicemailSettings(new System.Action<RennoZa.DraneVex.WebApiClient.Vm.WebApiDataVMget>(this.ApplyVoicemailSettings), this);
			}
		}

		private void voicemailEmailTextEdit_TextChanged(object b , EventArgs c) {			
            string text = this.voicemailEmailTextEdit.Text;
            // An empty box is stored as "NULL", the same placeholder UpdateVoicemailEmailControls
            // turns back into empty text.
            if (string.IsNullOrEmpty(text))
			{
				text ="NULL";
			}
			this.voicemailEmail =text;
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void VoicemailOff_Click(object b , EventArgs c) {			
			// -1 means voicemail off and 0 means voicemail to email in UpdateVoicemailControls and
			// ValidateVoicemailEmail.
			this.voicemailMode =-1;
			this.UpdateVoicemailControls();
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void VoicemailToEmail_Click(object b , EventArgs c) {			
			this.voicemailMode =0;
			this.UpdateVoicemailControls();
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void videoDeviceCombo_SelectedIndexChanged(object b , EventArgs c) {			
			// The first combo entry yields -1, which SaveChanges writes directly instead of
			// indexing videoDevices.
			this.webcamId = this.videoDeviceCombo.SelectedIndex - 1;
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void micDeviceCombo_SelectedIndexChanged(object b , EventArgs c) {			
			// Same offset as the video combo: index 0 gives -1, otherwise the id indexes
			// micDevices.
			this.audioInId = this.micDeviceCombo.SelectedIndex - 1;
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void speakerDeviceCombo_SelectedIndexChanged(object b , EventArgs c) {			
			// Same offset: index 0 gives -1, otherwise the id indexes speakerDevices.
			this.audioOutId = this.speakerDeviceCombo.SelectedIndex - 1;
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void micLevelTrackBar_ValueChanged(object b , EventArgs c) {			
			// Track bar values are kept unscaled here; SaveChanges divides them by 100.
			this.micLevel = this.micLevelTrackBar.Value;
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void volumeLevelTrackBar_ValueChanged(object b , EventArgs c) {			
			this.volumeLevel = this.volumeLevelTrackBar.Value;
			if (!this.fillingControls)
			{
				this.RefreshChangesState();
			}
		}

		private void DialerLink_Click(object b , EventArgs c) {
            // Passes the configured link setting straight to Process.Start.
            System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_DIALER);
        }

        private void CompanyLink_Click(object b, EventArgs c) {
			System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_COMPANY);
		}

        private void PrivacyLink_Click(object b, EventArgs c) {
			System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_PRIVACY);
		}

        private void GooglePlusLink_Click(object b, EventArgs c) {
			System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_GP);
		}

        private void TwitterLink_Click(object b, EventArgs c) {
			System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_TWITTER);
		}

        private void FacebookLink_Click(object b, EventArgs c) {
			System.Diagnostics.Process.Start(ConfigurationSettings.Default.LINK_FB);
		}

		private void RemoveAccount_Click(object b , EventArgs c) {			
			// Does nothing when no web API client is set.
			if (this.webApiClient != null)
			{
				this.webApiClient.removeWebApi();
			}
		}
    }
}

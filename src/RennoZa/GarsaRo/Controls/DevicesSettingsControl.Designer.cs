// The settings panel (pnlSettings): its layout (the designer piece the first commit lacks) and its state, shared by its
// pieces (DevicesSettingsControl.cs, .Changes.cs, .Devices.cs). Sections: account, devices, voicemail, save bar, about;
// each opens and closes on its header.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.App;

namespace RennoZa.GarsaRo.Controls
{
    internal partial class DevicesSettingsControl
    {
        #region State
        private AppCenter appCenter;
        private RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApiClient;
        private EventHandler cancelClickHandler;
        public event EventHandler SaveClicked;

        private int webcamId, originalWebcamId, audioInId, originalAudioInId, audioOutId, originalAudioOutId;
        private int micLevel, originalMicLevel, volumeLevel, originalVolumeLevel, voicemailMode, originalVoicemailMode;
        private string voicemailEmail = "NULL", originalVoicemailEmail = "NULL";
        private List<IntStrData> videoDevices = new List<IntStrData>(), micDevices = new List<IntStrData>(), speakerDevices = new List<IntStrData>();
        private bool hasVideoDevices, fillingControls;   // the latter: controls are being filled, not changed by the user

        private bool section1Expanded, section2Expanded, section3Expanded, savePanelVisible, section5Expanded;
        private bool section1ContentShown, section2ContentShown, section3ContentShown, savePanelContentShown, section5ContentShown;
        private int section1MinHeight, section1MaxHeight, section2MinHeight, section2MaxHeight, section3MinHeight, section3MaxHeight;
        private int savePanelMinHeight, savePanelMaxHeight, section5MinHeight, section5MaxHeight, animationStep = 20;

        private AppCenter AppCenterInstance { get => appCenter ?? (appCenter = AppCenter.Instance); set => appCenter = value; }
        #endregion

        #region Methods under their other names
        private void ReloadSettings() { LoadSettings(); UpdateStartWithWindows(); }
        private void ShowContent(Control content) { content.Visible = true; }
        private void HideContent(Control content) { content.Visible = false; }
        private void ShowSection5Content(Control content) { content.Visible = true; }
        private void HideSection5Content(Control content) { content.Visible = false; }

        // as the main window calls it: the web API client, "saved", load on show, close the sections and drop unsaved changes on hide
        public void SetWebApi(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value) { webApiClient = value; }
        public void loadSettings() { updateAll(); }
        public void resetMenus() { btnCancel_Click(this, EventArgs.Empty); }

        // start with Windows: a shortcut to the program in the startup folder
        private void StartWithWindows_Click(object sender, EventArgs e)
        {
            if (AppCenterInstance.doesShortcutExistInAllUsersStartupFolder())
                AppCenterInstance.RemoveShortcutFromAllUsersStartupFolder();
            else
                AppCenterInstance.CopyShortcutToAllUsersStartupFolder(Application.ExecutablePath);
            UpdateStartWithWindows();
        }

        private void UpdateStartWithWindows()
        {
            bool on = AppCenterInstance.doesShortcutExistInAllUsersStartupFolder();
            lblStartWithWindows.Appearance.Image = on ? ApplicationSkins.Images.CheckboxChecked() : ApplicationSkins.Images.CheckboxUnchecked();
        }

        private void Section_Click(object sender, EventArgs e)
        {
            if (sender == section1Header) section1Expanded = !section1Expanded;
            else if (sender == section2Header) section2Expanded = !section2Expanded;
            else if (sender == section3Header) section3Expanded = !section3Expanded;
            else section5Expanded = !section5Expanded;
            animationTimer.Start();
        }
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Timer animationTimer;
        private XtraScrollableControl scrollableContainer;
        private PanelControl containerPanel, section1Panel, section2Panel, section3Panel, savePanel, section5Panel;
        private PanelControl section1Content, section2Content, section3Content, section5Content;
        private ComboBoxEdit videoDeviceCombo, micDeviceCombo, speakerDeviceCombo;
        private TrackBarControl micLevelTrackBar, volumeLevelTrackBar;
        private TextEdit voicemailEmailTextEdit;
        private SimpleButton btnSave, btnCancel;
        private LabelControl section1Header, section2Header, section3Header, section5Header;
        private LabelControl lblStartWithWindows, lblRemoveAccount;
        private LabelControl lblCamera, lblMicrophone, lblSpeaker;
        private LabelControl lblVoicemailToEmailIcon, lblVoicemailToEmail, lblVoicemailOffIcon, lblVoicemailOff;
        private LabelControl lblVersion, lblDialerLink, lblCompanyLink, lblPrivacyLink;
        private LabelControl lblGooglePlus, lblTwitter, lblFacebook;


        private static LabelControl Label(Control parent, int x, int y, EventHandler click = null)
        {
            var label = new LabelControl { Location = new Point(x, y), AutoSize = true, ForeColor = Color.FromArgb(64, 64, 64) };
            if (click != null)
            {
                label.Cursor = Cursors.Hand;
                label.Click += click;
            }
            parent.Controls.Add(label);
            return label;
        }

        private static ComboBoxEdit Combo(Control parent, int y, EventHandler changed)
        {
            var combo = new ComboBoxEdit { Location = new Point(110, y), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += changed;
            parent.Controls.Add(combo);
            return combo;
        }

        private static TrackBarControl Level(Control parent, int y, EventHandler changed)
        {
            var level = new TrackBarControl { Location = new Point(110, y), AutoSize = false, Size = new Size(160, 26), Minimum = 0, Maximum = 100, TickStyle = TickStyle.None };
            level.ValueChanged += changed;
            parent.Controls.Add(level);
            return level;
        }

        private PanelControl Section(int contentHeight, out PanelControl content, out LabelControl header)
        {
            var panel = new PanelControl { Dock = DockStyle.Top, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            header = Label(panel, 10, 6, Section_Click);
            header.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            content = new PanelControl { Location = new Point(0, 29), Size = new Size(280, contentHeight), BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            panel.Controls.Add(content);
            panel.Height = 29 + contentHeight;
            return panel;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            animationTimer = new Timer(components) { Interval = 15 };
            animationTimer.Tick += AnimationTimer_Tick;
            SuspendLayout();

            section1Panel = Section(56, out section1Content, out section1Header);
            lblStartWithWindows = Label(section1Content, 10, 4, StartWithWindows_Click);
            lblStartWithWindows.ImageAlign = ContentAlignment.MiddleLeft;
            lblRemoveAccount = Label(section1Content, 10, 30, RemoveAccount_Click);

            section2Panel = Section(128, out section2Content, out section2Header);
            lblCamera = Label(section2Content, 10, 3);
            videoDeviceCombo = Combo(section2Content, 0, videoDeviceCombo_SelectedIndexChanged);
            lblMicrophone = Label(section2Content, 10, 29);
            micDeviceCombo = Combo(section2Content, 26, micDeviceCombo_SelectedIndexChanged);
            micLevelTrackBar = Level(section2Content, 50, micLevelTrackBar_ValueChanged);
            lblSpeaker = Label(section2Content, 10, 81);
            speakerDeviceCombo = Combo(section2Content, 78, speakerDeviceCombo_SelectedIndexChanged);
            volumeLevelTrackBar = Level(section2Content, 102, volumeLevelTrackBar_ValueChanged);

            section3Panel = Section(74, out section3Content, out section3Header);
            lblVoicemailToEmailIcon = Label(section3Content, 10, 0, VoicemailToEmail_Click);
            lblVoicemailToEmail = Label(section3Content, 34, 2, VoicemailToEmail_Click);
            lblVoicemailOffIcon = Label(section3Content, 10, 24, VoicemailOff_Click);
            lblVoicemailOff = Label(section3Content, 34, 26, VoicemailOff_Click);
            voicemailEmailTextEdit = new TextEdit { Location = new Point(10, 52), Width = 260 };
            voicemailEmailTextEdit.TextChanged += voicemailEmailTextEdit_TextChanged;
            section3Content.Controls.Add(voicemailEmailTextEdit);

            savePanel = new PanelControl { Dock = DockStyle.Top, Height = 40, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            btnSave = new SimpleButton { Text = "Save", Location = new Point(100, 8), Size = new Size(80, 24) };
            btnSave.Click += btnSave_Click;
            btnSave.Click += SaveButton_Click;
            btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(190, 8), Size = new Size(80, 24) };
            btnCancel.Click += btnCancel_Click;
            btnCancel.Click += (s, e) => cancelClickHandler?.Invoke(this, e);
            savePanel.Controls.Add(btnSave);
            savePanel.Controls.Add(btnCancel);

            section5Panel = Section(86, out section5Content, out section5Header);
            lblVersion = Label(section5Content, 10, 0);
            lblDialerLink = Label(section5Content, 10, 17, DialerLink_Click);
            lblDialerLink.MouseEnter += labelControlLinkDialer_MouseEnter;
            lblDialerLink.MouseLeave += labelControlLinkDialer_MouseLeave;
            lblCompanyLink = Label(section5Content, 10, 34, CompanyLink_Click);
            lblCompanyLink.MouseEnter += labelControlLinkCompany_MouseEnter;
            lblCompanyLink.MouseLeave += labelControlLinkCompany_MouseLeave;
            lblPrivacyLink = Label(section5Content, 10, 51, PrivacyLink_Click);
            lblPrivacyLink.MouseEnter += labelControlFooterCompanyName_MouseEnter;
            lblPrivacyLink.MouseLeave += labelControlFooterCompanyName_MouseLeave;
            lblGooglePlus = Label(section5Content, 10, 70, GooglePlusLink_Click);
            lblTwitter = Label(section5Content, 90, 70, TwitterLink_Click);
            lblFacebook = Label(section5Content, 170, 70, FacebookLink_Click);
            lblGooglePlus.Text = "Google+";
            lblTwitter.Text = "Twitter";
            lblFacebook.Text = "Facebook";

            containerPanel = new PanelControl { Location = new Point(0, 0), Width = 280, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            containerPanel.Controls.Add(section5Panel);   // docked to the top in reverse order: section 1 comes first
            containerPanel.Controls.Add(savePanel);
            containerPanel.Controls.Add(section3Panel);
            containerPanel.Controls.Add(section2Panel);
            containerPanel.Controls.Add(section1Panel);
            containerPanel.Height = section1Panel.Height + section2Panel.Height + section3Panel.Height + savePanel.Height + section5Panel.Height;
            scrollableContainer = new XtraScrollableControl { Dock = DockStyle.Fill };
            scrollableContainer.Controls.Add(containerPanel);
            scrollableContainer.SizeChanged += xtraScrollableControl_SizeChanged;

            BackColor = Color.White;
            Controls.Add(scrollableContainer);
            Name = "pnlSettings";
            Size = new Size(299, 400);
            ResumeLayout(false);
            containerPanel.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}

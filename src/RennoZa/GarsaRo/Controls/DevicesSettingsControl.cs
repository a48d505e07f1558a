/*
 * Builds a DevExpress settings panel whose sections collapse to a header strip. The constructor
 * loads label text from resources and configuration, then records each section's full designer
 * height before shrinking it. Paired mouse enter and leave handlers recolour link labels for
 * hover. Helper methods give a label one of four matching sets of normal, hover and pressed
 * images.
 */
#region using
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Properties;
#endregion

namespace RennoZa.GarsaRo.Controls
{
	internal partial class DevicesSettingsControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region Fields
		/// <summary>
		/// Both start as the literal text NULL, not a null reference, so a null check will not
		/// treat them as unset.
		/// </summary>
		private string localNumber = "NULL";
		private string numberProvider = "NULL";
		#endregion

		#region Colour 3 background
		/// <summary>
		/// Hover colour pairs: color1 and color2 for the dialer link, color3 and color3Over for the
		/// company link, and color5label and color4Link for the footer name.
		/// </summary>
		Color color1 = Color.FromArgb(156, 76, 135);
		Color color2 = Color.FromArgb(120, 50, 124);
		Color color3 = Color.FromArgb(198, 77, 130);
		Color color3Over = Color.FromArgb(158, 76, 135);
		Color color4Link = Color.FromArgb(251, 49, 106);
		Color color5label = Color.FromArgb(198, 77, 130);
		#endregion

		int stepSize = 5;

		#region Constructor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DevicesSettingsControl()
		{
			// InitializeComponent must run first, because config and sizes read and write the
			// designer-created controls.
			InitializeComponent();
			config();
			sizes();
			positioning();
			return;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Reads and assigns the webApiClient field directly under this name, with no checks.
		/// </summary>
		public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient ButtonOKClick
		{
			get { return webApiClient; }
			set { webApiClient = value; }
		}

		/// <summary>
		/// Forwards subscriptions to the cancelClickHandler delegate field; subscribing the same
		/// handler twice makes it run twice.
		/// </summary>
		public event System.EventHandler CancelClick
		{
			add { cancelClickHandler += value; }
			remove { cancelClickHandler -= value; }
		}
		#endregion

		#region set Text
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void config()
		{
			// Joins the resource caption and the configured display version with one space.
			lblVersion.Text = Resources.SettingsVersion() + " " + ConfigurationSettings.Default.DISPLAY_VERSION;
			lblDialerLink.Text = ConfigurationSettings.Default.LINK_DIALER;
			lblCompanyLink.Text = ConfigurationSettings.Default.LINK_COMPANY;
			section2Header.Text = Resources.SettingsDevices();
			section3Header.Text = Resources.SettingsVoicemail();
			section1Header.Text = Resources.SettingsAccount();
			section5Header.Text = Resources.SettingsAbout();
			voicemailEmailTextEdit.Properties.NullValuePrompt = Resources.SettingsVoicemailEmailPrompt();
			lblMicrophone.Text = Resources.SettingsMicrophone();
			lblSpeaker.Text = Resources.SettingsSpeaker();
			lblCamera.Text = Resources.SettingsCamera();
			lblVoicemailToEmail.Text = Resources.SettingsVoicemailToEmail();
			lblVoicemailOff.Text = Resources.SettingsVoicemailOff();
			lblRemoveAccount.Text = Resources.SettingsRemoveAccount();
			lblPrivacyLink.Text = Resources.SettingsPrivacyPolicy();
			// The leading spaces shift the caption to the right within the label.
			lblStartWithWindows.Text = "        " + Resources.SettingsStartWithWindows();
		}
		#endregion

		#region set Position
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void positioning()
		{
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void sizes()
		{
			// Each maximum is read from the designer height before the panel is shrunk below;
			// running the shrink first would lose the expanded height.
			section1MaxHeight = section1Panel.Height;
			// The collapsed height keeps the header with equal space above and below it, e.g.
			// header Top 10 and Height 30 give 10*2+30 = 50.
			section1MinHeight = section1Header.Top * 2 + section1Header.Height;
			section1ContentShown = false;
			section2MaxHeight = section2Panel.Height;
			// Sections 2, 3 and 5 reuse section 1's collapsed height, so their headers are assumed
			// to sit at the same offset.
			section2MinHeight = section1MinHeight;
			section2ContentShown = false;
			section3MaxHeight = section3Panel.Height;
			section3MinHeight = section1MinHeight;
			section3ContentShown = false;
			savePanelMaxHeight = savePanel.Height;
			// The save panel collapses to zero and disappears fully, unlike the sections, which
			// keep their header.
			savePanelMinHeight = 0;
			savePanelContentShown = false;
			section5MaxHeight = section5Panel.Height;
			section5MinHeight = section1MinHeight;
			section5ContentShown = false;
			section1Panel.Height = section1MinHeight;
			section2Panel.Height = section2MinHeight;
			section3Panel.Height = section3MinHeight;
			savePanel.Height = savePanelMinHeight;
			section5Panel.Height = section5MinHeight;
			// Sizes the container to end at section 5's bottom edge after all panels are
			// collapsed.
			containerPanel.Height = section5Panel.Top + section5Panel.Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void updateAll()
		{
			RequestVoicemailSettings();
			ReloadSettings();
			UpdateDeviceControls();
			// CollapseSections runs after the three refresh calls, so it is the last step applied.
			CollapseSections();
		}
		#endregion

		#region Mouse Events
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkDialer_MouseEnter(object sender, System.EventArgs e)
		{
			// The type check recolours only LabelControl senders and ignores any other sender; the
			// leave handler restores color1.
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color2;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkDialer_MouseLeave(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color1;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkCompany_MouseEnter(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color3Over;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlLinkCompany_MouseLeave(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color3;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlFooterCompanyName_MouseLeave(object sender, System.EventArgs e)
		{
			// color5label has the same RGB value as color3.
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color5label;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void labelControlFooterCompanyName_MouseEnter(object sender, System.EventArgs e)
		{
			if (sender is DevExpress.XtraEditors.LabelControl) (sender as DevExpress.XtraEditors.LabelControl).ForeColor = color4Link;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void xtraScrollableControl_SizeChanged(object sender, System.EventArgs e)
		{
			// Centres the container horizontally, e.g. width 500 and container 300 give Left 100;
			// a wider container gets a negative Left, such as -50 for 300 and 400.
			containerPanel.Left = (scrollableContainer.Width - containerPanel.Width) / 2;
		}
		#endregion

		#region Set Images
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormal(LabelControl label)
		{
			// Each helper replaces all three state images together, so a label never shows images
			// from two variants.
			label.Appearance.Image = Softphone.AppImages.settings_label_normal();
			label.Appearance.HoverImage = Softphone.AppImages.settings_label_normal_hover();
			label.Appearance.PressedImage = Softphone.AppImages.settings_label_normal_pressed();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormalSelected(LabelControl label)
		{
			label.Appearance.Image = Softphone.AppImages.settings_label_selected();
			label.Appearance.HoverImage = Softphone.AppImages.settings_label_selected_hover();
			label.Appearance.PressedImage = Softphone.AppImages.settings_label_selected_pressed();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormalRight(LabelControl label)
		{
			// The right variants follow the same normal, hover and pressed pattern with their own
			// image set.
			label.Appearance.Image = Softphone.AppImages.settings_label_right();
			label.Appearance.HoverImage = Softphone.AppImages.settings_label_right_hover();
			label.Appearance.PressedImage = Softphone.AppImages.settings_label_right_pressed();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetImageNormalRightSelected(LabelControl label)
		{
			label.Appearance.Image = Softphone.AppImages.settings_label_right_selected();
			label.Appearance.HoverImage = Softphone.AppImages.settings_label_right_selected_hover();
			label.Appearance.PressedImage = Softphone.AppImages.settings_label_right_selected_pressed();
		}
		#endregion
	}
}

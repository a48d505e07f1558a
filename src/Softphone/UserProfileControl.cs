/*
 * Shows a user profile in a DevExpress user control that switches between a read-only view and an
 * editable form, and raises events for the host's save, cancel, edit, offers and avatar actions.
 * The constructor loads localized captions, measures each label-to-editor gap from the designer
 * layout, and then enters view mode. The host injects global access and the web API client, which
 * are passed on to the change-password panel and, for global access, the camera preview. It then
 * supplies personal data, which triggers a refresh. ApplyEditMode lays the editors out for the
 * current mode and refreshes the view again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;
using System.Drawing;
using ApplicationSkins;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using Newtonsoft;
using DevExpress.XtraEditors;
using System.Threading;
using System.Web.UI.WebControls;






namespace Softphone
{
	internal partial class UserProfileControl : XtraUserControl
	{
		private Color lightGrayColor;
		private string IOFMIHHNCCDKGHPOJGPDEFOFPCBCAOMJIOCI;

		private Queue<string> LEEGEANGHOLPEGMCHHFIOAFPDMMAJHNBCOAN;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserProfileControl()
		{
			this.lightGrayColor = Color.FromArgb(183, 183, 183);
			this.IOFMIHHNCCDKGHPOJGPDEFOFPCBCAOMJIOCI = "";
			this.LEEGEANGHOLPEGMCHHFIOAFPDMMAJHNBCOAN = new Queue<string>();

			// Must run before any control is touched, since every following line reads or writes
			// designer-created controls.
			this.InitializeComponent();



			// Fills the gender list, so it must come before SelectedIndex is set; on an empty list
			// index 0 would be out of range.
			this.ApplyLocalization();
			// Index 0 is the "not specified" entry that ApplyLocalization adds first.
			this.genderComboBox.SelectedIndex = 0;
			this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			this.avatarPanelWidth = this.pnlAvatar.Width;
			// The gap is taken from the designer positions. For example, a label at (10,20) and an
			// editor at (110,18) give an offset of (100,-2). Every editor is later placed at its
			// label's location plus this offset.
			this.editorOffsetEditing = new Size(this.firstNameTextEdit.Left - this.lblFirstName.Left, this.firstNameTextEdit.Top - this.lblFirstName.Top);
			// View mode shows the editors without borders and shifts them 4 px further right; with
			// the example above this gives (104,-2).
			this.editorOffsetViewing = this.editorOffsetEditing + new Size(4, 0);
			// Keeps the country editor to the right of the flag label in both modes. Only the
			// horizontal gap is kept.
			this.countryFlagOffset = new Size(this.countryNameLabel.Left - this.lblCountryFlag.Left, 0);
			// Must come after the offsets are measured, because it moves the editors; measuring
			// afterwards would read the moved positions.
			this.ApplyEditMode(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyLocalization()
		{
			// Can be called again after construction to relabel the control. Every caption and
			// empty-field prompt is read anew from the resources.
			this.lblFirstName.Text = RennoZa.GarsaRo.Properties.Resources.ProfileFirstName();
			this.lblLastName.Text = RennoZa.GarsaRo.Properties.Resources.ProfileLastName();
			this.lblEmail.Text = RennoZa.GarsaRo.Properties.Resources.ProfileEmail();
			this.lblPhoneHeader.Text = RennoZa.GarsaRo.Properties.Resources.ProfilePhone();
			this.lblPhoneNumber.Text = RennoZa.GarsaRo.Properties.Resources.ProfilePhoneNumber();
			this.lblGender.Text = RennoZa.GarsaRo.Properties.Resources.ProfileGender();
			// Clearing first keeps repeated calls from adding the gender entries twice.
			this.genderComboBox.Properties.Items.Clear();
			// The order gives the indexes: 0 is not specified, 1 is male, 2 is female.
			this.genderComboBox.Properties.Items.AddRange(new object[]
			{
				RennoZa.GarsaRo.Properties.Resources.ProfileGenderNotSpecified(),
				RennoZa.GarsaRo.Properties.Resources.ProfileGenderMale(),
				RennoZa.GarsaRo.Properties.Resources.ProfileGenderFemale()
			});
			this.lblBirthday.Text = RennoZa.GarsaRo.Properties.Resources.ProfileBirthday();
			this.lblCountry.Text = RennoZa.GarsaRo.Properties.Resources.ProfileCountry();
			this.lblCity.Text = RennoZa.GarsaRo.Properties.Resources.ProfileCity();
			// The "$APPLICATION_NAME_SHORT" token in the resource text is replaced by the
			// configured short application name.
			this.lblOffersLink.Text = RennoZa.GarsaRo.Properties.Resources.ProfileOffers().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
			this.lblTitle.Text = RennoZa.GarsaRo.Properties.Resources.ProfileTitle();
			this.lblEditLink.Text = RennoZa.GarsaRo.Properties.Resources.ProfileEdit();
			// Prompts appear only while the editor has no value.
			this.firstNameTextEdit.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileFirstNamePrompt();
			this.lastNameTextEdit.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileLastNamePrompt();
			this.birthdayDateEdit.Properties.NullText = RennoZa.GarsaRo.Properties.Resources.ProfileBirthdayNullText();
			this.emailTextEdit.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileEmailPrompt();
			this.genderComboBox.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileGenderPrompt();
			this.phoneNumberLabel.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfilePhoneNumberPrompt();
			this.cityTextEdit.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileCityPrompt();
			this.countryNameLabel.Properties.NullValuePrompt = RennoZa.GarsaRo.Properties.Resources.ProfileCountryPrompt();
			// The offers link shares the title's position. ApplyEditMode decides whether it is
			// shown.
			this.lblOffersLink.Location = this.lblTitle.Location;
		}

		/// <summary>
		/// Raised for the save action. The accessor replaces the usual compiler lock with a
		/// compare-and-swap retry loop.
		/// </summary>
		public event EventHandler SaveClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.saveClickHandler;
				EventHandler eventHandler2;
				// Combines the current delegate with the new handler, then swaps it in only if the
				// field still holds the value that was read. If another thread changed it
				// meanwhile, the loop retries with the newer value.
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.saveClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Same retry pattern as add, but uses Delegate.Remove. Removing a handler that was
				// never added leaves the list as it was.
				EventHandler eventHandler = this.saveClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.saveClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Raised for the cancel action; add and remove use the same compare-and-swap loop as
		/// SaveClick.
		/// </summary>
		public event EventHandler CancelClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.cancelClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.cancelClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.cancelClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.cancelClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Raised for the edit action; add and remove use the same compare-and-swap loop as
		/// SaveClick.
		/// </summary>
		public event EventHandler EditClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.editClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.editClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.editClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.editClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Raised for the offers link; add and remove use the same compare-and-swap loop as
		/// SaveClick.
		/// </summary>
		public event EventHandler OffersClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = this.offersClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.offersClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = this.offersClickHandler;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.offersClickHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Carries LabelEditEventArgs for an avatar file change; add and remove use the same
		/// compare-and-swap loop as SaveClick.
		/// </summary>
		public event EventHandler<LabelEditEventArgs> AvatarFileChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler<LabelEditEventArgs> eventHandler = this.avatarFileChangedHandler;
				EventHandler<LabelEditEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LabelEditEventArgs> value2 = (EventHandler<LabelEditEventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LabelEditEventArgs>>(ref this.avatarFileChangedHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LabelEditEventArgs> eventHandler = this.avatarFileChangedHandler;
				EventHandler<LabelEditEventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LabelEditEventArgs> value2 = (EventHandler<LabelEditEventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<LabelEditEventArgs>>(ref this.avatarFileChangedHandler, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetGlobalAccess(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess globalAccess)
		{
			// Stores the value and passes the same instance to the change-password panel and the
			// camera preview.
			this.globalAccess = globalAccess;
			this.pnlChangePassword.SetGlobalAccess(globalAccess);
			this.cameraPreview.SetGlobalAccess(this.globalAccess);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetWebApi(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient value)
		{
			// Only the change-password panel receives the web API client here; the camera preview
			// does not.
			this.webApiClient = value;
			this.pnlChangePassword.SetWebApi(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetPersonalData(RennoZa.DraneVex.WebApiClient.CTpresonalData personalData)
		{
			// Replacing the data does not re-run ApplyEditMode, so the phone row's visibility
			// stays as last set until the mode is applied again.
			this.personalData = personalData;
			// The null check means the camera preview is registered with the shared AppCenter
			// instance only on the first call for this control.
			if (this.AppCenterInstance == null)
			{
				this.AppCenterInstance = RennoZa.App.AppCenter.Instance;
				this.AppCenterInstance.addConnectVideoListener(this.cameraPreview);
			}
			// Updates the displayed values from the newly stored data.
			this.RefreshProfileView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyEditMode(bool editable)
		{
			// Entering edit mode clears closeRequested. Leaving edit mode leaves it unchanged.
			this.editMode = editable;
			if (editable)
			{
				this.closeRequested = false;
			}
			this.firstNameTextEdit.Enabled = editable;
			// View mode removes the border so the value reads as plain text. Placement then uses
			// the view offset, which is 4 px further right.
			this.firstNameTextEdit.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.firstNameTextEdit.Location = this.lblFirstName.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing);
			this.lastNameTextEdit.Enabled = editable;
			this.lastNameTextEdit.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.lastNameTextEdit.Location = this.lblLastName.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing);
			this.emailTextEdit.Enabled = editable;
			this.emailTextEdit.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.emailTextEdit.Location = this.lblEmail.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing);
			this.genderComboBox.Enabled = editable;
			this.genderComboBox.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			// Hides the drop-down button in view mode; the count check avoids an index error when
			// the editor has no buttons.
			if (this.genderComboBox.Properties.Buttons.Count > 0)
			{
				this.genderComboBox.Properties.Buttons[0].Visible = editable;
			}
			this.genderComboBox.Location = this.lblGender.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing);
			this.birthdayDateEdit.Enabled = editable;
			this.birthdayDateEdit.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			if (this.birthdayDateEdit.Properties.Buttons.Count > 0)
			{
				this.birthdayDateEdit.Properties.Buttons[0].Visible = editable;
			}
			this.birthdayDateEdit.Location = this.lblBirthday.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing);
			this.countryNameLabel.Enabled = editable;
			this.countryNameLabel.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			if (this.countryNameLabel.Properties.Buttons.Count > 0)
			{
				this.countryNameLabel.Properties.Buttons[0].Visible = editable;
			}
			// The country editor also gets the flag offset, so it stays right of the flag.
			this.countryNameLabel.Location = this.lblCountry.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing) + this.countryFlagOffset;
			this.cityTextEdit.Enabled = editable;
			this.cityTextEdit.BorderStyle = (editable ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
			this.cityTextEdit.Location = this.lblCity.Location + (editable ? this.editorOffsetEditing : this.editorOffsetViewing);
			// The phone row appears only when personal data exists and its pn value is not empty.
			// This includes the constructor's call when no personal data has been set.
			if (this.personalData != null && !string.IsNullOrEmpty(this.personalData.pn))
			{
				this.lblPhoneHeader.Visible = true;
				this.lblPhoneNumber.Visible = true;
				this.phoneNumberLabel.Visible = true;
				this.showProfileCheckEdit.Visible = true;
				// The change-password link sits 20 px below the last visible row. For example,
				// phone number at top 140 gives 160; without a phone row, email at top 100 gives
				// 120.
				this.lblChangePasswordLink.Top = this.lblPhoneNumber.Top + 20;
			}
			else
			{
				this.lblPhoneHeader.Visible = false;
				this.lblPhoneNumber.Visible = false;
				this.phoneNumberLabel.Visible = false;
				this.showProfileCheckEdit.Visible = false;
				this.lblChangePasswordLink.Top = this.lblEmail.Top + 20;
			}
			// The phone number stays disabled in both modes, so it cannot be edited here.
			this.phoneNumberLabel.Enabled = false;
			this.showProfileCheckEdit.Enabled = editable;
			// Edit is shown only in view mode, and Save and Cancel only in edit mode.
			this.lblEditLink.Visible = !editable;
			this.lblSaveLink.Visible = editable;
			this.lblCancelLink.Visible = editable;
			// The offers link appears only in view mode and only when LINK_OFFERS is configured,
			// because it shares the title's position.
			this.lblOffersLink.Visible = (!editable && !string.IsNullOrEmpty(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.LINK_OFFERS));
			// Refreshes the view after the layout change so the editors show the current personal
			// data.
			this.RefreshProfileView();
		}
	}
}

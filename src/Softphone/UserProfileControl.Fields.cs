/*
 * Holds the state of a partial user control: editor, label and panel widgets, a file dialog and a
 * timer, country codes, size offsets, edit and save flags, stored event handlers and two service
 * access objects. Dispose is the only method here; it frees the components container and then
 * passes disposal on to the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using RennoZa.App;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Threading;
using RennoZa.GarsaRo.Common;


namespace Softphone
{
	internal partial class UserProfileControl : XtraUserControl
	{
		/// <summary>
		/// Owns the designer-created components; it is disposed only through the explicit disposal
		/// path in Dispose.
		/// </summary>
		private IContainer components;
		private DateEdit birthdayDateEdit;
		private LabelControl lblFirstName;
		private OpenFileDialog openFileDialog;
		private LabelControl lblLastName;
		private LabelControl lblEmail;
		private TextEdit firstNameTextEdit;
		private TextEdit lastNameTextEdit;
		private TextEdit emailTextEdit;
		private TextEdit cityTextEdit;
		private LabelControl lblPhoneHeader;
		private LabelControl lblPhoneNumber;
		private LabelControl lblGender;
		private ComboBoxEdit genderComboBox;
		private PanelControl pnlAvatar;
		private TextEdit phoneNumberLabel;
		private LabelControl lblBirthday;
		private LabelControl lblCountry;
		private LabelControl lblCity;
		private PanelControl panelControl2;
		private LabelControl lblOffersLink;
		private global::RennoZa.DraneVex.Message.CameraPreviewControl cameraPreview;
		private LabelControl lblTitle;
		private ButtonEdit countryNameLabel;
		private CheckEdit showProfileCheckEdit;
		private LabelControl lblEditLink;
		private LabelControl lblChangePasswordLink;
		private LabelControl lblSaveLink;
		private PanelControl panelControl3;
		private LabelControl lblCancelLink;
		private RennoZa.GarsaRo.Panels.PanelPassword pnlChangePassword;
		private PanelControl panelControl4;
		private System.Windows.Forms.Timer timer;
		private LabelControl lblCountryFlag;
		private int avatarPanelWidth;
		private CTpresonalData personalData;
		private string countryCode;
		private string countryCallingCode;
		private bool avatarChanged;
		private bool avatarRemoved;
		private AppCenter appCenter;
		private Size editorOffsetEditing;
		private Size editorOffsetViewing;
		private Size countryFlagOffset;
		private EventHandler saveClickHandler;
		private EventHandler cancelClickHandler;
		private EventHandler editClickHandler;
		private EventHandler offersClickHandler;
		private EventHandler<LabelEditEventArgs> avatarFileChangedHandler;
		protected IVippieIIGlobalAccess globalAccess;
		protected global::RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApiClient;
		/// <summary>
		/// Unlike the other state fields, this one is public, so outside code can read or reset it
		/// directly.
		/// </summary>
		public bool IsModified;
		private bool editMode;
		private bool closeRequested;
		private bool profileUpdatePending;
		private bool avatarUploaded;
		private ThreadedMessageBox messageBox;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool b)
		{
			// When b is false, components is left for its own cleanup. The null check covers a
			// control whose container was never created.
			bool flag = b && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			// Runs in every case, after the components, so base cleanup happens once the owned
			// components are gone.
			base.Dispose(b);
		}
	}
}

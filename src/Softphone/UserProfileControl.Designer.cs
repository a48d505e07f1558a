// The "my profile" panel (pnlPersonalData): its layout (the designer piece the first commit lacks) and the joins between
// its pieces, which name the same fields differently (UserProfileControl.cs, and the pieces that declare the fields
// under plain names: UserProfileControl.Fields.cs); each name below stands for one of those fields. Also the result handlers of the profile and
// avatar requests, the avatar from the camera preview, a file or removed, and the names the main window calls.
// Events (main window designer): SaveClick, CancelClick, EditClick, OffersClick, AvatarFileChanged
// (LabelEditEventArgs.Label = the new picture's file, "" = removed).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.App;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Common;
using RennoZa.LanmeniaII.Controls;

namespace Softphone
{
    internal partial class UserProfileControl
    {
        #region One field, several names
        private static AppCenter AppData => AppCenter.Instance;
        private UserProfileControl FrmGbl => this;   // the main window's services, see vga… below
        private AppCenter AppCenterInstance { get => appCenter; set => appCenter = value; }
        private ref RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApiClient => ref settings;
        private ref CTpresonalData profile => ref personalData;
        private ref EventHandler saveClickHandler => ref handler1;
        private ref EventHandler cancelClickHandler => ref handler2;
        private ref EventHandler editClickHandler => ref handler3;
        private ref EventHandler offersClickHandler => ref handler4;
        private ref EventHandler<LabelEditEventArgs> avatarFileChangedHandler => ref labelEditHandler;
        private EventHandler SaveClicked => handler1;
        private EventHandler<LabelEditEventArgs> AvatarChanged => labelEditHandler;
        private ref int avatarPanelWidth => ref counter;
        private ref Size editorOffsetEditing => ref size1;   // editor offset from its label, editing
        private ref Size editorOffsetViewing => ref size2;   // the same, showing
        private ref Size countryFlagOffset => ref size3;   // room for the country flag
        private ref bool editMode => ref state1;
        private ref bool closeRequested => ref state2;
        private ref bool profileUpdatePending => ref state3;
        private ref bool avatarUploaded => ref state4;
        private ref bool avatarChanged => ref flag1;
        private ref bool avatarRemoved => ref flag2;
        private bool avatarDeleted;
        private ref string countryCode => ref text1;
        private ref string countryCallingCode => ref text2;

        private TextEdit firstNameTextEdit => textEdit1;
        private TextEdit lastNameTextEdit => textEdit2;
        private TextEdit emailTextEdit => textEdit3;
        private TextEdit cityTextEdit => textEdit4;
        private TextEdit phoneNumberLabel => textEdit5;
        private DateEdit birthdayDateEdit => dateEdit;
        private ComboBoxEdit genderComboBox => comboBoxEdit;
        private ButtonEdit countryNameLabel => buttonEdit;
        private CheckEdit showProfileCheckEdit => checkEdit;
        private LabelControl lblFirstName => labelControl1;   // first name
        private LabelControl lblLastName => labelControl2;   // last name
        private LabelControl lblEmail => labelControl3;   // e-mail
        private LabelControl lblPhoneHeader => labelControl4;   // phone (heading)
        private LabelControl lblPhoneNumber => labelControl5;   // phone number
        private LabelControl lblGender => labelControl6;   // gender
        private LabelControl lblBirthday => labelControl7;   // birthday
        private LabelControl lblCountry => labelControl8;   // country
        private LabelControl lblCity => labelControl9;   // city
        private LabelControl lblOffersLink => labelControl10;  // offers link
        private LabelControl lblTitle => labelControl11;  // title
        private LabelControl lblEditLink => labelControl12;  // edit link
        private LabelControl lblChangePasswordLink => labelControl13;  // change password link
        private LabelControl lblSaveLink => labelControl14;  // save
        private LabelControl lblCancelLink => labelControl15;  // cancel
        private LabelControl lblCountryFlag => labelControl16;  // country flag
        private PanelControl pnlAvatar => panelControl1;  // avatar
        private RennoZa.GarsaRo.Panels.PanelPassword pnlChangePassword => customPanel;
        private global::RennoZa.DraneVex.Message.CameraPreviewControl cameraPreview => customControl;
        private LabelControl userNameLabel;
        #endregion

        #region The main window's services (it is joined through MAAEEPDJ…); without it the panel asks the user itself
        private bool vgaShowGlobalConfirmation(string l1, string l2, EventHandler okClicked, EventHandler cancelClicked)
        {
            LastMessage = l1;
            if (globalAccess != null)
                return globalAccess.vgaShowGlobalConfirmation(l1, l2, okClicked, cancelClicked);
            warning.Show(l1, this, labelControl14.Left, labelControl14.Bottom + 4, 6000);
            return true;
        }

        private void vgaHideGlobalConfirmation() { globalAccess?.vgaHideGlobalConfirmation(); }

        private readonly ToolTip warning = new ToolTip();
        private FormCountries countries;
        private FormCountries FrmCountries => globalAccess != null ? globalAccess.FrmCountries : countries ?? (countries = new FormCountries());

        /// <summary>The last warning the panel showed (invalid e-mail or birthday, a failed request).</summary>
        public string LastMessage { get; private set; }
        #endregion

        #region As the main window calls it
        public bool IsEditState => editMode;
        public void ChangeState(bool editable) { ApplyEditMode(editable); }
        public void setProfile(CTpresonalData data) { SetPersonalData(data ?? new CTpresonalData()); }
        public void TakeAvatarPhoto() { AvatarFromCamera(); }
        public void ChooseAvatarFile() { openFileDialog.ShowDialog(this); }
        public void ClearAvatar() { DeleteAvatar(); }
        #endregion

        #region Display, edit mode, country, avatar
        private void RefreshProfileView()
        {
            LoadProfile();
            if (!avatarChanged && !avatarRemoved && appCenter != null)
                panelControl1.BackgroundImage = appCenter.getUserAvatar();
        }

        private void SetEditMode(bool editable) { ApplyEditMode(editable); RefreshProfileView(); }

        private void SetCountryFlag(Bitmap flag) { labelControl16.Appearance.Image = flag; }

        private void OnCountryClicked(object sender, CountryClickedEventArgs e)
        {
            countryCode = e.Acronym;
            countryCallingCode = e.Number;
            SetCountryFlag(e.Image);
            countryNameLabel.Text = e.Name;
        }

        private void CountryButton_Click(object sender, EventArgs e)
        {
            if (!editMode)
                return;
            FormCountries form = FrmCountries.getReplacingClicked(OnCountryClicked);
            form.Location = buttonEdit.PointToScreen(new Point(0, buttonEdit.Height));
            form.Show();
        }

        private void EditLink_Click(object sender, EventArgs e) { SetEditMode(true); handler3?.Invoke(this, e); }

        private void CancelLink_Click(object sender, EventArgs e)
        {
            avatarChanged = avatarRemoved = false;
            SetEditMode(false);
            handler2?.Invoke(this, e);
        }

        private void OffersLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.LINK_OFFERS);
            handler4?.Invoke(this, e);
        }

        private void PasswordLink_Click(object sender, EventArgs e)
        {
            customPanel.ResetFields();
            panelControl2.Visible = true;
            panelControl2.BringToFront();
        }

        // the shown avatar follows the picture the user chose
        private void OnAvatarChanged(object sender, LabelEditEventArgs e)
        {
            try { panelControl1.BackgroundImage = e.Label == "" ? null : new Bitmap(new MemoryStream(File.ReadAllBytes(e.Label))); }
            catch (Exception) { panelControl1.BackgroundImage = null; }
        }

        // a picture of the camera preview, made the new avatar like a picture from a file
        private void AvatarFromCamera()
        {
            if (appCenter == null)
                SetPersonalData(personalData ?? new CTpresonalData());
            panelControl3.Visible = true;
            appCenter.StartLocalCameraPreview();
            Bitmap shot = RennoZa.Common.Controls.GraphicsBitmapConverter.CopyInvisibleControl(panelControl3);
            appCenter.StopLocalCameraPreview();
            panelControl3.Visible = false;
            if (shot == null)
                return;
            string path = Path.Combine(AppData.dataFolder, "Avatar_camera.jpg");
            shot.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            LoadAvatarFromFile(path);
        }

        private void DeleteAvatar()
        {
            avatarChanged = false;
            avatarRemoved = true;
            labelEditHandler?.Invoke(this, new LabelEditEventArgs(0, ""));
        }
        #endregion

        #region Results of the web API requests
        private void OnProfileUpdated(UpdateProfileRequest request)
        {
            profileUpdatePending = false;
            ProgressIndicator.Instance.Hide(101);
            if (request.ResCode != 200)
            {
                vgaShowGlobalConfirmation(ErrorCodes.getErr(request.ResCode), "", HideConfirmation, null);
                return;
            }
            RennoZa.GarsaRo.UserProfile.fn = profile.fn;
            RennoZa.GarsaRo.UserProfile.ln = profile.ln;
            RennoZa.GarsaRo.UserProfile.em = profile.em;
            RennoZa.GarsaRo.UserProfile.co = profile.co;
            RennoZa.GarsaRo.UserProfile.ci = profile.ci;
            RennoZa.GarsaRo.UserProfile.sx = profile.sx;
            RennoZa.GarsaRo.UserProfile.bd = profile.bd;
            RennoZa.GarsaRo.UserProfile.sp = profile.sp;
            IsModified = true;
        }

        private void OnAvatarUploaded(UploadAvatarRequest request)
        {
            avatarUploaded = false;
            ProgressIndicator.Instance.Hide(101);
            if (request.ResCode != 200)
                vgaShowGlobalConfirmation(ErrorCodes.getErr(request.ResCode), "", HideConfirmation, null);
            else
                AppData.PublishUserComment(0);   // tells the contacts that the avatar changed
        }

        private void OnAvatarRemoved(RemoveAvatarRequest request)
        {
            avatarDeleted = false;
            ProgressIndicator.Instance.Hide(101);
            if (request.ResCode != 200)
            {
                vgaShowGlobalConfirmation(ErrorCodes.getErr(request.ResCode), "", HideConfirmation, null);
                return;
            }
            AppData.setUserAvatarPath("");
            AppData.AppConf.UserALC = DateTime.UtcNow;
            AppData.AppConf.SaveUserALC();
            AppData.PublishUserComment(0);
        }
        #endregion

        #region Layout
        private static T Put<T>(Control parent, T control, int x, int y, int width = 0) where T : Control
        {
            control.Location = new Point(x, y);
            if (width > 0)
                control.Width = width;
            parent.Controls.Add(control);
            return control;
        }

        private LabelControl Link(int x, int y, EventHandler click)
        {
            var label = Put(this, new LabelControl { AutoSize = true, Cursor = Cursors.Hand, ForeColor = Color.FromArgb(0, 120, 215) }, x, y);
            label.Click += click;
            return label;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer = new Timer(components);
            openFileDialog = new OpenFileDialog { Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
            openFileDialog.FileOk += OpenFileDialog_FileOk;
            labelEditHandler += OnAvatarChanged;
            SuspendLayout();

            panelControl1 = Put(this, new PanelControl { Size = new Size(50, 50), BackgroundImageLayout = ImageLayout.Zoom }, 10, 10);
            panelControl1.Click += (s, e) => { if (editMode) ChooseAvatarFile(); };
            userNameLabel = Put(this, new LabelControl { AutoSize = true, Font = new Font("Segoe UI", 11f, FontStyle.Bold) }, 70, 10);
            labelControl11 = Put(this, new LabelControl { AutoSize = true }, 70, 36);
            labelControl10 = Link(70, 36, OffersLink_Click);
            labelControl12 = Link(200, 12, EditLink_Click);
            labelControl14 = Link(190, 12, SaveButton_Click);
            labelControl15 = Link(240, 12, CancelLink_Click);
            labelControl14.Text = "Save";
            labelControl15.Text = "Cancel";

            int y = 70;
            LabelControl Caption() { var l = Put(this, new LabelControl { AutoSize = true }, 10, y + 3); y += 26; return l; }
            T Editor<T>(T editor) where T : Control { return Put(this, editor, 110, y, 170); }
            textEdit1 = Editor(new TextEdit()); labelControl1 = Caption();
            textEdit2 = Editor(new TextEdit()); labelControl2 = Caption();
            comboBoxEdit = Editor(new ComboBoxEdit { DropDownStyle = ComboBoxStyle.DropDownList }); labelControl6 = Caption();
            dateEdit = Editor(new DateEdit()); labelControl7 = Caption();
            labelControl16 = Put(this, new LabelControl { AutoSize = false, Size = new Size(24, 16) }, 110, y + 3);
            buttonEdit = Editor(new ButtonEdit { ReadOnly = true, Cursor = Cursors.Hand }); labelControl8 = Caption();
            buttonEdit.Left = 136;
            buttonEdit.Width = 144;
            buttonEdit.Click += CountryButton_Click;
            textEdit4 = Editor(new TextEdit()); labelControl9 = Caption();
            textEdit3 = Editor(new TextEdit()); labelControl3 = Caption();
            labelControl4 = Put(this, new LabelControl { AutoSize = true, Font = new Font("Segoe UI", 9f, FontStyle.Bold) }, 10, y + 3);
            y += 20;
            textEdit5 = Editor(new TextEdit()); labelControl5 = Caption();
            labelControl13 = Link(10, y, PasswordLink_Click);
            labelControl13.Text = RennoZa.GarsaRo.Properties.Resources.ChangePasswordTitle();
            checkEdit = Put(this, new CheckEdit { AutoSize = true }, 130, y - 3);   // shown with the phone number
            checkEdit.Text = "Show my profile";

            customPanel = new RennoZa.GarsaRo.Panels.PanelPassword();
            customPanel.Finished += (s, e) => panelControl2.Visible = false;
            panelControl2 = Put(this, new PanelControl { Size = customPanel.Size, Visible = false }, 57, 100);
            panelControl2.Controls.Add(customPanel);
            customControl = new global::RennoZa.DraneVex.Message.CameraPreviewControl { Dock = DockStyle.Fill };
            panelControl3 = Put(this, new PanelControl { Size = new Size(160, 120), Visible = false }, 70, 10);
            panelControl3.Controls.Add(customControl);
            panelControl4 = Put(this, new PanelControl { Size = new Size(280, 1), BackColor = Color.Gainsboro }, 10, 64);

            BackColor = Color.White;
            Name = "pnlPersonalData";
            Size = new Size(299, y + 60);
            ResumeLayout(false);
        }
        #endregion
    }
}

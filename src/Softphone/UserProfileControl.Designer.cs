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
        private ref CTpresonalData profile => ref personalData;
        private EventHandler SaveClicked => saveClickHandler;
        private EventHandler<LabelEditEventArgs> AvatarChanged => avatarFileChangedHandler;
        private bool avatarDeleted;

        private LabelControl userNameLabel;
        #endregion

        #region The main window's services (it is joined through MAAEEPDJ…); without it the panel asks the user itself
        private bool vgaShowGlobalConfirmation(string l1, string l2, EventHandler okClicked, EventHandler cancelClicked)
        {
            LastMessage = l1;
            if (globalAccess != null)
                return globalAccess.vgaShowGlobalConfirmation(l1, l2, okClicked, cancelClicked);
            warning.Show(l1, this, lblSaveLink.Left, lblSaveLink.Bottom + 4, 6000);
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
                pnlAvatar.BackgroundImage = appCenter.getUserAvatar();
        }

        private void SetEditMode(bool editable) { ApplyEditMode(editable); RefreshProfileView(); }

        private void SetCountryFlag(Bitmap flag) { lblCountryFlag.Appearance.Image = flag; }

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
            form.Location = countryNameLabel.PointToScreen(new Point(0, countryNameLabel.Height));
            form.Show();
        }

        private void EditLink_Click(object sender, EventArgs e) { SetEditMode(true); editClickHandler?.Invoke(this, e); }

        private void CancelLink_Click(object sender, EventArgs e)
        {
            avatarChanged = avatarRemoved = false;
            SetEditMode(false);
            cancelClickHandler?.Invoke(this, e);
        }

        private void OffersLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.LINK_OFFERS);
            offersClickHandler?.Invoke(this, e);
        }

        private void PasswordLink_Click(object sender, EventArgs e)
        {
            pnlChangePassword.ResetFields();
            panelControl2.Visible = true;
            panelControl2.BringToFront();
        }

        // the shown avatar follows the picture the user chose
        private void OnAvatarChanged(object sender, LabelEditEventArgs e)
        {
            try { pnlAvatar.BackgroundImage = e.Label == "" ? null : new Bitmap(new MemoryStream(File.ReadAllBytes(e.Label))); }
            catch (Exception) { pnlAvatar.BackgroundImage = null; }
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
            avatarFileChangedHandler?.Invoke(this, new LabelEditEventArgs(0, ""));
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
            avatarFileChangedHandler += OnAvatarChanged;
            SuspendLayout();

            pnlAvatar = Put(this, new PanelControl { Size = new Size(50, 50), BackgroundImageLayout = ImageLayout.Zoom }, 10, 10);
            pnlAvatar.Click += (s, e) => { if (editMode) ChooseAvatarFile(); };
            userNameLabel = Put(this, new LabelControl { AutoSize = true, Font = new Font("Segoe UI", 11f, FontStyle.Bold) }, 70, 10);
            lblTitle = Put(this, new LabelControl { AutoSize = true }, 70, 36);
            lblOffersLink = Link(70, 36, OffersLink_Click);
            lblEditLink = Link(200, 12, EditLink_Click);
            lblSaveLink = Link(190, 12, SaveButton_Click);
            lblCancelLink = Link(240, 12, CancelLink_Click);
            lblSaveLink.Text = "Save";
            lblCancelLink.Text = "Cancel";

            int y = 70;
            LabelControl Caption() { var l = Put(this, new LabelControl { AutoSize = true }, 10, y + 3); y += 26; return l; }
            T Editor<T>(T editor) where T : Control { return Put(this, editor, 110, y, 170); }
            firstNameTextEdit = Editor(new TextEdit()); lblFirstName = Caption();
            lastNameTextEdit = Editor(new TextEdit()); lblLastName = Caption();
            genderComboBox = Editor(new ComboBoxEdit { DropDownStyle = ComboBoxStyle.DropDownList }); lblGender = Caption();
            birthdayDateEdit = Editor(new DateEdit()); lblBirthday = Caption();
            lblCountryFlag = Put(this, new LabelControl { AutoSize = false, Size = new Size(24, 16) }, 110, y + 3);
            countryNameLabel = Editor(new ButtonEdit { ReadOnly = true, Cursor = Cursors.Hand }); lblCountry = Caption();
            countryNameLabel.Left = 136;
            countryNameLabel.Width = 144;
            countryNameLabel.Click += CountryButton_Click;
            cityTextEdit = Editor(new TextEdit()); lblCity = Caption();
            emailTextEdit = Editor(new TextEdit()); lblEmail = Caption();
            lblPhoneHeader = Put(this, new LabelControl { AutoSize = true, Font = new Font("Segoe UI", 9f, FontStyle.Bold) }, 10, y + 3);
            y += 20;
            phoneNumberLabel = Editor(new TextEdit()); lblPhoneNumber = Caption();
            lblChangePasswordLink = Link(10, y, PasswordLink_Click);
            lblChangePasswordLink.Text = RennoZa.GarsaRo.Properties.Resources.ChangePasswordTitle();
            showProfileCheckEdit = Put(this, new CheckEdit { AutoSize = true }, 130, y - 3);   // shown with the phone number
            showProfileCheckEdit.Text = "Show my profile";

            pnlChangePassword = new RennoZa.GarsaRo.Panels.PanelPassword();
            pnlChangePassword.Finished += (s, e) => panelControl2.Visible = false;
            panelControl2 = Put(this, new PanelControl { Size = pnlChangePassword.Size, Visible = false }, 57, 100);
            panelControl2.Controls.Add(pnlChangePassword);
            cameraPreview = new global::RennoZa.DraneVex.Message.CameraPreviewControl { Dock = DockStyle.Fill };
            panelControl3 = Put(this, new PanelControl { Size = new Size(160, 120), Visible = false }, 70, 10);
            panelControl3.Controls.Add(cameraPreview);
            panelControl4 = Put(this, new PanelControl { Size = new Size(280, 1), BackColor = Color.Gainsboro }, 10, 64);

            BackColor = Color.White;
            Name = "pnlPersonalData";
            Size = new Size(299, y + 60);
            ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Hosts a login panel: a user drop-down filled from stored accounts, a password box, two
 * image-drawn checkboxes and a sign-in label. It reports actions to its host through three events
 * plus the ShowHint and HideHint delegates. Choosing a stored user loads that user's saved data
 * through the shared AppCenter instance, which fills the password when it was remembered and sets
 * both checkboxes. Typing, clicking or hovering a help icon runs the validators in a passive mode
 * that only shows or hides help hints. SignIn runs them strictly and, if both fields pass, copies
 * the credentials into UserName and Password before raising SignInClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.App;
using RennoZa.Common.Enumerations;
using RennoZa.GarsaRo.Database;
using RennoZa.GarsaRo.Properties;

namespace RennoZa.GarsaRo.Forms
{
    internal partial class LoginCtl : UserControl
    {
        /// <summary>
        /// Account name taken from the chosen list item's UserName, as opposed to the text shown in
        /// the drop-down.
        /// </summary>
        protected string selectedUserName;
        /// <summary>
        /// Resolved lazily from AppCenter.Instance by each method that needs it; those methods
        /// return early while it is still null.
        /// </summary>
        private AppCenter appCenter;
        public event EventHandler SignInClicked;
        public event EventHandler CreateAccountClicked;
        public event EventHandler ForgotPasswordClicked;
        /// <summary>
        /// Host-supplied hint display taking screen X, screen Y, text and a flag; the validators
        /// pass true for passive help and false for errors. Every hint and validation path needs
        /// both this and HideHint to be set, and SignIn stops silently until they are.
        /// </summary>
        public Action<int, int, string, bool> ShowHint;
        public Action<int> HideHint;
        /// <summary>
        /// Backing flags for the two image checkboxes. Change them only through SetAutoLogin and
        /// SetRememberPassword, so the checkbox image stays in step with the flag.
        /// </summary>
        private bool autoLogin;
        private bool rememberPassword;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAutoLogin(bool b) {
            autoLogin = b;
            UpdateAutoLoginImage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetAutoLogin() {
            return autoLogin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRememberPassword(bool b) {
            rememberPassword = b;
            UpdateRememberPasswordImage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetRememberPassword() {
            return rememberPassword;
        }

        public EnumTransportType TransportType = EnumTransportType.TLS;
        /// <summary>
        /// Filled by SignIn, with the user name lowercased, and by SetCredentials, as given; the
        /// host reads them after SignInClicked.
        /// </summary>
        public string UserName = "";
        public string Password = "";

        /// <summary>
        /// Order matters: the designer must create the controls before LocalizeControls sets their
        /// texts and sizes, and the underlines are aligned last from the final editor heights.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LoginCtl()
        {
            InitializeComponent();
            LocalizeControls();
            AlignUnderlines();
        }

        /// <summary>
        /// Replaces the $APPLICATION_NAME_SHORT placeholder in the resource strings with the
        /// configured short name, then sizes the field backdrops and sets both checkbox defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LocalizeControls()
        {
            cmbUsers.Properties.NullValuePrompt = Resources.UsernamePrompt().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            txtPassword.Properties.NullValuePrompt = Resources.PasswordPrompt().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            // The leading spaces leave room for the checkbox image, which the designer aligns to
            // the middle left of the label.
            lblAutologin.Text = "       " + Resources.AutoLoginText().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            lblTitle.Text = Resources.HaveAccountTitle().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            lblRemPass.Text = "       " + Resources.RememberPasswordText().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            lblOr.Text = "- " + Resources.OrText() + " -";
            btnCreateNew.Text = Resources.CreateAccountText();
            btnSignIn.Text = Resources.SignInText();
            btnForgotPassword.Text = Resources.ForgotPasswordText();
            // The backdrop label behind each borderless editor takes the editor's color and
            // height, so the two read as one field.
            bckPasswordColor.BackColor = txtPassword.BackColor;
            bckPasswordColor.Height = txtPassword.Height;
            bckPassword.Top = txtPassword.Top + txtPassword.Height - bckPassword.Height + 1;
            bckUsersColor.BackColor = cmbUsers.BackColor;
            bckUsersColor.Height = cmbUsers.Height;
            bckUsers.Top = cmbUsers.Top + cmbUsers.Height - bckUsers.Height + 1;
            // Both checkboxes start checked; choosing a stored user later replaces them with that
            // user's saved values.
            SetAutoLogin(true);
            SetRememberPassword(true);
        }

        /// <summary>
        /// Places each 5-pixel underline so its bottom sits one pixel below its editor. With the
        /// designer sizes, the user box at top 62 and height 22 gives 62 + 22 + 1 - 5 = 80, and the
        /// password box at 95 gives 113.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AlignUnderlines()
        {
            bckUsers.Top = cmbUsers.Top + cmbUsers.Height + 1 - bckUsers.Height;
            bckPassword.Top = txtPassword.Top + txtPassword.Height + 1 - bckPassword.Height;
        }

        /// <summary>
        /// Refreshes the stored account list and rebuilds the drop-down, clearing it first so that
        /// repeated calls add no duplicates. For each account name it loads that user's data file
        /// and pairs the AppUser value from appCenter.userData with the account name in a
        /// UserListItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadUsers()
        {
            if (appCenter == null) {
                appCenter = AppCenter.Instance;
            }

            if (appCenter == null) {
                return;
            }

            appCenter.getDbUsersList();
            cmbUsers.Properties.Items.Clear();
            var count = appCenter.dbUsersList.Count;
            for (var i = 0; i < count; i++) {
                // Must run before userData is read, since the nickname is taken from whatever this
                // call loaded.
                appCenter.getUserDataFromFile(appCenter.dbUsersList[i]);
                var nickname = appCenter.userData.AppUser;
                var username = appCenter.dbUsersList[i];
                cmbUsers.Properties.Items.Add(new UserListItem(nickname, username));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FocusSignIn()
        {
            btnSignIn.Focus();
        }

        /// <summary>
        /// Strict path: the user name check runs first and, on an empty box, stops the sign-in and
        /// shows a required-field hint; only then is the password checked. On success the user name
        /// is lowercased before it is published, the event is raised, and focus returns to the
        /// password box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SignIn()
        {
            if (appCenter == null) {
                appCenter = AppCenter.Instance;
            }

            if (appCenter == null) {
                return;
            }

            if (!ValidateUserName(true, false)) {
                return;
            }

            if (!ValidatePassword(true, false)) {
                return;
            }

            UserName = cmbUsers.Text.ToLowerInvariant();
            Password = txtPassword.Text;
            if (SignInClicked != null) {
                SignInClicked(this, new EventArgs());
            }

            txtPassword.Focus();
        }

        /// <summary>
        /// Index -1 means no stored user is selected: the password is cleared and data is loaded
        /// for an empty name, which resets the checkboxes from whatever that load leaves. Otherwise
        /// the item is cast to UserListItem, the type LoadUsers adds. The saved password is filled
        /// in only when that user chose to remember it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbUsers_SelectedIndexChanged(object b, EventArgs c)
        {
            if (appCenter == null) {
                appCenter = AppCenter.Instance;
            }

            if (appCenter == null) {
                return;
            }

            if (cmbUsers.SelectedIndex == -1) {
                txtPassword.Text = "";
                LoadUserData("");
                return;
            }

            selectedUserName = ((UserListItem)cmbUsers.SelectedItem).UserName;
            LoadUserData(selectedUserName);
            if (appCenter.userData.AppPasswordRem) {
                // Setting the password text fires TextChanged, which runs the passive password
                // check.
                txtPassword.Text = appCenter.userData.AppPassword;
            } else {
                txtPassword.Text = "";
            }
        }

        /// <summary>
        /// Reads a user's saved data into appCenter.userData. If reading throws, the user, password
        /// and remember fields are blanked, so a failed load leaves no stale password. The remember
        /// checkbox then follows the loaded value, and auto-login is checked only when this user's
        /// ID equals the auto-login ID re-read from the app configuration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadUserData(string b)
        {
            if (appCenter == null) {
                appCenter = AppCenter.Instance;
            }

            if (appCenter == null) {
                return;
            }
            try {
                appCenter.getUserDataFromFile(b);
            }
            catch {
                appCenter.userData.AppUser = "";
                appCenter.userData.AppPasswordRem = false;
                appCenter.userData.AppPassword = "";
            }

            SetRememberPassword(appCenter.userData.AppPasswordRem);
            appCenter.AppConf.ReadAppDataLogin();
            SetAutoLogin(appCenter.userData.UserID == appCenter.AppConf.AutoLogin);
        }

        /// <summary>
        /// Puts given credentials into the panel: b user name, c password, d remember, e
        /// auto-login. A list item whose string form equals b is selected, which fires
        /// SelectedIndexChanged and loads that user's stored data. The password and both flags are
        /// applied afterwards, so the passed values override what was loaded. Without a match, b is
        /// typed into the box instead; unlike in SignIn, UserName keeps its case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCredentials(string b, string c, bool d, bool e)
        {
            bool g = false;
            for (int l = 0; l < cmbUsers.Properties.Items.Count; l++) {
                if (cmbUsers.Properties.Items[l].ToString() == b) {
                    g = true;
                    cmbUsers.SelectedIndex = l;
                    break;
                }
            }

            if (!g) {
                cmbUsers.Text = b;
            }

            UserName = b;
            Password = c;
            txtPassword.Text = c;
            SetRememberPassword(d);
            SetAutoLogin(e);
        }

        /// <summary>
        /// Enter in the password box submits the same way as the sign-in button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPassword_KeyDown(object b, KeyEventArgs c) {
            if (c.KeyCode == Keys.Return) {
                SignIn();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSignIn_Click(object b, EventArgs c) {
            SignIn();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Control_MouseDown(object b, MouseEventArgs c) {
            OnMouseDown(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Control_MouseMove(object b, MouseEventArgs c) {
            OnMouseMove(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Control_MouseUp(object b, MouseEventArgs c) {
            OnMouseUp(c);
        }

        /// <summary>
        /// Redraws the checkbox image from the stored flag; the label's image is the only visual
        /// state the checkbox has.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateAutoLoginImage()
        {
            if (autoLogin) {
                lblAutologin.Appearance.Image = ApplicationSkins.Images.CheckboxChecked();
            }
            else {
                lblAutologin.Appearance.Image = ApplicationSkins.Images.CheckboxUnchecked();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateRememberPasswordImage()
        {
            if (rememberPassword) {
                lblRemPass.Appearance.Image = ApplicationSkins.Images.CheckboxChecked();
            }
            else {
                lblRemPass.Appearance.Image = ApplicationSkins.Images.CheckboxUnchecked();
            }
        }

        /// <summary>
        /// Clicking the label toggles the flag, since the label stands in for a checkbox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblAutologin_Click(object b, EventArgs c) {
            SetAutoLogin(!autoLogin);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblRemPass_Click(object b, EventArgs c) {
            SetRememberPassword(!rememberPassword);
        }

        /// <summary>
        /// Forwards the click's own EventArgs to the host; nothing happens when no handler is
        /// attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnForgotPassword_Click(object b, EventArgs c) {
            if (ForgotPasswordClicked != null) {
                ForgotPasswordClicked(this, c);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnCreateNew_Click(object b, EventArgs c) {
            if (CreateAccountClicked != null) {
                CreateAccountClicked(this, c);
            }
        }

        /// <summary>
        /// Shows a sign-in failure hint in screen coordinates, 20 pixels right of the user-name
        /// help icon. Only code 445 has its own text; 406 and every other code show the generic
        /// login-failed text. It then colors the user-name underline and moves focus to the
        /// password box for a retry. Nothing is shown unless both hint delegates are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowLoginError(int b)
        {
            if (ShowHint == null || HideHint == null) {
                return;
            }

            Point c = btnHelpUsername.PointToScreen(new Point(btnHelpUsername.Width + 20, 0));
            switch (b) {
                case 406:
                    ShowHint(c.X, c.Y, Resources.LoginFailedHint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                    break;
                case 445:
                    ShowHint(c.X, c.Y, Resources.LoginError445Hint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                    break;
                default:
                    ShowHint(c.X, c.Y, Resources.LoginFailedHint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                    break;
            }

            HighlightUnderline(1);
            txtPassword.Focus();
        }

        /// <summary>
        /// b selects strict mode. In passive mode (b false) it never fails: it shows the help hint
        /// when c forces it or on the application's first run, otherwise hides any hint, and clears
        /// all highlights. In strict mode an empty box shows the required-field hint, highlights
        /// underline and icon 1 and returns false; any text passes and clears the highlights.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ValidateUserName(bool b, bool c=false)
        {
            if (ShowHint == null || HideHint == null) {
                return false;
            }

            string d = cmbUsers.Text.ToLowerInvariant();
            // Hint anchor: the icon's top edge, 20 pixels past its right edge. With the 22-pixel
            // icon that is 42 pixels right of its left side, converted to screen coordinates.
            Point e = btnHelpUsername.PointToScreen(new Point(btnHelpUsername.Width + 20, 0));
            if (!b) {
                if (c || (appCenter != null && appCenter.IsFirstAppRun)) {
                    ShowHint(e.X, e.Y, Resources.UsernameHint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), true);
                }
                else {
                    HideHint(0);
                }

                HighlightUnderline(0);
                HighlightHelpIcon(0);
                return true;
            }
            if (d.Length <= 0) {
                ShowHint(e.X, e.Y, Resources.FieldRequiredHint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                HighlightUnderline(1);
                HighlightHelpIcon(1);
                return false;
            }

            HideHint(0);
            HighlightUnderline(0);
            HighlightHelpIcon(0);
            return true;
        }

        /// <summary>
        /// Same two modes as ValidateUserName, but anchored on the password help icon and
        /// highlighting index 2. The text is checked as typed, with no change of case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ValidatePassword(bool b, bool c=false)
        {
            if (ShowHint == null || HideHint == null) {
                return false;
            }

            string d = txtPassword.Text;
            Point e = btnHelpPass.PointToScreen(new Point(btnHelpPass.Width + 20, 0));
            if (!b) {
                if (c || (appCenter != null && appCenter.IsFirstAppRun)) {
                    ShowHint(e.X, e.Y, Resources.PasswordHint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), true);
                }
                else {
                    HideHint(0);
                }

                HighlightUnderline(0);
                HighlightHelpIcon(0);
                return true;
            }

            if (d.Length <= 0) {
                ShowHint(e.X, e.Y, Resources.FieldRequiredHint().Replace("$APPLICATION_NAME_SHORT", ConfigurationSettings.Default.APPLICATION_NAME_SHORT), false);
                HighlightUnderline(2);
                HighlightHelpIcon(2);
                return false;
            }

            HideHint(0);
            HighlightUnderline(0);
            HighlightHelpIcon(0);
            return true;
        }

        /// <summary>
        /// Swaps all three state images together, so hover and press keep the chosen alert or
        /// normal look.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetHelpIcon(LabelControl b, bool c)
        {
            if (c) {
                b.Appearance.Image = ApplicationSkins.Images.HelpAlert();
                b.Appearance.HoverImage = ApplicationSkins.Images.HelpAlertHover();
                b.Appearance.PressedImage = ApplicationSkins.Images.HelpAlertPressed();
            }
            else {
                b.Appearance.Image = ApplicationSkins.Images.Help();
                b.Appearance.HoverImage = ApplicationSkins.Images.HelpHover();
                b.Appearance.PressedImage = ApplicationSkins.Images.HelpPressed();
            }
        }

        /// <summary>
        /// Index 1 marks the user-name icon and 2 the password icon; 0 or any other value resets
        /// both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightHelpIcon(int b)
        {
            SetHelpIcon(btnHelpUsername, b == 1);
            SetHelpIcon(btnHelpPass, b == 2);
        }

        /// <summary>
        /// Uses the same index scheme as HighlightHelpIcon, coloring the underlines with the
        /// configured highlight or dark frame color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HighlightUnderline(int b) {
            bckUsers.BackColor = b == 1 ? ConfigurationSettings.Default.TEXT_FRAME_HIGHLIGHT : ConfigurationSettings.Default.TEXT_FRAME_DARK;
            bckPassword.BackColor = b == 2 ? ConfigurationSettings.Default.TEXT_FRAME_HIGHLIGHT : ConfigurationSettings.Default.TEXT_FRAME_DARK;
        }

        /// <summary>
        /// Hovering a help icon passes c as true, so the help hint appears even after the first
        /// run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHelpUsername_MouseEnter(object b, EventArgs c) {
            ValidateUserName(false, true);
        }

        /// <summary>
        /// Typing or clicking runs the passive check. Outside the first run it hides any hint, and
        /// it clears error highlights left by a failed sign-in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbUsers_TextChanged(object b, EventArgs c) {
            ValidateUserName(false, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbUsers_Click(object b, EventArgs c) {
            ValidateUserName(false, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHelpPass_MouseEnter(object b, EventArgs c) {
            ValidatePassword(false, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPassword_Click(object b, EventArgs c) {
            ValidatePassword(false, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPassword_TextChanged(object b, EventArgs c) {
            ValidatePassword(false, false);
        }

        /// <summary>
        /// Leaving a help icon hides the hint with argument 5, where the validators pass 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHelpUsername_MouseLeave(object b, EventArgs c) {
            HideHint(5);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnHelpPass_MouseLeave(object b, EventArgs c) {
            HideHint(5);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbProtocol_SelectedIndexChanged(object b, EventArgs c) {
        }
    }
}

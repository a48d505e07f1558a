// The login window that MainForm.ShowLoginForm runs: it hosts the login views (ELoginViews: welcome = the new-version
// prompt, user list = LoginCtl, create user = LoginCreateNew, confirm = LoginConfirmNew) and does their work against
// the web API and AppCenter. Sign in: authorize.ashx gives the SIP login and password, AppCenter stores the user's
// profile, opens its databases and adds (registers) the SIP account; the window then closes. Create account:
// register.ashx, then the confirmation view, then back to sign in with the new name filled in.
// The delegates the main window sets, and when they are called:
//   OnLoginNotification(bool signedIn)                   after each sign-in attempt
//   OnCheckUserShowLoginStatus() -> bool                 before the saved auto-login user is signed in; false stops it
//   OnValidateRecoveryPrerequisitesCompletedDelegate(bool)  "forgot password": whether a user name was given
//   OnSendVerificationPasswordDelegate(string user)      "forgot password" for that user (else the account web page opens)
//   OnUpdateRecoveryParameters(string user, string email) after a new account was registered
//   OnFinalizeAccountDelegate(string user)               when the user confirmed the "account created" view
//   OnFormLocationChanged(Point)                         when the window moved
using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.Common.DataTypes;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Common;
using RennoZa.GarsaRo.Forms;
using RennoZa.GarsaRo.UI;

namespace RennoZa.GarsaRo
{
    internal class LoginForm : Form
    {
        private const string SipPort = "5060";

        public Action<bool> OnValidateRecoveryPrerequisitesCompletedDelegate;
        public Action<bool> OnLoginNotification;
        public Func<bool> OnCheckUserShowLoginStatus;
        public Action<string> OnSendVerificationPasswordDelegate;
        public Action<string, string> OnUpdateRecoveryParameters;
        public Action<Point> OnFormLocationChanged;
        public Action<string> OnFinalizeAccountDelegate;

        private readonly MainForm main;
        private readonly ToolTip hint = new ToolTip();
        private bool hintIsHelp;
        private string signingUser, signingPassword;

        public LoginCtl LoginView { get; } = new LoginCtl();
        public VippieII.LoginCreateNew CreateView { get; } = new VippieII.LoginCreateNew();
        public RennoZa.LanmeniaII.Controls.LoginConfirmNew ConfirmView { get; } = new RennoZa.LanmeniaII.Controls.LoginConfirmNew();
        public LoginPanels.LoginWelcome WelcomeView { get; } = new LoginPanels.LoginWelcome();

        public ELoginViews CurrentView { get; private set; } = ELoginViews.lvNone;

        /// <summary>The text of the last hint balloon (a field's help or the error of a failed sign-in or registration).</summary>
        public string HintText { get; private set; } = "";

        /// <summary>Set once a sign-in added the account to AppCenter.</summary>
        public bool SignedIn { get; private set; }

        public LoginForm(Form owner, int x, int y)
        {
            main = owner as MainForm;
            if (owner != null)
                Icon = owner.Icon;
            Text = RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ClientSize = LoginView.Size;
            StartPosition = x == 0 && y == 0 ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
            Location = new Point(x, y);
            foreach (Control view in new Control[] { LoginView, CreateView, ConfirmView, WelcomeView })
            {
                view.Dock = DockStyle.Fill;
                view.Visible = false;
                Controls.Add(view);
            }

            LoginView.ShowHint = ShowHint;
            LoginView.HideHint = HideHint;
            LoginView.SignInClicked += (s, e) => SignIn(LoginView.UserName, LoginView.Password);
            LoginView.CreateAccountClicked += (s, e) => SwitchView(ELoginViews.lvCreateUser);
            LoginView.ForgotPasswordClicked += OnForgotPassword;
            CreateView.displayToolTip_action = ShowHint;
            CreateView.setTextBoxFrameColor_action = HideHint;
            CreateView.SignInRequested += (s, e) => SwitchView(ELoginViews.lvUsersList);
            CreateView.ValidationCompleted += (s, e) => Register(CreateView.username, CreateView.password, CreateView.email);
            ConfirmView.OkClick += OnAccountConfirmed;
            WelcomeView.AskLaterClick += (s, e) => SwitchView(ELoginViews.lvUsersList);
        }

        /// <summary>Reads the saved users into the user list and shows the view the login conditions ask for.</summary>
        public void Init(object configuration)
        {
            LoginView.LoadUsers();
            SwitchView(ELoginViews.lvUsersList);
            RefreshLoginConditions();
        }

        public void SwitchView(ELoginViews view)
        {
            HideHint(0);
            LoginView.Visible = view == ELoginViews.lvUsersList;
            CreateView.Visible = view == ELoginViews.lvCreateUser;
            ConfirmView.Visible = view == ELoginViews.lvCreateConfirm;
            WelcomeView.Visible = view == ELoginViews.lvWelcome;
            CurrentView = LoginModels.LoginConditions.Current.CurrentView = view;
            if (view == ELoginViews.lvUsersList)
                LoginView.FocusSignIn();
            else if (view == ELoginViews.lvCreateUser)
                CreateView.FocusFirstTextbox();
        }

        /// <summary>Shows the new-version prompt when the server said that an update is available (with "ask later") or required.</summary>
        public void RefreshLoginConditions()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshLoginConditions));
                return;
            }
            bool must = LoginConditions.UpdateMust, may = LoginConditions.UpdateNeeded;
            if (!must && !may)
                return;
            WelcomeView.ShowButtons(!must, true);
            SwitchView(ELoginViews.lvWelcome);
        }

        #region Sign in
        public void SignIn(string user, string password)
        {
            if (LoginConditions.UpdateMust)
            {
                RefreshLoginConditions();
                return;
            }
            signingUser = user;
            signingPassword = password;
            LoginConditions.Current.IsRegistering = true;
            AuthorizeRequest request = new AuthorizeRequest(user, user, password);
            request.setResultHandlers(OnAuthorized, this, null, null);
            new WebSynch().addRequest(request);
        }

        private void OnAuthorized(AuthorizeRequest request)
        {
            LoginConditions.Current.IsRegistering = false;
            CTauthorize sip = request.AuthorizeResult;
            if (request.ResCode != 200 || sip == null || string.IsNullOrEmpty(sip.l))
            {
                LoginConditions.State = LoginCnditionsStates.lcsError;
                LoginView.ShowLoginError(request.ResCode);
                OnLoginNotification?.Invoke(false);
                return;
            }

            AppCenter app = AppCenter.Instance;
            bool remember = LoginView.GetRememberPassword();
            // the SIP server of this login, from the server list that the balancing answer gave the main window
            string id = app.CreateOrUpdateDbSipUserProfile(main.getRegDomain(sip.l), SipPort, sip.l, sip.p, signingUser);
            UserDef user = app.getUserDataFromFile(id);
            user.AppUser = signingUser;
            user.AppPasswordRem = remember;
            user.AppPassword = remember ? signingPassword : "";
            app.UpdateUserDbData(user);
            app.InitUserProfile(id);
            app.userData.AppPassword = signingPassword;   // the change-password box checks the old password against it
            app.AppConf.AutoLogin = LoginView.GetAutoLogin() ? id : "";
            app.AppConf.SaveAppDataLogin();
            app.AddAccount(app.userData);
            app.AddSecondAccount();

            SignedIn = true;
            LoginConditions.State = LoginCnditionsStates.lcsOK;
            LoginConditions.Current.IsLoggedIn = true;
            OnLoginNotification?.Invoke(true);
            DialogResult = DialogResult.OK;
            Close();
        }

        // the saved auto-login user signs in by itself, unless the main window says otherwise
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AppCenter app = AppCenter.Instance;
            if (app == null || CurrentView != ELoginViews.lvUsersList)
                return;
            app.AppConf.ReadAppDataLogin();
            string id = app.AppConf.AutoLogin;
            if (string.IsNullOrEmpty(id) || !app.getDbUsersList().Contains(id))
                return;
            UserDef user = app.getUserDataFromFile(id);
            if (!user.AppPasswordRem || string.IsNullOrEmpty(user.AppPassword) || (OnCheckUserShowLoginStatus != null && !OnCheckUserShowLoginStatus()))
                return;
            LoginView.SetCredentials(user.AppUser, user.AppPassword, true, true);
            LoginView.SignIn();
        }

        private void OnForgotPassword(object sender, EventArgs e)
        {
            string user = LoginView.TypedUserName.Trim();
            OnValidateRecoveryPrerequisitesCompletedDelegate?.Invoke(user.Length > 0);
            if (OnSendVerificationPasswordDelegate != null && user.Length > 0)
                OnSendVerificationPasswordDelegate(user);
            else
                System.Diagnostics.Process.Start(RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.LINK_ACCOUNT);
        }
        #endregion

        #region Create account
        public void Register(string user, string password, string email)
        {
            WebApiDataRegisterUser request = new WebApiDataRegisterUser("", user, password, email);
            request.setResultHandlers(OnRegistered, this, null, null);
            new WebSynch().addRequest(request);
        }

        private void OnRegistered(WebApiDataRegisterUser request)
        {
            if (request.ResCode != 200 && request.ResCode != 201)
            {
                CreateView.ValidateErrorCode(request.ResCode);
                return;
            }
            OnUpdateRecoveryParameters?.Invoke(CreateView.username, CreateView.email);
            SwitchView(ELoginViews.lvCreateConfirm);
        }

        private void OnAccountConfirmed(object sender, EventArgs e)
        {
            OnFinalizeAccountDelegate?.Invoke(CreateView.username);
            LoginView.LoadUsers();
            LoginView.SetCredentials(CreateView.username, CreateView.password, true, true);
            CreateView.ClearValidationTexts();
            SwitchView(ELoginViews.lvUsersList);
        }
        #endregion

        #region Hints
        private void ShowHint(int x, int y, string text, bool isHelp)
        {
            HintText = text;
            hintIsHelp = isHelp;
            if (IsHandleCreated && Visible)
                hint.Show(text, this, PointToClient(new Point(x, y)), isHelp ? 4000 : 8000);
        }

        // 0: the field is valid again, hide any hint; 5: the mouse left a help icon, hide a help hint
        private void HideHint(int reason)
        {
            if (reason == 5 && !hintIsHelp)
                return;
            if (IsHandleCreated)
                hint.Hide(this);
        }
        #endregion

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            OnFormLocationChanged?.Invoke(Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                hint.Dispose();
            base.Dispose(disposing);
        }
    }
}

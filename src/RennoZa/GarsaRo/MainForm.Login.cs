// The main window's side of the login window (LoginForm, run by ShowLoginForm on its own thread): the delegates the
// login window calls, and the login window as the sign-in code of PublicMethods reaches it (FMABLJAF…, waitForm).
using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Common.Logger;
using RennoZa.GarsaRo.UI;

namespace RennoZa.GarsaRo
{
    internal partial class MainForm
    {
        private bool signedOutByUser;

        private LoginNotices waitForm => _loginForm == null ? null : new LoginNotices(_loginForm);

        private void OnLoginNotification(bool signedIn)
        {
            CommonLogger.Debug("MainForm, OnLoginNotification: " + signedIn);
            AppState.LoginRequested = signedIn;
            if (signedIn)
            {
                signedOutByUser = false;
                appCe.setTypingStateDelegate(typingStateChanged);   // as performLogin does: the engine's typing notices reach the chats
            }
        }

        /// <summary>The saved user signs in by itself at start, not after the user signed out.</summary>
        private bool CheckUserShowLoginStatus()
        {
            appConfiguration.CanClose = true;
            return !signedOutByUser;
        }

        // the login window shows (it is placed): the splash screen may close
        private void OnLoginFormLocationChanged(Point location)
        {
            appConfiguration.LoginFormLocation = location;
            appConfiguration.CanClose = true;
        }

        private void OnValidateRecoveryPrerequisitesCompleted(bool userGiven) => CommonLogger.Debug("MainForm, password recovery, user given: " + userGiven);

        private void OnSendVerificationPassword(string user) => ShowSkinnedMessageBox("To set a new password for " + user + ", open your account page on "
            + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.LINK_ACCOUNT + ".", "Forgot password", MessageBoxButtons.OK, MessageBoxIcon.Information);

        private void OnUpdateRecoveryParameters(string user, string email) => CommonLogger.Debug("MainForm, account created: " + user + ", " + email);

        private void OnFinalizeAccount(string user) => appConfiguration.FirstLogin = true;

        /// <summary>What the sign-in and registration results tell the login window.</summary>
        private sealed class LoginNotices
        {
            private readonly LoginForm form;

            public LoginNotices(LoginForm form) { this.form = form; }

            private void OnFormThread(Action action)
            {
                if (form.IsDisposed)
                    return;
                if (form.InvokeRequired)
                    form.BeginInvoke(action);
                else
                    action();
            }

            public void ShowRegistrationConfirm() => OnFormThread(() => form.SwitchView(ELoginViews.lvCreateConfirm));  // registered
            public void ShowRegistrationError(int code) => OnFormThread(() => form.CreateView.ValidateErrorCode(code)); // registration failed
            public void LoginFailed() { }                                                                  // sign-in failed
            public void ShowLoginError(int code) => OnFormThread(() => form.LoginView.ShowLoginError(code));     // sign-in error
            public void CloseWaitForm() => OnFormThread(form.Close);
        }
    }
}

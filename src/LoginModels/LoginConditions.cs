namespace LoginModels
{
    partial class LoginConditions
    {
        public bool IsLoggedIn;
        public bool IsRegistering;
        public bool IsConnected;
        public RennoZa.GarsaRo.Common.LoginCnditionsStates LoginState;
        public RennoZa.GarsaRo.Common.LoginCnditionsStates PreviousLoginState;
        public bool RememberPassword;
        public bool AutoLogin;
        public bool IsNetworkAvailable;
        public bool IsAccountValid;
        public bool IsProvisioned;
        public bool IsActivated;
        public bool HasCredentials;
        public bool IsSignUpPending;
        public bool IsPasswordReset;
        public bool IsVerificationPending;
        public bool IsVerified;
        public bool IsBalanceLoaded;
        public bool IsContactsLoaded;
        public bool IsSettingsLoaded;
        public uint RetryCount;
        public bool IsRetrying;
        public bool IsCancelled;
        public bool IsLoggingOut;
        public bool IsExiting;
        public bool IsUpdateAvailable;
        public bool IsUpdateRequired;
        public bool IsFirstRun;
        public RennoZa.GarsaRo.UI.ELoginViews CurrentView;
    }
}

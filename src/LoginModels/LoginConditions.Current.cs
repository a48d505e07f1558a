// The login conditions of the running program: the main window's web API handlers set them by the static names below
// (State, UpdateNeeded, UpdateMust), the login form reads them; each static name stands for a field of Current.
namespace LoginModels
{
    partial class LoginConditions
    {
        public static LoginConditions Current { get; } = new LoginConditions();

        public static RennoZa.GarsaRo.Common.LoginCnditionsStates State
        {
            get { return Current.LoginState; }
            set { Current.PreviousLoginState = Current.LoginState; Current.LoginState = value; }
        }

        public static bool UpdateNeeded
        {
            get { return Current.IsUpdateAvailable; }
            set { Current.IsUpdateAvailable = value; }
        }

        public static bool UpdateMust
        {
            get { return Current.IsUpdateRequired; }
            set { Current.IsUpdateRequired = value; }
        }

        public bool IsBalancingComplete;
    }
}

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The splash screen as the main window shows it (ShowSplashScreen): AppForms.FormSplash, given its status by Init.
    /// The window closes itself once Status.CanClose is set.
    /// </summary>
    internal class SplashForm : AppForms.FormSplash
    {
        public SplashForm()
        {
            Status = new AppForms.SplashStatus();
        }

        /// <summary>Waits on the given status when the configuration is one; else on its own, which the owner sets.</summary>
        public void Init(object configuration)
        {
            Status = configuration as AppForms.SplashStatus ?? Status;
        }
    }
}

namespace AppForms
{
    /// <summary>
    /// What the splash screen waits for: it closes itself once its owner sets CanClose (from any thread).
    /// </summary>
    internal class SplashStatus
    {
        public volatile bool CanClose;
    }
}

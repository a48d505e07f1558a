using System.Windows.Forms;

namespace RennoZa.Forms
{
    /// <summary>
    /// Shows long operations (sign-in, registration) in the progress window: Start adds a message under its number,
    /// End removes it; the window shows while any message is left. prepareForm ties the window to the main window.
    /// </summary>
    internal sealed class ManagerProgress
    {
        public static ManagerProgress Instance { get; } = new ManagerProgress();

        private Form owner;
        private FormProgressShaped window;

        public static void prepareForm(Form mainForm) => Instance.owner = mainForm;

        public void Start(int id, string message, Control caller)
        {
            if (RunOnOwnerThread(() => Start(id, message, caller)))
                return;
            if (window == null || window.IsDisposed)
                window = new FormProgressShaped();
            window.ProgressAdd(id, message);
            if (!window.Visible)
                window.Show(owner);
        }

        public void End(int id)
        {
            if (RunOnOwnerThread(() => End(id)) || window == null || window.IsDisposed)
                return;
            if (window.ProgressRemove(id) == 0)
                window.Hide();
        }

        private bool RunOnOwnerThread(MethodInvoker action)
        {
            if (owner == null || !owner.IsHandleCreated || !owner.InvokeRequired)
                return false;
            owner.BeginInvoke(action);
            return true;
        }
    }
}

using System.Threading;
using System.Windows.Forms;

namespace RennoZa.Common.Threading
{
    /// <summary>
    /// A message box shown from its own thread, so that the caller (often a worker thread) goes on at once.
    /// </summary>
    public class ThreadedMessageBox
    {
        public ThreadedMessageBox(Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Thread thread = new Thread(() => MessageBox.Show(text, caption, buttons, icon));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
    }
}

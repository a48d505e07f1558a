using System;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.Forms;

namespace RennoZa.LanmeniaII.Controls
{
    /// <summary>
    /// The program's one "busy" window (RennoZa.Forms.FormProgressShaped): Show adds a numbered progress item and
    /// shows the window over the given control, Hide removes the item and hides the window when none is left.
    /// </summary>
    internal class ProgressIndicator
    {
        public static ProgressIndicator Instance { get; } = new ProgressIndicator();

        private FormProgressShaped form;
        private int count;

        public bool IsShown => count > 0;

        public void Show(int imageNumber, string message, Control owner)
        {
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => Show(imageNumber, message, owner)));
                return;
            }
            if (form == null || form.IsDisposed)
                form = new FormProgressShaped();
            count = form.ProgressAdd(imageNumber, message);
            if (owner != null && owner.IsHandleCreated)
            {
                Point center = owner.PointToScreen(new Point(owner.Width / 2, owner.Height / 2));
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(center.X - form.Width / 2, center.Y - form.Height / 2);
            }
            if (!form.Visible)
                form.Show();
        }

        public void Hide(int imageNumber)
        {
            if (form == null || form.IsDisposed)
                return;
            if (form.InvokeRequired)
            {
                form.BeginInvoke(new Action(() => Hide(imageNumber)));
                return;
            }
            count = form.ProgressRemove(imageNumber);
            if (count == 0)
                form.Hide();
        }
    }
}

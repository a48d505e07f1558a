/*
 * Turns a held mouse button into repeated events: a press on an attached control starts a timer,
 * each tick raises RepeatedClick with that control, and release stops it. Every attached control
 * shares one timer and one current-control field.
 */
using System;
using System.Windows.Forms;

namespace RennoZa.Common.Utils
{
    public class ClickRepetition
    {
        Control control = null;
        Timer timer;
        public event EventHandler<ClickRepeatArgs> RepeatedClick;
        /// <summary>
        /// The interval is in milliseconds, so the default of 100 gives about ten events a second.
        /// </summary>
        public ClickRepetition(int interval=100)
        {
            timer = new Timer();
            timer.Interval = interval;
            timer.Tick += delegate(object sender, EventArgs e)
            {
                if (RepeatedClick != null && timer != null)
                    RepeatedClick(this, new ClickRepeatArgs(control));
            };
        }
        public void Attach(Control c)
        {
            if (c == null)
                return;
            c.MouseDown += delegate(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                control = sender as Control;
                timer.Enabled = true;
            };
            c.MouseUp += delegate(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                control = null;
                timer.Enabled = false;
            };
        }
    }
}

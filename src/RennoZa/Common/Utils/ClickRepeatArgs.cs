/*
 * Event data holding the control passed at construction; the private setter keeps it from changing
 * afterwards.
 */
using System;
using System.Windows.Forms;
namespace RennoZa.Common.Utils
{
    public class ClickRepeatArgs : EventArgs
    {
        private Control clickedCtrl;

        public ClickRepeatArgs(Control ctrl)
        {
            this.ClickedCtrl = ctrl;
        }

        public Control ClickedCtrl
        {
            get
            {
                return this.clickedCtrl;
            }
            private set
            {
                this.clickedCtrl = value;
            }
        }
    }
}

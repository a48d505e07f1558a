using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RennoZa.GarsaRo
{
    /// <summary>
    /// The contact picker that the main window lays over a conversation to forward a message: the list of contacts
    /// (filled by the picker's contact engine) with OK and Cancel.
    /// </summary>
    internal class SelectContactsControl : XtraUserControl
    {
        private readonly PanelControl pnlList = new PanelControl { Dock = DockStyle.Fill };
        private readonly PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 32 };
        private readonly SimpleButton btnOk = new SimpleButton { Text = "Send", Dock = DockStyle.Right, Width = 80 };
        private readonly SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Left, Width = 80 };

        public event EventHandler SelectionConfirmed;
        public event EventHandler SelectionCancelled;

        public SelectContactsControl()
        {
            pnlButtons.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Controls.AddRange(new Control[] { pnlList, pnlButtons });
            btnOk.Click += (s, e) => SelectionConfirmed?.Invoke(this, EventArgs.Empty);
            btnCancel.Click += (s, e) => SelectionCancelled?.Invoke(this, EventArgs.Empty);
            Size = new Size(250, 300);
        }

        public Control GetListPanel() => pnlList;
    }
}

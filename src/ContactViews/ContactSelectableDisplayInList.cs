/*
 * Shows a contact row in a list with a clickable checkbox image. Each click flips the bound item's
 * IsSelected flag and redraws the image. Every refresh from the base class redraws it too, so the
 * image always matches the flag.
 */
using DevExpress.XtraEditors;

using System;
using System.Windows.Forms;

namespace ContactViews
{
    partial class ContactSelectableDisplayInList : ContactDisplayInList
    {
        public ContactSelectableDisplayInList()
        {
            InitializeComponent();
            // Centers the checkbox vertically in the row; with the designer's 45-pixel height and
            // 13-pixel checkbox, Top becomes (45 - 13) / 2 = 16.
            chkSelected.Top = (Height - chkSelected.Height) / 2;
            this.ShowTimer(true);
        }

        private void chkSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Clicks that arrive before an item is bound are ignored.
            if (item == null)
            {
                return;
            }
            item.IsSelected = !item.IsSelected;
            UpdateCheckImage();
        }

        public override void updateThisView()
        {
            base.updateThisView();
            this.UpdateCheckImage();
        }

        private void UpdateCheckImage()
        {
            if (item == null)
            {
                return;
            }
            if (item.IsSelected)
            {
                chkSelected.Appearance.Image = Properties.Resources.CheckboxChecked;
            }
            else
            {
                chkSelected.Appearance.Image = Properties.Resources.CheckboxUnchecked;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo.Common;
using RennoZa.Stats;

namespace Xlite
{
    /// <summary>
    /// Add-contact panel for a phone number: shows the number and offers to add it as a contact.
    /// </summary>
    internal class PnlAddNewContact : XtraUserControl
    {
        private readonly LabelControl lblNumber = new LabelControl();
        private readonly SimpleButton btnAdd = new SimpleButton();
        private Contact contact;

        public PnlAddNewContact()
        {
            lblNumber.AutoSizeMode = LabelAutoSizeMode.None;
            lblNumber.Appearance.Font = new Font("Century Gothic", 12F);
            lblNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblNumber.Dock = DockStyle.Top;
            lblNumber.Height = 40;
            btnAdd.Text = "Add to contacts";
            btnAdd.Size = new Size(150, 30);
            btnAdd.Location = new Point(80, 60);
            btnAdd.Anchor = AnchorStyles.Top;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            Controls.Add(btnAdd);
            Controls.Add(lblNumber);
            Size = new Size(310, 172);
            HideAll();
        }

        public IGarsaRoGlobalAccess GlobalAccess { get; set; }

        public StatsProvider StatsProvider { get; set; }

        public void HideAll()
        {
            contact = null;
            lblNumber.Visible = false;
            btnAdd.Visible = false;
        }

        public void DisplayContact(Contact newContact)
        {
            contact = newContact;
            lblNumber.Text = contact.Phones.Count() > 0 ? contact.Phones.itemAt(0).Number : contact.DisplayName;
            lblNumber.Visible = true;
            btnAdd.Visible = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (contact != null && GlobalAccess != null)
            {
                GlobalAccess.vgaShowContactAdd(contact);
            }
        }
    }
}

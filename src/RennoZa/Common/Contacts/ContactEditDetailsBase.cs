/*
 * Edits the base data of a contact item. The constructor builds the designer layout.
 * updateThisView then shows the item's avatar and group, and actionPutDataToUI maps the item's
 * GroupID to a combo entry through groupsList, whose keys are the stored values and whose values
 * are the displayed names. actionOK runs checkCanAdd. If it passes, actionOK writes the avatar
 * thumbnails and the selected group back to the item, clears item, and calls the base actionOK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RennoZa.Common.UI;
using RennoZa.Common.DataTypes;
using DevExpress.XtraEditors;
using RennoZa.Common.Configuration;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Base class to Edit contact base data.
    /// </summary>
    public partial class ContactEditDetailsBase : ContactItemDisplayBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ContactEditDetailsBase()
            : base()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            fillCaptions();
        }

        public void fillCaptions()
        {
        }

        public void loadDefaultPicture()
        {
        }

        public override void updateThisView(string user = null)
        {
            // The base receives no user argument; the user is passed only to actionPutDataToUI.
            base.updateThisView();

            if (item != null)
            {
                if (item.AvatarFull == null)
                { loadDefaultPicture(); }
                else
                {
                    pictureAvatar.Image = item.AvatarFull;
                }
                actionPutDataToUI(user);
            }
            else
            {
                loadDefaultPicture();
            }
        }

        public bool ThumbnailCallback()
        {
            return false;
        }

        public virtual void actionPutDataToUI(string user = null)
        {
            cbGroupName.Properties.Items.Clear();
            // i tracks the combo position of each added name, so a match on the third pair selects
            // index 2; with no matching key the loop sets no index.
            int i = -1;
            foreach (KeyValuePair<string, string> pair in groupsList)
            {
                cbGroupName.Properties.Items.Add(pair.Value);
                i++;
                if (item.GroupID == pair.Key)
                {
                    cbGroupName.SelectedIndex = i;
                }
            }
        }

        public virtual void actionGetDataFromUI()
        {
            // The selected display name is mapped back to its key. If names repeat, the last
            // matching key wins, and with no match GroupID is left unchanged.
            string tempstr = (string)cbGroupName.SelectedItem;
            foreach (KeyValuePair<string, string> pair in groupsList)
            {
                if (tempstr == pair.Value)
                {
                    item.GroupID = pair.Key;
                }
            }
        }


        /// <summary>
        /// An empty string allows the add; any other text is shown as the warning in actionOK.
        /// </summary>
        public virtual string checkCanAdd()
        {
            return "";
        }


        public override void actionOK()
        {
            if (item != null)
            {
                string canAddCode;
                if ((canAddCode = checkCanAdd()) == "")
                {
                    item.DateEdited = DateTime.Now;
                    Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                    
                    if (pictureAvatar.Image != null)
                    {
                        // The callback always returns false, so thumbnailing is never aborted.
                        // Both images are stretched to exactly 200x200 and 42x42.
                        item.AvatarFull = (Bitmap)pictureAvatar.Image.GetThumbnailImage(200, 200, callback, IntPtr.Zero);
                        item.AvatarIcon = (Bitmap)pictureAvatar.Image.GetThumbnailImage(42, 42, callback, IntPtr.Zero);
                    }
                    else
                    {
                        item.AvatarFull = null;
                        item.AvatarIcon = null;
                    }
                    actionGetDataFromUI();
                        // The item fields are written before item is cleared, and the base
                        // actionOK runs only after both steps.
                        item = null;
                        base.actionOK();
                }
                if(canAddCode != "")
                {
                    // The message box runs on a separate, unjoined thread, so actionOK returns
                    // without waiting for it to be dismissed.
                    Thread t = new Thread(delegate()
                    {
                        ShowMessageBox(canAddCode, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    );
                    t.Name = "ContactEditDetails ActionOK thread";
                    t.Start();
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            actionOK();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            actionDelete();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            actionCancel();
        }

        private void buttonUnDo_Click(object sender, EventArgs e)
        {
            actionUndo();
        }

        private void pictureAvatar_DoubleClick(object sender, EventArgs e)
        {
            pictureAvatar.LoadImage();
        }

        private void pictureAvatar_ImageChanged(object sender, EventArgs e)
        {
            // Only a cleared image triggers loadDefaultPicture.
            if (pictureAvatar.Image == null)
            { loadDefaultPicture(); }
        }
    }
}

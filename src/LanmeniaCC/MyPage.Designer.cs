namespace LanmeniaCC
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Linq;
    using System.IO;
    using System.Diagnostics;

    using Newtonsoft.Json;

    using DevExpress.Data;
    using DevExpress.Skins;
    using DevExpress.XtraBars;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.Utils;
    using DevExpress.Utils.Win;

    using RennoZa.DraneVex.WebApiClient.Responses;

    using RennoZa.Common.Threading;
    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.Common.Controls;
    using RennoZa.LanmeniaII;
    using RennoZa.LanmeniaII.Contacts;
    using RennoZa.LanmeniaII.Properties;

    internal partial class MyPage : XtraUserControl
    {
        public void ShowCountryList()
        {

            //
            // FrmCountries
            //
            FormCountries frmCountries = FormsManager.FrmCountries.getReplacingClicked(OnCountryClicked);
            frmCountries.ShowNumber = false;
            frmCountries.Show();
            frmCountries.Location = picCountry.PointToScreen(new Point(0, 0));

        }

        public void OnCountryClicked(object sender, RennoZa.GarsaRo.Contacts.CountryClickedEventArgs e)
        {
            SetCountryImage(e.Image);
            countryAcronym = e.Acronym;
            countryNumber = e.Number;
            if (e.Name != null && e.Name != string.Empty)
                txtCountryInfo.Text = e.Name;
            else
                txtCountryInfo.Text = RennoZa.LanmeniaII.Properties.Resources.PressTheButton();
        }

        public void SetCountryImage(Bitmap b)
        {
            Bitmap test = new Bitmap(picCountry.Width, picCountry.Height);
            Graphics g2 = Graphics.FromImage(test);
            g2.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, test.Width, test.Height));
            if (b != null)
            {
                g2.DrawImage(b, new Rectangle((picCountry.Width - b.Width) / 2, (picCountry.Height - b.Height) / 2, b.Width, b.Height));
                picCountry.Appearance.Image = test;
                picCountry.Appearance.HoverImage = test;
                picCountry.Appearance.PressedImage = test;
                picCountry.Appearance.DisabledImage = test;

                picCountry.Visible = true;
            }
            else
                picCountry.Visible = false;
        }

        private void IgnoreEvent(object sender, EventArgs e) { }

        public void OnDeleteAvatarResponse(DeleteAvatarResponse e)
        {
            isDeletingImage = false;
            if (e.ResCode != 200)
            {
                hasSendError = true;
                _error_msg_box = new ThreadedMessageBox(this, ErrorCodes.getErr(e.ResCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Make sure to remove any existing avatar!
                string avatarPathRemove = Path.Combine(AppEngine.dataFolder, "Avatar.jpg");
                if (File.Exists(avatarPathRemove))
                    File.Delete(avatarPathRemove);
                //Clear the local avatar path
                AppEngine.setUserAvatarPath("");
                //Create user ALC date far in the past (1900). Don't use 0/null because it helps with old data in 
                //combination with win/mac/android.
                AppEngine.AppConf.UserALC = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                //Save the local ALC setting
                AppEngine.AppConf.SaveUserALC();
                //Publish all information to openPresence
                AppEngine.PublishUserComment(0);
            }
            VerifySendingDone();
        }

        public void OnUpdateNameResponse(UpdateNameResponse e)
        {
            isSendingName = false;
            if (e.ResCode != 200)
            {
                hasSendError = true;
                _error_msg_box = new ThreadedMessageBox(this, ErrorCodes.getErr(e.ResCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            VerifySendingDone();
        }

        public void OnUploadAvatarResponse(UploadAvatarResponse e)
        {
            isSendingImage = false;
            if (e.ResCode != 200)
            {
                hasSendError = true;
                _error_msg_box = new ThreadedMessageBox(this, ErrorCodes.getErr(e.ResCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                string avatarPathTemp = Path.Combine(AppEngine.dataFolder, "Avatar_temp.jpg");
                if (File.Exists(avatarPathTemp))
                    File.Delete(avatarPathTemp);
            }
            else
            {
                string avatarPath = Path.Combine(AppEngine.dataFolder, "Avatar.jpg");
                if (File.Exists(avatarPath))
                    File.Delete(avatarPath);
                if (e.IMAGEPATH() != null && e.IMAGEPATH() != string.Empty)
                    File.Move(e.IMAGEPATH(), avatarPath);
                else
                    avatarPath = "";

                AppEngine.setUserAvatarPath(avatarPath);

                //Update application avatar ALC date time from the value that was send to openPresence
                AppEngine.AppConf.UserALC = e.NEWALC();
                //Save the local ALC setting
                AppEngine.AppConf.SaveUserALC();
                //Publish all information to openPresence
                AppEngine.PublishUserComment(0);
            }
            VerifySendingDone();
        }

        public void VerifySendingDone()
        {
            if (!isSendingName && !isSendingImage && !isDeletingImage)
            {
                SyraTiaMainWindow._phone_conversation_loader.SendOpenPresenceReadyToSend(LogicStates.OWN_PROFILE_SENT_OK);
                verifyLocalProfile();
                if (ValuesChanged != null)
                    ValuesChanged(this, new EventArgs());
                hasSendError = false;
                setDefaultButtons(false);
            }
        }

        private void MyPage_Resize(object sender, EventArgs e)
        {
            lblStatusInfo.Left = (this.Width - statusInfoWidth) / 2;
            if (lblStatusInfo.Left + statusInfoWidth > this.Width)
                lblStatusInfo.Width = this.Width - lblStatusInfo.Left;
            else
                lblStatusInfo.Width = statusInfoWidth;
        }

        public void ShowAliasEditor()
        {
            shadowPanel.ContentImage = GraphicsBitmapConverter.ControlToShadow(this, Color.FromArgb(128, 128, 128, 128));
            shadowPanel.Dock = DockStyle.Fill;
            shadowPanel.Visible = true;
            aliasEditor.ShowEditor();
        }

        public void ShowPhotoDialog()
        {
            photoDialog.ShowDialog();
        }

        public void StartAliasEditByClick()
        {
            editingAliasByKeyboard = false;
            editingAliasByClick = true;
            if (BeginAliasEdit != null)
                BeginAliasEdit(this, new LabelEditEventArgs(0, ""));
        }

        private void aliasEditor_Cancelled(object sender, EventArgs e)
        {
            aliasEditor.HideEditor();
            shadowPanel.Visible = false;
        }

        private void aliasEditor_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Label))
                editAlias(e.Label);
            aliasEditor.HideEditor();
            shadowPanel.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            verifyLocalProfile();
            setDefaultButtons(false);
            if (CancelClicked != null)
                CancelClicked(sender, e);
        }

        private void cmbBirthDate_Popup(object sender, EventArgs e)
        {
            cmbBirthDate.Properties.MaxValue = DateTime.Today;
            PopupDateEditForm cal = ((IPopupControl)cmbBirthDate).PopupWindow as PopupDateEditForm;
            if (cal != null)
                cal.Calendar.View = DateEditCalendarViewType.YearsGroupInfo;
        }

        private void picCountry_Click(object sender, EventArgs e)
        {
            ShowCountryList();
        }

        private void picSecondary_Click(object sender, EventArgs e)
        {
            if (picSecondaryClicked != null)
                picSecondaryClicked(sender, e);
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            helpShadowPanel.BringToFront();
            helpShadowPanel.ContentImage = GraphicsBitmapConverter.ControlToShadow(this, Color.FromArgb(128, 128, 128, 128));
            helpShadowPanel.Dock = DockStyle.Fill;
            helpShadowPanel.Visible = true;
            helpContent.ShowHelp();
        }

        private void helpShadowPanel_Click(object sender, EventArgs e)
        {
            helpShadowPanel.Visible = false;
            helpShadowPanel.Dock = DockStyle.None;
        }

        private void helpShadowPanel_Resize(object sender, EventArgs e)
        {
            helpContent.Location = new Point((helpShadowPanel.Width - helpContent.Width) / 2, (helpShadowPanel.Height - helpContent.Height) / 2);
        }

        private void lnkAccount_Click(object sender, EventArgs e)
        {
            OpenAccountPage();
        }

        private void lnkOffers_Click(object sender, EventArgs e)
        {
            OpenOffersPage();
        }

        public void OpenAccountPage()
        {
            if (string.IsNullOrEmpty(ConfigurationSettings.Default.LINK_ACCOUNT))
                return;
            string path = Path.Combine(AppEngine.mainDataFolder, AppEngine.userData.UserID);
            string tempFile = "";
            int nextNum = 0;
            while (string.IsNullOrEmpty(tempFile))
            {
                tempFile = Path.Combine(path, "index" + (nextNum == 0 ? "" : nextNum.ToString()) + ".html");
                if (File.Exists(tempFile))
                {
                    tempFile = "";
                    ++nextNum;
                }
            }
            var lines = new[] {
                                "<html>",
                                "<head>",
                                "<title>JS POST HTTP Request</title>",
                                "<script type=\"text/javascript\">",
                                    "function myfunc() {",
                                        "var frm =  document.getElementById(\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "\");",
                                        "frm.submit();",
                                    "}",
                                    "window.onload = myfunc;" ,
                                "</script>" ,
                                "</head>" ,
                                "<body>" ,
                                "<form method=\"post\" action=\"" + ConfigurationSettings.Default.LINK_ACCOUNT + " \"id=\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "\">" ,
                                    "<input type=\"hidden\" id=\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "id\" name=\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "id\" value=\"" + System.Net.WebUtility.HtmlEncode(AppEngine.userData.AppUser) + "\" />",
                                    "<input type=\"hidden\" id=\"password\" name=\"password\"  value=\"" + System.Net.WebUtility.HtmlEncode(AppEngine.userData.AppPassword) + "\"/>",
                                "</form>" ,
                                "</body>",
                                "</html>",
            };

            File.WriteAllLines(tempFile, lines);
            Process.Start(tempFile);
            deleteAfterTimer(tempFile);
        }

        public void OpenOffersPage()
        {
            if (string.IsNullOrEmpty(ConfigurationSettings.Default.LINK_OFFERS))
                return;
            string path = Path.Combine(AppEngine.mainDataFolder, AppEngine.userData.UserID);
            string tempFile = "";
            int nextNum = 0;
            while (string.IsNullOrEmpty(tempFile))
            {
                tempFile = Path.Combine(path, "index" + (nextNum == 0 ? "" : nextNum.ToString()) + ".html");
                if (File.Exists(tempFile))
                {
                    tempFile = "";
                    ++nextNum;
                }
            }
            var lines = new[] {
                                "<html>",
                                "<head>",
                                "<title>JS POST HTTP Request</title>",
                                "<script type=\"text/javascript\">",
                                    "function myfunc() {",
                                        "var frm =  document.getElementById(\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "\");",
                                        "frm.submit();",
                                    "}",
                                    "window.onload = myfunc;" ,
                                "</script>" ,
                                "</head>" ,
                                "<body>" ,
                                "<form method=\"post\" action=\"" + ConfigurationSettings.Default.LINK_OFFERS + " \"id=\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "\">" ,
                                    "<input type=\"hidden\" id=\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "id\" name=\"" + ConfigurationSettings.Default.APPLICATION_NAME_SHORT + "id\" value=\"" + System.Net.WebUtility.HtmlEncode(AppEngine.userData.AppUser) + "\" />",
                                    "<input type=\"hidden\" id=\"password\" name=\"password\"  value=\"" + System.Net.WebUtility.HtmlEncode(AppEngine.userData.AppPassword) + "\"/>",
                                "</form>" ,
                                "</body>",
                                "</html>",
            };

            File.WriteAllLines(tempFile, lines);
            Process.Start(tempFile);
            deleteAfterTimer(tempFile);
        }

        public void deleteAfterTimer(string file)
        {
            deleteFiles.Enqueue(file);
            deleteFilesTimer.Start();
        }

        public void deleteFilesTimer_Tick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fileToDelete) && deleteFiles.Count > 0)
                fileToDelete = deleteFiles.Dequeue();
            if (string.IsNullOrEmpty(fileToDelete))
                deleteFilesTimer.Stop();

            try
            {
                File.Delete(fileToDelete);
                fileToDelete = "";
            }
            catch { }
        }

        private void cmbGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGender.SelectedIndex == 0)
                cmbGender.Properties.Appearance.ForeColor = redColor;
            else
                cmbGender.Properties.Appearance.ForeColor = cmbCountry.Properties.Appearance.ForeColor;
        }

        private void cmbBirthDate_EditValueChanged(object sender, EventArgs e)
        {
            DateTime validateDate = cmbBirthDate.DateTime;
            if (validateDate.Year < 1900)
                cmbBirthDate.Properties.Appearance.ForeColor = redColor;
            else
                cmbBirthDate.Properties.Appearance.ForeColor = cmbCountry.Properties.Appearance.ForeColor;
        }

        private void txtCountryInfo_TextChanged(object sender, EventArgs e)
        {
            if (txtCountryInfo.Text == RennoZa.LanmeniaII.Properties.Resources.PressTheButton())
                txtCountryInfo.Properties.Appearance.ForeColor = redColor;
            else
                txtCountryInfo.Properties.Appearance.ForeColor = cmbCountry.Properties.Appearance.ForeColor;
        }

    }
}

/*
 * Sends the main form's web API requests and handles their results: voicemail settings, user
 * registration, the user's avatar, contact add and update, file upload and download, and account
 * removal. Each request method builds a request data object, attaches a local result handler with
 * setResultHandlers, and queues it on a new WebSynch. Most requests are built from the current
 * username and AppCenterInstance.getData(). Most handlers treat ResCode 200 as success. File
 * transfers share the form's tempFilesUploading and tempFilesDownloading collections:
 * sendFileWebApi adds a message id, and the upload and download handlers remove it when the result
 * arrives.
 */
namespace RennoZa.GarsaRo
{
    using DevExpress.XtraBars.Ribbon;
    using RennoZa.App.Interfaces;
    using RennoZa.App.Notices;
    using RennoZa.Common;
    using RennoZa.Common.Contacts;
    using RennoZa.Common.Interfaces;
    using RennoZa.Common.Logger;
    using RennoZa.Common.Presence;
    using RennoZa.Common.Sip;
    using RennoZa.Common.Translation;
    using RennoZa.DraneVex.WebApiClient;
    using RennoZa.GarsaRo.WebApi;
    using System;
    using System.IO;
    using System.Timers;
    using System.Windows.Forms;

    internal partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, IVippieIIWebApi, IViewAppStatus, IViewCloseAppNotify, RennoZa.GarsaRo.Common.IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance
    {
        #region IVippieIIWebApi Members

        /// <summary>
        /// Queues a request that carries the rank id and MAC address, with the current username
        /// passed as both of the first two arguments. The local handler and the caller's
        /// outerDelegate and outerSender are all handed to setResultHandlers together.
        /// </summary>
        public void setVoicemailSettings(int _rankId, string _macAddress,
            Action<WebApiDataSetVoicemail> outerDelegate, System.Windows.Forms.Control outerSender)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, setVoicemailSettings(int, string, WebProgressDelegate): called");
            WebSynch webSyncObj = new WebSynch();
            WebApiDataSetVoicemail data = new WebApiDataSetVoicemail(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData(), _rankId, _macAddress);
            data.setResultHandlers(_handleSetVoicemailSettings, this, outerDelegate, outerSender);
            webSyncObj.addRequest(data);

            CommonLogger.Debug("MainForm.IVippieIIWebApi, setVoicemailSettings(int, string, WebProgressDelegate): finished");
        }

        /// <summary>
        /// Only writes two debug lines and never reads item. It does nothing with the returned
        /// voicemail settings.
        /// </summary>
        protected void _handleGetVoicemailSettings(WebApiDataGetVoicemail item)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, getGetVoicemailSettingsRes(WebProgressData): called");

            CommonLogger.Debug("MainForm.IVippieIIWebApi, getGetVoicemailSettingsRes(WebProgressData): finished");
        }

        /// <summary>
        /// Uses the same request pattern as setVoicemailSettings but sends no settings, only the
        /// username and session data.
        /// </summary>
        public void getVoicemailSettings(Action<WebApiDataGetVoicemail> outerDelegate, System.Windows.Forms.Control outerSender)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, getVoicemailSettings(WebProgressDelegate): called");
            WebSynch webSyncObj = new WebSynch();
            WebApiDataGetVoicemail data = new WebApiDataGetVoicemail(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData());
            data.setResultHandlers(_handleGetVoicemailSettings, this, outerDelegate, outerSender);
            webSyncObj.addRequest(data);

            CommonLogger.Debug("MainForm.IVippieIIWebApi, getVoicemailSettings(WebProgressDelegate): finished");
        }

        /// <summary>
        /// Only logs; the registration result itself is not inspected here.
        /// </summary>
        protected void _handleRegisterUser(WebApiDataRegisterUser item)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, RegisterUserRes(WebProgressData): called");

            CommonLogger.Debug("MainForm.IVippieIIWebApi, RegisterUserRes(WebProgressData): finished");
        }

        public void registerUser(string _fullphone, string _userUsername, string _password,
            Action<WebApiDataRegisterUser> outerDelegate, System.Windows.Forms.Control outerSender)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, registerUser(String, String, String, WebProgressDelegate): called");
            WebSynch webSyncObj = new WebSynch();
            // Unlike the other requests, this one uses no AppCenterInstance data. The full phone
            // number fills both of the first two arguments, followed by the chosen username and
            // password.
            WebApiDataRegisterUser data = new WebApiDataRegisterUser(_fullphone, _fullphone, _userUsername, _password);
            data.setResultHandlers(_handleRegisterUser, this, outerDelegate, outerSender);
            webSyncObj.addRequest(data);

            CommonLogger.Debug("MainForm.IVippieIIWebApi, registerUser(String, String, String, WebProgressDelegate): finished");
        }

        protected void _handleGetUserAvatar(WebApiDataGetUserAvatar item)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, getUserAvatarRes(WebProgressData): called");

            // Stops without touching disk or settings when the server did not answer 200 or
            // returned no image. In that case the stored avatar and its timestamp stay as they
            // were.
            if (item.ResCode != 200 || item.GetImage() == null)
            {
                CommonLogger.Debug("MainForm.IVippieIIWebApi, getUserAvatarRes(WebProgressData): wrong arguments, exiting");
                return;
            }

            // The avatar always lives at the fixed name Avatar.jpg in the data folder. Any earlier
            // copy is deleted first, so the new image replaces it at the same path.
            string path = Path.Combine(AppCenterInstance.dataFolder, "Avatar.jpg");

            if (File.Exists(path))
            {
                File.Delete(path);
            }

            item.GetImage().Save(path);
            AppCenterInstance.setUserAvatarPath(path);
            // The path is registered with AppCenterInstance before the top menu panel refreshes,
            // so the panel can pick up the new file.
            pnlTopMenuUser.RefreshAvatar();
            // The avatar timestamp is set to the current UTC time and persisted only after a
            // successful save. A failed download leaves the previous timestamp in place.
            AppCenterInstance.AppConf.UserALC = DateTime.UtcNow;
            AppCenterInstance.AppConf.SaveUserALC();

            CommonLogger.Debug("MainForm.IVippieIIWebApi, getUserAvatarRes(WebProgressData): finished");
        }

        public void getUserAvatar()
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, getUserAvatar(WebProgressDelegate): called");
            WebSynch webSyncObj = new WebSynch();
            // Asks for the current user's own avatar: the username appears as both credentials and
            // as the target user. No outer callback is passed, so only _handleGetUserAvatar sees
            // the result.
            WebApiDataGetUserAvatar data = new WebApiDataGetUserAvatar(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData(), AppCenterInstance.getUsername(), 0, 0);
            data.setResultHandlers(_handleGetUserAvatar, this, null, null);
            webSyncObj.addRequest(data);

            CommonLogger.Debug("MainForm.IVippieIIWebApi, getUserAvatar(WebProgressDelegate): finished");
        }

        public void resUpdateContactWebApi(WebApiDataUpdateContactWebApi item)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, resUpdateContactWebApi(WebProgressData): called");

            // The local contact's warning content is refreshed only when the server answered 200
            // and returned the contact as it stands after the change. Every other outcome is just
            // logged.
            if (item.ResCode == 200 && item.getAfterLocalChangeContact() != null)
            {
                CTcontact c = item.getAfterLocalChangeContact();

                CommonLogger.Debug("MainForm.IVippieIIWebApi, resUpdateContactWebApi(WebProgressData): update starting");
                _updateWarningContactContent(c, false);
                CommonLogger.Debug("MainForm.IVippieIIWebApi, resUpdateContactWebApi(WebProgressData): update finished");
            }
            else
            {
                CommonLogger.Debug("MainForm.IVippieIIWebApi, resUpdateContactWebApi(WebProgressData): webApiError");
            }

            CommonLogger.Debug("MainForm.IVippieIIWebApi, resUpdateContactWebApi(WebProgressData): finished");
        }

        public void updateContactWebApi(Contact item)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, updateContactWebApi(Contact, WebProgressDelegate): called");

            // A contact with neither phones nor profiles never reaches the server. It is only
            // updated locally, and the method returns.
            if (item.Phones.Count() == 0 && item.Profiles.Count() == 0)
            {
                CommonLogger.Debug("MainForm.IVippieIIWebApi, updateContactWebApi(Contact, WebProgressDelegate): contact has no phones neither profiles, exiting");

                _updateContactLocal(item);

                return;
            }

            System.Collections.Generic.Dictionary<string, string> teleNumberList = new System.Collections.Generic.Dictionary<string, string>();

            teleNumberList.Add("name", item.DisplayName);
            teleNumberList.Add("id", item.Id);

            CTcontactChange ctChange = new CTcontactChange();

            try
            {
                CommonLogger.Debug("MainForm.IVippieIIWebApi, updateContactWebApi(Contact, WebProgressDelegate): trying to parse id");
                // The server change record needs a numeric id. "42" becomes 42, but a non-numeric
                // or out-of-range id throws, which is logged, and the method returns with no
                // request and no local update.
                ctChange.id = Convert.ToInt32(item.Id);
            }
            catch (Exception ex)
            {
                CommonLogger.Warn("MainForm.IVippieIIWebApi, updateContactWebApi(Contact, WebProgressDelegate): parsing id error, exiting ", ex);
                return;
            }

            ctChange.firstName = item.FirstName;

            ctChange.lastName = item.LastName;

            // The contact's Rank is sent as the favorite field.
            ctChange.favorite = item.Rank;

            ctChange.items = new System.Collections.Generic.List<CTitemShort>();

            int profilesCount;
            // Profiles are copied first and phones after them, so the items list holds all
            // profiles in order followed by all phones in order.
            for (profilesCount = 0; profilesCount < item.Profiles.Count(); profilesCount++)
            {
                CTitemShort ctis = new CTitemShort();
                ContactItemProfile cip = item.Profiles.itemAt(profilesCount);

                ctis.label = cip.Label;
                ctis.type = cip.Type;
                ctis.value = cip.Value;
                ctis.countryCode = cip.CountryCode;

                ctChange.items.Add(ctis);
            }

            int phonesCount;
            for (phonesCount = 0; phonesCount < item.Phones.Count(); phonesCount++)
            {
                CTitemShort ctis = new CTitemShort();
                RennoZa.Common.Contacts.ContactItemPhone cip = item.Phones.itemAt(phonesCount);

                // A SIP phone is sent as type 0. Its label is "1:" followed by the
                // APPLICATION_NAME_SHORT setting, its country code is empty, and its number goes
                // out unchanged.
                if (cip.PhoneType == EnumPhoneType.Sip)
                {
                    ctis.type = 0;
                    ctis.label = "1:" + RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT;
                    ctis.countryCode = "";
                    ctis.value = cip.Number;

                    ctChange.items.Add(ctis);
                    CommonLogger.Debug("MainForm.IVippieIIWebApi, updateContactWebApi(Contact, WebProgressDelegate): finished");
                    continue;
                }

                // Every non-SIP phone is sent as type 1, labelled with the phone type's enum name.
                // Its country code comes back through the ref argument of
                // FrmCountries.getAcronimForNumber, and its number goes through
                // PhoneNumberHelper.GetCleanNumber.
                ctis.type = 1;
                ctis.label = cip.PhoneType.ToString();
                string cntCode = ""; string drawValue = "";
                FrmCountries.getAcronimForNumber(cip.Number, ref cntCode, ref drawValue);
  
                ctis.countryCode = cntCode;

                ctis.value = PhoneNumberHelper.GetCleanNumber(cip.Number);

                ctChange.items.Add(ctis);

                CommonLogger.Debug("MainForm.IVippieIIWebApi, updateContactWebApi(Contact, WebProgressDelegate): finished");
            }

            // The request goes out only after every profile and phone has been copied. Its result
            // is handled by resUpdateContactWebApi.
            WebSynch webSyncObj = new WebSynch();
            WebApiDataUpdateContactWebApi data = new WebApiDataUpdateContactWebApi(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData(), ctChange);
            data.setResultHandlers(resUpdateContactWebApi, this, null, null);
            webSyncObj.addRequest(data);
        }

        public bool addContactWebApi(CTcontactAdd item)
        {
            CommonLogger.Debug("MainForm.IVippieIIWebApi, addContactWebApi(CTcontactAdd): called");
            System.Collections.Generic.Dictionary<string, string> teleNumberList = new System.Collections.Generic.Dictionary<string, string>();

            // Returns false for a null contact or one with no first name. A true result only means
            // the request was queued, not that the server accepted it.
            if (item == null || string.IsNullOrEmpty(item.firstName))
            {
                CommonLogger.Debug("MainForm.IVippieIIWebApi, addContactWebApi(CTcontactAdd): invalid contact data, exiting");
                return false;
            }

            teleNumberList.Add("name", item.firstName);

            WebSynch webSyncObj = new WebSynch();
            WebApiDataAddContactWebApi data = new WebApiDataAddContactWebApi(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData(), item);
            data.setResultHandlers(resAddContactWebApi, this, null, null);
            CommonLogger.Debug("MainForm.IVippieIIWebApi, addContactWebApi(CTcontactAdd): adding request");
            webSyncObj.addRequest(data);

            CommonLogger.Debug("MainForm.IVippieIIWebApi, addContactWebApi(CTcontactAdd): finished");
            return true;
        }

        /// <summary>
        /// Returns the numeric content type for the file name as a string. Type "0" is the one
        /// handled below as an image, since it gets a bitmap thumbnail.
        /// </summary>
        private string sendFileWebApiMessageGetFileType(string fileName)
        {
            return WebApiDataBaseSendFile<WebApiDataUpload>.GetContentTypeInt(fileName).ToString();
        }

        /// <summary>
        /// Runs only for a message that exists, has a full path, and has no attachment type yet.
        /// Because AttType is filled at the end, later calls for the same message return early.
        /// </summary>
        public void sendFileWebApiMessageUpdateInchatView(WebApiDataUpload item)
        {
            if (item.Message == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(item.Message.AttType))
            {
                return;
            }

            if (string.IsNullOrEmpty(item.Message.PathFull))
            {
                return;
            }

            string fliName = item.FileName;
            string ext = System.IO.Path.GetExtension(fliName).ToLowerInvariant();
            string type = sendFileWebApiMessageGetFileType(fliName);

            if (type == "0")
            {
                // The thumbnail path keeps the source extension, but the file is always written as
                // JPEG.
                string thumbLocation = this.getFileName(RennoZa.GarsaRo.Common.FolderType.ftThumb, ext);

                // The bitmap is loaded from item.FileName, not from the message's PathFull. Both
                // bitmaps are disposed by the using blocks, which releases the lock Image.FromFile
                // holds on the source file.
                using (System.Drawing.Bitmap _sourceBM = System.Drawing.Image.FromFile(fliName) as System.Drawing.Bitmap)
                {
                    // This Bitmap constructor stretches the image to the configured thumbnail
                    // width and height without keeping its aspect ratio.
                    using (System.Drawing.Bitmap _resizedBM = new System.Drawing.Bitmap(_sourceBM, ThumbnailHelper.GetThumbnailSize().Width, ThumbnailHelper.GetThumbnailSize().Height))
                    {
                        _resizedBM.Save(thumbLocation, System.Drawing.Imaging.ImageFormat.Jpeg);                

                        item.Message.PathThumb = thumbLocation;
                    }
                }
            }

            // Builds the attachment type as type, colon, extension, where the extension includes
            // its dot. For example, "Photo.JPG" of type 0 becomes "0:.jpg".
            item.Message.AttType = type + ":" + ext;

            // The updated message is written to the chat engine and then mirrored into history.
            chatEngine.itemAddOrUpdate(item.Message);
            UpdatingViewApp__SetHistoryItemFromChat(item.Message);
        }

        /// <summary>
        /// Upload result handler. It clears the message id from the uploading set, updates the chat
        /// view, then either marks the message as failed or sends a text message that references
        /// the uploaded file.
        /// </summary>
        public void sendFileWebApiMessageRefreshAttachmentIdInSmsMessageText(WebApiDataUpload item)
        {
            if (item.Message == null)
            {
                return;
            }

            if (tempFilesUploading.Contains(item.Message.Id))
            {
                tempFilesUploading.Remove(item.Message.Id);
            }

            RennoZa.Common.Chat.ChatMessage m = item.Message;

            // This runs before ResCode is checked, so a failed upload still gets its attachment
            // type and thumbnail.
            sendFileWebApiMessageUpdateInchatView(item);

            if (item.ResCode != 200)
            {
                // On failure the message is shown with status "Error", and no text message is
                // sent.
                m.Status = "Error";
                AppCenterInstance.ChatMessageShowSending(m);
                return;
            }

            // At least three characters are needed for the type:extension form that is split
            // below.
            if (m.AttType == null || m.AttType.Length < 3)
            {
                return;
            }

            // The first character is taken as the type, and everything after the colon as the
            // extension. "0:.jpg" gives type "0" and extension ".jpg".
            string type = m.AttType.Substring(0, 1);
            string extension = m.AttType.Substring(2);

            // The server's result line becomes the attachment reference. With MessID 17 and a
            // result line R, the text reads ~[ID:17]~[ATT RID:'R' type:'0' ext:'.jpg'].
            string smsText = "~[ID:" + m.MessID + "]~[ATT RID:'" + item.ResLine + "' type:'" + type + "' ext:'" + extension + "']";

            m.MessageText = smsText;
            m.AttID = item.ResLine;

            // The rewritten message is sent through AppCenterInstance.sendSMS with 0 as the second
            // argument. The attachment id is stored on the message as well.
            AppCenterInstance.sendSMS(m, 0);
        }

        public void sendFileWebApi(string full_phone, string filePath, RennoZa.Common.Chat.ChatMessage m,
            Action<WebApiDataUpload> outerDelegate, System.Windows.Forms.Control outerSender)
        {
            // The id is added only if absent, so repeated sends of one message leave a single
            // entry. It is removed in sendFileWebApiMessageRefreshAttachmentIdInSmsMessageText.
            if (!tempFilesUploading.Contains(m.Id))
            {
                tempFilesUploading.Add(m.Id);
            }

            // The message is shown as sending before the upload is queued.
            AppCenterInstance.ChatMessageShowSending(m);

            WebSynch webSyncObj = new WebSynch();
            WebApiDataUpload data = new WebApiDataUpload(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData(), m, filePath, full_phone);
            data.setResultHandlers(sendFileWebApiMessageRefreshAttachmentIdInSmsMessageText, this, outerDelegate, outerSender);
            webSyncObj.addRequest(data);
        }

        public void _handleRemoveWebApi(WebApiDataRemoveWebApi item)
        {
            // A non-200 result shows an error box through ThreadedMessageBox and leaves the local
            // account list untouched.
            if (item.ResCode != 200)
            {
                new RennoZa.Common.Threading.ThreadedMessageBox(this, "Error removing account", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // On success, the user at index 0 of the list is deleted.
            AppCenterInstance.deleteUserFromList(0);

            // If login had succeeded but no login form is showing, the config form flag is set and
            // the form is asked to show it.
            if (appState.isLoginOk && !appState.isLoginOkShowForm)
            {
                appState.isLoginOkShowConfigForm = true;
                FrmLogin_LoginOkAskConfigShowForm();
            }
        }

        /// <summary>
        /// Queues the account removal for the current user. Only _handleRemoveWebApi receives the
        /// result.
        /// </summary>
        public void removeWebApi()
        {
            WebSynch webSyncObj = new WebSynch();
            WebApiDataRemoveWebApi data = new WebApiDataRemoveWebApi(AppCenterInstance.getUsername(), AppCenterInstance.getUsername(), AppCenterInstance.getData());
            data.setResultHandlers(_handleRemoveWebApi, this, null, null);
            webSyncObj.addRequest(data);
        }

        public void _handleDownloadFile(WebApiDataDownload item)
        {
            if (item.GetMessage() == null)
            {
                return;
            }

            // The message id leaves the downloading set whatever the result, so a failed download
            // does not stay marked as in progress.
            if (tempFilesDownloading.Contains(item.GetMessage().Id))
            {
                tempFilesDownloading.Remove(item.GetMessage().Id);
            }

            // On a non-200 result the message is shown with status "Error" and no path is
            // recorded.
            if (item.ResCode != 200)
            {
                if (item.GetMessage() != null)
                {
                    item.GetMessage().Status = "Error";
                    AppCenterInstance.ChatMessageShowSending(item.GetMessage());
                }

                return;
            }

            // On success, the message points at the downloaded file and is marked "Read" before
            // the view is refreshed.
            item.GetMessage().PathFull = item.PathToFile();
            item.GetMessage().Status = "Read";
            AppCenterInstance.ChatMessageShowSending(item.GetMessage());

            if (item.getRunOnFinish())
            {
                // The flag is cleared before the file is opened, so this same item does not open
                // the file a second time.
                item.setRunOnFinish(false);

                System.Diagnostics.Process runFile = new System.Diagnostics.Process();
                // UseShellExecute opens the downloaded file with whatever program the operating
                // system has associated with its type.
                runFile.StartInfo = new System.Diagnostics.ProcessStartInfo(item.PathToFile()) { UseShellExecute = true };
                runFile.Start();
            }
        }
        #endregion

    }
}

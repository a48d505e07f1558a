/*
 * Implements the main form's side of several app interfaces: a modal confirmation overlay,
 * confirm-then-delete flows for contacts, chats, call history and voicemails, file and picture
 * sending over the web API, rate lookups, voicemail call checks, typing notices, per-user storage
 * paths, star cursors and contact-change notifications. Each vgaDelete method stores the target ID
 * in a field and opens the overlay with a confirm and a cancel handler. Both handlers close the
 * overlay first, and the confirm handler then reads that stored ID. vgaShowGlobalConfirmation
 * saves the form's size limits and vgaHideGlobalConfirmation restores them, so the two must be
 * called as a pair.
 */
namespace RennoZa.GarsaRo
{
    using DevExpress.XtraBars.Ribbon;
    using Newtonsoft.Json;
    using RennoZa.App.DataTypes;
    using RennoZa.App.Interfaces;
    using RennoZa.Common.Chat;
    using RennoZa.Common.Contacts;
    using RennoZa.Common.Controls;
    using RennoZa.Common.History;
    using RennoZa.Common.Interfaces;
    using RennoZa.Common.Logger;
    using RennoZa.GarsaRo.Common;
    using RennoZa.GarsaRo.AddressBook.DisplayControls;
    using RennoZa.GarsaRo.Properties;
    using RennoZa.GarsaRo.WebApi;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using VippieWin32.ChatWindows;
    using VippieWin32.MediaSharing;

    internal partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, IViewFileSharing, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, IVippieIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance
    {
        /// <summary>
        /// Returns true when any open detached chat belongs to the contact, comparing ContactId
        /// with b.Id in a linear scan; b must not be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaCheckDetachedChat(Contact b)
        {
            foreach (DetachedChat chat in this.detachedChats)
            {
                if (chat.ContactId == b.Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts sending a file (d true) or a picture (d false) to contact b and returns true once
        /// the upload has been handed to sendFileWebApi, not when it finishes. It returns false for
        /// a null contact, an empty path, a contact MediaSendCheck rejects, or an internal address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaSendFile(Contact b, string c, bool d, Action<WebApiDataUpload> outerDelegate, Control e)
        {
            if ((b == null) || string.IsNullOrEmpty(c))
            {
                return false;
            }
            MediaSendCheck.MediaType mediaType = d ? MediaSendCheck.MediaType.mt_file : MediaSendCheck.MediaType.mt_picture;
            MediaSendCheck test = new MediaSendCheck(b, mediaType);
            if (!test.CanSend())
            {
                return false;
            }
            if (test.IsInternal())
            {
                return false;
            }
            ChatMessage item = new ChatMessage();
            item.Incoming = false;
            item.Address = test.GetAddress();
            item.AddressInt = test.IsInternal();
            item.Contact = b;
            item.LocalContact = PhoneApp.getDisplayName(0);
            item.DisplayName = b.DisplayName;
            item.ContactID = b.Id;
            item.PathFull = c;
            // The "N" GUID format is 32 hex digits, so Substring(3, 6) keeps six of them; this
            // short ID is both MessID and the text of the placeholder message.
            string str2 = Guid.NewGuid().ToString("N").Substring(3, 6);
            item.MessageText = "~[ID:" + str2 + "]";
            item.MessID = str2;
            string str = getAttachmentType(c);
            // The type code and the extension are joined with a colon, so a code of "0" for
            // "a.png" gives "0:.png".
            item.AttType = str + ":" + Path.GetExtension(c);
            // Only type "0" gets a thumbnail: the source is loaded, scaled to the size of the
            // skin's thumb image and saved as a JPEG in the Thumb folder.
            if (str == "0")
            {
                Bitmap sourceBitmap = null;
                using (Bitmap bitmap3 = Image.FromFile(c) as Bitmap)
                {
                    sourceBitmap = new Bitmap(bitmap3, SkinImages.ThumbImage().Width, SkinImages.ThumbImage().Height);
                }
                string fileName = this.getFileName(FolderType.ftThumb, ".jpg");
                // getFileName already picks a name that did not exist, so this check only matters
                // if the file appears between the two calls.
                if (!File.Exists(fileName))
                {
                    sourceBitmap.Save(fileName, ImageFormat.Jpeg);
                }
                item.PathThumb = fileName;
            }
            // The message is shown as Uploading before the upload starts; later status changes
            // depend on sendFileWebApi and outerDelegate.
            item.Status = "Uploading";
            PhoneApp.ChatMessageShowSending(item);
            this.sendFileWebApi(c, test.GetAddress(), item, outerDelegate, e);
            return true;
        }

        /// <summary>
        /// Looks the number up in numberRates by exact key and returns the r value of the entry's
        /// cr member, or -1.0 when the number has no entry, so callers must treat negative values
        /// as "no rate".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double vgaCallCostNumber(string b)
        {
            if (this.numberRates.ContainsKey(b))
            {
                return this.numberRates[b].cr.r;
            }
            return -1.0;
        }

        /// <summary>
        /// Same lookup as vgaCallCostNumber but returns the r value of the sr member, again with
        /// -1.0 for an unknown number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double vgaMessageCostNumber(string b)
        {
            if (this.numberRates.ContainsKey(b))
            {
                return this.numberRates[b].sr.r;
            }
            return -1.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactCancel(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
        }

        /// <summary>
        /// Runs when the user confirms the contact deletion. It closes the overlay, finds the
        /// contact stored by vgaDeleteContact and, if that contact is the one currently shown,
        /// hides the contact view before deleting it so the view does not keep showing a removed
        /// contact. A missing contact is silently ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteContactConfirm(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
            Contact cont = this.contactsData.itemFindById(this.fDeleteContactID);
            if (cont != null)
            {
                Contact contact2 = this.contactsData.getCurrItem();
                if ((contact2 != null) && (contact2.Id == cont.Id))
                {
                    this.vgHideContact(false);
                }
                this.contactDelete(cont);
            }
        }

        /// <summary>
        /// Stores the ID for deleteContactConfirm to read later; the contact is only deleted if the
        /// user confirms the overlay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaDeleteContact(string b)
        {
            this.fDeleteContactID = b;
            this.vgaShowGlobalConfirmation(Resources.ConfirmDeleteContact_Text, "", new EventHandler(this.deleteContactConfirm), new EventHandler(this.deleteContactCancel));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteChatCancel(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
        }

        /// <summary>
        /// Runs on confirmation of a chat deletion. It looks the chat up by ID and, failing that,
        /// through byNumberFindContactById, so b may be either kind of key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteChatConfirm(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
            if (string.IsNullOrEmpty(this.fDeleteChatContactID))
            {
                return;
            }
            ChatMessage message = this.chatData.itemFindById(this.fDeleteChatContactID);
            if (message == null)
            {
                message = this.chatData.byNumberFindContactById(this.fDeleteChatContactID);
            }
            if (message != null)
            {
                ChatMessage message2 = this.chatData.getCurrItem();
                // The view is hidden whenever a chat page is open, even one for another contact,
                // or when the current chat item is the one being removed.
                if (((this.lastPage == EnumAppViewPage.eavpChatEdit) || (this.lastPage == EnumAppViewPage.eavpChatView)) || ((message2 != null) && (message2.Id == message.Id)))
                {
                    this.vgHideContact(false);
                }
                // Deletion is keyed by the message's ContactID, not by the ID that was stored, so
                // every chat item for that contact goes.
                this.chatData.chatItemDelete(message.ContactID);
            }
        }

        /// <summary>
        /// Stores the key for deleteChatConfirm, which returns at once if it is null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaDeleteChatWithContact(string b)
        {
            this.fDeleteChatContactID = b;
            this.vgaShowGlobalConfirmation(Resources.ConfirmDeleteChats_Text, "", new EventHandler(this.deleteChatConfirm), new EventHandler(this.deleteChatCancel));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteHistoryCancel(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
        }

        /// <summary>
        /// Runs on confirmation of a history deletion. It works like deleteContactConfirm against
        /// historyData and removes the history entries by the found item's ContactID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteHistoryConfirm(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
            HistoryDataItem item = this.historyData.itemFindById(this.fDeleteHistoryContactID);
            if (item != null)
            {
                HistoryDataItem item2 = this.historyData.getCurrItem();
                if ((item2 != null) && (item2.Id == item.Id))
                {
                    this.vgHideContact(false);
                }
                this.historyData.historyItemDelete(item.ContactID);
            }
        }

        /// <summary>
        /// Stores the ID that deleteHistoryConfirm looks up after the user confirms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaDeleteHistoryWithContact(string b)
        {
            this.fDeleteHistoryContactID = b;
            this.vgaShowGlobalConfirmation(Resources.ConfirmDeleteEntriedHistory_Text, "", new EventHandler(this.deleteHistoryConfirm), new EventHandler(this.deleteHistoryCancel));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteVoicemailCancel(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
        }

        /// <summary>
        /// Runs on confirmation of a voicemail deletion. It does the same against voicemailData,
        /// hiding the view first if the current voicemail item is the one being deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void deleteVoicemailConfirm(object b, EventArgs c)
        {
            this.vgaHideGlobalConfirmation();
            HistoryDataItem item = this.voicemailData.itemFindById(this.fDeleteVoicemailContactID);
            if (item != null)
            {
                HistoryDataItem item2 = this.voicemailData.getCurrItem();
                if ((item2 != null) && (item2.Id == item.Id))
                {
                    this.vgHideContact(false);
                }
                this.voicemailData.voicemailItemDelete(item.ContactID);
            }
        }

        /// <summary>
        /// Stores the ID that deleteVoicemailConfirm looks up after the user confirms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaDeleteVoicemailsWithContact(string b)
        {
            this.fDeleteVoicemailContactID = b;
            this.vgaShowGlobalConfirmation(Resources.ConfirmDeleteVoicemails, "", new EventHandler(this.deleteVoicemailConfirm), new EventHandler(this.deleteVoicemailCancel));
        }

        /// <summary>
        /// Returns true if any call whose name contains b as a substring has not ended. The match
        /// is partial, so a short b can match several calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaCheckVoicemailCall(string b)
        {
            using (Dictionary<string, AppCallInfo>.Enumerator enumerator = this.calls.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, AppCallInfo> current = enumerator.Current;
                    if (current.Value.name.Contains(b) && !current.Value.currState.IsEnded)
                    {
                        CommonLogger.Debug("Voicemail ended", null);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ends every call that is not yet ended and whose name contains b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaEndVoicemailCall(string b)
        {
            // Keys are gathered first so the calls dictionary is not being enumerated while
            // PhoneApp.EndCall runs; any change EndCall makes to it cannot disturb the loop.
            List<string> list = new List<string>();
            using (Dictionary<string, AppCallInfo>.Enumerator enumerator = this.calls.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, AppCallInfo> current = enumerator.Current;
                    if (current.Value.name.Contains(b) && !current.Value.currState.IsEnded)
                    {
                        list.Add(current.Key);
                    }
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                PhoneApp.EndCall(list[i], null);
            }
        }

        /// <summary>
        /// Closes the overlay and restores the size limits saved by vgaShowGlobalConfirmation.
        /// Called without a prior show, it applies whatever those fields last held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaHideGlobalConfirmation()
        {
            this.globalConfirmationVisible = false;
            this.panelErrorConfirmation.Hide();
            this.MinimumSize = this.formMinimumSize;
            this.MaximumSize = this.formMaximumSize;
        }

        /// <summary>
        /// Shows a modal-style overlay with message b plus c and wires d to confirm and e to
        /// cancel. It returns false and changes nothing if a confirmation is already active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool vgaShowGlobalConfirmation(string b, string c, EventHandler d, EventHandler e)
        {
            if (this.confirmationView.IsActive())
            {
                return false;
            }
            this.globalConfirmationVisible = true;
            // The current limits are saved and both are set to the present size, so the form
            // cannot be resized while the overlay's captured image covers it.
            this.formMinimumSize = this.MinimumSize;
            this.formMaximumSize = this.MaximumSize;
            this.MaximumSize = base.Size;
            this.MinimumSize = base.Size;
            // The overlay sits below the ribbon. If the ribbon is 120 pixels high and the status
            // bar 30, topItems is 150: the panel starts at y=150, and the top 150 rows of the
            // captured image are cut away to match.
            int topItems = this.ribbonMainForm.Height + this.ribbonStatusBar.Height;
            // The form is captured through ControlToShadow with black at alpha 0x80, which is 128
            // of 255, roughly half opacity.
            Bitmap source = GraphicsBitmapConverter.ControlToShadow(this, Color.FromArgb(0x80, 0, 0, 0));
            this.panelErrorConfirmation.ContentImage = source.Clone(new Rectangle(0, topItems, source.Width, source.Height - topItems), source.PixelFormat);
            this.panelErrorConfirmation.Location = new Point(0, topItems);
            this.panelErrorConfirmation.Size = new Size(base.ClientRectangle.Width, base.ClientRectangle.Height - topItems);
            this.panelErrorConfirmation.BringToFront();
            this.confirmationView.AssingConfirmation(d, e);
            string text = b;
            // The two parts are joined with at most one space. For example "Delete?" and "Sure"
            // give "Delete? Sure", while "Delete? " and "Sure" are joined as they are. If b is
            // empty, c alone is used; if both are empty, b is passed through unchanged.
            if (!string.IsNullOrEmpty(b))
            {
                if (!string.IsNullOrEmpty(c))
                {
                    if ((b[b.Length - 1] == ' ') || (c[0] == ' '))
                    {
                        text = string.Concat(new object[] { b, c });
                    }
                    else
                    {
                        text = string.Concat(new object[] { b, ' ', c });
                    }
                }
            }
            else if (!string.IsNullOrEmpty(c))
            {
                text = c;
            }
            this.confirmationView.AddText(text);
            this.confirmationView.PosButtonInText();
            this.panelErrorConfirmation.Show();
            return true;
        }

        /// <summary>
        /// Sends a SIP INFO body to b whose typing_state is start when c is true and stop
        /// otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaSendTyping(string b, bool c)
        {
            if (c)
            {
                PhoneApp.sendINFO("<?xml version=\"1.0\" encoding=\"UTF-8\"?><info><typing_state>start</typing_state></info>", 0, -1, b);
            }
            else
            {
                PhoneApp.sendINFO("<?xml version=\"1.0\" encoding=\"UTF-8\"?><info><typing_state>stop</typing_state></info>", 0, -1, b);
            }
        }

        public double vgaCurrentBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currentBalance;
            }
        }

        /// <summary>
        /// Always returns 0.
        /// </summary>
        public int vgaCurrentAccountID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds the star-on cursor from the skin image on first use and caches it. If creation
        /// returns null, nothing is cached and the next read tries again.
        /// </summary>
        public Cursor StarOnCursor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.fStarOnCursor == null)
                {
                    using (Bitmap bitmap = new Bitmap(SkinImages.PhoneFavChecked()))
                    {
                        Cursor c = CreateCursor.CreateNewCursorTransp(bitmap, bitmap);
                        if (c != null)
                        {
                            this.fStarOnCursor = c;
                        }
                    }
                }
                return this.fStarOnCursor;
            }
        }

        /// <summary>
        /// Same lazy caching as StarOnCursor, using the unchecked favorite image.
        /// </summary>
        public Cursor StarOffCursor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.fStarOffCursor == null)
                {
                    using (Bitmap bitmap = new Bitmap(SkinImages.PhoneFavUnchecked()))
                    {
                        Cursor c = CreateCursor.CreateNewCursorTransp(bitmap, bitmap);
                        if (c != null)
                        {
                            this.fStarOffCursor = c;
                        }
                    }
                }
                return this.fStarOffCursor;
            }
        }

        /// <summary>
        /// Reading this property consumes the value: the getter returns the stored contact and
        /// clears the field, so a second read returns null until it is set again.
        /// </summary>
        public Contact vgaDraggedContact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.fDraggedContact == null)
                {
                    return null;
                }
                Contact fDraggedContact = this.fDraggedContact;
                this.fDraggedContact = null;
                return fDraggedContact;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.fDraggedContact = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getFileFolder(FolderType b)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path = Path.Combine(path, Application.ProductName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = Path.Combine(path, PhoneApp.getUserID(0));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string str2 = "";
            switch (b)
            {
                case FolderType.ftTemp:
                    str2 = "Temp";
                    break;

                case FolderType.ftRec:
                    str2 = "Rec";
                    break;

                case FolderType.ftAtt:
                    str2 = "Att";
                    break;

                case FolderType.ftThumb:
                    str2 = "Thumb";
                    break;

                default:
                    str2 = "";
                    break;
            }
            if (!string.IsNullOrEmpty(str2))
            {
                path = Path.Combine(path, str2);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            return path;
        }

        /// <summary>
        /// Returns a path in the folder for b that did not exist at the time of checking. The base
        /// name is the local time as year_MM_dd_HH_mm_ss, with month through second zero-padded,
        /// and c is appended as the extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getFileName(FolderType b, string c)
        {
            string path = this.getFileFolder(b);
            DateTime now = DateTime.Now;
            string str2 = now.Year + "_" + ((now.Month < 10) ? "0" : "") + now.Month + "_" + ((now.Day < 10) ? "0" : "") + now.Day + "_" + ((now.Hour < 10) ? "0" : "") + now.Hour + "_" + ((now.Minute < 10) ? "0" : "") + now.Minute + "_" + ((now.Second < 10) ? "0" : "") + now.Second;
            path = Path.Combine(path, str2);
            int num = 0;
            string fileName = "";
            // If base plus ".jpg" exists, "_1.jpg" is tried next, then "_2.jpg", and so on until a
            // free name is found. Nothing is created, so two callers in the same second can get
            // the same name.
            do
            {
                if (num == 0)
                {
                    fileName = path + c;
                }
                else
                {
                    fileName = path + "_" + num + c;
                }
                num++;
            }
            while (File.Exists(fileName));
            return fileName;
        }

        Form RennoZa.App.Interfaces.IViewContact.TheContactForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Handles an added contact link. The raw JSON is only searched for the text "phones": if
        /// found, it is deserialized and every local contact that has any of the listed numbers is
        /// refreshed through updateContactWebApi. Text containing "users" is ignored, and anything
        /// else is only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewContact.ContactChangedAdd(string json)
        {
            if (json.Contains("phones"))
            {
                ContactChangeJson jsonContact = JsonConvert.DeserializeObject<ContactChangeJson>(json);
                for (int i = 0; i < jsonContact.Phones.Count; i++)
                {
                    List<Contact> list = this.contactsData.itemsFindByNumber(jsonContact.Phones[i].Number);
                    for (int j = 0; j < list.Count; j++)
                    {
                        this.updateContactWebApi(list[j]);
                    }
                }
            }
            else if (json.Contains("users"))
            {
            }
            else
            {
                CommonLogger.Debug("Siplink add", null);
            }
        }

        /// <summary>
        /// Handles a removed contact link. A "phones" payload refreshes the matching contacts the
        /// same way as ContactChangedAdd. There is no "users" branch here, so that payload is
        /// logged like any other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewContact.ContactChangedDel(string json)
        {
            if (json.Contains("phones"))
            {
                ContactChangeJson jsonContact = JsonConvert.DeserializeObject<ContactChangeJson>(json);
                for (int i = 0; i < jsonContact.Phones.Count; i++)
                {
                    List<Contact> list = this.contactsData.itemsFindByNumber(jsonContact.Phones[i].Number);
                    for (int j = 0; j < list.Count; j++)
                    {
                        this.updateContactWebApi(list[j]);
                    }
                }
            }
            else
            {
                CommonLogger.Debug("Siplink del", null);
            }
        }

        /// <summary>
        /// Delegates to the refresher; refresh_Click routes the UI event through this method so
        /// both paths run the same refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void vgaRefresh()
        {
            this.refresher.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void refresh_Click(object b, EventArgs c)
        {
            this.vgaRefresh();
        }
    }
}

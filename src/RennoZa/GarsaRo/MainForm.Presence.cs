/*
 * Turns raw presence notification text into per-contact status updates and keeps the signed-in
 * user's own status line and avatar time in sync; it also holds small UI handlers for the user
 * comment, avatar editing, the search panel and the settings dialog. Incoming text enters through
 * IViewPresence.GetOnNewPresenceLine, is split into presence blocks by DecomposePresenceLines, and
 * each block is parsed by ProcessOnePresenceLine into contact id, basic status, avatar change
 * time, status text and text timestamp. These values go to presenceEngine, whose
 * ContactStatusChanged event fans out to UserStatusChanged and to the contact, select-contact,
 * chat, history and voicemail engines. InitializePresenceModule creates presenceEngine and wires
 * that event, and it needs those engines to exist already; a block parsed before then fails in
 * updateCurrentStatus and is only logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.IO;
using RennoZa.Common.Logger;
using RennoZa.Common.Interfaces;
using RennoZa.App.Interfaces;
using RennoZa.Common.Enumerations;
using RennoZa.Common.Contacts;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Menus;
using RennoZa.GarsaRo.Menus;

namespace RennoZa.GarsaRo
{
    using RennoZa.App;
    /// <summary>
    /// @class MainForm
    /// @brief Main application window
    /// </summary>
    internal partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, RennoZa.App.Interfaces.IViewConnectVideo, RennoZa.App.Interfaces.IViewChatMessage, RennoZa.Common.Interfaces.IPlaceholder, RennoZa.App.Interfaces.IViewCallState, RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient, RennoZa.App.Interfaces.IViewCloseAppNotify, RennoZa.App.Interfaces.IViewAppStatus, RennoZa.GarsaRo.Common.IWindowCenterer, RennoZa.Common.Interfaces.IGlobalAccess, RennoZa.App.Interfaces.IViewContact, RennoZa.App.Interfaces.IViewPresence, RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess, RennoZa.App.Interfaces.IViewOtherNotifications, RennoZa.App.Interfaces.IViewHistory, RennoZa.App.Interfaces.IViewAccountBalance
	{
        /// <summary>
        /// FullName: MainForm.ShowSettingsDialog
        /// Class: MainForm
        /// Access: protected
        /// Qualifier:
        /// Parameter: 
        /// 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ShowSettingsDialog() {
            // check if access to this object across threads
            if (InvokeRequired) {
                // Called off the UI thread, the method re-runs itself on the UI thread through
                // Invoke, which blocks the caller until the modal dialog closes; the return keeps
                // the dialog from also opening on the calling thread.
                Action del = ShowSettingsDialog;
                
                
                Invoke(del);
                return;
            }

            // Settings data is refreshed before the dialog opens, so the dialog shows current
            // values rather than those from its last opening.
            UpdateSettingsData();

            // Open the Settings dialog
            settingsDialog.ShowDialog(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartWorkerThread() {
            // The thread is created with default settings, so it is a foreground thread that can
            // keep the process alive until WebApiBalancing returns; no reference to it is kept, so
            // nothing here can join or stop it.
            Thread lbt = new Thread(WebApiBalancing);
            lbt.Start();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUserCommentEdited(object sender, LabelEditEventArgs e) {
            // The edited label becomes the comment for account index 0; it is published first and
            // then persisted through SaveUserStatusLine.
            AppCenterInstance.setUserComment(e.Label, 0);
            AppCenterInstance.PublishUserComment(0);
            AppCenterInstance.AppConf.SaveUserStatusLine();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnShowSearchClick(object sender, EventArgs e) {
            // Turns on edit mode in the personal data panel and allows avatar editing in the top
            // user panel.
            pnlPersonalData.ApplyEditMode(true);
            pnlTopMenuUser.setAvatarEditAllowed(true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnToolButton1Click(object sender, EventArgs e) {
            // Avatar actions are delegated to the personal data panel; the three tool buttons take
            // a photo, choose a file or clear the avatar.
            pnlPersonalData.TakeAvatarPhoto();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnToolButton2Click(object sender, EventArgs e) {
            pnlPersonalData.ChooseAvatarFile();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnToolButton3Click(object sender, EventArgs e) {
            pnlPersonalData.ClearAvatar();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoreClick(object sender, EventArgs e) {
            
            // Switches the main menu to the More page, passing this form as sender and 0 as the
            // second argument.
            selectMenuPage(this, new MainMenuEventArgs(MainMenuSelectionEnum.mmsMore, 0));
            
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnStatusLabelEdited(object sender, LabelEditEventArgs e) {
		    PublishUserComment();
		}
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnEndCallLabelEdited(object sender, LabelEditEventArgs e) {
            // The edited label text is passed to EndCall with null as its second argument.
            AppCenterInstance.EndCall(e.Label, null);
		}
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHideSearchClick(object sender, EventArgs e) {
		    // Leaves the top user panel editable but turns avatar editing back off.
		    pnlTopMenuUser.setEditAllowed(true);
		    pnlTopMenuUser.setAvatarEditAllowed(false);
		}
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnClearSearchClick(object sender, EventArgs e) {
		    // Same panel state as hiding, and additionally empties the panel's comment.
		    pnlTopMenuUser.setEditAllowed(true);
		    pnlTopMenuUser.setAvatarEditAllowed(false);
		    pnlTopMenuUser.setComment("");
		}
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSearchTextEdited(object sender, LabelEditEventArgs e) {
		    // The edited label text is copied straight into the top user panel's comment.
		    pnlTopMenuUser.setComment(e.Label);
		}

        #region presence module
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitializePresenceModule() {
            
            CommonLogger.Debug("MainForm, InitializePresenceModule(): statring");
            // A new manager is created on each call, and all handlers below are attached to it.
            presenceEngine = new ContactStatusManager();
            // Multicast handlers run in the order added, so the form's own handler sees each
            // status change before the engines do.
            presenceEngine.ContactStatusChanged += new EventHandler<ContactStatusEventArgs>(UserStatusChanged);

            // setting all classes the reference for the ContactManager, as the event is run from here
            presenceEngine.ContactStatusChanged += new EventHandler<ContactStatusEventArgs>(contactsEngine.OnContactStatusChanged);
            presenceEngine.ContactStatusChanged += new EventHandler<ContactStatusEventArgs>(selectContactsEngine.OnContactStatusChanged);
            presenceEngine.ContactStatusChanged += new EventHandler<ContactStatusEventArgs>(chatEngine.OnContactStatusChanged);
            presenceEngine.ContactStatusChanged += new EventHandler<ContactStatusEventArgs>(historyEngine.OnContactStatusChanged);
            presenceEngine.ContactStatusChanged += new EventHandler<ContactStatusEventArgs>(voicemailEngine.OnContactStatusChanged);
            // The manager calls back into updateContactAvatar with a contact id string and a time.
            presenceEngine.getAvatarD = new Action<string, DateTime>(updateContactAvatar);

            // Both contact engines get a reference to the same manager as well as its events.
            contactsEngine.StatusManager = presenceEngine;
            selectContactsEngine.StatusManager = presenceEngine;
            CommonLogger.Debug("MainForm, InitializePresenceModule(): finished");
        }
        /// <summary>
        /// FullName: MainForm.UserStatusChanged
        /// Class: MainForm
        /// Access: public
        /// Qualifier:
        /// Parameter: object
        /// </summary>
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UserStatusChanged(Object obj, ContactStatusEventArgs s) {
            // Only the account at index 0 is handled here; status changes of other contacts are
            // left to the engines subscribed to the same event.
            CommonLogger.Debug("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): ID: " + s.ContactID.ToString());
            string s1 = AppCenterInstance.getUsername(0);
            if (s.ContactStatus.ContactID != s1) {
                CommonLogger.Debug("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): not user id, exiting");
                return;
            }
            try {

                bool l_userStatusLineChanged = false;
                // Newer wins: the stored UTC time is compared with the incoming time converted to
                // UTC. For example, stored 10:00 and incoming 10:05 updates the line; equal times
                // skip, so a repeated notification does not rewrite or resave it.
                if (AppCenterInstance.AppConf.UserStatusLineTime < s.ContactStatus.StatusLineTime.ToUniversalTime()) {
                    CommonLogger.Debug("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): User status line updating");

                    AppCenterInstance.AppConf.UserStatusLine = s.ContactStatus.StatusLine;
                    AppCenterInstance.AppConf.UserStatusLineTime = s.ContactStatus.StatusLineTime.ToUniversalTime();
                    AppCenterInstance.AppConf.SaveUserStatusLine();
                    pnlTopMenuUser.Comment = s.ContactStatus.StatusLine;
                    l_userStatusLineChanged = true;
                }
                // A newer avatar change time is stored and saved before getUserAvatar runs, so the
                // avatar is not fetched again for the same time.
                if (AppCenterInstance.AppConf.UserALC < s.ContactStatus.AvatarLC.ToUniversalTime()) {
                    AppCenterInstance.AppConf.UserALC = s.ContactStatus.AvatarLC.ToUniversalTime();
                    AppCenterInstance.AppConf.SaveUserALC();
                    CommonLogger.Debug("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): getUserAvatar(null) calling");
                    getUserAvatar();
                    CommonLogger.Debug("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): getUserAvatar(null) finished");
                    l_userStatusLineChanged = true;
                } 
                // A year at or below 1900 means the server reports no avatar; the stored time is
                // reset to 1900 UTC only when it held a real date, so repeated notifications save
                // nothing more.
                if (s.ContactStatus.AvatarLC.ToUniversalTime().Year <= 1900) {
                    if (AppCenterInstance.AppConf.UserALC.Year > 1900) {
                        AppCenterInstance.AppConf.UserALC = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        AppCenterInstance.AppConf.SaveUserALC();
                        CommonLogger.Debug("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): Avatar removed");
                        l_userStatusLineChanged = true;
                    }
                }
                // The flag covers both the status line and the avatar, so the comment is published
                // once even when several of them changed.
                if (l_userStatusLineChanged) {
                    AppCenterInstance.PublishUserComment(0);
                }
            } 
            catch (Exception e) {
                CommonLogger.Warn("MainForm, UserStatusChanged(Object, ContactStatusEventArgs): error procesing user status: ", e);
            }

        }
        /// <summary>
        /// FullName: MainForm.DecomposePresenceLines
        /// Class: MainForm
        /// Access: public
        /// Qualifier:
        /// Parameter: string s
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<string> DecomposePresenceLines(string s) {
            CommonLogger.Debug("MainForm, decomposePresenceLines(String): starting");
            string s1 = s;
            List<string> liStrings = new List<string>();
            String presString = "<presence";
            String tupString = "<tuple";
            String endTupString = "</tuple>";
            String endPresString = "</presence>";
            // The four markers total 9 + 6 + 8 + 11 = 34 characters; any text left at 34
            // characters or fewer ends the loop and is dropped without a warning.
            int iMinimumSize = presString.Length + tupString.Length + endTupString.Length + endPresString.Length;
            while (s1.Length > iMinimumSize) {
                int i;
                // Text before the first "<presence" is skipped; the markers must then appear in
                // order, each searched from the position of the previous one.
                i = s1.IndexOf(presString);
                if (i < 0) {
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) error in presence line, quitting");
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) \"<presence\" not found in line");
                    CommonLogger.Warn(s1);
                    // On any missing marker the blocks found so far are returned and the rest of
                    // the input is discarded.
                    return liStrings;
                }
                int j = s1.IndexOf(tupString, i);
                if (j <= i) {
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) error in presence line, quitting");
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) \"<tuple\" not found in line");
                    CommonLogger.Warn(s1);
                    return liStrings;
                }
                int e = s1.IndexOf(endTupString, j);
                if (e <= j) {
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) error in presence line, quitting");
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) \"</tuple>\" not found in line");
                    CommonLogger.Warn(s1);
                    return liStrings;
                }
                int ee = s1.IndexOf(endPresString, e);
                if (ee <= e) {
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) error in presence line, quitting");
                    CommonLogger.Warn("MainForm, decomposePresenceLines(String) \"</presence>\" not found in line");
                    CommonLogger.Warn(s1);
                    return liStrings;
                }
                // Each block runs from "<presence" through the end of "</presence>". For
                // "xx<presence><tuple></tuple></presence>yy" (40 characters): i=2, j=12, e=19,
                // ee=27, the block is Substring(2, 36), and the remaining "yy" is too short to
                // loop again.
                liStrings.Add(s1.Substring(i, ee + endPresString.Length - i));
                // The search continues after the closing marker, so each block is taken once even
                // when several arrive in one notification.
                s1 = s1.Substring(ee + endPresString.Length);
            }
            CommonLogger.Debug("MainForm, decomposePresenceLines(String) finished, lines count: " + liStrings.Count.ToString());
            return liStrings;
        }
        /// <summary>
        /// Function to convert from presence notify to info about contacts
        /// FullName: MainForm.OnNewPresenceLine
        /// Class: MainForm
        /// Access: private
        /// Qualifier:
        /// Parameter: string s
        /// </summary>
        /// 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // from IViewPresence
        void IViewPresence.GetOnNewPresenceLine(string s) {
            // Interface entry point for incoming presence text; it forwards unchanged to the
            // private handler.
            OnNewPresenceLine(s);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNewPresenceLine(string s) {
            CommonLogger.Debug("MainForm, onNewPresenceLine(String) started");
            List<string> l = DecomposePresenceLines(s);
            // Blocks are processed in the order they appeared in the notification.
            for (int i = 0; i < l.Count; i++) {
                CommonLogger.Debug("MainForm, onNewPresenceLine(String): processOnePresenceLine starting");
                ProcessOnePresenceLine(l[i]);
                CommonLogger.Debug("MainForm, onNewPresenceLine(String): processOnePresenceLine finished");
            }
        }
        /// <summary>
        /// FullName: MainForm.ProcessOnePresenceLine
        /// Class: MainForm
        /// Access: public
        /// Qualifier:
        /// Parameter: string s
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ProcessOnePresenceLine(string s) {
            string s1 = s;
            // The contact id is the text between the first "sip:" and the next "@"; for
            // "sip:user1@host" s2 is "user1". A block without both is ignored without logging.
            int i = s1.IndexOf("sip:");
            int j = i < 0 ? -1 : s1.IndexOf("@", i + 4);
            if (i < 0 || j < 0) {
                return;
            }

            // Length j - 4 - i skips the four characters of "sip:" at i and stops just before the
            // "@".
            string s2 = s1.Substring(i + 4, j - 4 - i);
            i = s1.IndexOf("<basic>");
            j = i < 0 ? -1 : s1.IndexOf("</basic>", i + 7);
            string s3;
            // With no basic element, s3 stays empty, and the switch below maps that to offline.
            if (i < 0 || j < 0) {
                i = 0;
                s3 = "";
                CommonLogger.Warn("MainForm, processOnePresenceLine(String): currentStatus not found!");
            }
            else {
                s3 = s1.Substring(i + 7, j - 7 - i);
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): currentStatus: " + s3);
            }
            i = s1.IndexOf("<alc>");
            j = i < 0 ? -1 : s1.IndexOf("</alc>", i + 5);
            string s4;
            if (i < 0 || j < 0) {
                s4 = "";
                CommonLogger.Warn("MainForm, processOnePresenceLine(String): currentALC not found!");
            }
            else {
                s4 = s1.Substring(i + 5, j - 5 - i);
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): currentAlc: " + s4);
            }

            DateTime dt_alc;
            bool l_dateTimeAlcParseSuccess ;
            // With no alc element, the avatar change time falls back to a 1900 date, which
            // UserStatusChanged reads as no avatar.
            if ( !string.IsNullOrEmpty( s4 ) ) {
                // Every "0001" becomes "1900", which turns a minimum-value year into 1900; for
                // example "0001-01-01T00:00:00" parses as 1 January 1900, so a year check at 1900
                // treats it as no avatar.
                s4 = s4.Replace("0001", "1900");
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): after year replacement currentAlc: " + s4);
                try {
                    // AssumeUniversal treats a zoneless string as UTC, and the result comes back
                    // in local time; UserStatusChanged converts it back with ToUniversalTime. On a
                    // failed parse TryParse leaves dt_alc at DateTime.MinValue, whose year 1 also
                    // reads as no avatar.
                    l_dateTimeAlcParseSuccess = DateTime.TryParse(s4, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out dt_alc);
                    if (l_dateTimeAlcParseSuccess) {
                        CommonLogger.Debug("MainForm, processOnePresenceLine(String): dateTimeAlc parsing success: " + dt_alc.ToString());
                    }

                } catch {
                    CommonLogger.Error("MainForm, processOnePresenceLine(String): dateTimeAlc parsing error");
                    dt_alc = new DateTime(1900, 1, 1, 1, 1, 1);
                }
            } else {
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): no alc found, initializing with default");
                // The default keeps its year at or below 1900 even after ToUniversalTime, since a
                // time zone offset cannot move it past the start of 1901.
                dt_alc = new DateTime(1900,1,1,1,1,1);
            }


            i = s1.IndexOf("<text>");
            j = i < 0 ? -1 : s1.IndexOf("</text>", i + 6);
            string s5;
            if (i < 0 || j < 0) {
                s5 = "";
                CommonLogger.Warn("MainForm, processOnePresenceLine(String): current text not found");
            }
            else {
                s5 = s1.Substring(i + 6, j - 6 - i);
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): current text: " + s5);
                // When the text is found, s1 is cut to start at "</text>", so the timestamp is
                // only looked for after the status text.
                s1 = s1.Substring(j);
            }

            DateTime dt_status_text;
            i = s1.IndexOf("<timestamp>");
            j = i < 0 ? -1 : s1.IndexOf("</timestamp>", i + 11);

            bool l_dateTimeStatusTextTimeSuccess;
            // Requiring i > 0 is met by any real match, because s1 then starts with "</text>" or
            // "<presence", never with "<timestamp>".
            if (i > 0 && j >= 0) {
                try {
                    CommonLogger.Debug("MainForm, processOnePresenceLine(String): entering current text time parsing section");
                    // The offset 11 is the length of "<timestamp>"; the same "0001" to "1900"
                    // replacement and UTC parsing rules as for alc apply.
                    string s_new = s1.Substring(i + 11, j - 11 - i);
                    s_new = s_new.Replace("0001", "1900");
                    CommonLogger.Debug("MainForm, processOnePresenceLine(String): currentTextTimeString: " + s_new );

                    l_dateTimeStatusTextTimeSuccess = DateTime.TryParse(s_new, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out dt_status_text);

                    if (l_dateTimeStatusTextTimeSuccess) {
                        CommonLogger.Debug("MainForm, processOnePresenceLine(String): currentTextTimeString parsing success: " + dt_status_text.ToString());
                    }
                } catch {
                    CommonLogger.Error("MainForm, processOnePresenceLine(String): currentTextTimeString parsing error");
                    dt_status_text = new DateTime(1900, 1, 1, 1, 1, 1);
                }
            } else {
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): currentTextTimeString not found, initializing with defaults");
                dt_status_text = new DateTime(1900, 1, 1, 1, 1, 1);
            }

            
            EnumContactState e;
            // Matching is exact and case sensitive: only "open" and "push" are recognised, and any
            // other value, including empty, counts as offline.
            switch (s3) {
                case "open": e = EnumContactState.ecsOnline; break;
                case "push": e = EnumContactState.ecsPush; break;
                default: e = EnumContactState.escOffline; break;
            }

            CommonLogger.Debug("MainForm, processOnePresenceLine(String): status assigned: " + e.ToString() );

            try {
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): statusManager.updateCurrentStatus calling");
                // updateCurrentStatus is what raises ContactStatusChanged when a contact's state
                // changes, which reaches UserStatusChanged and the engines.
                presenceEngine.updateCurrentStatus(s2, e, dt_alc, s5, dt_status_text);
                CommonLogger.Debug("MainForm, processOnePresenceLine(String): statusManager.updateCurrentStatus finished");
            } catch (Exception ex) {
                // Failures are logged with the raw block and not rethrown, so the remaining blocks
                // of the same notification are still processed.
                CommonLogger.Warn("MainForm, processOnePresenceLine(String): statusManager.updateCurrentStatus error: ", ex);
                if (!string.IsNullOrEmpty(s)) {
                    CommonLogger.Warn("MainForm, processOnePresenceLine(String): " + s);
                }
            }
        }

        /// <summary>
        /// FullName: MainForm.PrepareMyAvatar
        /// Class: MainForm
        /// Access: public
        /// Qualifier:
        /// Parameter: 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PrepareMyAvatar() {
            CommonLogger.Debug("MainForm, prepareMyAvatar(): called");
            // Only a stored avatar change time after 1900 counts as a real avatar; the user's
            // avatar path is then set to Avatar.jpg in the data folder and the panel is redrawn,
            // and otherwise nothing is changed.
            if (AppCenterInstance.AppConf.UserALC.Year > 1900) {
                string path = Path.Combine(AppCenterInstance.dataFolder, "Avatar.jpg");
                AppCenterInstance.setUserAvatarPath(path);
                pnlTopMenuUser.Redraw();
            }
            CommonLogger.Debug("MainForm, prepareMyAvatar(): finished");
        }
        /// <summary>
        /// To implement IViewPresence interface
        /// FullName: RennoZa.App.MainForm.ThePresenceForm
        /// Class: RennoZa.App.MainForm
        /// Access: 
        /// Qualifier:
        /// Parameter: Form
        /// </summary>
        /// 
        Form IViewPresence.ThePresenceForm {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    get {
			    // The form itself is returned as the presence form.
			    return this;
		    }
        }
        #endregion
	}
}

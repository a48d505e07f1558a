/*
 * Handles the main window's filter boxes, multi-contact message sending, right-panel page
 * tracking, a blink effect and several view callbacks from the application layer. Filter text is
 * wrapped in a probe history item and passed to the history or voicemail engine's ApplyFilter.
 * Incoming history items are routed by call type to one of those two engines and may set a badge
 * on the Recents menu entry. Balance strings are parsed into accountBalance and then pushed to the
 * top user panel and the dialpad, in that order.
 */
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using RennoZa.GarsaRo.Common;
using ApplicationSkins;
using RennoZa.Common;
using System;
using System.Windows.Forms;
using RennoZa.Common.Chat;
using DevExpress.Utils.Menu;
using RennoZa.GarsaRo.Menus;
using RennoZa.GarsaRo.Contacts;
using RennoZa.Common.Configuration;
using System.Diagnostics;
using RennoZa.Common.Contacts;
using RennoZa.App.Interfaces;
using RennoZa.Common.Interfaces;
using ClientAsCS.SipEngine;
using System.Collections.Generic;
using RennoZa.Common.Logger;
using System.Globalization;
using System.Management;
using System.Web;
using System.Data.SQLite;
using Newtonsoft.Json;
using Microsoft.CSharp;
using ClientAsCS.Engine;
using RennoZa.Common.History;
using DevExpress.XtraEditors;
using RennoZa.GarsaRo.Common.BackBtnStack;
using System.Media;
using RennoZa.Common.Utils;
using RennoZa.Common.Messages;
using ClientAsCS;
using RennoZa.Common.Contacts.Import;
using RennoZa.App;
using RennoZa.Common.IAB;
using RennoZa.Common.IAB.Constants;
using SyraTia.Core;

namespace RennoZa.GarsaRo
{
    using SyraTia;
    internal partial class MainForm : RibbonForm, IViewConnectVideo, IViewChatMessage, IPlaceholder, IViewCallState, IMainFormView, IViewCloseAppNotify, IViewAppStatus, IWindowCenterer, IGlobalAccess, IViewContact, IViewPresence, IVippieIIGlobalAccess, IViewOtherNotifications, IViewHistory, IViewAccountBalance
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtFilterRecents_TextChanged(object sender, EventArgs e)
        {
            // The probe item has only Contact.DisplayName filled from the box, so the engine gets
            // the typed text through that field. The filter is rebuilt and reapplied on every text
            // change, including when the box is emptied.
            RennoZa.Common.History.HistoryDataItem filterItem = new RennoZa.Common.History.HistoryDataItem();
            RennoZa.Common.Contacts.Contact filterContact = new RennoZa.Common.Contacts.Contact();
            filterContact.DisplayName = txtFilterRecents.Text;
            filterItem.Contact = filterContact;
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, txtFilterRecents_TextChanged(object, EventArgs): myHistoryEngine.ApplyFilter(tempHis) calling", null);
            myHistoryEngine.ApplyFilter(filterItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtFilterRecordings_TextChanged(object sender, EventArgs e)
        {
            // Same probe pattern as the recents filter, but it targets the voicemail engine, so
            // the recordings list filters independently of recents.
            RennoZa.Common.History.HistoryDataItem filterItem = new RennoZa.Common.History.HistoryDataItem();
            RennoZa.Common.Contacts.Contact filterContact = new RennoZa.Common.Contacts.Contact();
            filterContact.DisplayName = txtFilterRecordings.Text;
            filterItem.Contact = filterContact;
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, txtFilterRecordings_TextChanged(object, EventArgs): myVoicemailEngine.ApplyFilter(tempHis) calling", null);
            myVoicemailEngine.ApplyFilter(filterItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void sendMessage(RennoZa.Common.Contacts.Contact contact, string text)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, sendMessage(Contact, String): called", null);
            // The Chat address kind decides both the target string and whether the address is
            // internal. That internal flag then picks which of the two text formats below is sent.
            ContactAddress address = new ContactAddress(contact, ContactAddress.AddressKind.Chat);
            RennoZa.Common.Chat.ChatMessage message = new RennoZa.Common.Chat.ChatMessage();
            message.Incoming = false;
            message.Address = address.GetAddress();
            message.AddressInt = address.IsInternal();
            message.Contact = contact;
            // Index 0 is passed to getDisplayName both here and in the invite handler, where it is
            // used as the user's own name.
            message.LocalContact = appCe.getDisplayName(0);
            message.DisplayName = contact.DisplayName;
            message.ContactID = contact.Id;
            if (!address.IsInternal())
            {
                // For non-internal addresses, text that starts with "~" gets one extra "~" in
                // front. For example "~hi" becomes "~~hi", while "hi" and an empty string are left
                // unchanged.
                string body = (text.Length > 0 && text.IndexOf("~") == 0) ? "~" + text : text;
                // Guid "N" format gives 32 hex characters with no dashes, and Substring(3, 6)
                // takes six of them as a short random tag. For example, body "~~hi" becomes
                // "~[ID:" + six hex chars + "]~~hi".
                message.MessageText = "~[ID:" + Guid.NewGuid().ToString("N").Substring(3, 6) + "]" + body;
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, sendMessage(Contact, String): appCe.sendSMS(chm) (int section) calling", null);
                // Both branches make the same sendSMS call with 0 as the second argument. Only
                // MessageText differs between them, and this branch returns early so the internal
                // path below is skipped.
                appCe.sendSMS(message, 0);
                return;
            }
            // Internal addresses send the text exactly as typed, with no tag and no tilde
            // handling.
            message.MessageText = text;
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, sendMessage(Contact, String): appCe.sendSMS(chm) calling", null);
            appCe.sendSMS(message, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSelectOK_Click(object sender, EventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectOK_Click(object, EventArgs): called", null);
            // The selection is read before the guard, so it is fetched even when nothing will be
            // sent.
            List<RennoZa.Common.Contacts.Contact> selectedContacts = myContactsSelectEngine.getSelectedList();
            // Sending happens only when a pending message exists and its text is non-empty.
            // Otherwise the OK button just closes the picker, and an empty selection sends
            // nothing.
            if (currentSelectMessage != null && !string.IsNullOrEmpty(currentSelectMessage.MessageText))
            {
                foreach (RennoZa.Common.Contacts.Contact contact in selectedContacts)
                {
                    RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectOK_Click(object, EventArgs): sendMessage(con, currentSelectMessage.MessageText) calling", null);
                    // Each selected contact gets its own sendMessage call, so each non-internal
                    // recipient receives a separately generated ID tag.
                    sendMessage(contact, currentSelectMessage.MessageText);
                }
            }
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectOK_Click(object, EventArgs): vgaHideSelectContactList() calling", null);
            // The picker is hidden after all sends have been issued, whether or not anything was
            // sent.
            vgaHideSelectContactList();
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectOK_Click(object, EventArgs): finished", null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSelectCancel_Click(object sender, EventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectCancel_Click(object, EventArgs): called", null);
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectCancel_Click(object, EventArgs): myContactsSelectEngine.getSelectedList() calling", null);
            myContactsSelectEngine.getSelectedList();
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectCancel_Click(object, EventArgs): vgaHideSelectContactList() calling", null);
            // Cancel hides the picker without sending currentSelectMessage to anyone.
            vgaHideSelectContactList();
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, btnSelectCancel_Click(object, EventArgs): finished", null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pnlRight_ControlAdded(object sender, ControlEventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlRight_ControlAdded(object, ControlEventArgs): called", null);
            // The added control is compared by reference against each engine's Ed and Vi controls
            // and the fixed panels. The matching pair then sets currentAppViewPage, and if nothing
            // matches the page value is left as it was.
            Control added = e.Control;
            // Each engine is checked for null before its Ed or Vi is read, so this works while
            // some engines are not yet created. The checks are separate ifs rather than else-ifs,
            // so a later match overwrites an earlier one.
            if (myContactsEngine != null)
            {
                if (added == myContactsEngine.Ed)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpContactsEdit;
                }
                else if (added == myContactsEngine.Vi)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpContactsView;
                }
            }
            if (myChatEngine != null)
            {
                if (added == myChatEngine.Ed)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpChatEdit;
                }
                else if (added == myChatEngine.Vi)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpChatView;
                }
            }
            if (myHistoryEngine != null)
            {
                if (added == myHistoryEngine.Ed)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpHistoryEdit;
                }
                else if (added == myHistoryEngine.Vi)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpHistoryView;
                }
            }
            if (myVoicemailEngine != null)
            {
                if (added == myVoicemailEngine.Ed)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpVoicemailEdit;
                }
                else if (added == myVoicemailEngine.Vi)
                {
                    currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpVoicemailView;
                }
            }
            // pnlCall and pnlAddContact are form fields compared directly, with no null guard
            // needed since comparing a control reference with null is just false.
            if (added == pnlCall)
            {
                currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpCall;
            }
            if (added == pnlAddContact)
            {
                currentAppViewPage = RennoZa.GarsaRo.Common.EnumAppViewPage.eavpAddContact;
            }
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlRight_ControlAdded(object, ControlEventArgs): finished", null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pnlReturnToCall_ButtonReturnClicked(object sender, EventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlReturnToCall_ButtonReturnClicked(object, ControlEventArgs): called", null);
            returnToCall();
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlReturnToCall_ButtonReturnClicked(object, ControlEventArgs): finished", null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point getWindowCenter()
        {
            // Integer division truncates odd sizes. For example Left 100 and Width 801 give X =
            // 100 + 400 = 500, and Top works the same way with Height.
            return new Point(base.Left + base.Width / 2, base.Top + base.Height / 2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            // The counter rises by one each tick. Odd values paint the reddish color and even
            // values paint the gray, so the panel alternates on every tick.
            blinkCounter++;
            if (blinkCounter % 2 == 0)
            {
                blinkPanel.BackColor = Color.FromArgb(77, 77, 77);
            }
            else
            {
                blinkPanel.BackColor = Color.FromArgb(177, 77, 77);
            }
            // When the counter reaches blinkMaxCount it is reset to 0 and the timer stops, which
            // ready it for the next blink. For example, with blinkMaxCount 6 the ticks go red,
            // gray, red, gray, red, gray and end on gray.
            if (blinkCounter == blinkMaxCount)
            {
                blinkCounter = 0;
                blinkTimer.Stop();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pnlContactsEmpty_InviteButtonClicked(object sender, EventArgs e)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlContactsEmpty_InviteButtonClicked(object, ControlEventArgs): called", null);
            // The invite address is built from the user's own display name, so with no name the
            // handler returns without opening anything.
            string userName = appCe.getDisplayName(0);
            if (string.IsNullOrEmpty(userName))
            {
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlContactsEmpty_InviteButtonClicked(object, ControlEventArgs): tempUsername empty, exiting", null);
                return;
            }
            string inviteUrl = "http://" + userName + ".invite.example";
            // Process.Start with a URL string hands it to the shell, which opens it in the default
            // registered handler.
            Process.Start(inviteUrl);
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, pnlContactsEmpty_InviteButtonClicked(object, ControlEventArgs): finished", null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClearContactsFilter_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged when the value actually changes, so the filter
            // handler for this box reruns with empty text. The same holds for the three clear
            // buttons below.
            txtFilterContacts.Text = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClearChatFilter_Click(object sender, EventArgs e)
        {
            txtFilterChat.Text = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClearRecentsFilter_Click(object sender, EventArgs e)
        {
            // Clearing this box reruns txtFilterRecents_TextChanged, which applies an empty
            // display-name filter to the history engine.
            txtFilterRecents.Text = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClearRecordingsFilter_Click(object sender, EventArgs e)
        {
            // Clearing this box reruns txtFilterRecordings_TextChanged, which applies an empty
            // display-name filter to the voicemail engine.
            txtFilterRecordings.Text = "";
        }

        System.Windows.Forms.Form RennoZa.App.Interfaces.IViewOtherNotifications.TheNotifyForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewOtherNotifications.Alert()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewOtherNotifications.BeforeInitStack()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewOtherNotifications.AviAnswerEnded(bool b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewOtherNotifications.WelcomeVideoListChanged()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewOtherNotifications.LongProcessInfoStart(int b, string c, System.Windows.Forms.Control d)
        {
            // Both long-process calls are forwarded to the LongProcessInfoManager singleton, with
            // the same integer argument used on Start and End.
            LongProcessInfoManager.Instance.Start(b, c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewOtherNotifications.LongProcessInfoEnd(int b)
        {
            LongProcessInfoManager.Instance.End(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        int RennoZa.App.Interfaces.IViewOtherNotifications.GetDestIndex(string b)
        {
            // Returns -1 when there is no destinations list or the input is null or empty, so
            // callers get one sentinel for every no-match case.
            if (destinations == null || string.IsNullOrEmpty(b))
            {
                return -1;
            }
            // Entries are scanned in list order and the first one whose prefix starts the input
            // wins, so order matters. For example, with prefixes "44" then "4420", the input
            // "442071" returns the index of "44".
            for (int i = 0; i < destinations.Count; i++)
            {
                if (b.IndexOf(destinations[i].prefix) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void historyAddOrUpdate(RennoZa.Common.History.HistoryDataItem b)
        {
            // Only the four call types go to the history engine and only the three voicemail types
            // go to the voicemail engine. Any other CallType is ignored entirely.
            if (b.CallType == RennoZa.Common.History.CallTypeE.CtCallDialed || b.CallType == RennoZa.Common.History.CallTypeE.CtCallMissed || b.CallType == RennoZa.Common.History.CallTypeE.CtCallNotAnswered || b.CallType == RennoZa.Common.History.CallTypeE.CtCallRecieved)
            {
                myHistoryEngine.itemAddOrUpdate(b);
                if (b.CallType == RennoZa.Common.History.CallTypeE.CtCallMissed)
                {
                    // For a missed call while Recents is not selected, the badge is set to 0 and
                    // then to 1. When Recents is selected, the badge is set to 1 only if the
                    // current recents tab is not 1.
                    if (currentMainMenuSelection != RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents)
                    {
                        mainMenu.setBadge(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 0);
                        mainMenu.setBadge(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 1);
                    }
                    else if (currentRecentsTab != 1)
                    {
                        mainMenu.setBadge(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 1);
                    }
                }
            }
            if (b.CallType == RennoZa.Common.History.CallTypeE.CtVoicemailNew || b.CallType == RennoZa.Common.History.CallTypeE.CtVoicemailOld || b.CallType == RennoZa.Common.History.CallTypeE.CtVoicemailUnheard)
            {
                myVoicemailEngine.itemAddOrUpdate(b);
                if (b.CallType == RennoZa.Common.History.CallTypeE.CtVoicemailNew)
                {
                    // New voicemail follows the same pattern with value 2, compared against
                    // recents tab 2. The return is the last statement reached on that path, so it
                    // ends the method just as falling through would.
                    if (currentMainMenuSelection != RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents)
                    {
                        mainMenu.setBadge(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 0);
                        mainMenu.setBadge(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 2);
                        return;
                    }
                    if (currentRecentsTab != 2)
                    {
                        mainMenu.setBadge(RennoZa.GarsaRo.Menus.MainMenuSelectionEnum.mmsRecents, 2);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void onHistoryItemSelected(RennoZa.Common.History.HistoryDataItem b)
        {
            if (base.InvokeRequired)
            {
                // Calls from other threads re-enter this method on the form's UI thread through
                // Invoke, which blocks the caller until the UI thread has run it.
                base.Invoke(new RennoZa.Common.UI.ItemSelectedCallback<RennoZa.Common.History.HistoryDataItem>(onHistoryItemSelected), new object[]
                {
                    b
                });
                return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void onVoicemailItemSelected(RennoZa.Common.History.HistoryDataItem b)
        {
            if (base.InvokeRequired)
            {
                // Same UI-thread re-entry as onHistoryItemSelected, but registered for voicemail
                // item selection.
                base.Invoke(new RennoZa.Common.UI.ItemSelectedCallback<RennoZa.Common.History.HistoryDataItem>(onVoicemailItemSelected), new object[]
                {
                    b
                });
                return;
            }
        }

        System.Windows.Forms.Form RennoZa.App.Interfaces.IViewHistory.TheStatusForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateHistory(RennoZa.Common.History.HistoryDataItem b)
        {
            // The IViewHistory update path and direct callers share historyAddOrUpdate, so routing
            // and badge rules live in one place.
            historyAddOrUpdate(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void accountBalanceChangedAction(string b)
        {
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): called", null);
            if (!string.IsNullOrEmpty(b))
            {
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): Line: " + b, null);
            }
            else
            {
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): line empty", null);
            }
            double value = 0.0;
            // A fresh NumberFormatInfo is used rather than the current culture, so parsing does
            // not depend on the user's locale settings.
            System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = ".";
            numberFormatInfo.NumberGroupSeparator = " ";
            numberFormatInfo.NumberGroupSizes = new int[]
            {
                3
            };
            try
            {
                RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): Trying to parse account balance", null);
                value = Convert.ToDouble(b, numberFormatInfo);
            }
            catch (System.Exception ex)
            {
                RennoZa.Common.Logger.CommonLogger.Warn("MainForm, accountBalanceChangedAction(String): balance parsing error", ex);
                // An empty or unparseable string throws, is logged as a warning and becomes 0. A
                // null string converts to 0 without throwing, so every failed input shows as a
                // zero balance.
                value = 0.0;
            }
            // The field is stored before the UI calls below, so anything that reads accountBalance
            // during setAccountBalance or updateCallCost sees the new value.
            accountBalance = value;
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): pnlTopMenuUser.setAccountBalance(newB) calling", null);
            pnlTopMenuUser.setAccountBalance(value);
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): dialpadMain.updateCallCost() calling", null);
            // Runs after the top panel update so the dialpad recalculates its cost display against
            // the balance just stored.
            dialpadMain.updateCallCost();
            RennoZa.Common.Logger.CommonLogger.Debug("MainForm, accountBalanceChangedAction(String): finished", null);
        }

        System.Windows.Forms.Form RennoZa.App.Interfaces.IViewAccountBalance.TheAccountBalanceForm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RennoZa.App.Interfaces.IViewAccountBalance.AccountBalanceChanged(string b)
        {
            // The interface callback forwards the raw string, so parsing and UI updates happen in
            // accountBalanceChangedAction for both entry points.
            accountBalanceChangedAction(b);
        }

        public RennoZa.GarsaRo.Common.FormVisibilityConnector ForeWindowData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The current foreground window handle is compared with the main form first, then
                // each call form, then each chat form. The first match decides the result, and no
                // match gives an eftNone connector with a null form.
                System.IntPtr intPtr = getForegroundWindow();
                if (intPtr == base.Handle)
                {
                    return new RennoZa.GarsaRo.Common.FormVisibilityConnector(RennoZa.GarsaRo.Common.EnumFormType.eftMain, this);
                }
                // Any exception while walking the call forms is logged and returns eftNone at
                // once, so the chat forms are not checked in that case.
                try
                {
                    for (int i = 0; i < pnlCall.CallForms.Count; i++)
                    {
                        if (pnlCall.CallForms[i].Handle == intPtr)
                        {
                            return new RennoZa.GarsaRo.Common.FormVisibilityConnector(RennoZa.GarsaRo.Common.EnumFormType.eftCall, pnlCall.CallForms[i]);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    RennoZa.Common.Logger.CommonLogger.Warn("MainForm.IVippieIIGlobalAccess, ForeWindowData: Error enumerating call forms", ex);
                    return new RennoZa.GarsaRo.Common.FormVisibilityConnector(RennoZa.GarsaRo.Common.EnumFormType.eftNone, null);
                }
                // Chat forms are checked only after no call form matched, and a failure here also
                // returns eftNone.
                try
                {
                    for (int j = 0; j < chatForms.Count; j++)
                    {
                        if (chatForms[j].Handle == intPtr)
                        {
                            return new RennoZa.GarsaRo.Common.FormVisibilityConnector(RennoZa.GarsaRo.Common.EnumFormType.eftCall, chatForms[j]);
                        }
                    }
                }
                catch (System.Exception ex2)
                {
                    RennoZa.Common.Logger.CommonLogger.Warn("MainForm.IVippieIIGlobalAccess, ForeWindowData: Error enumerating chat forms", ex2);
                    return new RennoZa.GarsaRo.Common.FormVisibilityConnector(RennoZa.GarsaRo.Common.EnumFormType.eftNone, null);
                }
                return new RennoZa.GarsaRo.Common.FormVisibilityConnector(RennoZa.GarsaRo.Common.EnumFormType.eftNone, null);
            }
        }

        public bool IsActive
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isActive; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isActive = value; }
        }
    }
}

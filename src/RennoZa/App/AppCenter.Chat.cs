/*
 * Handles text chat, real-time typing and presence for the application's SIP calls. Outgoing text
 * goes out as whole messages (SMS or INFO) or, per character, over SIP IM or RTP, chosen by
 * configuration and by what SipService supports. Incoming messages come back through the delegate
 * methods, which find a contact and build a ChatMessage. Each ChatMessage is then sent to every
 * registered IViewChatMessage on its form's UI thread. Shared state links these calls: the active
 * chat call id, the real-time text buffers, buffSipIM, and messageCounter, whose value becomes the
 * token that matches a send result to its pending message in tempSmsList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using SipEngine;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using RennoZa.App.DataTypes;
using RennoZa.App.Enums;
using RennoZa.Common.VAD;
using RennoZa.Common;
using RennoZa.Common.Codecs;
using RennoZa.Common.Audio;
using RennoZa.App.Interfaces;
using RennoZa.Common.Contacts;
using RennoZa.Common.Chat;
using RennoZa.Common.Interfaces;
using RennoZa.Common.Logger;
using RennoZa.App.UI;
using RennoZa.Common.Queue;

namespace RennoZa.App
{
    public partial class AppCenter : IDisposable
    {
        /// <summary>
        /// Adds the view only if it is not already registered, so a view that registers twice is
        /// still notified once per message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addConnectChatMessageListener(IViewChatMessage newChatMessage)
        {
            if (!chatConnectors.Contains(newChatMessage))
            {
                chatConnectors.Add(newChatMessage);
            }
        }

        /// <summary>
        /// Removing a view that was never registered does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeConnectChatMessageListener(IViewChatMessage newChatMessage)
        {
            if (chatConnectors.Contains(newChatMessage))
            {
                chatConnectors.Remove(newChatMessage);
            }
        }

        //
        // CHAT 
        //
        public bool WaitWithRTP
        {
            // SetActiveChatCallId sets this to true when the chat call is cleared, and
            // NewChatMessageDelegate sets it to false when an empty incoming message arrives.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return WaitWithRTP_private; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { WaitWithRTP_private = value; }
        }

        public bool ChatSaveAfterCall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ChatSaveAfterCall_private; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ChatSaveAfterCall_private = value; }
        }

        /// <summary>
        /// With chatFullClear the merged transcripts are wiped. Otherwise the current line buffers
        /// are moved into them. In both cases the line buffers end up empty, so the next typed or
        /// received text starts a fresh segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChatRtClear(bool chatFullClear)
        {
            {
                if (chatFullClear)
                {
                    chatRtMergedString = "";
                    chatRtMergedByMe = "";
                }
                else
                {
                    chatRtMergedString += stringBufferRT;
                    chatRtMergedByMe += stringBufferRTme;
                }
                stringBufferRT = "";
                stringBufferRTme = "";
            }
        }

        /// <summary>
        /// Builds the transcript as the remote sender's text, a blank line, then "&lt;Me&gt; " and
        /// the local text. It clears the merged strings but not the line buffers. For example, with
        /// lastFrom_RT "x", merged "hi" and buffer "!", the remote part is "&lt;x&gt;hi!" followed
        /// by CRLF CRLF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ChatRtFormatToString()
        {
            string retString = "";
            {
                if (!string.IsNullOrEmpty(lastFrom_RT))
                {
                    retString = "<" + lastFrom_RT + ">" + chatRtMergedString + stringBufferRT + "\r\n\r\n";
                }
                retString += "<Me> " + chatRtMergedByMe + stringBufferRTme;
                chatRtMergedString = "";
                chatRtMergedByMe = "";
            }
            // When there is no remote sender and nothing was typed, only the bare prefix is left,
            // so an empty string is returned instead.
            if (string.Compare(retString, "<Me> ") == 0)
            {
                return "";
            }
            return retString;
        }

        /// <summary>
        /// A negative value means no call is active for real-time chat; -1 is the value that
        /// SetActiveChatCallId treats as free.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetActiveChatCallId() { return G729_curr_id_RT; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void sendT140IM(string ch)
        {
            // With no active chat call the text is dropped silently.
            int call_id = GetActiveChatCallId();
            if (call_id < 0) return;
            this.SipService.sendMessageT140(call_id, ch);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendT140BOM() // Byte Order Mark
        {
            if (!this.SipService.IsRtRtpChatSupported()) return;
            byte[] bom = new byte[3] { 0xEF, 0xBB, 0xBF };
            sendT140IM(System.Text.Encoding.UTF8.GetString(bom, 0, bom.Length));
        }

        /// <summary>
        /// Starts the periodic flush of buffSipIM only if no timer is running, so repeated calls do
        /// not stack timers. Because it is a Windows Forms timer, each tick runs on the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RTStartTimer()
        {
            if (RTSendTimer == null)
            {
                RTSendTimer = new System.Windows.Forms.Timer();
                RTSendTimer.Tick += new EventHandler(RTStartTimerTick);
                RTSendTimer.Interval = 500; //500 ms
                RTSendTimer.Enabled = true;
                RTSendTimer.Start();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RTStopTimer()
        {
            // Stops the timer and does one last flush, so characters buffered since the last tick
            // are still sent before the timer is released.
            if (RTSendTimer != null)
            {
                RTSendTimer.Stop();
                RTSendTimer.Enabled = false;
                sendSipIM("");
                RTSendTimer = null;
            }
        }

        /// <summary>
        /// Every 500 ms this sends whatever addSipIM has collected, so SIP real-time text goes out
        /// in batches rather than one request per keystroke.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RTStartTimerTick(object sender, EventArgs e)
        {
            sendSipIM("");
        }

        /// <summary>
        /// A non-negative id is taken only while no call is active (-1). Clearing with a negative
        /// id is always accepted. For example, with call 5 active, SetActiveChatCallId(7) is
        /// ignored, and SetActiveChatCallId(-1) frees the slot and sets WaitWithRTP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetActiveChatCallId(int call_id) 
        {
            if (G729_curr_id_RT != -1 && call_id >= 0) return;
            SipService.SetActiveChatCallId(call_id);
            G729_curr_id_RT = call_id;
            if (call_id < 0) WaitWithRTP_private = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRTTActive()
        {
            return (G729_curr_id_RT >= 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendAlert()
        {
            // Sends an alert to every call currently held, not only the active chat call.
            foreach (KeyValuePair<string, AppCallInfo> info in currentCalls)
            {
                SipService.sendAlert(info.Value.id);
            }
        }

        /// <summary>
        /// Sends one typed character as real-time text. The caller's accumulated line is kept as
        /// the local buffer for ChatRtFormatToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChatRtSendMessage(char ch, string accumulated)
        {
            string tmp;

            // Enter is sent as CR LF, while the local buffer gets only LF.
            if (ch == '\r') { tmp = "\r\n"; accumulated += "\n"; }
            else { tmp = ch.ToString(); }
            stringBufferRTme = accumulated;
            // Each mode tries its preferred transport first and falls back to the other one. If
            // neither is supported, or the mode is neither of these two, nothing is sent, but the
            // local buffer is still updated.
            switch (appConfig.ChatRtMode)
            {
                case ChatRealTimeModeE.rtcSIP:
                    // SIP characters are only queued here; they leave when the timer tick or
                    // RTStopTimer flushes buffSipIM.
                    if (this.SipService.IsRtSipChatSupported()) addSipIM(tmp);
                    else if (this.SipService.IsRtRtpChatSupported()) sendT140IM(tmp);
                    break;
                case ChatRealTimeModeE.rtcRTP:
                    if (this.SipService.IsRtRtpChatSupported()) sendT140IM(tmp);
                    else if (this.SipService.IsRtSipChatSupported()) addSipIM(tmp);
                    break;
            }
        }

        public bool ChatRealTimeEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Without a SipService, real-time chat counts as off, so incoming messages take
                // the plain message path.
                if (SipService == null) return false;
                return (SipService.IsRtSipChatSupported() || SipService.IsRtRtpChatSupported());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addSipIM(string message)
        {
            buffSipIM += message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendSipIM(string message)
        {
            // The buffer is emptied even when nothing was sent. Text queued while no chat call is
            // active is therefore discarded, not held for later.
            buffSipIM += message;
            int call_id = GetActiveChatCallId();           
            if (!string.IsNullOrEmpty(buffSipIM) && call_id >= 0) sendSipIM(buffSipIM, call_id);
            buffSipIM = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendSMS(string message, int acc_id=0)
        {
            // Only the last key enumerated from currentCalls is kept, so the message goes to that
            // call's party. With no calls it returns before building anything.
            string currCall_key = "";
            foreach (var item in this.currentCalls)
            {
                currCall_key = item.Key;
            }
            if (string.IsNullOrEmpty(currCall_key)) return;
            
            string currCall_user = this.currentCalls[currCall_key].name;

            ChatMessage newMessage = new ChatMessage();
            newMessage.MessageText = message;
            newMessage.Incoming = false;

            newMessage.Address = currCall_user;
            newMessage.AddressInt = false;
            newMessage.DisplayName = currCall_user;           

            // The account's display name is used as the local sender if it has one, otherwise its
            // user name. acc_id must be a valid index into Accounts.
            if (!string.IsNullOrEmpty(this.Accounts[acc_id].displayName))
                newMessage.LocalContact = this.Accounts[acc_id].displayName;
            else
                newMessage.LocalContact = this.Accounts[acc_id].userName;
            
            newMessage.Status = "Pending";

            sendSMS(newMessage, acc_id);
        }

        /// <summary>
        /// Looks up the sender in order: the chat engine's finder, the contacts engine's finder,
        /// then the contacts engine by id. The SIP or number search is chosen by
        /// ContactExtractor.IsInt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Contact getMessageInitiationContact(ContactExtractor ce)
        {
            Contact theContact = null;
            if ((chatEngine != null) && (chatEngine is IContactFinder))
            {
                IContactFinder cf = chatEngine as IContactFinder;
                if (ce.IsInt)
                    theContact = cf.getContactByInt(ce.Ident, false, "");
                else
                    theContact = cf.getContactBySip(ce.Ident, false, "");
            }
            if ((theContact == null) && (contactsEngine != null) && (contactsEngine is IContactFinder))
            {
                IContactFinder cf = contactsEngine as IContactFinder;
                if (ce.IsInt)
                    theContact = cf.getContactByInt(ce.Ident, false, "");
                else
                    theContact = cf.getContactBySip(ce.Ident, false, "");
            }
            if (theContact == null && contactsEngine != null)
                theContact = contactsEngine.itemFindById(ce.Ident);
            // If every lookup fails, a placeholder contact is built so callers always get a
            // non-null result. For example, Ident "1001" gives Id "unknown1001" and one phone
            // entry labelled "Home" as Mobile, or "Sip" as Sip for non-number idents.
            if (theContact == null)
            {
                theContact = new Contact();
                theContact.Unknown = true;
                theContact.Username = ce.Username; 
                
                theContact.Id = "unknown" + ce.Ident;
                theContact.DisplayName = theContact.Username;
                ContactItemPhone item2 = new ContactItemPhone(theContact.Id, ce.IsInt ? "Home" : "Sip", 0, ce.IsInt ? EnumPhoneType.Mobile : EnumPhoneType.Sip, ce.Ident, true, !ce.IsInt, 0.0);
                theContact.Phones.itemAdd(item2);
            }
            return theContact;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendSipIM(string message, int callID)
        {
            // After handing the text to SipService, a local echo marked "Sent" is built.
            SipService.sendSipIM(message, callID);
            ChatMessage cm = new ChatMessage();
            cm.Status = "Sent"; ;
            cm.MessageText = message;
            cm.Incoming = false;
            cm.LocalContact = "Me";

            // The echo is shown only when real-time chat is off; in real-time mode the local text
            // is shown from the typed buffers instead.
            if (!this.ChatRealTimeEnabled)
            {
                NewChatMessageNotify(ref cm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendSMS(ChatMessage newMessage, int acc_id = 0)
        {
            // The counter is incremented before it is used as the key. It is also the token passed
            // on to SipService, so ChatMessegeFinishedDelegate can find this message with myToken.
            messageCounter++;
            
            tempSmsList.Add(messageCounter, newMessage);

            newMessage.Status = "Trying";

            // The string overload reads messageCounter without incrementing it, so the token sent
            // matches the key stored above.
            sendSMS(newMessage.MessageText, newMessage.Address, -1, acc_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendSMS(string message, string toWhom, int destIndex = -1, int acc_id = 0)
        {
            // An address containing "@" is sent as given with destination index -1. Other
            // addresses are resolved through getDestIndex unless the caller already supplied an
            // index.
            if (toWhom.IndexOf("@") >= 0)
            {
                SipService.sendSMS(message, toWhom, -1, messageCounter, acc_id);
                return;
            }
            int theDestIndex = destIndex;
            if (destIndex == -1)
            {
                theDestIndex = getDestIndex(toWhom);
            }
            SipService.sendSMS(message, toWhom, theDestIndex, messageCounter, acc_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendINFO(string message, int acc_id = 0, int destIndex = -1, string toWhom = "")
        {
            // With no recipient given, the INFO goes to the account's own user name. Unlike
            // sendSMS, each INFO takes a new counter value as its token.
            if (string.IsNullOrEmpty(toWhom)) { toWhom = this.getUsername(acc_id); }
            messageCounter++;
            if (toWhom.IndexOf("@") >= 0)
            {
                SipService.sendINFO(message, toWhom, -1, messageCounter, acc_id);
                return;
            }
            int theDestIndex = destIndex;
            if (destIndex == -1)
            {
                theDestIndex = getDestIndex(toWhom);
            }
            SipService.sendINFO(message, toWhom, theDestIndex, messageCounter, acc_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setAppInstanceDelegate(Action<int> newDelegate)
        {
            // Wraps the callback in the delegate type that SipService stores, replacing any
            // earlier one.
            SipService.appInstanceIDdelegate = new DAppInstanceID(newDelegate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setTypingStateDelegate(Action<string, bool> newDelegate)
        {
            SipService.typingStateDelegate = new DTypingState(newDelegate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChatMessageShowSending(ChatMessage newMessage)
        {
            // Takes a counter value without storing the message in tempSmsList, so no send result
            // will update its status. An empty or "n/a" status is shown as "Pending".
            messageCounter++;

            if (string.IsNullOrEmpty(newMessage.Status) || newMessage.Status == "n/a")
                newMessage.Status = "Pending";
            NewChatMessageNotify(ref newMessage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ChatMessageShowSending(string message, string toWhom, Contact newCont, int acc_id)
        {
            ChatMessage newMessage = new ChatMessage();
            newMessage.MessageText = message;
            newMessage.Incoming = false;

            ContactExtractor contactExtr = new ContactExtractor(toWhom);

            Contact cont;
            if (newCont != null) cont = newCont;
            else
                cont = this.getMessageInitiationContact(contactExtr);

            if (!string.IsNullOrEmpty(this.Accounts[acc_id].displayName))
                newMessage.LocalContact = this.Accounts[acc_id].displayName;
            else
                newMessage.LocalContact = this.Accounts[acc_id].userName;

            newMessage.Contact = cont;
            newMessage.Address = contactExtr.Ident;
            newMessage.AddressInt = contactExtr.IsInt;
            newMessage.DisplayName = cont.DisplayName;
            newMessage.ContactID = cont.Id;
            newMessage.Status = "Pending";
            messageCounter++;
            string retStr = newMessage.Id;
            NewChatMessageNotify(ref newMessage);
            return retStr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChatMessegeFinishedDelegate(string messageId, int myToken, string resultText)
        {
            CommonLogger.Debug("AppCente.Chat, ChatMessegeFinishedDelegate(String messageId, int myToken, String resultText): called");
            // Results whose token has no pending message are ignored, for example a second result
            // for the same token after the first removed it.
            if (tempSmsList == null || tempSmsList.Count == 0 || !tempSmsList.ContainsKey(myToken))
            {
                return;
            }
            ChatMessage currentMessage;
            try
            {
                currentMessage = tempSmsList[myToken];
                // The entry is removed, so each pending message gets exactly one final status.
                tempSmsList.Remove(myToken);
            }

            catch (Exception ex)
            {
                CommonLogger.Debug("AppCente.Chat, ChatMessegeFinishedDelegate(String messageId, int myToken, String resultText): error processing myToken", ex);
                return;
            }
            // An empty resultText means success and any other text means failure.
            if (string.IsNullOrEmpty(resultText))
            {
                currentMessage.Status = "Sent";
            }
            else
            {
                currentMessage.Status = "Error";
            }
            if (!this.ChatRealTimeEnabled)
            {
                NewChatMessageNotify(ref currentMessage);
            }
            CommonLogger.Debug("AppCente.Chat, ChatMessegeFinishedDelegate(String messageId, int myToken, String resultText): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewChatMessageDelegate(string messageId, string fromWhomFull, string message, string to, string timeInfo)
        {
            CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate(String messageId, String fromWhomFull, String message, String to, String timeInfo): called");
            // An empty body is treated as a signal: it clears WaitWithRTP and nothing is shown.
            if (string.IsNullOrEmpty(message))
            {
                WaitWithRTP = false;
                CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate(String messageId, String fromWhomFull, String message, String to, String timeInfo): message is empty, exiting");
                return;
            }
            ContactExtractor ce = new ContactExtractor(fromWhomFull);
            // In real-time mode the text is handed over with only the sender's ident, and no
            // contact lookup or stored message is built.
            if (ChatRealTimeEnabled)
            {
                CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate(String messageId, String fromWhomFull, String message, String to, String timeInfo): rtp chat enabled, calling NewChatMessageRtDelegate ");
                this.NewChatMessageRtDelegate(messageId, ce.Ident, message);
                CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate(String messageId, String fromWhomFull, String message, String to, String timeInfo): exiting");
                return;
            }
            Contact chatSender = getMessageInitiationContact(ce);
            ChatMessage newMessage = new ChatMessage();
            newMessage.MessageText = message;
            newMessage.Incoming = true;
            newMessage.Status = "New";
            DateTime mesTime;
            // The sender's time is used only if DateTime.TryParse accepts it. Otherwise the
            // message keeps the dates ChatMessage assigns itself.
            if (!string.IsNullOrEmpty(timeInfo) && DateTime.TryParse(timeInfo, out mesTime))
            {
                newMessage.DateAdded = new DateTime(mesTime.Ticks);
                newMessage.DateEdited = new DateTime(mesTime.Ticks);
            }
            newMessage.LocalContact = to;
            newMessage.Contact = chatSender;
            newMessage.Address = ce.Ident;
            newMessage.AddressInt = ce.IsInt;
            // The display name comes from the sender address, not from the resolved contact, and
            // falls back to "Unknown".
            if (ce.HaveUsername) newMessage.DisplayName = ce.Username;
            else newMessage.DisplayName = "Unknown";
            newMessage.ContactID = "";
            NewChatMessageNotify(ref newMessage);
            CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate(String messageId, String fromWhomFull, String message, String to, String timeInfo): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewChatMessageDelegate2(string messageId, int call_id, string message, string to)
        {
            CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate2(String messageId, int call_id, String message, String to): called");
            // Maps the SIP call id to a held call and uses that call's local_info as the sender
            // address. Messages for a call id not in currentCalls are dropped.
            foreach (KeyValuePair<string, AppCallInfo> info in currentCalls)
            {
                if (call_id == info.Value.id)
                {
                    this.NewChatMessageDelegate(messageId, info.Value.local_info, message, to, ""); 
                    CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate2(String messageId, int call_id, String message, String to): messagge processed, exiting");
                    return;
                }
            }
            CommonLogger.Debug("AppCente.Chat, NewChatMessageDelegate2(String messageId, int call_id, String message, String to): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NewChatMessageRtDelegate(string messageId, string fromWhom, string message)
        {
            try
            {
                // chatRtLock serialises incoming real-time text so that edits to stringBufferRT
                // from different callbacks do not interleave.
                lock (chatRtLock)
                {
                    int i;
                    string currChar;
                    lastFrom_RT = fromWhom;
                    // CR LF is collapsed to LF first, so a line break counts as one character and
                    // a backspace after it removes the whole break.
                    message = message.Replace("\r\n", "\n");
                    for (i = 0; i < message.Length; i += 1)
                    {
                        currChar = message[i].ToString();
                        // CR is dropped, backspace deletes the last buffered character if there is
                        // one, and everything else is appended. For example, buffer "ab" and
                        // message "c\bd" give "abc", then "ab", then "abd".
                        switch (currChar)
                        {
                            case "\r":
                                break;
                            case "\b":
                                if (stringBufferRT.Length > 0)
                                    stringBufferRT = stringBufferRT.Remove(stringBufferRT.Length - 1);
                                break;
                            case "\n":
                            case "\r\n":
                            case "\t":
                            case "\v":
                                stringBufferRT += currChar;
                                break;
                            default:
                                stringBufferRT += currChar;
                                break;
                        }
                    }
                    // The whole current line is sent each time, not just the new characters, with
                    // LF turned back into CR LF for display.
                    ChatMessage newMessage = new ChatMessage();
                    newMessage.MessageText = stringBufferRT.Replace("\n", "\r\n");
                    newMessage.Incoming = true;
                    newMessage.Status = "New";
                    NewChatMessageNotify(ref newMessage);
                }
            }
            catch (Exception) { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewChatMessageNotify(ref ChatMessage newCMI)
        {
            // Each view is called on its own form's thread. Invoke waits, so views are notified
            // one after another in registration order.
            if (chatConnectors == null) return;
            foreach (IViewChatMessage chatView in chatConnectors)
            {
                if (chatView.TheChatForm.InvokeRequired)
                {
                    chatView.TheChatForm.Invoke(new Action<ChatMessage>(chatView.NewChatMessage), new object[] { newCMI });
                }
                else
                {
                    chatView.NewChatMessage(newCMI);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChatConfigChangedTHREAD()
        {
            CommonLogger.Debug("AppCente.Chat, ChatConfigChangedTHREAD(): called");
            if (chatConnectors == null)
            {
                CommonLogger.Debug("AppCente.Chat, ChatConfigChangedTHREAD(): no connector, exiting");
                return;
            }
            // Every registered view is told that the configuration changed, on its form's UI
            // thread and in the same way as message delivery.
            foreach (IViewChatMessage chatView in chatConnectors)
            {
                if (chatView.TheChatForm.InvokeRequired)
                {
                    chatView.TheChatForm.Invoke(new Action<IViewChatMessage>(
                        (IViewChatMessage chatViewLoc) =>
                        {
                            chatViewLoc.ConfigChanged();
                        }
                     ), new object[] { chatView });

                }
                else
                {
                    chatView.ConfigChanged();
                }
            }
            CommonLogger.Debug("AppCente.Chat, ChatConfigChangedTHREAD(): finished");
        }

        //
        // PRESENCE
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setPresenceListener(IViewPresence newPresence)
        {
            // Only one presence view is kept; a new one replaces the old.
            presenceView = newPresence;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onRxStateDelegate(string msgBuf)
        {
            CommonLogger.Debug("AppCente.Presence, onRxStateDelegate(String msgBuf): called");
            if (string.IsNullOrEmpty(msgBuf)) return;
                if (presenceView != null)
                {
                    {
                        // Reading the field once into pv means the null check and the call use the
                        // same view even if the field is replaced meanwhile.
                        IViewPresence pv = presenceView;
                        if (pv.ThePresenceForm != null)
                        {
                            // Failures while calling across threads, for example when the form is
                            // being closed, are logged as warnings and the line is dropped.
                            if (pv.ThePresenceForm.InvokeRequired)
                            {
                                try
                                {
                                    pv.ThePresenceForm.Invoke(new Action<string>(pv.GetOnNewPresenceLine), new object[] { msgBuf });
                                }
                                catch (Exception ex)
                                {
                                    CommonLogger.Warn("AppCente.Presence, onRxStateDelegate(String msgBuf): invoking presenceForm error", ex);
                                }
                            }
                            else
                            {
                                pv.GetOnNewPresenceLine(msgBuf);
                            }
                        }
                    }
                }
            CommonLogger.Debug("AppCente.Presence, onRxStateDelegate(String msgBuf): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendSubscribe(int acc_id)
        {
            // Passes the request straight to SipService for the given account.
            SipService.sendSubscribe(acc_id);
        }
    }
}

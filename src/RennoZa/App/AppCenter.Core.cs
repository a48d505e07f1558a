// Members of AppCenter that its pieces use but none of them declares: the call-state queue runner, the
// engine callbacks' targets, chat and recording state, start-up code and the screen-saver kill on a ringing call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using SipEngine;
using RennoZa.Common.Contacts;
using RennoZa.App.Enums;
using RennoZa.Common.History;
using RennoZa.App.DataTypes;
using RennoZa.App.Interfaces;

namespace RennoZa.App
{
    public partial class AppCenter
    {
        #region Calls
        private bool threadflag;      // the call-state queue thread runs
        private Thread th_aci;
        private Dictionary<string, Contact> _callsWithoutContacts = new Dictionary<string, Contact>();
        private Dictionary<string, Contact> extendedContacts => _callsWithoutContacts;   // contacts of calls being made
        private bool isPhoneToPhoneMode = false;

        // the pieces' names for "make sure the call-state queue is being worked off"
        private void CallStateQueueHandlerRun(bool start) { aciThreadChange(start); }
        private void CheckCallStateQueue(bool start) { aciThreadChange(start); }
        private void startAimingTimer(bool start) { aciThreadChange(start); }

        // The call thread goes on while changes wait; when none does, it stops in the same step as it says so,
        // so that a change queued just then starts a new one (checked apart, a change was left with no thread).
        private bool callQueueWaiting()
        {
            lock (this)
            {
                if (callQueue.Count > 0) return true;
                aciThreadChange(false);
                return false;
            }
        }

        // One queued call-state change: merged into the call's AppCallInfo, acted on and shown to the views.
        // A view clears threadedProcessing when it has shown the change; with no view nothing else would.
        private void aciThreadWork(AppCallInfo newInfo)
        {
            if (callStateViews.Count == 0)
                threadedProcessing = false;
            CallProcessionQueue(newInfo);
        }

        private void OnCallState(PjsuaCallInfo newPjsuaCallInfo) { CallState(newPjsuaCallInfo); }

        // The history entry of a call follows its state; an ended call, with its recording, goes to the history view.
        private void updateHistoryCallState(ref AppCallInfo aci)
        {
            HistoryDataItem entry = aci.currState.historyEntry;
            if (entry == null || !aci.currState.IsEnded)
                return;
            ContactExtractor ce = new ContactExtractor(aci.remote_info ?? "");
            if (string.IsNullOrEmpty(entry.Id)) entry.Id = aci.call_id;
            entry.Address = ce.Ident;
            entry.AddressInt = ce.IsInt;
            entry.Contact = aci.contact;
            entry.ContactID = aci.contact != null ? aci.contact.Id : "";
            entry.DisplayName = aci.contact != null && !string.IsNullOrEmpty(aci.contact.DisplayName) ? aci.contact.DisplayName : !string.IsNullOrEmpty(aci.dispName) ? aci.dispName : ce.Ident;
            bool connected = aci.Connect_time.Year > 1000;
            entry.Duration = connected ? DateTime.Now - aci.Connect_time : TimeSpan.Zero;
            if (aci.currState.IsIncoming)
                entry.CallType = connected ? CallTypeE.CtCallRecieved : CallTypeE.CtCallMissed;
            else
                entry.CallType = connected ? CallTypeE.CtCallDialed : CallTypeE.CtCallNotAnswered;
            if (aci.rec != null)
            {
                entry.RecFilename = aci.rec.FileName;
                entry.RecDuration = aci.rec.Duration;
                entry.RecIsVideo = aci.rec.IsVideo;
            }
            HistoryNotify(entry);
        }

        // the registered history view (the main window) gets each history entry on its own thread
        private void HistoryNotify(HistoryDataItem entry)
        {
            IViewHistory view = historyView;
            if (view == null) return;
            if (view.TheStatusForm != null && view.TheStatusForm.InvokeRequired)
                view.TheStatusForm.Invoke(new Action<HistoryDataItem>(view.UpdateHistory), entry);
            else
                view.UpdateHistory(entry);
        }
        #endregion

        #region Accounts and engine
        private int startupCode;

        // the start-up code is the debug level given on the command line ("--debug N"); the phone object is made
        // with it at start-up (the main window calls into the phone before it logs in) and again on Reinitialize
        private int GetStartupCode() { return getStartDebugValue(); }
        private void ApplyStartupCode(int code) { startupCode = code; InitializePhone(code); }
        private int GetPhoneParameter() { return startupCode; }

        private void OnRegState(PjsuaAccInfo newPjsuaAccInfo) { RegStateDelegate(newPjsuaAccInfo); }

        // the user's audio/video/chat settings onto a new phone object (at start-up there are none yet)
        private void ApplyPhoneSettings()
        {
            if (appConf != null)
                appConf.ApplyAppData();
        }

        // before the stack starts: a phone object to log in with, and the views told
        private void PrepareLogin()
        {
            if (phone == null)
                InitializePhone(GetPhoneParameter());
            BeforeInitStackNotifyTHREAD();
        }

        // the redundant (RED) audio codec carries real-time text in calls
        private bool UseRedCodec => appConf.ChatRtMode != ChatRealTimeModeE.rtcDisabled;

        private UserAvatar userAvatar = new UserAvatar();

        public void setConnectBalance(IViewAccountBalance newAccountBalance) { accountBalanceView = newAccountBalance; }

        private void NewAccountBalanceDelegate(string newAccountBalance)
        {
            IViewAccountBalance view = accountBalanceView;
            if (view == null) return;
            if (view.TheAccountBalanceForm != null && view.TheAccountBalanceForm.InvokeRequired)
                view.TheAccountBalanceForm.Invoke(new Action<string>(view.AccountBalanceChanged), newAccountBalance);
            else
                view.AccountBalanceChanged(newAccountBalance);
        }

        private void OnAlertNotification() { AlertNotifyTHREAD(); }

        private BindingList<SipVoicemail> sipVoicemailList = new BindingList<SipVoicemail>();

        // a voicemail the server holds for the user: a new voicemail entry of its caller, handed to the history view
        private void updateHistoryVoicemail(SipVoicemail newVoicemail)
        {
            sipVoicemailList.Add(newVoicemail);
            ContactExtractor ce = new ContactExtractor(newVoicemail.from);
            Contact caller = getCallInitiationContact(ce);
            HistoryNotify(new HistoryDataItem { Id = newVoicemail.id, DateAdded = newVoicemail.time, DateEdited = newVoicemail.time, CallType = CallTypeE.CtVoicemailNew, Address = ce.Ident, AddressInt = ce.IsInt, Contact = caller, ContactID = caller.Id, DisplayName = string.IsNullOrEmpty(caller.DisplayName) ? ce.Ident : caller.DisplayName });
        }
        #endregion

        #region Chat
        private System.Windows.Forms.Timer RTSendTimer;
        private string buffSipIM = "";
        private readonly object chatRtLock = new object();
        private int G729_curr_id_RT = -1;          // call carrying real-time text, -1 none
        private string lastFrom_RT = "";
        private string stringBufferRT = "", stringBufferRTme = "";
        private string chatRtMergedString = "", chatRtMergedByMe = "";
        private bool WaitWithRTP_private, ChatSaveAfterCall_private;
        #endregion

        #region Recording and welcome video ("TMeeting")
        private bool _isTMeeting;
        private string _newRecordingFilePath = "";

        // out of TMeeting mode no welcome video answers calls
        private void SetVidEnabled()
        {
            if (!_isTMeeting && phone != null)
                phone.AviAnswerSetActive(false);
        }
        #endregion

        #region Screen saver
        private delegate bool EnumDesktopWindowsProc(IntPtr hWnd, IntPtr lParam);

        // a ringing call closes a running screen saver (Windows only; elsewhere there is nothing to close)
        public void KillScreenServerIfActive()
        {
            const int SPI_GETSCREENSAVERRUNNING = 0x72, WM_CLOSE = 0x10, DESKTOP_READOBJECTS = 0x1, DESKTOP_WRITEOBJECTS = 0x80;
            try
            {
                bool running = false;
                SystemParametersInfo(SPI_GETSCREENSAVERRUNNING, 0, ref running, 0);
                if (!running) return;
                IntPtr desktop = OpenDesktop("Screen-saver", 0, false, DESKTOP_READOBJECTS | DESKTOP_WRITEOBJECTS);
                if (desktop == IntPtr.Zero)
                {
                    PostMessage(GetForegroundWindow(), WM_CLOSE, 0, 0);
                    return;
                }
                EnumDesktopWindows(desktop, (hWnd, lParam) =>
                {
                    if (IsWindowVisible(hWnd)) PostMessage(hWnd, WM_CLOSE, 0, 0);
                    return true;
                }, IntPtr.Zero);
                CloseDesktop(desktop);
            }
            catch (Exception) { }
        }
        #endregion
    }
}

/*
 * Shows small notification windows for calls and chat messages and stacks them in the lower-right
 * corner of the primary screen's working area. The show methods either refresh a popup that
 * already matches the incoming call or message, or create a new form with the next id from a
 * shared counter and wire its buttons back to handlers here. Each show or close restarts a 500 ms
 * UI timer. Every tick closes chat popups whose last message is over five seconds old, then either
 * lays out the remaining popups or hides them when a foreground window is reported, and stops the
 * timer once both lists are empty. Button handlers forward the popup's call id or remote info to
 * the AppCenter singleton or bring up the main form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.LanmeniaII;
using RennoZa.LanmeniaII.Common;
using RennoZa.LanmeniaII.Properties;

namespace RennoZa.LanmeniaII.PhoneCalls
{
    partial class CustomCallPopupManager
    {
        #region Properties

        PopupSettings.PopupMode mPopupMode;
        public PopupSettings.PopupMode PopupMode { get { return mPopupMode; } set { mPopupMode = value; } }

        /// <summary>
        /// While this is null, CheckCallList returns at once, so popups are never positioned and
        /// the timer keeps ticking until it is assigned.
        /// </summary>
        ILanmeniaIIGlobalAccess mGlobalAccess = null;
        public ILanmeniaIIGlobalAccess GlobalAccess { get { return mGlobalAccess; } set { mGlobalAccess = value; } }

        AppCenter mAppCenter;

        System.Windows.Forms.Form mMainForm;
        List<AppCallPopupForm> mAppCallPopupList; //app call with screen popup
        List<ChatPopupForm> mChatPopupList; //chat with screen popup
        /// <summary>
        /// A Windows Forms timer, so OnTimerTick runs on the UI thread alongside the popup
        /// handlers.
        /// </summary>
        Timer mTimer;

        /// <summary>
        /// One counter serves both popup kinds, so ids are unique across both lists; starting at -1
        /// makes the first popup's id 0.
        /// </summary>
        int m_PopupWindowId = -1;

        List<System.String> m_CallList = new List<string>();

        /// <summary>
        /// Guards the copy in updateCallList and the layout pass in CheckCallList; a Mutex is
        /// re-entrant for the thread that owns it.
        /// </summary>
        System.Threading.Mutex m_syncMtx = new System.Threading.Mutex();

        #endregion
        #region Constructor

        /// <summary>
        /// Keeps the manager from being built without a main form, which the popup handlers depend
        /// on.
        /// </summary>
        private CustomCallPopupManager()
        {
        }

        public CustomCallPopupManager(System.Windows.Forms.Form mainForm)
        {
            mMainForm = mainForm;

            mAppCenter = RennoZa.App.AppCenter.Instance;

            mAppCallPopupList = new List<AppCallPopupForm>();
            mChatPopupList = new List<ChatPopupForm>();

            // The timer is created stopped; the first show call starts it through
            // RefreshPopupPosition.
            mTimer = new Timer();
            mTimer.Interval = 500;
            mTimer.Tick += new EventHandler(OnTimerTick);            
        }
        #endregion 

        #region Methods

        #region Functions

        /// <summary>
        /// Clears and refills the existing list under the mutex rather than swapping the reference,
        /// so code holding the lock never sees a half-filled list.
        /// </summary>
        public void updateCallList(List<string> newCallList)
        {
            m_syncMtx.WaitOne();
            m_CallList.Clear();
            for (var i = 0; i < newCallList.Count; i += 1)
            {
                m_CallList.Add(newCallList[i]);
            }
            m_syncMtx.ReleaseMutex();
        }
       
        #region Show popup Methods       
        /// <summary>
        /// A popup for the same remote party is refreshed in place and uses up no new id.
        /// </summary>
        public void showAppCallPopup(AppCallInfo callInfo)
        {
            foreach (var popup in mAppCallPopupList)
            {
                if ( popup.GetRemoteInfo() == callInfo.remote_info)
                {
                    popup.showPopup(callInfo);
                    return;
                }
            }

            m_PopupWindowId++;

            AppCallPopupForm act = new AppCallPopupForm(m_PopupWindowId, callInfo);;

            act.AddCallHandler(new CallPopupEvents.PopupActionHandler(OnCallClicked));
            act.AddAnswerHandler(new CallPopupEvents.PopupActionHandler(OnAnswerClicked));
            act.AddEndCallHandler(new CallPopupEvents.PopupActionHandler(OnEndCallClicked));
            act.AddHoldHandler(new CallPopupEvents.PopupActionHandler(OnHoldClicked));
            act.AddUnHoldHandler(new CallPopupEvents.PopupActionHandler(OnUnHoldClicked));
            act.AddShowMainHandler(new CallPopupEvents.PopupActionHandler(OnShowMainClicked));
            act.ShowInTaskbar = false;

            mAppCallPopupList.Add(act);
            // The new form is not shown here; it becomes visible on the next tick, when
            // CheckCallList gives it a location.
            RefreshPopupPosition();
        }

        /// <summary>
        /// Chat popups are matched by message id; a match is updated in place and keeps its place
        /// in the stack.
        /// </summary>
        public void showChatPopup(RennoZa.Common.Chat.ChatMessage chatMessage)
        {
            foreach (var popup in mChatPopupList)
            {
                if (popup.GetMessageId() == chatMessage.Id)
                {
                    popup.UpdateMessage(chatMessage);
                    return;
                }
            }

            m_PopupWindowId++;
            ChatPopupForm act = new ChatPopupForm(m_PopupWindowId, chatMessage);

            act.AddSendMessageHandler(new CallPopupEvents.PopupActionHandler(OnSendMessageClicked));
            act.ShowInTaskbar = false;

            mChatPopupList.Add(act);
            RefreshPopupPosition();
        }
        #endregion

        #region Update and refresh

        #region Update Methods
        /// <summary>
        /// Stop then Start resets the interval, so bursts of calls postpone layout: calls at 0 ms
        /// and 300 ms give a single tick at 800 ms.
        /// </summary>
        public void RefreshPopupPosition()
        {
            if (mTimer.Enabled)
            {
                mTimer.Stop();
            }
            mTimer.Start();
        }

        public void OnTimerTick(object sender, EventArgs e)
        {
            CheckCallList();
        }
        #endregion

        public void CheckCallList()
        {
            if (mGlobalAccess == null)
            {
                return;
            }

            // Created only when something expires, so ticks with no expired chats allocate
            // nothing.
            List<int> releasedList = null;

            var i = 0;

            // Ids are collected first and closed afterward, because CloseChatPopup removes items
            // from the list being scanned.
            for (i = mChatPopupList.Count - 1; i >= 0; i -= 1)
            {
                var testMessage = mChatPopupList[i].GetLastMessage();
                if (testMessage != null)
                {
                    // A message added 6 s before the tick gives 6 > 5, so its popup is closed; a
                    // popup whose last message is null never expires here.
                    double diff = (DateTime.Now - testMessage.DateAdded).TotalSeconds; 
                    if (diff > 5)
                    {
                        if (releasedList == null)
                        {
                            releasedList = new List<int>();
                        }
                        releasedList.Add(mChatPopupList[i].GetPopupId());
                    }
                }
            }

            if (releasedList != null)
            {
                for (i = 0; i < releasedList.Count; i += 1)
                {
                    CloseChatPopup(releasedList[i]);
                }
            }

            // With nothing left the timer stops, and the next show call restarts it.
            if (mAppCallPopupList.Count <= 0 && mChatPopupList.Count <= 0)
            {
                mTimer.Stop();
                return;
            }
            var window = mGlobalAccess.ForeWindowData;

            // Popups are laid out only when the foreground data reports no form type; otherwise
            // all of them are hidden.
            if (window.FormType == RennoZa.GarsaRo.Common.EnumFormType.eftNone)
            {
                var posRect = Screen.PrimaryScreen.WorkingArea;

                // x starts at the right edge and y at the bottom of the working area; both move
                // left or up as popups are placed.
                int x = posRect.Width;
                int y = posRect.Height;
                m_syncMtx.WaitOne();
                // Call popups sit in a row along the bottom, right to left: in a 1920x1040 area,
                // two 300x200 popups land at (1620, 840) and (1320, 840).
                for (i = 0; i < mAppCallPopupList.Count; i += 1)
                {
                    var height = mAppCallPopupList[i].Height;
                    var width = mAppCallPopupList[i].Width;
                    x = x - mAppCallPopupList[i].Width;
                    mAppCallPopupList[i].Location = new System.Drawing.Point(x, y - height);
                    mAppCallPopupList[i].Visible = true;
                    mAppCallPopupList[i].Width = width;
                }
                // Chat popups form one column to the left of the last call popup, with x shifted
                // only once by the first chat's width, and stack upward from the bottom:
                // continuing the example, 250x100 chats land at (1070, 940) and (1070, 840).
                for (i = 0; i < mChatPopupList.Count; i += 1)
                {
                    var width = mChatPopupList[i].Width;
                    var height = mChatPopupList[i].Height;
                    if (i == 0)
                    {
                        x = x - mChatPopupList[i].Width;
                    }
                    y = y - mChatPopupList[i].Height;
                    mChatPopupList[i].Location = new System.Drawing.Point(x, y);
                    mChatPopupList[i].Visible = true;
                    // Writes back the width that was read before the form was moved and made
                    // visible.
                    mChatPopupList[i].Width = width;
                }
                m_syncMtx.ReleaseMutex();               
            }
            else
            {
                // The flag stays raised while popups are hidden and the foreground form is
                // activated, and is cleared at the end of the method.
                mGlobalAccess.SuspendActive = true;
                for (i = 0; i < mAppCallPopupList.Count; i += 1)
                {
                    mAppCallPopupList[i].Visible = false;
                    mAppCallPopupList[i].PopupVisible = false;
                }
                for (i = 0; i < mChatPopupList.Count; i += 1)
                {
                    mChatPopupList[i].Visible = false;
                    mChatPopupList[i].PopupVisible = false;
                }
                // Gives focus back to the foreground window so the hidden popups do not keep it.
                window.VisibleForm.Activate();
            }
 
            // Reached after both branches, so the flag is always false when the tick ends.
            if (mGlobalAccess != null)
            {
                mGlobalAccess.SuspendActive = false;
            }
        }
        #endregion
        #region Close popup Methods

        /// <summary>
        /// Closes the call popup whose call id matches. The return matters: CloseCallPopup removes
        /// from the list being enumerated, and continuing the foreach would throw.
        /// </summary>
        public void showForeCallPopup(AppCallInfo oCallInfo)
        {
            if (mAppCallPopupList.Count == 0)
            {
                return;
            }
            foreach (var act in mAppCallPopupList)
            {
                if (act.GetCallId() == oCallInfo.call_id)
                {
                    CloseCallPopup(act.GetPopupId());
                    return;
                }
            }
        }

        /// <summary>
        /// Refreshes the popup with the matching call id; if none matches, no popup is created.
        /// </summary>
        public void showBackCallPopup(AppCallInfo oCallInfo)
        {
            if (mAppCallPopupList.Count == 0)
            {
                return;
            }
            foreach (var act in mAppCallPopupList)
            {
                if (act.GetCallId() == oCallInfo.call_id)
                {
                    act.showPopup(oCallInfo);
                    return;
                }
            }
        }
        /// <summary>
        /// Walks backward so RemoveAt does not shift indices still to be visited; the restart then
        /// lets the next tick see both lists empty and stop the timer.
        /// </summary>
        public void closeAllPopup()
        {
            for (var i = mAppCallPopupList.Count - 1; i >= 0; i -= 1)
            {
                mAppCallPopupList[i].Dispose();
                mAppCallPopupList.RemoveAt(i);
            }
            for (var i = mChatPopupList.Count - 1; i >= 0; i -= 1)
            {
                mChatPopupList[i].Dispose();
                mChatPopupList.RemoveAt(i);
            }
            RefreshPopupPosition();
        }
        /// <summary>
        /// Only the first popup with the id is removed; the restart lets the next tick close the
        /// gap in the row.
        /// </summary>
        public void CloseCallPopup(int id)
        {
            for (var i = 0; i < mAppCallPopupList.Count; i += 1)
            {
                if (mAppCallPopupList[i].GetPopupId() == id)
                {
                    mAppCallPopupList[i].Dispose();
                    mAppCallPopupList.RemoveAt(i);
                    RefreshPopupPosition();
                    return;
                }
            }
        }
        /// <summary>
        /// No restart here, because this is called from inside the tick, which lays out the
        /// remaining popups in the same pass.
        /// </summary>
        public void CloseChatPopup(int id)
        {
            for (var i = 0; i < mChatPopupList.Count; i += 1)
            {
                if (mChatPopupList[i].GetPopupId() == id)
                {
                    mChatPopupList[i].Dispose();
                    mChatPopupList.RemoveAt(i);
                    return;
                }
            }
        }
        #endregion
        #region Popup actions

        /// <summary>
        /// A non-empty call id means a live call, which is answered conditionally. An empty id
        /// means a new call is placed to the remote info, and the third MakeCall argument becomes 1
        /// only when the number begins with INT_PREFIX and is longer than it: with a prefix "00",
        /// "0044…" gives 1, while "00" alone gives 0.
        /// </summary>
        void OnCallClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            if (e.GetCallId() != "")
            {
                // TopMost is set on around Activate and then off, so the main form comes to the
                // front without staying always-on-top.
                mMainForm.Visible = true;
                mMainForm.TopMost = true;
                if (mMainForm.WindowState == FormWindowState.Minimized)
                {
                    mMainForm.WindowState = FormWindowState.Normal;
                }
                mMainForm.Activate();
                mMainForm.TopMost = false;

                mAppCenter.answerCallConditionally(e.GetCallId(), false);
            }
            else
            {
                mAppCenter.addNewCallInitEntry(e.GetRemoteInfo(), e.GetContact());
                if (e.GetRemoteInfo().Length > ConfigurationSettings.Default.INT_PREFIX.Length && e.GetRemoteInfo().IndexOf(ConfigurationSettings.Default.INT_PREFIX) == 0)
                {
                    mAppCenter.MakeCall(e.GetRemoteInfo(), false, 1, false, -1);
                }
                else
                {
                    mAppCenter.MakeCall(e.GetRemoteInfo(), false, 0, false, -1);
                }
            }
        }

        /// <summary>
        /// The main form is raised even when the call id is empty; the call is answered only when
        /// there is an id.
        /// </summary>
        void OnAnswerClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            mMainForm.Visible = true;
            mMainForm.TopMost = true;
            if (mMainForm.WindowState == FormWindowState.Minimized)
            {
                mMainForm.WindowState = FormWindowState.Normal;
            }
            mMainForm.Activate();
            mMainForm.TopMost = false;

            if (e.GetCallId() != "")
            {
                mAppCenter.answerCall(e.GetCallId(), true);
            }
        }

        void OnPopupActionIgnored(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
        }

        /// <summary>
        /// Needs both global access and a contact; the message box opens with empty text.
        /// </summary>
        void OnSendMessageClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            if (mGlobalAccess == null || e.GetContact() == null)
                return;
            mGlobalAccess.vgaShowSendMessage(e.GetContact(), "");
        }

        /// <summary>
        /// The call id is passed on unchecked, unlike the answer handler.
        /// </summary>
        void OnEndCallClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            mAppCenter.EndCall(e.GetCallId(), null);
        }

        void OnHoldClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            mAppCenter.CallHold(e.GetCallId());
        }

        void OnUnHoldClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            mAppCenter.CallUnHold(e.GetCallId());
        }

        /// <summary>
        /// Restore and activate go through global access only when it is set; otherwise the form is
        /// just shown.
        /// </summary>
        void OnShowMainClicked(Object sender, CallPopupEvents.PopupActionEventArgs e)
        {
            mMainForm.Show();
            if (mGlobalAccess != null)
            {
                mGlobalAccess.vgaFormRestore();
                mGlobalAccess.vgaFormActivate();
            }
        }
        #endregion
        #endregion
        #endregion
    }
}

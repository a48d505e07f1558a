/*
 * Turns UI requests into phone-engine actions for calls tracked by string key in the calls
 * dictionary, and relays notifications to a registered notifications view on that view's form
 * thread. Most per-call methods look up the AppCallInfo record by key, call phone with the
 * record's own id field, and update flags in its currState. The volume and mute setters change a
 * record only when the engine returns 0, then report it through callStateNotify unless IsTMeeting
 * is set. Engine call-state reports are converted to AppCallInfo and either handed straight to
 * CallStateDelegate or queued on callStateQueue for CheckCallStateQueue.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


using RennoZa.App.DataTypes;
using RennoZa.App.Enums;
using RennoZa.App.Interfaces;
using RennoZa.App;
using RennoZa.Common.Logger;

using Newtonsoft.Json.Linq;


using SipEngine;

namespace RennoZa.App
{
    public partial class AppCenter : IDisposable
    {
        #region api calls

        #region Transmition settings

        /// <summary>
        /// Ends every call whose key is in callIds, one at a time through EndCall, so each gets the
        /// same local-end handling as a single hang-up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndConfCall()
        {
                foreach (string item in callIds)
                {
                    EndCall(item);
                }
        }

        /// <summary>
        /// For a tracked call, takes it out of the conference if needed, publishes a disconnected
        /// copy to listeners, then asks the engine to end it and, when UseRedCodec is set, calls
        /// AppConf.ChangeRedCodecPriority(true). For an unknown key it falls back to currCallInfo
        /// if given; with neither, nothing happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndCall(string call_id, AppCallInfo currCallInfo = null)
        {
            AppCallInfo currCall;
            if (!calls.TryGetValue(call_id, out currCall))
            {
                currCall = null;
            }
            if (currCall != null)
            {
                if (currCall.currState.IsInConference)
                {
                    ConfRemCall(call_id);
                }
                // Cleared on the tracked record before CopyTo, so the published copy also carries
                // the flag as false.
                currCall.currState.IsRemoteEnded = false;
                // Changes go into a separate copy, so the tracked record keeps its current state
                // while listeners are told the call is DISCONNECTED with status OK and the text
                // "Call ended".
                AppCallInfo currCallInfo2 = new AppCallInfo();
                currCall.CopyTo(ref currCallInfo2);
                currCallInfo2.state = pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED;
                currCallInfo2.last_status = (int)pjsip_status_code.PJSIP_SC_OK;
                currCallInfo2.last_status_text = "Call ended";

                // Listeners get the disconnected state before phone.EndCall is issued.
                CallStateDelegate(currCallInfo2);

                phone.EndCall(currCall.id);
                if (UseRedCodec)
                {
                    AppConf.ChangeRedCodecPriority(true);
                }
            }

            else if(currCallInfo != null)
            {
                // Used when the call is no longer in calls, so the view can still close its pad
                // through CallNotify_End.
                currCallInfo.needAction.hidePad = true;
                CallNotify_End(ref currCallInfo);
            }
        }

        /// <summary>
        /// Unknown keys are silently ignored; the engine is given the record's id field, not the
        /// dictionary key. CallUnHold below follows the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallHold(string call_id)
        {
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                phone.Hold(currCall.id);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallUnHold(string call_id)
        {
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                phone.UnHold(currCall.id);
            }
        }

        /// <summary>
        /// IsVideoAllowed is stored before answering, and the record's IsAutoAnswered flag is
        /// passed through to the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void answerCall(string call_id, bool withVideo)
        {
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = withVideo;
                phone.AnswerCall(currCall.id, withVideo, currCall.currState.IsAutoAnswered);
            }
        }

        /// <summary>
        /// While condThreadRunning is true, the other calls are put on hold first and a condition
        /// is queued to answer only once all of them are on hold; otherwise the call is answered at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void answerCallConditionally(string call_id, bool withVideo)
        {
            if (condThreadRunning == true)
            {
               Console.WriteLine("Ading conditional request for answerCall");
               HoldAllButOne(call_id);
               addCondition_AnswerCallWhenAllAreOnHold(call_id, withVideo);
            }
            else
            {
               answerCall(call_id, withVideo);
            }
        }


        /// <summary>
        /// Does nothing when calls or phone is null, the number is empty, or the key is unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void forwardCall(string call_id, string callNumber, int acc_id = 0, int destIndex = -1)
        {
            if (calls == null || phone == null || string.IsNullOrEmpty(callNumber))
                return;
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                // A number containing "@" goes to the engine with destination index -1. A plain
                // number, for example "1234" with destIndex -1, has its index looked up via
                // getDestIndex("1234"), which itself yields -1 when no notifications view is set.
                if (callNumber.IndexOf("@") >= 0)
                {
                    phone.ForwardCall(currCall.id, callNumber, acc_id, -1);
                }
                else
                {
                    int destIdx2 = destIndex;
                    if (destIndex == -1)
                    {
                        destIdx2 = getDestIndex(callNumber);
                    }
                    phone.ForwardCall(currCall.id, callNumber, acc_id, destIdx2);

                }
            }
        }

        /// <summary>
        /// The key character is cast to a signed byte; digits, '*' and '#' keep their character
        /// codes, for example '5' is sent as 53.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendDTMF(string call_id, char symbol)
        {
            if (calls == null || phone == null)
                return;
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                phone.SendDTMF((SByte)symbol, currCall.id);
            }
        }

        /// <summary>
        /// IsVideoAllowed is set to true before transmission starts, so the record agrees with the
        /// request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void requestStartVideo(string call_id)
        {
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = true;
                phone.StartVideoTransmition(currCall.id);
            }
        }

        /// <summary>
        /// Both the record's id and its call_id are passed to StopVideo, with false as the third
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void requestStopVideo(string call_id)
        {
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = false;
                phone.StopVideo(currCall.id, currCall.call_id, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendDeleteVoicemail(string mess_id)
        {
            phone.sendVoicemailDelete(mess_id);
        }

        /// <summary>
        /// The second argument is the tracked call's IsIncoming flag; a null, empty or unknown
        /// call_id sends false instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PauseOrResumeLocalVideo(string call_id, bool paused)
        {
            if (phone == null)
                return;
            AppCallInfo currCall;
            if (!string.IsNullOrEmpty(call_id) && calls.TryGetValue(call_id, out currCall))
            {
                phone.PauseOrResumeLocalVideoTransmit(paused, currCall.currState.IsIncoming);
            }
            else
            {
                phone.PauseOrResumeLocalVideoTransmit(paused, false);
            }
        }

        /// <summary>
        /// Only clears IsVideoAllowed on the record; the engine is not contacted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NoticeHold(string call_id)
        {
            AppCallInfo currCall;
            if (calls.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = false;
            }
        }

        /// <summary>
        /// Holds only calls that are confirmed and not already on local or remote hold. CallHold is
        /// given the record's call_id field, so a record whose call_id differs from its dictionary
        /// key is skipped silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HoldActiveCalls()
        {
            foreach(KeyValuePair<string, AppCallInfo> item in calls)
            {
                AppCallInfo currCall = item.Value;
                if (currCall.currState.IsConfirmed && !currCall.currState.IsLocalHold && !currCall.currState.IsRemoteHold)
                {
                    CallHold(currCall.call_id);
                }
            }
        }
        #endregion

        #region Transmition utilities

        /// <summary>
        /// Not a pure query: when video is busy it also asks the engine to close once video is
        /// released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsVideoBusy()
        {
            bool result = phone.IsVideoBusy();
            if (result)
            {
                phone.CloseWhenVideoReleased();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVideoQuality()
        {
            return phone.getVidQuality();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVideoFPS()
        {
            return phone.getVidFPS();
        }

        /// <summary>
        /// The engine's number gets a unit suffix, for example 512 becomes "512 Kbps".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVideoBandwidth()
        {
            return phone.getVidBandwidthInKbps().ToString() + " Kbps";
        }

        /// <summary>
        /// Counts muted calls and compares with the total, so an empty call table gives true; a
        /// null phone gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllCallsMuted()
        {
            if (phone == null)
                return false;
            int muted = 0;
            foreach (KeyValuePair<string, AppCallInfo> item in calls)
            {
                AppCallInfo currC = item.Value;
                if (currC.currState.IsMute)
                {
                    muted++;
                }
            }
            return (muted == calls.Count);
        }

        /// <summary>
        /// The mirror of AllCallsMuted: an empty table or a null phone gives true, so both methods
        /// return true when there are no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NoneCallMuted()
        {
            if (phone == null)
                return true;
            int notMuted = 0;
            foreach (KeyValuePair<string, AppCallInfo> item in calls)
            {
                AppCallInfo currC = item.Value;
                if (!currC.currState.IsMute)
                {
                    notMuted++;
                }
            }
            return (notMuted == calls.Count);
        }

        /// <summary>
        /// Muting here means setting that call's volume to 0, and unmuting sets it to 100; IsMute
        /// changes only when the engine returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMuteCaller(string call_id, bool muted)
        {
            if ((phone == null) || (calls.Count < 0) || (!calls.ContainsKey(call_id)))
                return;
            
            if (phone.SetNewCallVolLevel(calls[call_id].id, muted ? 0 : 100) == 0)
            {
                
                AppCallInfo tmpInfo = calls[call_id];
                tmpInfo.currState.IsMute = muted;
                if (!IsTMeeting)
                {
                    callStateNotify(ref tmpInfo);
                }
                
            }

        }

        /// <summary>
        /// Applies the same 0/100 volume rule to every call, skipping calls already in the
        /// requested state, and notifies per changed call unless IsTMeeting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMuteCaller(bool muted)
        {
            if (phone == null)
                return;
            
            foreach (KeyValuePair<string, AppCallInfo> item in calls)
            {
                AppCallInfo tmpInfo = item.Value;
                if (tmpInfo.currState.IsMute != muted)
                {
                    if (phone.SetNewCallVolLevel(tmpInfo.id, muted ? 0 : 100) == 0)
                    {
                        tmpInfo.currState.IsMute = muted;
                        if (!IsTMeeting)
                        {
                            callStateNotify(ref tmpInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mutes the global microphone level rather than any call, restoring AppConf.GetMicLevel()
        /// on unmute; with no calls it does nothing and no IsMute flag is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMuteAll(bool muted)
        {
            if ((phone == null) || calls.Count < 1)
                return;
            
            phone.SetMicLevel(muted ? 0 : AppConf.GetMicLevel());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDtmfType(int newType)
        {
            if (phone == null)
                return;

            phone.SetDtmfType(newType);
        }


        /// <summary>
        /// Stores Volume only when the engine accepts the level, then notifies listeners unless
        /// IsTMeeting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCallVol(string call_id, int newVol)
        {
            if ((phone == null) || (calls.Count < 0) || (!calls.ContainsKey(call_id)))
                return;
            if (phone.SetNewCallVolLevel(calls[call_id].id, newVol) == 0)
            {
                AppCallInfo tmpInfo = calls[call_id];
                tmpInfo.currState.Volume = newVol;
                if (!IsTMeeting)
                {
                    callStateNotify(ref tmpInfo);
                }
            }
        }

        /// <summary>
        /// Updates Volume on each call the engine accepts, but, unlike the single-call overload,
        /// sends no callStateNotify.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCallVol(int newVol)
        {
            if (phone == null)
                return;
            foreach (KeyValuePair<string, AppCallInfo> item in calls)
            {
                AppCallInfo tmpInfo = item.Value;
                if (phone.SetNewCallVolLevel(tmpInfo.id, newVol) == 0)
                {
                    tmpInfo.currState.Volume = newVol;
                }
            }
        }

        /// <summary>
        /// Per-call microphone level; MicVolume is stored only on a 0 return from the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCallMicVol(string call_id, int newVol)
        {
            if ((phone == null) || (calls.Count < 0) || (!calls.ContainsKey(call_id)))
                return;
            if (phone.SetNewCallMicLevel(calls[call_id].id, newVol) == 0)
            {
                calls[call_id].currState.MicVolume = newVol;
                AppCallInfo tmpInfo = calls[call_id];
                if (!IsTMeeting)
                {
                    callStateNotify(ref tmpInfo);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayResource(int res_ind)
        {
            // The index is passed through unchecked; its meaning is defined by the engine.
            phone.PlayResource(res_ind);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayResourceLevel(int newLevel)
        {
            phone.PlayResourceLevel(newLevel);
        }

        #endregion

        /// <summary>
        /// Sets or clears only the APP_PREDEF_CALL_RED bit in phone.AppPredefConf to match
        /// UseRedCodec, leaving the other bits as they are; returns early when the shared instance
        /// or its phone is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckSetInRedCodec()
        {
            if (instance == null || instance.phone == null)
                return;
            if (UseRedCodec)
            {
                phone.AppPredefConf |= EnumAppPredefConf.APP_PREDEF_CALL_RED;
            }
            else
            {
                phone.AppPredefConf &= ~EnumAppPredefConf.APP_PREDEF_CALL_RED;
            }
        }

        /// <summary>
        /// Replaces the view used by all notification methods below; each of them returns quietly
        /// while it is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setOtherNotifications(IViewOtherNotifications newOtherNotifications)
        {
            otherNotificationsView = newOtherNotifications;
        }

        /// <summary>
        /// When called off the form's thread, Control.Invoke runs AlertNotify on the thread that
        /// owns TheNotifyForm and waits for it; on that thread it calls AlertNotify directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertNotifyTHREAD()
        {
            CommonLogger.Debug("AppCente.Notifications, AlertNotifyTHREAD(): called");
            if (otherNotificationsView == null)
            {
                CommonLogger.Debug("AppCente.Notifications, AlertNotifyTHREAD(): no connector, exiting");
                return;
            }
            else
            {
                if (otherNotificationsView.TheNotifyForm.InvokeRequired)
                {
                    otherNotificationsView.TheNotifyForm.Invoke(new System.Action(this.AlertNotify));
                }
                else
                {
                    AlertNotify();
                }
            }

            CommonLogger.Debug("AppCente.Notifications, AlertNotifyTHREAD(): finished");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertNotify()
        {
            if (otherNotificationsView != null)
            {
                otherNotificationsView.Alert();
            }
        }

        /// <summary>
        /// Same marshalling pattern as AlertNotifyTHREAD, for the notice given before the stack
        /// starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeforeInitStackNotifyTHREAD()
        {
            if (otherNotificationsView == null)
                return;

            if (otherNotificationsView.TheNotifyForm.InvokeRequired)
            {
                otherNotificationsView.TheNotifyForm.Invoke(new System.Action(this.BeforeInitStackNotify));
            }
            else
            {
                BeforeInitStackNotify();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeforeInitStackNotify()
        {
            if (otherNotificationsView != null)         
            {
                otherNotificationsView.BeforeInitStack();
            }
        }

        /// <summary>
        /// videoPort travels as the Invoke argument, so the marshalled call receives the same
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AviAnswerEndedTHREAD(bool videoPort)
        {
            if (otherNotificationsView == null)
                return;

            if (otherNotificationsView.TheNotifyForm.InvokeRequired)
            {
                otherNotificationsView.TheNotifyForm.Invoke(new Action<bool>(AviAnswerEnded), videoPort);
            }
            else
            {
                AviAnswerEnded(videoPort);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AviAnswerEnded(bool videoPort)
        {
            if (otherNotificationsView != null)
            {
                otherNotificationsView.AviAnswerEnded(videoPort);
            }
        }

        /// <summary>
        /// No thread marshalling here, so the view method runs on the caller's thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WelcomeVideoListChangedNotify()
        {
            if (otherNotificationsView != null)
            {
                otherNotificationsView.WelcomeVideoListChanged();
            }
        }

        /// <summary>
        /// Invokes the view's own LongProcessInfoStart directly with the three arguments instead of
        /// going through a wrapper on this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LongInfoStartTHREAD(int newId, string newMess, Control newOwner)
        {
            if (otherNotificationsView == null)
                return;
            if (otherNotificationsView.TheNotifyForm.InvokeRequired)
            {
                otherNotificationsView.TheNotifyForm.Invoke(new Action<int, string, Control>(otherNotificationsView.LongProcessInfoStart), newId, newMess, newOwner);
            }
            else
            {
                otherNotificationsView.LongProcessInfoStart(newId, newMess, newOwner);
            }
        }

        /// <summary>
        /// The id given here is the one LongInfoEnd must later pass to close the same message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LongInfoStart(int newId, string newMess, Control newOwner)
        {
            LongInfoStartTHREAD(newId, newMess, newOwner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LongInfoEndTHREAD(int newId)
        {
            if (otherNotificationsView == null)
                return;

            if (otherNotificationsView.TheNotifyForm.InvokeRequired)
            {
                otherNotificationsView.TheNotifyForm.Invoke(new Action<int>(otherNotificationsView.LongProcessInfoEnd), newId);
            }
            else
            {
                otherNotificationsView.LongProcessInfoEnd(newId);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LongInfoEnd(int newId)
        {
            LongInfoEndTHREAD(newId);
        }

        /// <summary>
        /// Returns -1 when no notifications view is set; forwardCall passes whatever comes back to
        /// the engine, including -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getDestIndex(string newAddress)
        {
            if (otherNotificationsView == null)
                return -1;
            return otherNotificationsView.GetDestIndex(newAddress);
        }

        #endregion

        #region api calls responses

        /// <summary>
        /// Returns the live dictionary, so changes made by callers affect every method here.
        /// </summary>
        public Dictionary<string, AppCallInfo> CiTable
        {
            get { return calls; }
        }
        /// <summary>
        /// The setter replaces the list that EndConfCall walks.
        /// </summary>
        public List<string> ConfTable
        {
            get { return callIds; }
            set { callIds = value; }
        }

        /// <summary>
        /// Adding a listener that is already registered has no effect, so each view is held once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addCallStateListener(IViewCallState newCallState)
        {
            if (!callStateViews.Contains(newCallState))
            {
                callStateViews.Add(newCallState);
            }
        }

        /// <summary>
        /// Builds a fresh AppCallInfo for every report, so engine data never shares a record with
        /// the calls table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AppCallInfo convertPjsuaInfoToApp(PjsuaCallInfo newPjsuaCallInfo)
        {
            AppCallInfo tmpData = new AppCallInfo();
            AppCallInfo.copyAppCallInfo(newPjsuaCallInfo, ref tmpData);
            return tmpData;
        }

        /// <summary>
        /// Synchronous path: the converted report goes straight to CallStateDelegate on the calling
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void callStateDelegate(PjsuaCallInfo newPjsuaCallInfo)
        {
            CommonLogger.Debug("AppCente.CallState, CallStateDelegate(PjsuaCallInfo newPjsuaCallInfo): called");
            AppCallInfo tmpData = convertPjsuaInfoToApp(newPjsuaCallInfo);
            CallStateDelegate(tmpData);
        }
        /// <summary>
        /// Queued path: the report is wrapped as a callChange request and enqueued, then
        /// CheckCallStateQueue(true) is called to process the queue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CallState(PjsuaCallInfo newPjsuaCallInfo)
        {
            CommonLogger.Debug("AppCente.CallState, CallStateDelegate(PjsuaCallInfo newPjsuaCallInfo): called");
            AppCallInfo tmpData = convertPjsuaInfoToApp(newPjsuaCallInfo);
            CallStateQueueDef newReq = new CallStateQueueDef(CallStateQueueReq.callChange, tmpData);
            // The queue object itself is the lock, so other code touching callStateQueue has to
            // lock on it as well.
            lock (callStateQueue) callStateQueue.Enqueue(newReq);
            CheckCallStateQueue(true);
        }

        #endregion
    }
}

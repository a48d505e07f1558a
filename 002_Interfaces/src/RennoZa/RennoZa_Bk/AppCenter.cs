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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndConfCall()
        {
                foreach (string item in KNJHKGFLGNPBKNCOKNEKHBICBFFALGHCKIKB)
                {
                    EndCall(item);
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndCall(string call_id, AppCallInfo currCallInfo = null)
        {
            AppCallInfo currCall;
            if (!OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                currCall = null;
            }
            if (currCall != null)
            {
                if (currCall.currState.IsInConference)
                {
                    ConfRemCall(call_id);
                }
                currCall.currState.IsRemoteEnded = false;
                AppCallInfo currCallInfo2 = new AppCallInfo();
                currCall.CopyTo(ref currCallInfo2);
                currCallInfo2.state = pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED;
                currCallInfo2.last_status = (int)pjsip_status_code.PJSIP_SC_OK;
                currCallInfo2.last_status_text = "Call ended";

                CallStateDelegate(currCallInfo2);

                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.EndCall(currCall.id);
                if (FNDOKBACMANOKGHFKMLKCFAMLHMBBFNPNMHF)
                {
                    AppConf.ChangeRedCodecPriority(true);
                }
            }

            else if(currCallInfo != null)
            {
                currCallInfo.needAction.hidePad = true;
                CallNotify_End(ref currCallInfo);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallHold(string call_id)
        {
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.Hold(currCall.id);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallUnHold(string call_id)
        {
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.UnHold(currCall.id);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void answerCall(string call_id, bool withVideo)
        {
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = withVideo;
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.AnswerCall(currCall.id, withVideo, currCall.currState.IsAutoAnswered);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void answerCallConditionally(string call_id, bool withVideo)
        {
            if (ONHLIEBECILPMFIJKGFKMDNLJCLLLICHCJFF == true)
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


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void forwardCall(string call_id, string callNumber, int acc_id = 0, int destIndex = -1)
        {
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO == null || PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null || string.IsNullOrEmpty(callNumber))
                return;
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                if (callNumber.IndexOf("@") >= 0)
                {
                    PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.ForwardCall(currCall.id, callNumber, acc_id, -1);
                }
                else
                {
                    int destIdx2 = destIndex;
                    if (destIndex == -1)
                    {
                        destIdx2 = getDestIndex(callNumber);
                    }
                    PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.ForwardCall(currCall.id, callNumber, acc_id, destIdx2);

                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sendDTMF(string call_id, char symbol)
        {
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO == null || PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return;
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SendDTMF((SByte)symbol, currCall.id);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void requestStartVideo(string call_id)
        {
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = true;
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.StartVideoTransmition(currCall.id);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void requestStopVideo(string call_id)
        {
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = false;
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.StopVideo(currCall.id, currCall.call_id, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendDeleteVoicemail(string mess_id)
        {
            PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.sendVoicemailDelete(mess_id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PauseOrResumeLocalVideo(string call_id, bool paused)
        {
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return;
            AppCallInfo currCall;
            if (!string.IsNullOrEmpty(call_id) && OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.PauseOrResumeLocalVideoTransmit(paused, currCall.currState.IsIncoming);
            }
            else
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.PauseOrResumeLocalVideoTransmit(paused, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NoticeHold(string call_id)
        {
            AppCallInfo currCall;
            if (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.TryGetValue(call_id, out currCall))
            {
                currCall.currState.IsVideoAllowed = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HoldActiveCalls()
        {
            foreach(KeyValuePair<string, AppCallInfo> item in OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsVideoBusy()
        {
            bool result = PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.IsVideoBusy();
            if (result)
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.CloseWhenVideoReleased();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVideoQuality()
        {
            return PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.getVidQuality();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVideoFPS()
        {
            return PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.getVidFPS();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetVideoBandwidth()
        {
            return PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.getVidBandwidthInKbps().ToString() + " Kbps";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllCallsMuted()
        {
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return false;
            int muted = 0;
            foreach (KeyValuePair<string, AppCallInfo> item in OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO)
            {
                AppCallInfo currC = item.Value;
                if (currC.currState.IsMute)
                {
                    muted++;
                }
            }
            return (muted == OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.Count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NoneCallMuted()
        {
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return true;
            int notMuted = 0;
            foreach (KeyValuePair<string, AppCallInfo> item in OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO)
            {
                AppCallInfo currC = item.Value;
                if (!currC.currState.IsMute)
                {
                    notMuted++;
                }
            }
            return (notMuted == OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.Count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMuteCaller(string call_id, bool muted)
        {
            if ((PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null) || (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.Count < 0) || (!OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.ContainsKey(call_id)))
                return;
            
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetNewCallVolLevel(OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id].id, muted ? 0 : 100) == 0)
            {
                
                AppCallInfo tmpInfo = OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id];
                tmpInfo.currState.IsMute = muted;
                if (!IsTMeeting)
                {
                    callStateNotify(ref tmpInfo);
                }
                
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMuteCaller(bool muted)
        {
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return;
            
            foreach (KeyValuePair<string, AppCallInfo> item in OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO)
            {
                AppCallInfo tmpInfo = item.Value;
                if (tmpInfo.currState.IsMute != muted)
                {
                    if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetNewCallVolLevel(tmpInfo.id, muted ? 0 : 100) == 0)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMuteAll(bool muted)
        {
            if ((PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null) || OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.Count < 1)
                return;
            
            PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetMicLevel(muted ? 0 : AppConf.GetMicLevel());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDtmfType(int newType)
        {
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return;

            PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetDtmfType(newType);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCallVol(string call_id, int newVol)
        {
            if ((PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null) || (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.Count < 0) || (!OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.ContainsKey(call_id)))
                return;
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetNewCallVolLevel(OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id].id, newVol) == 0)
            {
                AppCallInfo tmpInfo = OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id];
                tmpInfo.currState.Volume = newVol;
                if (!IsTMeeting)
                {
                    callStateNotify(ref tmpInfo);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCallVol(int newVol)
        {
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return;
            foreach (KeyValuePair<string, AppCallInfo> item in OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO)
            {
                AppCallInfo tmpInfo = item.Value;
                if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetNewCallVolLevel(tmpInfo.id, newVol) == 0)
                {
                    tmpInfo.currState.Volume = newVol;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCallMicVol(string call_id, int newVol)
        {
            if ((PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null) || (OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.Count < 0) || (!OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO.ContainsKey(call_id)))
                return;
            if (PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.SetNewCallMicLevel(OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id].id, newVol) == 0)
            {
                OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id].currState.MicVolume = newVol;
                AppCallInfo tmpInfo = OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO[call_id];
                if (!IsTMeeting)
                {
                    callStateNotify(ref tmpInfo);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayResource(int res_ind)
        {
            PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.PlayResource(res_ind);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayResourceLevel(int newLevel)
        {
            PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.PlayResourceLevel(newLevel);
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckSetInRedCodec()
        {
            if (DGLBIDPBJGPBNCPBELEKHLMMKHLLJEBEHBJP == null || DGLBIDPBJGPBNCPBELEKHLMMKHLLJEBEHBJP.PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI == null)
                return;
            if (FNDOKBACMANOKGHFKMLKCFAMLHMBBFNPNMHF)
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.AppPredefConf |= EnumAppPredefConf.APP_PREDEF_CALL_RED;
            }
            else
            {
                PGGOJJEIPGLFBJAGOGAHLDBDIAHFLCBHJGDI.AppPredefConf &= ~EnumAppPredefConf.APP_PREDEF_CALL_RED;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setOtherNotifications(IViewOtherNotifications newOtherNotifications)
        {
            FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM = newOtherNotifications;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertNotifyTHREAD()
        {
            CommonLogger.Debug("AppCente.Notifications, AlertNotifyTHREAD(): called");
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM == null)
            {
                CommonLogger.Debug("AppCente.Notifications, AlertNotifyTHREAD(): no connector, exiting");
                return;
            }
            else
            {
                if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.InvokeRequired)
                {
                    FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.Invoke(new System.Action(this.AlertNotify));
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
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM != null)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.Alert();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeforeInitStackNotifyTHREAD()
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM == null)
                return;

            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.InvokeRequired)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.Invoke(new System.Action(this.BeforeInitStackNotify));
            }
            else
            {
                BeforeInitStackNotify();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeforeInitStackNotify()
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM != null)         
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.BeforeInitStack();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AviAnswerEndedTHREAD(bool videoPort)
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM == null)
                return;

            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.InvokeRequired)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.Invoke(new Action<bool>(AviAnswerEnded), videoPort);
            }
            else
            {
                AviAnswerEnded(videoPort);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AviAnswerEnded(bool videoPort)
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM != null)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.AviAnswerEnded(videoPort);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WelcomeVideoListChangedNotify()
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM != null)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.WelcomeVideoListChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LongInfoStartTHREAD(int newId, string newMess, Control newOwner)
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM == null)
                return;
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.InvokeRequired)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.Invoke(new Action<int, string, Control>(FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.LongProcessInfoStart), newId, newMess, newOwner);
            }
            else
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.LongProcessInfoStart(newId, newMess, newOwner);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LongInfoStart(int newId, string newMess, Control newOwner)
        {
            LongInfoStartTHREAD(newId, newMess, newOwner);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LongInfoEndTHREAD(int newId)
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM == null)
                return;

            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.InvokeRequired)
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.TheNotifyForm.Invoke(new Action<int>(FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.LongProcessInfoEnd), newId);
            }
            else
            {
                FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.LongProcessInfoEnd(newId);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LongInfoEnd(int newId)
        {
            LongInfoEndTHREAD(newId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getDestIndex(string newAddress)
        {
            if (FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM == null)
                return -1;
            return FNFBHEHHLECOEIPNGHLJAICFKDNKNOKDGKCM.GetDestIndex(newAddress);
        }

        #endregion

        #region api calls responses

        public Dictionary<string, AppCallInfo> CiTable
        {
            get { return OCKCJDJMFANOKAAPPLHENCKEHHLIIAHIDBIO; }
        }
        public List<string> ConfTable
        {
            get { return KNJHKGFLGNPBKNCOKNEKHBICBFFALGHCKIKB; }
            set { KNJHKGFLGNPBKNCOKNEKHBICBFFALGHCKIKB = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addCallStateListener(IViewCallState newCallState)
        {
            if (!LFBEFIFCIPHDDDEOEAMMCKEKJJCLELNPALAO.Contains(newCallState))
            {
                LFBEFIFCIPHDDDEOEAMMCKEKJJCLELNPALAO.Add(newCallState);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private AppCallInfo convertPjsuaInfoToApp(PjsuaCallInfo newPjsuaCallInfo)
        {
            AppCallInfo tmpData = new AppCallInfo();
            AppCallInfo.copyAppCallInfo(newPjsuaCallInfo, ref tmpData);
            return tmpData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void callStateDelegate(PjsuaCallInfo newPjsuaCallInfo)
        {
            CommonLogger.Debug("AppCente.CallState, CallStateDelegate(PjsuaCallInfo newPjsuaCallInfo): called");
            AppCallInfo tmpData = convertPjsuaInfoToApp(newPjsuaCallInfo);
            CallStateDelegate(tmpData);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CallState(PjsuaCallInfo newPjsuaCallInfo)
        {
            CommonLogger.Debug("AppCente.CallState, CallStateDelegate(PjsuaCallInfo newPjsuaCallInfo): called");
            AppCallInfo tmpData = convertPjsuaInfoToApp(newPjsuaCallInfo);
            CallStateQueueDef newReq = new CallStateQueueDef(CallStateQueueReq.callChange, tmpData);
            lock (MPIJNMLPHBPLPPPCDPEGFOPFHKJDMMIEHBPP) MPIJNMLPHBPLPPPCDPEGFOPFHKJDMMIEHBPP.Enqueue(newReq);
            CheckCallStateQueue(true);
        }

        #endregion
    }
}

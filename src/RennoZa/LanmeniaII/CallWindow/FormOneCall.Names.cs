// The call window (also FormDetachedCall: a call detached from the main window's call screen) under the member names
// the call screen calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.Common.Chat;

namespace RennoZa.LanmeniaII.CallWindow
{
    partial class FormOneCall
    {
        /// <summary> the window's close / attach button hands the window back to the call screen </summary>
        public Action<FormOneCall> OnAttach { get { return pxClsWantClose; } set { pxClsWantClose = value; } }

        public void SetGlobalAccess(ILanmeniaIIGlobalAccess access) { ILanmeniaIIAccess = access; }
        public void SetServiceAccess(WebServiceAccess access) { RennoZaComponentsAccess = access; }

        public bool OwnsCall(string callId) { return ContainsCall(callId); }
        public bool UpdateCall(AppCallInfo callInfo) { return updateCallInfo(callInfo); }
        public bool TryHandleCall(AppCallInfo callInfo) { return HandleOneCall(callInfo); }
        public void AddCall(AppCallInfo callInfo) { UIAddOneCall(callInfo); }
        public void RemoveCall(string callId) { UIRemoveOneCall(callId); }
        public void RefreshCalls() { rescanCalls(); }
        public Dictionary<string, AppCallInfo> GetConferenceCalls() { return pnlConferenceCalls; }

        /// <summary> the window's (first) call, else the call that ended last </summary>
        public AppCallInfo GetCall() { return pnlCalls.Count > 0 ? pnlCalls.Values.First() : ActiveCallInfo; }

        public void ConnectVideoAction(ConnectVideoData data, bool realConnect) { ConnectVideo(data, realConnect); }
        public ConnectVideoData DisconnectVideoAction(DisconnectVideoData data, bool realDisconnect) { return DisconnectVideo(data, realDisconnect); }
        public Control GetVideoControl() { return GetVideoParent(); }
        public IntPtr GetVideoHandle() { return pnlConfVideo.VidList != null && pnlConfVideo.VidList.Count > 0 ? pnlConfVideo.VidList.Values.First().vid : IntPtr.Zero; }
        public void AskVideo(AppCallInfo callInfo) { ShowAskVideo(callInfo); }

        public bool AddChatMessage(ChatMessage message, bool show) { return pnlCallControls.AddChatMessage(message, show); }
        public void UpdateChatMessage(ChatMessage message) { pnlCallControls.UpdateChatMessage(message); }
        public void UpdateChatMessageProgress(ChatMessage message, double progress) { pnlCallControls.UpdateChatMessageProgress(message, progress); }
        public void UpdateComposing(string address, bool typing) { pnlCallControls.UpdateComposing(address, typing); }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.App.Interfaces;
using RennoZa.Common.Chat;
using RennoZa.LanmeniaII.CommClientSplitViewPanel;

namespace RennoZa.GarsaRo.CallViews
{
    /// <summary>
    /// The call panel that the main window shows in its right half while calls run: the active/held/conference call
    /// screen (PanelCallSplitView) under the names the window's call-state code uses.
    /// </summary>
    internal class MainCallView : PanelCallSplitView
    {
        /// <summary>The window that gets the call states; it is also the web API client the call screen asks for rates.</summary>
        public void SetCallStateHandler(IViewCallState handler)
        {
            if (handler is WebServiceAccess webApi)
                SetServiceAccess(webApi);
        }

        public void InitializeView() => InitializeVideoLists();

        // shown over whatever else the right half holds
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                BringToFront();
        }

        /// <summary>Shows the call's new state (an ended call leaves the panel, or goes to the detached window that shows
        /// it); true while the panel has calls.</summary>
        public bool UpdateCallInfo(AppCallInfo call) => call.currState.IsEnded && !DetachedForms.Any(f => f.OwnsCall(call.call_id)) ? RemoveCall(call.call_id) : UpdateCall(call);

        public void RefreshView() => RefreshCalls();

        /// <summary>The call screen asks the user itself when the call info asks for video.</summary>
        public void AskForIncomingVideo(AppCallInfo call) => UpdateCall(call);

        public void ClearAllViews() => CloseAllCalls();

        public bool HasCalls() => Calls.Count > 0;

        public List<FormDetachedCall> CallForms => DetachedForms;

        /// <summary>A chat message from the contact of a call shows in the call's chat; true when it did.</summary>
        public bool ActiveCallTheContact(ChatMessage message, bool isNew) => AddChatMessage(message, isNew);

        /// <summary>The call screen has no typing indicator.</summary>
        public void TypingStateChanged(string login, bool typing) { }

        public void ChatMessageUpdated(ChatMessage message) => UpdateChatMessage(message);

        public Control getPreviewOwner() => GetVideoControl();

        public IntPtr getPreviewHandle() => GetVideoControl() != null ? GetVideoControl().Handle : IntPtr.Zero;

        public bool isVideoInCall() => Calls.Values.Any(c => c.currState.IsActiveVideo);
    }
}

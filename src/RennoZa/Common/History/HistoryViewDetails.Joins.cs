using System;
using RennoZa.Common.GlobalAccess;

namespace RennoZa.Common.History
{
    // The recents and voicemail engines hand the main window to their details view as an IGlobalAccessHolder (its header
    // deletes and calls through it). The view makes its window when it is placed, on the window's thread: its updater
    // thread asks InvokeRequired, which under Mono is true only for a control that has a window of its own.
    internal partial class HistoryViewDetails : IGlobalAccessHolder
    {
        ILanmeniaIIGlobalAccess IGlobalAccessHolder.LanmeniaIIGlobalAccess { get => VippieIIGlobalAccess; set => VippieIIGlobalAccess = value; }
        ILanmeniaIIWebApiClient IGlobalAccessHolder.LanmeniaIIWebApi { get => VippieIIWebApi; set => VippieIIWebApi = value; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && !IsHandleCreated) CreateHandle();
        }
    }
}

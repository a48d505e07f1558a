namespace MessageViews
{
    // The chat engine hands the main window's access object and web API client to views that hold them (IGlobalAccessHolder):
    // the conversation view takes them under its VippieII names.
    partial class MessageViewDetails : RennoZa.Common.GlobalAccess.IGlobalAccessHolder
    {
        public ILanmeniaIIGlobalAccess LanmeniaIIGlobalAccess { get { return VippieIIGlobalAccess; } set { VippieIIGlobalAccess = value; } }
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient LanmeniaIIWebApi { get { return VippieIIWebApi; } set { VippieIIWebApi = value; } }

        // The view's updates run on a thread of their own and hand over to the UI thread when InvokeRequired says so. .NET
        // asks the nearest parent with a window; Mono only the view itself: the view makes its window when it is placed, so
        // that its controls are made on the UI thread (made on the update thread they would get no mouse input under Mono).
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && !IsHandleCreated)
                CreateHandle();
        }
    }
}

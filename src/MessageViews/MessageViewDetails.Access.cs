namespace MessageViews
{
    // The chat engine hands the main window's access object and web API client to views that hold them (IGlobalAccessHolder):
    // the conversation view takes them under its VippieII names.
    partial class MessageViewDetails : RennoZa.Common.GlobalAccess.IGlobalAccessHolder
    {
        public ILanmeniaIIGlobalAccess LanmeniaIIGlobalAccess { get { return VippieIIGlobalAccess; } set { VippieIIGlobalAccess = value; } }
        public RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient LanmeniaIIWebApi { get { return VippieIIWebApi; } set { VippieIIWebApi = value; } }
    }
}

using RennoZa.GarsaRo.Contacts;

namespace RennoZa.LanmeniaII.Contacts
{
    /// <summary>
    /// The contact row (ContactDisplayInList) uses this menu as PanelMenu (global alias), with these property names.
    /// A contact without a profile cannot be called for free: the menu then shows its paid call, paid chat and invite buttons.
    /// </summary>
    internal partial class ContactDisplayInListMenu
    {
        public requestActionDelegate MakeCallAction
        {
            get { return GetRequestCallAudio(); }
            set { SetRequestCallAudio(value); }
        }

        public requestActionDelegate MakeVideoCallAction
        {
            get { return GetRequestCallVideo(); }
            set { SetRequestCallVideo(value); }
        }

        public requestActionDelegate SendMessageAction
        {
            get { return GetRequestShowChat(); }
            set { SetRequestShowChat(value); }
        }

        public requestActionDelegate InviteAction
        {
            get { return GetRequestInvite(); }
            set { SetRequestInvite(value); }
        }

        public bool IsCallButtonHidden
        {
            get { return GetPaidMode(); }
            set { SetPaidMode(value); }
        }
    }
}

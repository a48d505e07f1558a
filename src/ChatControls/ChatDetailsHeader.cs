using System;
using System.Drawing;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;
using RennoZa.Common.GlobalAccess;
using RennoZa.GarsaRo.Common;

namespace ChatControls
{
    /// <summary>
    /// The details header (contact, avatar, state, actions) in its chat mode, as the conversation view sets it up.
    /// </summary>
    internal class ChatDetailsHeader : SipExtension.PanelDetailsCommonHeader
    {
        private ILanmeniaIIWebApiClient webApi;
        private bool showActions = true;

        public ChatDetailsHeader()
        {
            DeleteClicked += (s, e) => DeleteChatClick?.Invoke(this, e);
        }

        public event EventHandler DeleteChatClick;

        public EnumDetailsHeaderType DisplayModeDefault
        {
            get { return HeaderDetailType; }
            set { HeaderDetailType = value; }
        }

        public Contact GetContact() { return Contact; }

        public void SetContact(Contact value)
        {
            NoContactMode = value == null;
            Contact = value;
        }

        public void SetEditMode(bool value) { EditMode = value; }
        public void SetHeaderImage(Image value) { BackgroundImage = value; }
        public void SetTitleText(string value) { NoContactState = value ?? ""; }
        public void SetSubtitleText(string value) { NoContactComment = value ?? ""; }
        public bool GetShowActions() { return showActions; }
        public void SetShowActions(bool value) { showActions = value; }
        public void SetAvatar(Image value) { NoContactAvatar = value == null ? null : new Bitmap(value); }
        public void SetGlobalAccess(IGarsaRoGlobalAccess value) { VippieIIGlobalAccess = value; }
        public ILanmeniaIIWebApiClient GetWebApi() { return webApi; }
        public void SetWebApi(ILanmeniaIIWebApiClient value) { webApi = value; }
    }
}

using System;
using RennoZa.GarsaRo.Common;
using RennoZa.Common.GlobalAccess;

namespace RennoZa.LanmeniaII.Controls
{
    // The input bar under the names the conversation view (PanelMessageOperator) uses for it: PanelBottomMenu.
    partial class MessageDetailsMenu
    {
        private bool highlighted;
        private ILanmeniaIIWebApiClient phoneOSLP;

        public event EventHandler SendClicked { add { SendClick += value; } remove { SendClick -= value; } }
        public event EventHandler AttachClicked { add { FromFileClick += value; } remove { FromFileClick -= value; } }
        public event EventHandler PhotoClicked { add { PhotoClick += value; } remove { PhotoClick -= value; } }
        public event EventHandler VoiceClicked { add { VoiceClick += value; } remove { VoiceClick -= value; } }
        public event EventHandler VideoClicked { add { MovieClick += value; } remove { MovieClick -= value; } }
        public event EventHandler EmoticonsClicked { add { EmoticonsClick += value; } remove { EmoticonsClick -= value; } }
        public event EventHandler TextFocused { add { UserActivity += value; } remove { UserActivity -= value; } }
        public event EventHandler TypingChanged { add { Typing += value; } remove { Typing -= value; } }

        public string GetText() { return GetMessageText(); }
        public void SetText(string value) { SetMessageText(value); }
        public void InsertText(string value) { AppendMessage(value); }

        /// <summary>Opens or closes the slide-out attachment menu.</summary>
        public void SetAttachment(bool value) { SetMenuOpen(value); }
        public void SetAttachmentsEnabled(bool value) { SetMenuEnabled(value); }

        /// <summary>A conversation over the phone network: paid text only, no attachments.</summary>
        public void SetBlocked(bool value) { SetPaidMode(value); }

        /// <summary>The phone number the paid text goes to: its cost is shown.</summary>
        public void SomethingIsThere(string number) { SetNumber(number); }

        public void SetEmbedded(bool value) { SetCompactPaidPanel(value); }
        public void SetCollapsedHeight(int value) { SetHeightNormal(value); }
        public void SetExpandedHeight(int value) { SetHeightPaid(value); }
        public bool GetHighlighted() { return highlighted; }
        public void SetHighlighted(bool value) { highlighted = value; }
        public void SetOSLP_Info(IGarsaRoGlobalAccess value) { SetGlobalAccess(value); }
        public ILanmeniaIIWebApiClient GetPhoneOSLP() { return phoneOSLP; }
        public void SetPhoneOSLP(ILanmeniaIIWebApiClient value) { phoneOSLP = value; }
    }
}

using System;
using RennoZa.Common.Contacts;

namespace CallPopUps
{
    /// <summary>The new-message popup was clicked: which popup, the message's id, its contact and a note.</summary>
    internal class PopUpMessageEventArgs : EventArgs
    {
        public PopUpMessageEventArgs(int number, string sipUrl, Contact contact, string text)
        {
            Number = number;
            SipUrl = sipUrl;
            Contact = contact;
            Text = text;
        }

        public int Number { get; private set; }
        public string SipUrl { get; private set; }
        public Contact Contact { get; private set; }
        public string Text { get; private set; }
    }

    internal delegate void PopUpMessageClicked(object sender, PopUpMessageEventArgs e);
}

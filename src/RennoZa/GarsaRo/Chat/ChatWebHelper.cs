/*
 * Turns calls from COM clients into .NET events. The two click methods check the message id: the
 * id "f_more" is routed to MoreClicked or dropped, and any other id raises the matching message
 * event with the id and text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace RennoZa.GarsaRo.Chat
{
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public class ChatWebHelper
    {
        public EventHandler MoreClicked;
        public EventHandler<MessageClickedEventArgs> MessageRightClicked;
        public EventHandler<MessageClickedEventArgs> MessageLeftClicked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void rightClicked(string messId, string txt)
        {
            // The method returns only when both values are empty, so a call with just one of them
            // empty still raises an event carrying that empty value.
            if (String.IsNullOrEmpty(messId) && String.IsNullOrEmpty(txt))
                return;

            // Right-clicks with the "f_more" id fire nothing.
            if (messId != "f_more" && MessageRightClicked != null)
            {
                MessageRightClicked(this, new MessageClickedEventArgs(messId, txt));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void leftClicked(string messId, string txt)
        {
            if (String.IsNullOrEmpty(messId) && String.IsNullOrEmpty(txt))
                return;
            
            // For example, leftClicked("f_more", "x") raises MoreClicked with empty EventArgs, and
            // the text "x" is discarded.
            if (messId != "f_more")
            {         
                if (MessageLeftClicked != null)
                {
                    MessageLeftClicked(this, new MessageClickedEventArgs(messId, txt));
                }
            }
            else
            {
                if (MoreClicked != null)
                    MoreClicked(this, new EventArgs());
            }
            return;
        }

    }

    /// <summary>
    /// Read-only carrier that keeps the id and text exactly as given, null included.
    /// </summary>
    public class MessageClickedEventArgs : EventArgs
    {
        private string messId;
        private string messText;

        public string MessID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.messId; }
        }

        public string MessTxt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.messText; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageClickedEventArgs(string messID, string messTxt)
        {
            messId = messID;
            messText = messTxt;

        }
    }
}

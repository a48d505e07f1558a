/*
 * Gives item engines and views one entry point to main-window actions: placing audio or video
 * calls, opening chat, recent or contact views, detached chats, deleting a contact's history, chat
 * and voicemails, reading balance and account id, and getting the camera preview owner and handle.
 */
using System;
using System.Windows.Forms;
using RennoZa.Common.Enumerations;
using RennoZa.Common.Contacts;

namespace RennoZa.Common.Interfaces
{
    /// <summary>
    /// Contains methods for interaction with main view 
    /// </summary>
    public interface IGlobalAccess
    {
        bool vgaCheckContactExists(string sipID);
        bool vgaCallContactAudio(Contact contact, bool AddToConf);
        bool vgaCallContactVideo(Contact contact, bool AddToConf);
        bool vgaShowSendMessage(Contact contact, string address);
        bool vgaShowRecent(Contact contact);
        bool vgaShowContact(Contact contact);
        bool vgaShowContactAdd(Contact contact);
        bool vgaShowMainConversationView();
        void vgaHideSelectContactList();

        void vgaStartDetachedChat(Contact newContact);
        bool vgaCheckDetachedChat(Contact newContact);

        double vgaCurrentBalance { get; }
        int vgaCurrentAccountID { get; }

        Control vgaGetPreviewOwner();

        IntPtr vgaGetPreview();

        bool vgaIsVideoInCall();

        void vgaDeleteContact(string itemID);
        void vgaDeleteHistoryWithContact(string itemID);
        void vgaDeleteChatWithContact(string itemID);
        void vgaDeleteVoicemailsWithContact(string itemID);

        bool vgaCheckVoicemailCall(string itemID);
        void vgaEndVoicemailCall(string itemID);

        /// <summary>
        /// Callers pass one handler for the OK click and one for cancel; vgaHideGlobalConfirmation
        /// is the matching call to take the confirmation down.
        /// </summary>
        bool vgaShowGlobalConfirmation(string l1, string l2, EventHandler okClicked, EventHandler cancelCliced);
        void vgaHideGlobalConfirmation();
    }
}

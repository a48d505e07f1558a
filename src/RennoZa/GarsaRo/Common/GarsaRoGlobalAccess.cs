/*
 * Extends the shared main-view access contract with actions specific to this UI: window activation
 * and restore, invitation and contact-picking popups, file transfer status checks by message id,
 * file sending, cost lookups for calls and messages, typing notices, and folder and file name
 * building by FolderType. Enumerations alongside it name the selection place, the details header
 * and the form kind. The dragged contact is held in a settable property.
 */
using System;
using System.Windows.Forms;

using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;
using RennoZa.Common.History;
using RennoZa.Common.Interfaces;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.GarsaRo.Callpad;
using RennoZa.GarsaRo.Chat.Helpers;
using RennoZa.GarsaRo.Menus;
using RennoZa.GarsaRo.Contacts;
using RennoZa.GarsaRo.WebApi;

namespace RennoZa.GarsaRo.Common
{
    public enum EnumSelectPlace
    { 
        espNone, espChat        
    }

    public enum EnumDetailsHeaderType
    {
        edhtUndefined,
        edhtContact,
        edhtChat,
        edhtHistory,
        edhtVoicemail
    }

    public enum EnumFormType
    {
        eftNone,
        eftMain,
        eftCall,
        eftChat
    }

    public interface IGarsaRoGlobalAccess : IGlobalAccess
    {
        FormVisibilityConnector ForeWindowData { get; }

        bool IsActive { get; set; }
        bool SuspendActive { get; set; }

        bool checkFileDownloading(string messID);
        bool checkFileUploading(string messID);

        void vgaFormActivate();
        void vgaFormRestore();
        void vgaShowInvite();
        void vgaUpdatePopupsVisibility();
        void vgaShowSelectContactList(ChatMessage newMessage, IGrayer newGrayer);

        double vgaCallCostNumber(string theNumber);
        double vgaMessageCostNumber(string theNumber);

        void vgaSendTyping(string address, bool typing);

        string getFileFolder(FolderType fType);
        string getFileName(FolderType fType, string newExt);

        FormCountries FrmCountries { get; }

        /// <summary>
        /// Sending takes the contact, file path and a call-profile flag, and hands WebApiDataUpload
        /// results to outerDelegate, with outerCaller as the calling control.
        /// </summary>
        bool vgaSendFile(Contact con, string filename, bool useCallProfile, Action<WebApiDataUpload> outerDelegate, Control outerCaller);

        Cursor StarOnCursor { get; }
        Cursor StarOffCursor { get; }

        Contact vgaDraggedContact { get; set; }
    }
}

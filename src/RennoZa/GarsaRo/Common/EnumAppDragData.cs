/*
 * Names what is being dragged in the app (contact, star, message or call) and which main page is
 * shown, with separate edit and view pages for contacts, chat, history and voicemail.
 */
using RennoZa.Common.Enumerations;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Delegates;

namespace RennoZa.GarsaRo.Common
{
    public enum EnumAppDragData
    {
        eaddUndefined,
        eaddContact,
        eaddStar,
        eaddMessage,
        eaddCall
    }

    public enum EnumAppViewPage
    {
        eavpNone,
        eavpContactsEdit,
        eavpContactsView,
        eavpChatEdit,
        eavpChatView,
        eavpHistoryEdit,
        eavpHistoryView,
        eavpVoicemailEdit,
        eavpVoicemailView,
        eavpCall,
        eavpAddContact
    }
}

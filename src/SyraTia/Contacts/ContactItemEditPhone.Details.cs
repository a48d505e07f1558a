using RennoZa.Common.ContactEditing;
using RennoZa.Common.Contacts;
using RennoZa.Common.GlobalAccess;

namespace SyraTia.Contacts
{
    /// <summary>
    /// The contact details panel edits phone numbers with this row under the name ContactEditPhone (global alias),
    /// through these methods.
    /// </summary>
    partial class ContactItemEditPhone
    {
        public void SetGlobalAccess(IVippieIIGlobalAccess value) { GlobalAccess = value; }
        public void SetWebApi(ILanmeniaIIWebApiClient value) { EditOwner = value; }
        public void SetPhone(ContactItemPhone value) { Phone = value; }
        public ContactItemPhone GetPhone() { return Phone; }
        /// <summary> shows the phone (type, country flag, number) </summary>
        public void UpdateControls() { LoadPhone(); }
        /// <summary> writes the entered number and type into the phone </summary>
        public void ReadInput() { SavePhone(); }
        public void SetDeletePhoneHandler(PhoneRemovedHandler handler) { DeletePhone = handler; }
        public void SetNumberEnteredHandler(EditorChangedHandler handler) { PhoneChanged = handler; }
        public void SetNumberClearedHandler(EditorClosedHandler handler) { PhoneCleared = handler; }
        public void SetCanDeleteHandler(EditorValidateHandler handler) { CanDelete = handler; }
    }
}

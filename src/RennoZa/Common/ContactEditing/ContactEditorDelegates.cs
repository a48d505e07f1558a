/*
 * Callback signatures the contact phone editor uses to report validation, changes, closing, phone
 * removal, and dragging one item onto another.
 */
using RennoZa.Common.Contacts;

namespace RennoZa.Common.ContactEditing
    {
    internal delegate bool EditorValidateHandler(ContactPhoneEditor sender);
    internal delegate void PhoneRemovedHandler(ContactItemPhone oldPhone);
    internal delegate void EditorChangedHandler(ContactPhoneEditor sender);
    internal delegate void ItemMovedHandler(ContactDragItem iSource, ContactDragItem iTarget);
    internal delegate void EditorClosedHandler(ContactPhoneEditor sender);
    }

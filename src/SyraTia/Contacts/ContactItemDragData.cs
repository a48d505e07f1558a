using RennoZa.Common.Enumerations;

namespace SyraTia.Contacts
{
    /// <summary>
    /// Drag payload of a contact item editor (phone, custom field…): its kind and its rank in the contact's list.
    /// Also used as ContactDragItem and ContactItemIndexHolder (global aliases).
    /// </summary>
    internal class ContactItemDragData
    {
        public EnumContactItemType ItemType;
        public int Index;

        public ContactItemDragData(EnumContactItemType itemType, int index)
        {
            ItemType = itemType;
            Index = index;
        }
    }
}

/*
 * Bundles a contact item type with an integer index; the one-argument constructor chains to the
 * other with an index of -1.
 */
using System;

namespace Contacts
{
    class ContactNodeInfo
    {
        public RennoZa.Common.Enumerations.EnumContactItemType ItemType;
        public Int32 Index;

        public ContactNodeInfo(RennoZa.Common.Enumerations.EnumContactItemType itemType)
            : this(itemType, -1)
        {

        }

        public ContactNodeInfo(RennoZa.Common.Enumerations.EnumContactItemType itemType, Int32 index)
        {
            this.ItemType = itemType;
            this.Index = index;
        }

    }
}

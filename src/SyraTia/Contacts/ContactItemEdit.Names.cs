using System.Drawing;
using RennoZa.Common.ContactEditing;
using RennoZa.Common.Contacts;

namespace SyraTia.Contacts
{
    /// <summary>
    /// Member names under which the editors of one item (ContactItemEditCustom) and the list of editors
    /// (ContactItemEditList) use this base.
    /// </summary>
    internal partial class ContactItemEdit
    {
        protected ContactItem ContactItem
        {
            get { return contactItem; }
        }

        protected bool EditMode
        {
            get { return editMode; }
        }

        protected static Pen SeparatorPen
        {
            get { return BorderPen; }
        }

        public void setEditMode(bool edit) { SetEditMode(edit); }

        /// <summary> position of the editor in the list = rank of its item </summary>
        public void setSortIndex(int index) { SetRank(index); }
        public int getContactItemControlView() { return GetRank(); }
        public void setItemControlMoveEventHandler(ItemMovedHandler handler) { SetDropHandler(handler); }
    }
}

using System.Windows.Forms;
using RennoZa.Common.Contacts;
using RennoZa.Common.UI;

namespace RennoZa.LanmeniaII.Core
{
    /// <summary>
    /// The contact engine's list. In the contact picker (SetMultiSelect) its rows are the selectable kind
    /// (ContactSelectableDisplayInList), whose check box ticks the contact for getSelectedList.
    /// </summary>
    internal class ContactListDisplay : GenericListDisplay<ContactDisplayInList, Contact>
    {
        public bool MultiSelect { get; set; }

        public override ContactDisplayInList addItem(Contact item, bool visible, bool insertSorted = false, bool scrollToThisItem = false)
        {
            ContactDisplayInList row = base.addItem(item, visible, insertSorted, scrollToThisItem);
            if (!MultiSelect)
                return row;
            // the row takes the place of the plain one the list made
            ContactDisplayInList selectable = new ContactViews.ContactSelectableDisplayInList();
            selectable.setItem(item);
            selectable.Parent = this;
            selectable.Visible = visible;
            selectable.Dock = DockStyle.Top;
            selectable.setEngine(engine);
            Controls.SetChildIndex(selectable, Controls.GetChildIndex(row));
            row.Dispose();
            return views[item.Id] = selectable;
        }
    }
}

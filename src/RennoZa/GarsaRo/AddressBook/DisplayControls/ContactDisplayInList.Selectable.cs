namespace RennoZa.GarsaRo.AddressBook.DisplayControls
{
    internal partial class ContactDisplayInList
    {
        /// <summary>
        /// Selectable row (ContactSelectableDisplayInList, pick contacts): leaves room for the check box left of
        /// the avatar, and shows no hover menu and no drag.
        /// </summary>
        public void ShowTimer(bool selectable)
        {
            IsDontUseBounds = selectable;
        }
    }
}

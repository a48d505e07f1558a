using RennoZa.Common.UI;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Phone item display base: rows and edit panels of one phone number of a contact.
    /// </summary>
    public class PhoneItemDisplayBase : GenericDisplay<ContactItemPhone>
    {
        public PhoneItemDisplayBase()
        {
        }
    }
}

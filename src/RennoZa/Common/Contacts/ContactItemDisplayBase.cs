using System.Collections.Generic;
using RennoZa.Common.UI;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Contact item display base: list rows, details and edit panels of a contact.
    /// </summary>
    public class ContactItemDisplayBase : GenericDisplay<Contact>
    {
        /// <summary> group id -> group name, filled by the contacts engine </summary>
        public Dictionary<string, string> groupsList = new Dictionary<string, string>();

        public ContactItemDisplayBase()
        {
        }
    }
}

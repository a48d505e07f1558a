using RennoZa.Common.Contacts;
using RennoZa.Common.GlobalAccess;
using RennoZa.Common.Interfaces;

namespace SyraTia.Contacts
{
    /// <summary>
    /// The contact details panel shows phone numbers with this row under the name ContactDetailsPhone (global alias),
    /// through these methods.
    /// </summary>
    internal partial class ContactItemViewPhone
    {
        public void SetEngine(IItemEngine<Contact> engine) { ContactsEngine = engine; }
        public void SetGlobalAccess(IVippieIIGlobalAccess value) { GlobalAccess = value; }
        public void SetWebApi(ILanmeniaIIWebApiClient value) { RatesClient = value; }
        public void SetPhone(ContactItemPhone value) { Phone = value; }
    }
}

using RennoZa.Common.Contacts;
using RennoZa.Common.Interfaces;

namespace RennoZa.Common.Contacts
{
    public enum EnumPhoneType
    {
        Sip, Mobile, Home, Work, Other, noNumber, MobilePhone, IM, PHONE_INT, GOOSEBOTA
    }

    public delegate void ModifyCompletedEvenHandler(IItemEngine<ContactItemPhone> engine);   
    public delegate string getUsernameDelegate(string ident, bool isInt);
}

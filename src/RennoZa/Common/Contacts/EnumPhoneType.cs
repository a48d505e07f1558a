/*
 * Defines phone number kinds, with noNumber for none, plus delegates for a finished phone-item
 * edit and a username lookup.
 */
using RennoZa.Common.Contacts;
using RennoZa.Common.Interfaces;

namespace RennoZa.Common.Contacts
{
    public enum EnumPhoneType
    {
        Sip, Mobile, Home, Work, Other, noNumber
    }

    public delegate void ModifyCompletedEvenHandler(IItemEngine<ContactItemPhone> engine);   
    public delegate string getUsernameDelegate(string ident, bool isInt);
}

/*
 * Lists the contact filter kinds: by groups, name, or date added.
 */
namespace RennoZa.Common.Contacts
{
    public enum EContactFilterType
    {
        ECgroups, ECname, ECDateAdded        
    }
}

/*
 * Marks an item as a call or an SMS.
 */
namespace RennoZa.GarsaRo.Contacts
{
    public enum EItemType { iCall, iSMS };
}

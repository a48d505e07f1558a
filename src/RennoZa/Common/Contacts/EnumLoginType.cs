namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Kind of a contact profile's login (ContactItemProfile.Type): 1 is a SIP account, as the chat engine sets it.
    /// </summary>
    public enum EnumLoginType
    {
        ltUnknown = 0,
        ltSip = 1
    }
}

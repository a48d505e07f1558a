using System;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// The kind of phone number chosen in the phone type menu (FormPhoneType).
    /// </summary>
    public class PhoneTypeEventArgs : EventArgs
    {
        public PhoneTypeEventArgs(EnumPhoneType phoneType)
        {
            PhoneType = phoneType;
        }

        public EnumPhoneType PhoneType { get; private set; }
    }
}

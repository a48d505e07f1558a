using System;
using RennoZa.Common.Contacts;

namespace VippieII
{
    /// <summary>
    /// The contact phone row opens this menu under its other name (KKBNEALH…, global alias) and listens to this event.
    /// </summary>
    internal partial class FormPhoneType
    {
    }
}

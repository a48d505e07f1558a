using System;

namespace RennoZa.Common.Notifications
{
    internal class NotificationEventArgs : EventArgs
    {
    }
}

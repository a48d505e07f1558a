using System;

namespace RennoZa.Common.Notifications
{
    internal class NotificationClickedEventArgs : EventArgs
    {
    }
}

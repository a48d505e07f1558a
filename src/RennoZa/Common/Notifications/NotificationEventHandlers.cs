/*
 * Event signatures for notifications in general and for a click on one.
 */
namespace RennoZa.Common.Notifications
    {
    internal delegate void NotificationEventHandler(object sender, NotificationEventArgs ea);
    internal delegate void NotificationClickedEventHandler(object sender, NotificationClickedEventArgs e);
    }

// Start a call to a contact, with or without video (the call pad's callback).
using RennoZa.Common.Contacts;

namespace RennoZa.GarsaRo.CallingApp.Common.MessageEvents
{
    public delegate void EventCallStart(Contact contact, bool withVideo);
}

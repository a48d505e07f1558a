// A button of a call pop-up was clicked: the call, its remote address and contact travel in the event data.
namespace CallPopUpPainting
{
    internal delegate void PopUpButtonHandler(object sender, RennoZa.LanmeniaII.PhoneCalls.CallPopupEvents.PopupActionEventArgs e);
}

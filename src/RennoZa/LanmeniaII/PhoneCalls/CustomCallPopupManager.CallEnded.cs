// The call pop-up manager: an ended call's pop-up closes (the main window calls CallEnded when a call ends).
using RennoZa.App.DataTypes;

namespace RennoZa.LanmeniaII.PhoneCalls
{
    partial class CustomCallPopupManager
    {
        public void CallEnded(AppCallInfo call)
        {
            AppCallPopupForm popup = mAppCallPopupList.Find(p => p.GetCallId() == call.call_id);
            if (popup != null)
                CloseCallPopup(popup.GetPopupId());
        }
    }
}

// The call pop-up of the pop-up manager: CallPopUps.PopUpForm with its six buttons named after their jobs.
using CallPopUps;
using CallPopUpPainting;
using RennoZa.App.DataTypes;

namespace RennoZa.LanmeniaII.PhoneCalls
{
    internal class AppCallPopupForm : PopUpForm
    {
        public AppCallPopupForm(int popupIndex, AppCallInfo callInfo) : base(popupIndex, callInfo) { }

        public bool PopupVisible { get; set; }

        public string GetRemoteInfo() { AppCallInfo ci = GetCallInfo(); return ci != null ? ci.remote_info : ""; }
        public new string GetCallId() { AppCallInfo ci = GetCallInfo(); return ci != null ? ci.call_id : ""; }
        public int GetPopupId() { return GetPopUpIndex(); }

        /// <summary> shows the call's current state and brings the pop-up up again </summary>
        public void showPopup(AppCallInfo callInfo)
        {
            SetCallInfo(callInfo);
            PopupVisible = true;
        }

        public void AddCallHandler(CallPopupEvents.PopupActionHandler h) { AddFirstButtonHandler(new PopUpButtonHandler(h)); }
        public void AddAnswerHandler(CallPopupEvents.PopupActionHandler h) { AddSecondButtonHandler(new PopUpButtonHandler(h)); }
        public void AddEndCallHandler(CallPopupEvents.PopupActionHandler h) { AddThirdButtonHandler(new PopUpButtonHandler(h)); }
        public void AddHoldHandler(CallPopupEvents.PopupActionHandler h) { AddFourthButtonHandler(new PopUpButtonHandler(h)); }
        public void AddUnHoldHandler(CallPopupEvents.PopupActionHandler h) { AddFifthButtonHandler(new PopUpButtonHandler(h)); }
        public void AddShowMainHandler(CallPopupEvents.PopupActionHandler h) { AddSixthButtonHandler(new PopUpButtonHandler(h)); }
    }
}

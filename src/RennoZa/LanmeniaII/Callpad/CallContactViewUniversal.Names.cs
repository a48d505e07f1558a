// The call tile (also CallContactView, ContactAlternativeView) under the member names the call windows use.
using System.Windows.Forms;
using RennoZa.App.DataTypes;

namespace RennoZa.LanmeniaII.Callpad
{
    partial class CallContactViewUniversal
    {
        WebServiceAccess serviceAccess;

        // a click on an answered tile (selects it) / its detach button
        public event LabelEditEventHandler Selected { add { OnSlidePlayForward += value; } remove { OnSlidePlayForward -= value; } }
        public event LabelEditEventHandler DetachRequested { add { OnSlidePlayBack += value; } remove { OnSlidePlayBack -= value; } }
        public event LabelEditEventHandler contactNameLabelEdit { add { OnSlidePlayForward += value; } remove { OnSlidePlayForward -= value; } }
        public event LabelEditEventHandler contactNameLabelEditDone { add { OnSlidePlayBack += value; } remove { OnSlidePlayBack -= value; } }

        public void SetGlobalAccess(ILanmeniaIIGlobalAccess access) { Callmanager = access; }
        public ILanmeniaIIGlobalAccess ILanmeniaIIAccess { set { Callmanager = value; } }
        public void SetServiceAccess(WebServiceAccess access) { serviceAccess = access; }
        public IRennoZaComponentsAccess RennoZaComponentsAccess { set { serviceAccess = value; } }

        /// <summary> one more call of the conference shown by this tile </summary>
        public void AddCall(AppCallInfo callInfo)
        {
            addCallInfo(callInfo);
            UpdateCallState();
        }

        public void RemoveCall(string callId)
        {
            deleteCallInfo(callId);
            UpdateCallState();
        }

        /// <summary> the tile of the last call: shows the ended call, or nothing (null) </summary>
        public void SetLastCall(AppCallInfo callInfo)
        {
            replaceCallInfo(callInfo);
            call_id = callInfo != null ? callInfo.call_id : null;
            UpdateCallState();
        }

        public void SetLastCallInfo(AppCallInfo callInfo) { SetLastCall(callInfo); }
    }
}

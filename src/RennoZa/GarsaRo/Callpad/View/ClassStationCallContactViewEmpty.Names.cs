// The empty "drag a contact here" slot as the call window's new-call tile (NewCallView).
using System;

namespace RennoZa.GarsaRo.Callpad.View
{
    partial class ClassStationCallContactViewEmpty
    {
        bool activeStyle;
        WebServiceAccess serviceAccess;

        /// <summary> asks how many video calls run: with video running a dropped contact is called with video </summary>
        public event Func<int> VideoCountRequested
        {
            add { IGlobalCallback_FuncCallsCount_ForPassiveVideo += value; }
            remove { IGlobalCallback_FuncCallsCount_ForPassiveVideo -= value; }
        }

        /// <summary> big (active call row) or small (thumbnail row) tile </summary>
        public bool IsActiveStyle
        {
            get { return activeStyle; }
            set { activeStyle = value; SetSizes(value ? 80 : 50, 2, 0); }
        }

        public void SetGlobalAccess(IVippieIIGlobalAccess access) { IGlobalCallback = access; }
        public void SetServiceAccess(WebServiceAccess access) { serviceAccess = access; }
    }
}

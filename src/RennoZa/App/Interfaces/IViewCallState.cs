/*
 * Lets a status form follow calls through a refresh request and separate notices for a changed,
 * new or ended call, each passing an AppCallInfo.
 */
using System.Windows.Forms;
using RennoZa.App.Enums;
using RennoZa.App.DataTypes;

namespace RennoZa.App.Interfaces
{
    public interface IViewCallState
    { 
        Form TheStatusForm { get; }
        bool ForceNoInvoke { get; }

        void CallsViewUpdate();
        void CallStateChanged(AppCallInfo newACI);
        void CallStateNewCall(AppCallInfo newACI);
        void CallStateEndCall(AppCallInfo newACI);

    }
}

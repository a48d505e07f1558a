/*
 * Sets call view size and type, callpad layout, active call buttons with paired start and stop
 * values for hold, video, recording and mute, and the active, thumbnail or detached view style.
 */
namespace RennoZa.GarsaRo.Callpad
{
    public enum ECallInfoViewSize
    {
        ViewNormal, ViewBig, ViewSmall
    }

    public enum ECallInfoViewType
    {
        IncomingAudio,
        IncomingVideo,
        Outgoing,
        Active,
        ActiveHold
    }

    public enum eCallpadViewType
    {
        Undefined, Big, Small, Compact
    }

    public enum EActiveCallButtons
    {
        btnSwitch, btnEndCall, btnStartHold, btnStopHold, btnStartVideo, btnStopVideo,
        btnStartRecord, btnStopRecord, btnStartMute, btnStopMute
    }

    public enum CCViewStyleEnum
    {
        ccvsActive, ccvsThumb, ccvsDetached
    }
}

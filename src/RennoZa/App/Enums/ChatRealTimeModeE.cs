/*
 * Real-time chat mode: disabled by default (zero), via SIP, or via RTP.
 */
namespace RennoZa.App.Enums
    {
    public enum ChatRealTimeModeE
        {
        rtcDisabled = 0,
        rtcSIP,
        rtcRTP
        }
    }

/*
 * Pairs call conditions (hold, ended, confirmed) with actions (answer, connect audio or video,
 * unhold, end).
 */
namespace RennoZa.Common.CondReq
{
    public enum EnumCallConditionType
    { 
        cctHold,
        cctEnded,
        cctConfirmed
    }

    public enum EnumCallConditionAction
    { 
        ccaAnswer,
        ccaConnectAudio,
        ccaConnectVideo,
        ccaUnhold,
        ccaEnd
    }
}

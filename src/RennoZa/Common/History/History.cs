/*
 * Classifies history entries by call and voicemail kind, with CtAll covering every kind, and
 * selects which history, voicemail, recording, remote or single-item table is used.
 */
namespace RennoZa.Common.History
{
    public enum CallTypeE
    {
        CtAll, CtNotSpecified, CtCallInitiation,
        CtCallMissed, CtCallNotAnswered, CtCallRecieved,
        CtCallDialed, CtVoicemailNew, CtVoicemailUnheard,
        CtVoicemailOld, CtRecording
    }

    public enum EHistoryTableType
    {
        httCurrentHistory,
        httCurrentVoicemail,
        httCurrentRecordings,
        httDifferentRemoteTableForCalls,
        httDifferentRemoteTableForVoicemails,
        httOneItemTable
    }
}

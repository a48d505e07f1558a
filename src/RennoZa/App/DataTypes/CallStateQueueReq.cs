/*
 * Kinds of queued requests: call change or update, video connect or disconnect.
 */
namespace RennoZa.App.DataTypes
    {
    public enum CallStateQueueReq
        {
        callChange,
        callUpdate,
        vidConnect,
        vidDisconnect,
        }
    }

/*
 * Callback types for status text updates, parameterless actions, incoming web API messages and
 * showing the user profile.
 */
namespace RennoZa.GarsaRo
{
    public delegate void ShowStatusDelegate(string newStatus);
    public delegate void delActionNoParams();
    public delegate void delUpdateStatusText(string newStatusLine);
    public delegate void localWebApiDelegate(RennoZa.Common.DataTypes.WebApiMessage newMessage);
    public delegate void delShowUserProfile();
}

/*
 * Lets a notification form receive miscellaneous notices: alerts, a hook before stack start,
 * answer-ended and welcome-video changes, and destination index lookup by address.
 */
using System.Windows.Forms;
using RennoZa.Common.History;
using RennoZa.Common.Chat;

namespace RennoZa.App.Interfaces
{
    public interface IViewOtherNotifications
    {
        Form TheNotifyForm { get; }

        void Alert();

        void BeforeInitStack();

        void AviAnswerEnded(bool videoPort);
        void WelcomeVideoListChanged();

        /// <summary>
        /// A start notice is matched to its LongProcessInfoEnd by the same integer id.
        /// </summary>
        void LongProcessInfoStart(int newId, string newMess, Control newOwner);
        void LongProcessInfoEnd(int newId);

        int GetDestIndex(string newAddress);
    }
}

using RennoZa.Common.UI;

namespace RennoZa.Common.History
{
    /// <summary>
    /// History item display base: rows of the recents list, call-history and voicemail details of a contact.
    /// </summary>
    public class HistoryItemDisplayBase : GenericDisplay<HistoryDataItem>
    {
        public HistoryItemDisplayBase()
        {
        }
    }
}

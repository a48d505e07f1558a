namespace RennoZa.Common.History
{
    /// <summary>
    /// Marks a view that shows the history of the contact of its item (call history, voicemails).
    /// </summary>
    public interface IHistoryItemDisplay
    {
    }
}

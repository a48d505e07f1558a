namespace HistoryManager
{
    /// <summary>
    /// The recents (call history) manager as the contact search panels hold it.
    /// </summary>
    internal interface IHistoryManager
    {
    }
}

namespace RennoZa.Common.Interfaces
{
    /// <summary>
    /// Both methods take the parent control they act on.
    /// </summary>
    public interface IPlaceholder
    {
        void emptyPlaceholder(System.Windows.Forms.Control parent);
        void restorePlaceholder(System.Windows.Forms.Control parent);
    }

    /// <summary>
    /// All is the last value (3), after the three single engine types.
    /// </summary>
    public enum EEngineType
    {
        History, Chat, Contacts, All
    }
}

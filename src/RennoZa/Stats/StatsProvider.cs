namespace RennoZa.Stats
{
    /// <summary>
    /// Usage statistics handed to the add-contact panels (they keep it for the panels they open).
    /// </summary>
    internal class StatsProvider
    {
    }
}

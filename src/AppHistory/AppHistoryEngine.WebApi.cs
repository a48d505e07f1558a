using RennoZa.Common.GlobalAccess;
using RennoZa.GarsaRo.Engine;

namespace AppHistory
{
    // The recents engine hands its web API to the list rows (HistoryItemDisplayInList sends profile switches with it).
    internal partial class AppHistoryEngine<P, R, S, T> : IWebApiProvider
    {
        ILanmeniaIIWebApiClient IWebApiProvider.VippieIIWebApi => webApi;
    }
}

using RennoZa.Common.GlobalAccess;
using RennoZa.GarsaRo.Common;

namespace RennoZa.UI.Search
{
    /// <summary>
    /// The new-contact search panel (PanelNewSearchContact) shows its results with this panel under the name
    /// PanelSearchResults (global alias), through these members.
    /// </summary>
    internal partial class PnlSearchContactResult
    {
        public IGarsaRoGlobalAccess GlobalAccessI_g
        {
            get { return GlobalAccess; }
            set { GlobalAccess = value; }
        }

        public HistoryManager.IHistoryManager HistoryManagerI_g { get; set; }

        /// <summary> searches the directory; the web API client is the main window's unless one was given </summary>
        public void AcSearch(string query)
        {
            if (WebApi == null)
            {
                WebApi = GlobalAccess as ILanmeniaIIWebApiClient;
            }
            SearchContacts(query);
        }
    }
}

using RennoZa.Common.Contacts;
using RennoZa.GarsaRo.Common;
using RennoZa.Stats;

namespace RennoZa.GarsaRo.Panels
{
    /// <summary>
    /// The add-contact panel (Xlite.PnlAddContact) uses this search panel, under the name PnlSearchContact
    /// (global alias), for a contact that is not a phone number: it searches the directory for it.
    /// </summary>
    internal partial class PanelNewSearchContact
    {
        public IGarsaRoGlobalAccess GlobalAccess
        {
            get { return GlobalAccessI_g; }
            set { GlobalAccessI_g = value; }
        }

        public StatsProvider StatsProvider { get; set; }

        /// <summary> empties the query and the results </summary>
        public void HideAll() { AcEmptyList(); }

        public void DisplayNotFoundContact(Contact contact) { AcShowConversation(contact); }
    }
}

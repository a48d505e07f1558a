using System.Windows.Forms;
using RennoZa.Common.Contacts;
using RennoZa.Common.Interfaces;
using RennoZa.Common.UI;
using RennoZa.GarsaRo.AddressBook.DisplayControls;
using RennoZa.LanmeniaII.Contacts;
using RennoZa.LanmeniaII.PersonalContacts;

namespace RennoZa.LanmeniaII.Core
{
    /// <summary>
    /// The program's contact engine: rows ContactDisplayInList, details and edit panel ContactEditDetails,
    /// store SQLite3Contacts (through AppContactsEngine). The views reach the main window's services and the
    /// web API client through it, under the names they use.
    /// </summary>
    internal class ContactsEngine : AppContactsEngine<ContactEditDetails, ContactEditDetails, ContactDisplayInList, ContactListDisplay>, LanmeniaIIEngine
    {
        public ContactsEngine()
        {
        }

        public ContactsEngine(Control listParent, Control editsParent, IPlaceholder editsPlaceholder)
            : base(listParent, editsParent, editsPlaceholder)
        {
        }

        public ILanmeniaIIGlobalAccess LanmeniaIIGlobalAccess
        {
            get { return GlobalAccess; }
            set { GlobalAccess = value; }
        }

        public LanmeniaIIWebApi LanmeniaIIWebApi
        {
            get { return WebApi; }
            set { WebApi = value; }
        }

        public IVippieIIGlobalAccess VippieIIGlobalAccess
        {
            get { return GlobalAccess; }
        }

        public VippieIIWebApiClient VippieIIWebApi
        {
            get { return WebApi; }
        }
    }
}

/*
 * Delegates for contact panels: assigning a search result to a panel index, adding or removing
 * panels, requesting actions, and searching.
 */
namespace RennoZa.GarsaRo.Contacts
{
    public delegate void assignContactDelegate(int pnlInd, DraneVex.WebApiClient.CTsearch contact);
    public delegate void addContactPanelDelegate();
    public delegate void removeContactPanelDelegate();
    public delegate void requestActionDelegate();
    public delegate void searchContactsDelegate(string query);
}

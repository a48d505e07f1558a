namespace RennoZa.GarsaRo.Forms
{
    /// <summary>
    /// The search results panel (PnlSearchContactResult) fills its rows with this control under the name
    /// PnlSearchContactItem (global alias) and hands it the web API client under this name.
    /// </summary>
    internal partial class PnlSearchItem
    {
        public VippieWebAccess WebApi
        {
            get { return WebAccess; }
            set { WebAccess = value; }
        }
    }
}

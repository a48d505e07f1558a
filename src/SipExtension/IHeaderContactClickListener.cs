namespace SipExtension
{
    /// <summary>
    /// Listener of clicks on the contact in a details header (PanelDetailsCommonHeader.ClickListener).
    /// </summary>
    internal interface IHeaderContactClickListener
    {
    }
}

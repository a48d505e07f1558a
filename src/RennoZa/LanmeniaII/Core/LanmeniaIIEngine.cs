using RennoZa.Common.GlobalAccess;

namespace RennoZa.LanmeniaII.Core
{
    /// <summary>
    /// An item engine that hands its views the main window's services and the web API client
    /// (the contact details panel asks its engine for them under this name).
    /// </summary>
    internal interface LanmeniaIIEngine : IGlobalAccessHolder
    {
    }
}

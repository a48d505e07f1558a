using RennoZa.Common.GlobalAccess;

namespace RennoZa.GarsaRo.Engine
{
    /// <summary>
    /// An item engine that can reach the web API, e.g. to send a contact whose active profile changed.
    /// </summary>
    internal interface IWebApiProvider
    {
        ILanmeniaIIWebApiClient VippieIIWebApi { get; }
    }
}

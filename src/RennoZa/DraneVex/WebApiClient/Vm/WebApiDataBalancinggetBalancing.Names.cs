// Names under which callers read this web API request.
namespace RennoZa.DraneVex.WebApiClient.Vm
{
    partial class WebApiDataBalancinggetBalancing
    {
        public BServers connectorProgressData() { return servers; }
    }
}

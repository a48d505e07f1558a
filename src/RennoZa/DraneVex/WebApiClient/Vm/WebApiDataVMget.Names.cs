// Names under which callers read this web API request.
namespace RennoZa.DraneVex.WebApiClient.Vm
{
    partial class WebApiDataVMget
    {
        public VMdata GetVoicemailData() { return vmData; }
    }
}

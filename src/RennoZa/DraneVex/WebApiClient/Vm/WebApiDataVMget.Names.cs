// Names under which callers read this web API request (see map part 8).
namespace RennoZa.DraneVex.WebApiClient.Vm
{
    partial class WebApiDataVMget
    {
        public VMdata GetVoicemailData() { return vmData; }
    }
}

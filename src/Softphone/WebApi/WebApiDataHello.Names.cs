// Names under which callers read this web API request.
using RennoZa.DraneVex.WebApiClient;

namespace Softphone.WebApi
{
    partial class WebApiDataHello
    {
        public HData GetHData() { return helloData; }
        // true while this version is at least the minimum version (mv) the server still supports
        public bool IsUpdateOptional(string minimumVersion) { return IsVersionSupported(minimumVersion); }
    }
}

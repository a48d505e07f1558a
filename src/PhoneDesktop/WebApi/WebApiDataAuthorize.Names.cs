// Names under which callers read this web API request.
using RennoZa.DraneVex.WebApiClient;

namespace PhoneDesktop.WebApi
{
    partial class WebApiDataAuthorize
    {
        public CTauthorize GetAuthorizeResult() { return authorizeResult; }
    }
}

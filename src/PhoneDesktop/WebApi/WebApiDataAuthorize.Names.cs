// Names under which callers read this web API request (see map part 8).
using RennoZa.DraneVex.WebApiClient;

namespace PhoneDesktop.WebApi
{
    partial class WebApiDataAuthorize
    {
        public CTauthorize PFNDCBALJJBEAMANGPFDGPFNEEHCOIIINAHM() { return authorizeResult; }
    }
}

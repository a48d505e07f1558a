// Names under which callers read this web API request.
using RennoZa.DraneVex.WebApiClient;

namespace WebApiRequests
{
    partial class WebApiDataAddLocal
    {
        public CTcontact getAfterLocalChangeContact() { return contact; }
    }
}

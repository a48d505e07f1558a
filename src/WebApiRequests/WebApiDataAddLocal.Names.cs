// Names under which callers read this web API request (see map part 8).
using RennoZa.DraneVex.WebApiClient;

namespace WebApiRequests
{
    partial class WebApiDataAddLocal
    {
        public CTcontact getAfterLocalChangeContact() { return contact; }
    }
}

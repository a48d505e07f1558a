// Names under which callers read this web API request.
using RennoZa.DraneVex.WebApiClient;

namespace RennoZa.DraneVex.WebApi
{
    partial class WebApiMyContact
    {
        public CTcontact responseContact() { return contact; }
    }
}

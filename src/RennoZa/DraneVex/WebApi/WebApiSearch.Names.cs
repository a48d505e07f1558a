// Names under which callers read this web API request.
using System.Collections.Generic;
using RennoZa.DraneVex.WebApiClient;

namespace RennoZa.DraneVex.WebApi
{
    partial class WebApiSearch
    {
        public List<CTsearch> GetContacts() { return results; }
    }
}

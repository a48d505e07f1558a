// Names under which callers read this web API request.
using System.Collections.Generic;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataGetLocal
    {
        public List<CTcontact> responseContactsArray() { return confirmed; }
    }
}

// Names under which callers read this web API request (see map part 8).
using System.Collections.Generic;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataGetLocal
    {
        public List<CTcontact> responseContactsArray() { return confirmed; }
    }
}

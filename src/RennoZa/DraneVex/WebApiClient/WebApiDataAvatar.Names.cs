// Names under which callers read this web API request.
using System;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataAvatar
    {
        public string IMAGEPATH() { return file; }
        public DateTime NEWALC() { return time; }
    }
}

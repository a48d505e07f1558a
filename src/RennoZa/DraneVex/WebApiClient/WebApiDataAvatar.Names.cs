// Names under which callers read this web API request (see map part 8).
using System;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataAvatar
    {
        public string IMAGEPATH() { return file; }
        public DateTime NEWALC() { return time; }
    }
}

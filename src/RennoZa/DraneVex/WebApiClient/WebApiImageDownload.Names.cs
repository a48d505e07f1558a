// Names under which callers read this web API request.
using System.Drawing;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiImageDownload
    {
        public Bitmap Photo { get { return _result; } }
        public Bitmap responseImage() { return _result; }
        public Bitmap GetImage() { return _result; }
        public string getCID() { return _av; }
    }
}

// Names under which callers read this web API request (see map part 8).
namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataAvatar
    {
        public string IMAGEPATH() { return file; }
    }
}

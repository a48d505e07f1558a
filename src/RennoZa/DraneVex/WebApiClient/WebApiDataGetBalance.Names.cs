// Names under which callers read this web API request.
namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataGetBalance
    {
    }
}

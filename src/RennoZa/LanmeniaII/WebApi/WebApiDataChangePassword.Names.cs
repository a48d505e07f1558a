// Names under which callers read this web API request (see map part 8).
namespace RennoZa.LanmeniaII.WebApi
{
    partial class WebApiDataChangePassword
    {
        public string ENNGLDJJPKJJPLEBGFNAHKCDOKJEEFINKFCD() { return m_NewPassword; }
    }
}

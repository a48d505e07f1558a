// Names under which callers read this web API request.
namespace RennoZa.LanmeniaII.WebApi
{
    partial class WebApiDataChangePassword
    {
        public string GetNewPassword() { return m_NewPassword; }
    }
}

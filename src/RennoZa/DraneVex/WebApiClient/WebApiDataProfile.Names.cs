// Names under which callers read this web API request.
using RennoZa.Common.Contacts;

namespace RennoZa.DraneVex.WebApiClient
{
    partial class WebApiDataProfile
    {
        public CTpresonalData getProfileData() { return profile; }
        public Contact getCheckContact() { return contact; }
    }
}

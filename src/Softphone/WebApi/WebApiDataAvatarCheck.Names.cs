// Names under which callers read this web API request.
using System.Collections.Generic;
using RennoZa.DraneVex.WebApiClient;

namespace Softphone.WebApi
{
    partial class WebApiDataAvatarCheck
    {
        public List<ATcheck> checkAvatars() { return avatarChecks; }
    }
}

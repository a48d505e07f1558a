// The dial pad (also KFLCAOPE…) under the member names the main window's designer uses: its property setters and its event.
using System;
using RennoZa.Common.Delegates;

namespace SyraTia
{
    partial class DialpadBase
    {

        public void SetCountryName(string countryName) { CountryName = countryName; }
        public void SetGlobalAccess(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess access) { GlobalAccess = access; }
        public void SetWebApi(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi) { WebApi = webApi; }
    }
}

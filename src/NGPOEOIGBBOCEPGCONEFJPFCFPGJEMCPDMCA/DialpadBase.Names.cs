// The dial pad (also KFLCAOPE…) under the member names the main window's designer uses: its property setters and its event.
using System;
using RennoZa.Common.Delegates;

namespace NGPOEOIGBBOCEPGCONEFJPFCFPGJEMCPDMCA
{
    partial class DialpadBase
    {
        public event EventHandler<DialpadEventArgs> PLLGJNENANFPDABCLPOHDAPIJLMDIKGADNGL { add { DialpadClick += value; } remove { DialpadClick -= value; } }

        public void LKCJBLICJDMOENABKICOJEJJKKLKCINJEOKL(string countryName) { CountryName = countryName; }
        public void SetGlobalAccess(RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess access) { GlobalAccess = access; }
        public void SetWebApi(RennoZa.Common.GlobalAccess.ILanmeniaIIWebApiClient webApi) { WebApi = webApi; }
    }
}

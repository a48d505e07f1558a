// Names under which callers read this web API request (see map part 8).
using RennoZa.DraneVex.WebApiClient;

namespace RennoZa.GarsaRo.WebApi.Rates
{
    partial class WebApiRates
    {
        public CRnumber GetRatesNumber() { return rates; }
        public CRnumber OCAPIFAANFAJCBAADMKMCCGEHPCDGCLOCJLO() { return rates; }
    }
}

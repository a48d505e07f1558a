// Names under which callers read this web API request.
using RennoZa.DraneVex.WebApiClient;

namespace RennoZa.GarsaRo.WebApi.Rates
{
    partial class WebApiRates
    {
        public CRnumber GetRates() { return rates; }
        public CRnumber GetRatesNumber() { return rates; }
        public string GetNumber() { return number; }
    }
}

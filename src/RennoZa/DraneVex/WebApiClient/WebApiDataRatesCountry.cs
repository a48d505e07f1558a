/*
 * Asks the server's rates.ashx endpoint for rates and turns the JSON reply into a CRcountry. The
 * constructor stores the login and three request values. The overrides give the base class the
 * URL, encoded credentials, request data and reply parsing. getRatesCountry returns the parsed
 * result only after processResult has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Text;

using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Logger;

using Newtonsoft.Json;

namespace RennoZa.DraneVex.WebApiClient
{
	internal class WebApiDataRatesCountry : WebApiDataBaseString<WebApiDataRatesCountry>
	{
		/*
		 * Dane wejsciowe.
		 */
		protected string funenditems = "";
		protected string commmit = "";
		protected string defaultCurrency = "";

		/*
		 * Dane wyjsciowe.
		 */
		private CRcountry ratesCountry;

		public WebApiDataRatesCountry(string p_login, string p_items, string p_mit, string p_defcurren)
		{
			/*
			 * Dane wejsciowe.
			 */
			this.Login = p_login;
			// These values are kept unchanged and are sent by getData.
			this.funenditems = p_items;
			this.commmit = p_mit;
			this.defaultCurrency = p_defcurren;
		}

		public string getDefaultCurrency()
		{
			return this.defaultCurrency;
		}

		public CRcountry getRatesCountry()
		{
			return this.ratesCountry;
		}

		protected override string getUrl()
		{
			return WebApiDataBase.serwerAddr + "rates.ashx";
		}

		protected override string getCreditentials()
		{
			// Joins user and password with a colon and Base64-encodes the UTF-8 bytes, so "a:b"
			// becomes "YTpi".
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", WebApiDataBase.user, WebApiDataBase.password)));
		}

		protected override string getData()
		{
			Dictionary<string, string> data = new Dictionary<string, string>();
			// The three stored values are sent under the keys l, p and cc.
			data.Add("l", funenditems);
			data.Add("p", commmit);
			data.Add("cc", defaultCurrency);
			return CreateGeneric(data);
		}

		protected override int processResult(string input)
		{
			try
			{
				// Returns 200 after a successful parse, and 0 after any exception, which is logged
				// as a warning and leaves ratesCountry unchanged.
				ratesCountry = JsonConvert.DeserializeObject<CRcountry>(input);
				return 200;
			}
			catch (Exception ex)
			{
				CommonLogger.Warn("WebApiDataRatesCountry, ProcessRequest: error: ", ex);
				return 0;
			}
		}
	}
}

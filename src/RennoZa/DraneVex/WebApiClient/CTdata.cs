using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;

namespace RennoZa.DraneVex.WebApiClient
{
    // class HData
    public class HData
    {
        public string mv;
        public string cv;
        public string rn;
    }
    
    // Repoeted class for contacts
    public class CTitem
    {
        public int type;
        public string label;
        public string value;
        public string countryCode;
        public string login;
        public string firstName;
        public string lastName;
        public string country;
        public string city;
        public string email;
    }

    // Reports reduced
    public class CTitemShort
    {
        /// <summary>
        /// Same first four fields as CTitem, used where only these are sent.
        /// </summary>
        public int type;
        public string label;
        public string value;
        public string countryCode;
    }

    // Contacts data returned from web service
    public class CTcontact
    {
        /// <summary>
        /// JavaScriptSerializer maps fields by their exact names, so renaming a field here changes
        /// the key read from or sent to the web service.
        /// </summary>
        public int id;
        public string firstName;
        public string lastName;
        public int favorite;
        public List<CTitem> items;
    }

    // Data for adding contact
    public class CTcontactAdd
    {
        public string lastName;
        public string firstName;
        public int favorite;
        public List<CTitemShort> items;
    }
    // Data for changing contact
    public class CTcontactChange
    {
        public int id;
        public string lastName;
        public string firstName;
        public int favorite;
        public List<CTitemShort> items;
    }
    public class CTcontactDelete
    {
        public int id;
    }

    public class ATcheck : IComparable
    {
        public int l;
        public string ts;
        public string fe;

        /// <summary>
        /// Orders by l first, then by ts using culture-sensitive string.Compare. fe is never
        /// compared. An object of another type makes the cast throw, and this instance then counts
        /// as greater.
        /// </summary>
        public int CompareTo(object obj)
        {
            ATcheck t;
            try
            {
                t = (ATcheck)obj;
            }
            catch
            {
                return 1;
            }
            int strCompare;
            if (l == t.l)
                strCompare = string.Compare(this.ts, t.ts);
            else
                strCompare = (l > t.l) ? 1 : -1;

            return strCompare;
        }
    }
    // Personal info get from web service
    public class CTsearch
    {
        public int l;
        public string fn;
        public string ln;
        public string em;
        public string pn;
        public string cc;
        public string un;
        public string os;
        public string co;
        public string ci;
        public string fe;
        public string ts;
    }
    // Authorize client data
    public class CTauthorize
    {
        public string l;
        public string p;
    }
    // Personal data of client
    public class CTpresonalData
    {
        /// <summary>
        /// Every field starts as an empty string, so one never assigned holds "" rather than null
        /// when sent.
        /// </summary>
        public string fn = "";
        public string ln = "";
        public string un = "";
        public string em = "";
        public string co = "";
        public string ci = "";
        public string sx = "";
        public string tz = "";
        public string bd = "";
        public string sp = "";
        public string pn = "";
        public string cc = "";
    }

    // Rate information about prefix
    public class CRoneValue
    {
        public string d;     // Country with prefix
        public double r;     // Rate
    }
    // Rate information about number (cr rate for number, sr rate for prefix where number is inserted)
    public class CRnumber
    {
        public CRoneValue cr;
        public CRoneValue sr;
    }
    // Rates
    public class CRcountry
    {
        public List<CRoneValue> cr;
        public List<CRoneValue> sr;
    }
    // Structurised server defs
    public class BOneServer
    {
        public string prefix;
        public string dns;
    }
    // Base structure for server defs
    public class BServers
    {
        public List<BOneServer> servers;
    }

    // Voicemail data
    public class VMdata 
    {
        /// <summary>
        /// vm is an int flag, not a bool, so its exact numeric form goes to and comes from the
        /// service.
        /// </summary>
        public int vm; // on voice mail
        public string em; // email
    }

    // Baalnce returned from web
    public class CBalance
    {
        public string bt; // string
        public double bv; // value
        public string bc; // g_currency
    }
}

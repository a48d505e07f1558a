// Stand-in for the provider's web API server (*.ashx): the data it keeps (accounts, contacts, files, rates, servers), saved as one JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace WebApiServer
{
    // a contact's phone or app-user entry, as the client sends it (CTitemShort)
    class Item
    {
        public int type;
        public string label, value, countryCode;
    }

    // an address-book entry of an account (CTcontactAdd / CTcontactChange / CTcontactDelete)
    class ContactRec
    {
        public int id;
        public string firstName, lastName;
        public int favorite;
        public List<Item> items;
    }

    class Account
    {
        public string un, up;                 // user name and password (authorize.ashx)
        public string l, p;                   // numeric SIP login and its password, used by every other request
        public string em, os, created;
        public Dictionary<string, string> pd = new Dictionary<string, string>();  // profile: fn ln em co ci sx tz bd sp pn cc
        public double balance = 5.00;
        public int vm;
        public string vmEmail = "";
        public string avatar, avatarType, avatarTs;  // stored file, its type, time it last changed
        public List<ContactRec> contacts = new List<ContactRec>();

        public string Pd(string key) { string v; return pd.TryGetValue(key, out v) && v != null ? v : ""; }
    }

    class FileRec { public string id, owner, to, type, name, time; }
    class Feedback { public string l, os, osvn, d, vvn, msg, time; }
    class Rate { public string prefix, country; public double call, sms; }
    class Server { public string prefix, dns; }  // the client takes the first server whose prefix begins the SIP login
    class Hello { public string mv = "000.00.0", cv = "", rn = ""; }  // cv empty: every client version is current

    class Data
    {
        public int nextLogin = 100001, nextContact = 1;
        public string currency = "EUR";
        public Dictionary<string, Account> accounts = new Dictionary<string, Account>();  // by user name
        public List<FileRec> files = new List<FileRec>();
        public List<Feedback> feedback = new List<Feedback>();
        public Hello hello = new Hello();
        public List<Server> servers = new List<Server> { new Server { prefix = "", dns = "127.0.0.1" } };
        public List<Rate> rates = new List<Rate>
        {
            R("1", "United States", 0.02, 0.05), R("44", "United Kingdom", 0.03, 0.06), R("49", "Germany", 0.03, 0.07),
            R("33", "France", 0.03, 0.07), R("48", "Poland", 0.04, 0.06), R("39", "Italy", 0.03, 0.07),
            R("34", "Spain", 0.03, 0.07), R("7", "Russia", 0.08, 0.09), R("91", "India", 0.05, 0.04),
            R("86", "China", 0.04, 0.05), R("", "Other", 0.20, 0.10),
        };

        [JsonIgnore] public string path, filesDir;

        static Rate R(string prefix, string country, double call, double sms)
        {
            return new Rate { prefix = prefix, country = country, call = call, sms = sms };
        }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };

        public static Data Load(string path)
        {
            Data d = File.Exists(path) ? JsonConvert.DeserializeObject<Data>(File.ReadAllText(path), settings) : new Data();
            d.accounts = new Dictionary<string, Account>(d.accounts, StringComparer.OrdinalIgnoreCase);
            d.path = Path.GetFullPath(path);
            d.filesDir = Path.Combine(Path.GetDirectoryName(d.path), Path.GetFileNameWithoutExtension(d.path) + "_files");
            Directory.CreateDirectory(d.filesDir);
            d.Save();
            return d;
        }

        public void Save()
        {
            string tmp = path + ".tmp";
            File.WriteAllText(tmp, JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(path)) File.Delete(path);
            File.Move(tmp, path);
        }

        public string FilePath(string id) { return Path.Combine(filesDir, id); }
    }
}

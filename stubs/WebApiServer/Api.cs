// Stand-in for the provider's web API server (*.ashx): one handler per endpoint, with the form fields and answers the client's request classes use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace WebApiServer
{
    class Api
    {
        readonly Data db;
        public Api(Data db) { this.db = db; }

        static string Now() { return DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss"); }
        static string G(Dictionary<string, string> f, string key) { string v; return f.TryGetValue(key, out v) && v != null ? v : ""; }
        static string Digits(string s) { return new string((s ?? "").Where(char.IsDigit).ToArray()); }
        static Reply Json(object o) { return Reply.Text(JsonConvert.SerializeObject(o)); }

        public Reply Handle(string name, Dictionary<string, string> f, byte[] body, HttpListenerRequest req)
        {
            lock (db)
            {
                switch (name)
                {
                    case "hello.ashx": return Hello(f);
                    case "balancing.ashx": return Json(new { servers = db.servers });
                    case "register.ashx": return Register(f);
                    case "authorize.ashx": return Authorize(f);
                    case "scp.ashx": return ChangePassword(f, req);
                    case "search.ashx": return Search(f);
                    case "rates.ashx": return Rates(f);
                    case "feedback.ashx": return Feedback(f);
                    case "upload.ashx": return Upload(f, body, req);
                    case "download.ashx": return Download(f);
                }
                Account a = Auth(G(f, "l"), G(f, "p"));
                if (a == null) return name == "avatar.ashx" && G(f, "a") == "get" ? Reply.BinCode(406) : Reply.Code(406);
                switch (name)
                {
                    case "profile.ashx": return Profile(f, a);
                    case "pd.ashx": return SetProfile(f, a);
                    case "contacts.ashx": return Contacts(f, a);
                    case "avatar.ashx": return Avatar(f, a, body, req);
                    case "balance.ashx": return Json(new { bt = a.balance.ToString("F2", CultureInfo.InvariantCulture) + " " + db.currency, bv = a.balance, bc = db.currency });
                    case "vm.ashx": return Voicemail(f, a);
                    case "remove.ashx": db.accounts.Remove(a.un); db.Save(); return Reply.Code(200);
                }
                return Reply.Code(404);
            }
        }

        // by user name or by numeric login
        Account Find(string login)
        {
            Account a;
            if (string.IsNullOrEmpty(login)) return null;
            return db.accounts.TryGetValue(login, out a) ? a : db.accounts.Values.FirstOrDefault(x => x.l == login);
        }

        Account Auth(string login, string password)
        {
            Account a = Find(login);
            return a != null && (password == a.p || password == a.up) ? a : null;
        }

        // no data (plain 200) tells the client that its version is current; HData only when hello.cv is newer
        Reply Hello(Dictionary<string, string> f)
        {
            Version dv, cv;
            if (string.IsNullOrEmpty(db.hello.cv) || (Version.TryParse(G(f, "dv"), out dv) && Version.TryParse(db.hello.cv, out cv) && dv >= cv))
                return Reply.Code(200);
            return Json(db.hello);
        }

        Reply Register(Dictionary<string, string> f)
        {
            string un = G(f, "un").Trim(), up = G(f, "up"), em = G(f, "em").Trim();
            if (un == "" || up == "") return Reply.Code(400);
            if (Find(un) != null) return Reply.Code(408);
            if (em != "" && db.accounts.Values.Any(x => string.Equals(x.em, em, StringComparison.OrdinalIgnoreCase))) return Reply.Code(409);
            var a = new Account { un = un, up = up, em = em, os = G(f, "os"), created = Now(), l = (db.nextLogin++).ToString(), p = Guid.NewGuid().ToString("N").Substring(0, 16) };
            a.pd["em"] = em;
            db.accounts[un] = a;
            db.Save();
            return Reply.Code(201);
        }

        Reply Authorize(Dictionary<string, string> f)
        {
            Account a = Find(G(f, "un"));
            if (a == null || a.up != G(f, "up")) return Reply.Code(406);
            return Json(new { l = a.l, p = a.p });
        }

        // Basic header carries login:password; op is the current user password, np the new one
        Reply ChangePassword(Dictionary<string, string> f, HttpListenerRequest req)
        {
            string h = req.Headers["Authorization"] ?? "", cred = "";
            try { if (h.StartsWith("Basic ")) cred = Encoding.UTF8.GetString(Convert.FromBase64String(h.Substring(6).Trim())); } catch (FormatException) { }
            int i = cred.IndexOf(':');
            Account a = i < 0 ? null : Auth(cred.Substring(0, i), cred.Substring(i + 1));
            if (a == null) return Reply.Code(406);
            if (G(f, "op") != a.up) return Reply.Code(401);
            if (G(f, "np") == "") return Reply.Code(400);
            a.up = G(f, "np");
            db.Save();
            return Reply.Code(200);
        }

        object ProfileOf(Account t)
        {
            var o = new Dictionary<string, string>();
            foreach (string k in new[] { "fn", "ln", "un", "em", "co", "ci", "sx", "tz", "bd", "sp", "pn", "cc" }) o[k] = t.Pd(k);
            o["un"] = t.un;
            return o;
        }

        Reply Profile(Dictionary<string, string> f, Account a)
        {
            Account t = f.ContainsKey("cl") ? Find(G(f, "cl")) : a;
            return t == null ? Reply.Code(404) : Json(ProfileOf(t));
        }

        // "NULL" clears a field
        Reply SetProfile(Dictionary<string, string> f, Account a)
        {
            foreach (string k in new[] { "fn", "ln", "em", "co", "ci", "sx", "tz", "bd", "sp", "pn", "cc" })
                if (f.ContainsKey(k)) a.pd[k] = string.Equals(f[k], "NULL", StringComparison.OrdinalIgnoreCase) ? "" : f[k];
            a.em = a.Pd("em");
            db.Save();
            return Reply.Code(200);
        }

        // the registered user an address-book entry stands for (by user name, login or phone number)
        Account Linked(Item i)
        {
            string v = i.value ?? "", d = Digits(v);
            if (v == "") return null;
            return Find(v) ?? db.accounts.Values.FirstOrDefault(x => d != "" && Digits(x.Pd("pn")) == d);
        }

        object ContactOut(ContactRec c)
        {
            return new
            {
                c.id, firstName = c.firstName ?? "", lastName = c.lastName ?? "", c.favorite,
                items = c.items.Select(i =>
                {
                    Account u = Linked(i);
                    return new
                    {
                        i.type, label = i.label ?? "", value = i.value ?? "", countryCode = i.countryCode ?? "",
                        login = u == null ? "" : u.l,
                        firstName = u == null ? "" : u.Pd("fn"), lastName = u == null ? "" : u.Pd("ln"),
                        country = u == null ? "" : u.Pd("co"), city = u == null ? "" : u.Pd("ci"), email = u == null ? "" : u.Pd("em"),
                    };
                }).ToList()
            };
        }

        // method getLocal (all), addLocal (CTcontactAdd), setLocal (CTcontactChange), delLocal (CTcontactDelete) in "params"
        Reply Contacts(Dictionary<string, string> f, Account a)
        {
            string m = G(f, "method");
            if (m == "getLocal") return Json(a.contacts.Select(ContactOut).ToList());
            ContactRec c = JsonConvert.DeserializeObject<ContactRec>(G(f, "params"));
            if (c == null) return Reply.Code(400);
            if (c.items == null) c.items = new List<Item>();
            ContactRec old = a.contacts.FirstOrDefault(x => x.id == c.id);
            switch (m)
            {
                case "addLocal":
                    c.id = db.nextContact++;
                    a.contacts.Add(c);
                    db.Save();
                    return Json(ContactOut(c));
                case "setLocal":
                    if (old == null) return Reply.Code(404);
                    old.firstName = c.firstName; old.lastName = c.lastName; old.favorite = c.favorite; old.items = c.items;
                    db.Save();
                    return Json(ContactOut(old));
                case "delLocal":
                    if (old == null) return Reply.Code(428);
                    a.contacts.Remove(old);
                    db.Save();
                    return Reply.Code(200);
            }
            return Reply.Code(403);
        }

        // one of pn (phone digits), em (e-mail) or q (text in user name, first/last name or e-mail)
        Reply Search(Dictionary<string, string> f)
        {
            string pn = Digits(G(f, "pn")), em = G(f, "em"), q = G(f, "q").ToLowerInvariant();
            Func<string, bool> has = s => (s ?? "").ToLowerInvariant().Contains(q);
            var found = db.accounts.Values.Where(x =>
                pn != "" ? x.l == pn || Digits(x.Pd("pn")) == pn
                : em != "" ? string.Equals(x.em, em, StringComparison.OrdinalIgnoreCase)
                : q != "" && (has(x.un) || has(x.Pd("fn")) || has(x.Pd("ln")) || has(x.em)));
            return Json(found.Select(x => new
            {
                l = int.Parse(x.l), fn = x.Pd("fn"), ln = x.Pd("ln"), em = x.Pd("em"), pn = x.Pd("pn"), cc = x.Pd("cc"), un = x.un,
                os = x.os ?? "", co = x.Pd("co"), ci = x.Pd("ci"), fe = x.avatar != null ? "1" : "0", ts = x.avatarTs ?? "",
            }).ToList());
        }

        // n: rate of one number by its longest matching prefix (CRnumber); without n: the whole table (CRcountry)
        Reply Rates(Dictionary<string, string> f)
        {
            Func<Rate, string> d = r => r.prefix == "" ? r.country : r.country + " (+" + r.prefix + ")";
            if (!f.ContainsKey("n"))
                return Json(new { cr = db.rates.Select(r => new { d = d(r), r = r.call }), sr = db.rates.Select(r => new { d = d(r), r = r.sms }) });
            string n = G(f, "n"), num = Digits(n.TrimStart().StartsWith("00") ? n.TrimStart().Substring(2) : n);
            Rate rate = num == "" ? new Rate { prefix = "", country = "App user", call = 0, sms = 0 }
                : db.rates.Where(r => num.StartsWith(r.prefix)).OrderByDescending(r => r.prefix.Length).FirstOrDefault()
                  ?? new Rate { prefix = "", country = "Other", call = 0.2, sms = 0.1 };
            return Json(new { cr = new { d = d(rate), r = rate.call }, sr = new { d = d(rate), r = rate.sms } });
        }

        Reply Voicemail(Dictionary<string, string> f, Account a)
        {
            if (!f.ContainsKey("vm")) return Json(new { vm = a.vm, em = a.vmEmail });
            int vm;
            if (!int.TryParse(G(f, "vm"), out vm)) return Reply.Code(400);
            a.vm = vm;
            a.vmEmail = G(f, "em") == "NULL" ? "" : G(f, "em");
            db.Save();
            return Reply.Code(200);
        }

        Reply Feedback(Dictionary<string, string> f)
        {
            db.feedback.Add(new Feedback { l = G(f, "l"), os = G(f, "os"), osvn = G(f, "osvn"), d = G(f, "d"), vvn = G(f, "vvn"), msg = G(f, "msg"), time = Now() });
            db.Save();
            return Reply.Code(200);
        }

        // a=add (file upload, answers the time), del, check (avatars of the account's contacts changed after ts), get (image of av)
        Reply Avatar(Dictionary<string, string> f, Account a, byte[] body, HttpListenerRequest req)
        {
            switch (G(f, "a"))
            {
                case "add":
                    string type, fileName;
                    byte[] bytes = FilePart(req, body, out type, out fileName);
                    if (bytes.Length == 0) return Reply.Code(400);
                    a.avatar = "avatar_" + a.l;
                    a.avatarType = type.Length > 3 ? type : "image/jpeg";
                    a.avatarTs = Now();
                    File.WriteAllBytes(db.FilePath(a.avatar), bytes);
                    db.Save();
                    return Reply.Text(a.avatarTs);
                case "del":
                    if (a.avatar != null) File.Delete(db.FilePath(a.avatar));
                    a.avatar = null;
                    a.avatarTs = Now();
                    db.Save();
                    return Reply.Code(200);
                case "check":
                    DateTime ts;
                    if (!DateTime.TryParse(G(f, "ts"), CultureInfo.InvariantCulture, DateTimeStyles.None, out ts)) ts = DateTime.MinValue;
                    var changed = a.contacts.SelectMany(c => c.items).Select(Linked).Where(u => u != null && u.avatarTs != null).Distinct()
                        .Where(u => DateTime.Parse(u.avatarTs, CultureInfo.InvariantCulture) > ts);
                    return Json(changed.Select(u => new { l = int.Parse(u.l), ts = u.avatarTs, fe = u.avatar != null ? "1" : "0" }).ToList());
                case "get":
                    Account t = Find(G(f, "av"));
                    if (t == null || t.avatar == null || !File.Exists(db.FilePath(t.avatar))) return Reply.BinCode(404);
                    return Reply.Bin(File.ReadAllBytes(db.FilePath(t.avatar)), t.avatarType);
            }
            return Reply.Code(403);
        }

        // query l (sender), r (recipient); answers the file id that the recipient downloads with
        Reply Upload(Dictionary<string, string> f, byte[] body, HttpListenerRequest req)
        {
            string type, fileName;
            byte[] bytes = FilePart(req, body, out type, out fileName);
            if (bytes.Length == 0) return Reply.Code(400);
            var rec = new FileRec { id = Guid.NewGuid().ToString("N"), owner = G(f, "l"), to = G(f, "r"), type = type, name = fileName, time = Now() };
            File.WriteAllBytes(db.FilePath(rec.id), bytes);
            db.files.Add(rec);
            db.Save();
            return Reply.Text(rec.id);
        }

        Reply Download(Dictionary<string, string> f)
        {
            FileRec rec = db.files.FirstOrDefault(x => x.id == G(f, "id"));
            if (rec == null || !File.Exists(db.FilePath(rec.id))) return Reply.BinCode(404);
            return Reply.Bin(File.ReadAllBytes(db.FilePath(rec.id)), rec.type.Length > 3 ? rec.type : "application/octet-stream");
        }

        // WebClient.UploadFile sends the file as the one part of a multipart/form-data body; anything else is taken as the raw file
        static byte[] FilePart(HttpListenerRequest req, byte[] body, out string type, out string fileName)
        {
            string ct = req.ContentType ?? "";
            type = ct; fileName = "";
            int b = ct.IndexOf("boundary=");
            if (!ct.StartsWith("multipart/") || b < 0) return body;
            byte[] marker = Encoding.ASCII.GetBytes("--" + ct.Substring(b + 9).Trim('"'));
            int start = IndexOf(body, marker, 0), head = start < 0 ? -1 : IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            if (head < 0) return new byte[0];
            string headers = Encoding.UTF8.GetString(body, start, head - start);
            foreach (string line in headers.Split('\n'))
            {
                string t = line.Trim();
                if (t.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase)) type = t.Substring(13).Trim();
                int fn = t.IndexOf("filename=\"");
                if (fn >= 0) fileName = t.Substring(fn + 10).TrimEnd('"');
            }
            head += 4;
            int end = IndexOf(body, Encoding.ASCII.GetBytes("\r\n").Concat(marker).ToArray(), head);
            return body.Skip(head).Take((end < 0 ? body.Length : end) - head).ToArray();
        }

        static int IndexOf(byte[] hay, byte[] needle, int from)
        {
            for (int i = from; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RennoZa.DraneVex.WebApiClient;
using RennoZa.Common.Contacts;
using RennoZa.DraneVex.WebApiClient.Vm;
using Xunit;
using AuthorizeRequest = PhoneDesktop.WebApi.WebApiDataAuthorize;
using WebApiDataRegisterUser = RennoZa.DraneVex.WebApiClient.WebApiDataAddLocal;
using ReadContactsRequest = RennoZa.DraneVex.WebApiClient.WebApiDataGetLocal;
using AddContactRequest = RennoZa.DraneVex.WebApi.WebApiMyContact;
using WebApiDataUpdateContactWebApi = WebApiRequests.WebApiDataAddLocal;
using WebApiDataSearchContacts = RennoZa.DraneVex.WebApi.WebApiSearch;
using ContactAvatarRequest = RennoZa.DraneVex.WebApiClient.WebApiImageDownload;
using UpdateProfileRequest = WebApiCalls.DetailsServ;
using UploadAvatarRequest = RennoZa.DraneVex.WebApiClient.WebApiDataAvatar;
using RemoveAvatarRequest = RennoZa.DraneVex.WebApiClient.WebApiDataAvatarDelete;
using WebApiDataGetVoicemail = RennoZa.DraneVex.WebApiClient.Vm.WebApiDataVMget;
using WebApiDataSetVoicemail = RennoZa.LanmeniaII.WebApi.WebApiDataSetVoicemail;
using WebApiDataSendFeedback = RennoZa.DraneVex.WebApiClient.WebApiDataFeedback;
using WebApiDataRatesNumber = RennoZa.GarsaRo.WebApi.Rates.WebApiRates;
using WebApiDataDownload = RennoZa.GarsaRo.Callpad.Ipc.ClassChatMessageFileDownload;

namespace Softphone.Tests
{
    // The web API stand-in server on a free port of this machine, and a UI thread for the handlers, as the program has.
    public class WebApiServer : IDisposable
    {
        readonly Process server;
        public readonly Form Ui;
        public readonly string Dev = "dev1";
        public readonly string Data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".json");

        public WebApiServer() : this(FreePort()) { }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // withUi: a form on a thread of its own for the handlers; the running program brings its own (two threads that
        // pump X11 events would take each other's events under Mono)
        // more: further settings of the server's data, e.g. the client version it offers
        protected WebApiServer(int port, bool withUi = true, string more = "")
        {
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(WebApiServer).Assembly.CodeBase).LocalPath), "WebApiServer.exe");
            // SIP logins of their own, so that the program's per-login stores of other runs are not read
            File.WriteAllText(Data, "{\"nextLogin\": " + new Random().Next(200000, 900000) + more + "}");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port + " --data \"" + Data + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            SetWebApiAddress(port);
            if (!withUi) return;
            var started = new ManualResetEvent(false);
            Form ui = null;
            var t = new Thread(() => { ui = new Form(); ui.Load += (s, e) => started.Set(); ui.Show(); Application.Run(ui); });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            started.WaitOne();
            Ui = ui;
        }

        static void SetWebApiAddress(int port)
        {
            WebApiDataBase.serwerAddr = "http://127.0.0.1:" + port + "/";
            WebApiDataBase.user = "softphone";
            WebApiDataBase.password = "softphone";
            WebApiDataBase.DEVICE_ID_HEADER = "X-Device-Id";
            WebApiDataBase.headerUserAgent = "Softphone/";
            WebApiDataBase.headerUserAgentShort = "Softphone";
        }

        // Runs a request through WebSynch as the program does; true when its handler ran on the UI thread.
        public bool Run(IWebRequest request, Action<Action<object>> setHandler)
        {
            var done = new ManualResetEvent(false);
            bool onUi = false;
            setHandler(x => { onUi = !Ui.InvokeRequired; done.Set(); });
            new WebSynch().addRequest(request);
            return done.WaitOne(15000) && onUi;
        }

        // Registers and signs in a new user; answers its login and password for the other requests.
        public string[] NewUser(string name, string password)
        {
            string un = name + Guid.NewGuid().ToString("N").Substring(0, 6);
            var reg = new WebApiDataRegisterUser(un, un, password, un + "@example.org");
            Run(reg, h => reg.setResultHandlers(h, Ui, null, null));
            var auth = new AuthorizeRequest(Dev, un, password);
            Run(auth, h => auth.setResultHandlers(h, Ui, null, null));
            return new[] { auth.AuthorizeResult.l, auth.AuthorizeResult.p, un };
        }

        public void Dispose()
        {
            try { server.Kill(); } catch (Exception) { }
            Ui?.Invoke((MethodInvoker)Ui.Close);
        }
    }

    public class WebApiTests : IClassFixture<WebApiServer>
    {
        readonly WebApiServer api;

        public WebApiTests(WebApiServer server) { api = server; }

        [Fact]
        public void RegisterAuthorizeAndChangePassword()
        {
            string un = "alice" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var reg = new WebApiDataRegisterUser(un, un, "secret", un + "@example.org");
            Assert.True(api.Run(reg, h => reg.setResultHandlers(h, api.Ui, null, null)));
            Assert.Equal(201, reg.ResCode);
            var again = new WebApiDataRegisterUser(un, un, "secret", "x@example.org");
            api.Run(again, h => again.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(408, again.ResCode);

            var wrong = new AuthorizeRequest(api.Dev, un, "wrong");
            api.Run(wrong, h => wrong.setResultHandlers(null, null, h, api.Ui));
            Assert.Equal(406, wrong.ResCode);
            Assert.Null(wrong.AuthorizeResult);
            var auth = new AuthorizeRequest(api.Dev, un, "secret");
            Assert.True(api.Run(auth, h => auth.setResultHandlers(null, null, h, api.Ui)));
            string l = auth.AuthorizeResult.l, p = auth.AuthorizeResult.p;

            var cp = new RennoZa.LanmeniaII.WebApi.WebApiDataChangePassword(api.Dev, l, p, "secret", "newsecret");
            api.Run(cp, h => cp.setResultHandlers(null, null, h, api.Ui));
            Assert.Equal(200, cp.ResCode);
            var old = new AuthorizeRequest(api.Dev, un, "secret");
            api.Run(old, h => old.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(406, old.ResCode);
            var renewed = new AuthorizeRequest(api.Dev, un, "newsecret");
            api.Run(renewed, h => renewed.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(l, renewed.AuthorizeResult.l);
        }

        [Fact]
        public void ProfileAndAvatarRoundTrip()
        {
            string[] u = api.NewUser("carol", "pw");
            var pd = new CTpresonalData { fn = "Carol", ln = "Smith", em = u[2] + "@example.org", co = "PL", ci = "Krakow", sx = "f", tz = "1", bd = "1990-01-02", sp = "hi", pn = "48123456789", cc = "48" };
            var up = new UpdateProfileRequest(u[0], u[0], u[1], pd);
            api.Run(up, h => up.setResultHandlers(null, null, h, api.Ui));
            Assert.Equal(200, up.ResCode);
            var read = new WebProgressDataUserData(u[0], u[0], u[1]);
            api.Run(read, h => read.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal("Krakow", read.getData().ci);

            string img = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (var b = new Bitmap(20, 10)) b.Save(img, System.Drawing.Imaging.ImageFormat.Png);
            var ua = new UploadAvatarRequest(u[0], u[0], u[1], img);
            api.Run(ua, h => ua.setResultHandlers(null, null, h, api.Ui));
            Assert.Equal(200, ua.ResCode);
            var down = new ContactAvatarRequest(u[0], u[0], u[1], u[0], 0, 0);
            api.Run(down, h => down.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(20, down.responseImage().Width);
            var ra = new RemoveAvatarRequest(u[0], u[0], u[1]);
            api.Run(ra, h => ra.setResultHandlers(h, api.Ui, null, null));
            var gone = new ContactAvatarRequest(u[0], u[0], u[1], u[0], 0, 0);
            api.Run(gone, h => gone.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(404, gone.ResCode);
            Assert.Null(gone.responseImage());
        }

        [Fact]
        public void ContactsAddUpdateListSearchDelete()
        {
            string[] me = api.NewUser("dave", "pw");
            string[] bob = api.NewUser("bob", "pw2");
            var add = new CTcontactAdd { firstName = "Bob", lastName = "Jones", items = new List<CTitemShort> { new CTitemShort { type = 0, label = "1:App", value = bob[2], countryCode = "" } } };
            var ac = new AddContactRequest(me[0], me[0], me[1], add);
            api.Run(ac, h => ac.setResultHandlers(h, api.Ui, null, null));
            int id = ac.responseContact().id;
            var change = new CTcontactChange { id = id, firstName = "Robert", lastName = "Jones", favorite = 1, items = add.items };
            var uc = new WebApiDataUpdateContactWebApi(me[0], me[0], me[1], change);
            api.Run(uc, h => uc.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal("Robert", uc.getAfterLocalChangeContact().firstName);
            var list = new ReadContactsRequest(me[0], me[0], me[1], "");
            api.Run(list, h => list.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal("Robert", list.responseContactsArray().Single().firstName);

            var search = new WebApiDataSearchContacts(me[0], me[0], me[1], "q", bob[2]);
            api.Run(search, h => search.setResultHandlers(null, null, h, api.Ui));
            Assert.Contains(search.GetContacts(), c => c.un == bob[2]);

            var del = new WebProgressDataDeleteContact(me[0], me[0], me[1], new CTcontactDelete { id = id }, new Contact());
            api.Run(del, h => del.setResultHandlers(h, api.Ui, null, null));
            var after = new ReadContactsRequest(me[0], me[0], me[1], "");
            api.Run(after, h => after.setResultHandlers(h, api.Ui, null, null));
            Assert.Empty(after.responseContactsArray());
        }

        [Fact]
        public void BalanceRatesVoicemailAndFeedback()
        {
            string[] u = api.NewUser("erin", "pw");
            var bal = new WebApiDataGetBalance(u[0], u[0], u[1]);
            api.Run(bal, h => bal.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(5.0, bal.getJson().bv);
            var rate = new WebApiDataRatesNumber(u[0], u[0], u[1], "+48600100200");
            api.Run(rate, h => rate.setResultHandlers(null, null, h, api.Ui));
            Assert.NotNull(rate.GetRatesNumber().cr);

            var set = new WebApiDataSetVoicemail(u[0], u[0], u[1], 1, "vm@example.org");
            api.Run(set, h => set.setResultHandlers(null, null, h, api.Ui));
            var get = new WebApiDataGetVoicemail(u[0], u[0], u[1]);
            api.Run(get, h => get.setResultHandlers(null, null, h, api.Ui));
            Assert.Equal("vm@example.org", get.GetVoicemailData().em);
            Assert.Equal(1, get.GetVoicemailData().vm);

            var fb = new WebApiDataSendFeedback(u[0], u[0], u[1], "works & well");
            api.Run(fb, h => fb.setResultHandlers(null, null, h, api.Ui));
            Assert.Equal(200, fb.ResCode);
        }

        [Fact]
        public void FileUploadThenDownloadGivesTheSameBytes()
        {
            string[] me = api.NewUser("fred", "pw");
            string[] peer = api.NewUser("gina", "pw");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wav");
            File.WriteAllBytes(file, Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
            var upload = new RennoZa.GarsaRo.WebApi.WebApiDataUpload(me[0], me[0], me[1], null, peer[0], file);
            api.Run(upload, h => upload.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(200, upload.ResCode);
            string down = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wav");
            var dl = new WebApiDataDownload(peer[0], peer[0], "", null, upload.ResLine, down, false);
            api.Run(dl, h => dl.setResultHandlers(h, api.Ui, null, null));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(down));
        }
    }
}

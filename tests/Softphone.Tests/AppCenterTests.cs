using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa.App.Enums;
using RennoZa.App.Interfaces;
using RennoZa.Common.Chat;
using Xunit;

namespace Softphone.Tests
{
    // Listens to AppCenter as the main window does: status, call state and chat views.
    public class CoreViews : IViewAppStatus, IViewCallState, IViewChatMessage
    {
        readonly Form form = new Form();
        public readonly List<string> Status = new List<string>();
        public readonly List<AppCallInfo> Calls = new List<AppCallInfo>();
        public readonly List<ChatMessage> Chat = new List<ChatMessage>();
        public readonly List<KeyValuePair<string, pjsip_inv_state>> States = new List<KeyValuePair<string, pjsip_inv_state>>();

        Form IViewAppStatus.TheStatusForm => form;
        void IViewAppStatus.AppStatusChanged(IAppAccInfo a) { lock (Status) Status.Add(a.Status.ToString()); }
        Form IViewCallState.TheStatusForm => form;
        bool IViewCallState.ForceNoInvoke => false;
        void IViewCallState.CallsViewUpdate() { AppCenter.Instance.threadedProcessing = false; }
        void IViewCallState.CallStateChanged(AppCallInfo c) { Add(c); }
        void IViewCallState.CallStateNewCall(AppCallInfo c) { Add(c); }
        void IViewCallState.CallStateEndCall(AppCallInfo c) { Add(c); }
        Control IViewChatMessage.TheChatForm => form;
        void IViewChatMessage.NewChatMessage(ChatMessage m) { lock (Chat) Chat.Add(m); }
        void IViewChatMessage.ConfigChanged() { }

        void Add(AppCallInfo c)
        {
            lock (Calls)
            {
                Calls.Add(c);
                States.Add(new KeyValuePair<string, pjsip_inv_state>(c.call_id, c.state));
            }
            AppCenter.Instance.threadedProcessing = false;
        }

        public AppCallInfo Last(Func<AppCallInfo, bool> which)
        {
            lock (Calls) return Calls.LastOrDefault(which);
        }
    }

    // One signed-in account for the AppCenter tests, as the main window signs in through the web API login path.
    public class SignedIn : IDisposable
    {
        public readonly AppCenter Center;
        public readonly CoreViews Views = new CoreViews();

        public SignedIn()
        {
            AppCenter.Initialize();
            Center = AppCenter.Instance;
            Center.addAppStatusListener(Views);
            Center.addCallStateListener(Views);
            Center.addConnectChatMessageListener(Views);
            Center.AllocateTempAccount();
            Center.setAppUser("alice"); Center.setAppPassword("pw"); Center.setDisplayName("Alice");
            Center.setRealm("*"); Center.setScheme("digest"); Center.setUsername("alice");
            Center.setAppFolder(Application.StartupPath); Center.setDomain("127.0.0.1");
            Center.setUserID("alice@127.0.0.1"); Center.setDataFolder(Path.Combine(Center.mainDataFolder, "alice@127.0.0.1"));
            Center.setDomainPort("0"); Center.setAuthorization("alice"); Center.setData("pw");
            Center.setSipTransport(RennoZa.Common.Enumerations.EnumTransportType.UDP); Center.setICE(false);
            Center.AppConf.SaveAppDataLogin();
            Center.setAppInstanceDelegate(i => { }); Center.setTypingStateDelegate((a, b) => { });
            LoginResult = Center.LoginWebAPI();
        }

        public int LoginResult { get; private set; }

        public static bool Wait(Func<bool> condition, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        // signed out as the main window signs out, so that the program's tests start with no account
        public void Dispose() { Center.EndAllCalls(); Center.RemoveAllAccounts(); }
    }

    [CollectionDefinition("AppCenter")]
    public class AppCenterCollection : ICollectionFixture<SignedIn> { }

    [Collection("AppCenter")]
    public class AppCenterTests
    {
        readonly SignedIn s;

        public AppCenterTests(SignedIn signedIn) { s = signedIn; }

        [Fact]
        public void SignInRegistersAndStoresTheAccount()
        {
            Assert.Equal(0, s.LoginResult);
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            Assert.Contains("alice@127.0.0.1", s.Center.getDbUsersList());
            Assert.Equal("alice", s.Center.getUserDataFromFile("alice@127.0.0.1").UserName);
        }

        [Fact]
        public void CallIsAnsweredHeldAndHungUp()
        {
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            s.Center.MakeCall("bob", false);
            Assert.True(SignedIn.Wait(() => s.Views.Last(c => c.remote_info.Contains("bob") && c.currState.IsConfirmed) != null));
            string id = s.Views.Last(c => c.remote_info.Contains("bob")).call_id;
            List<pjsip_inv_state> states;
            lock (s.Views.Calls) states = s.Views.States.Where(c => c.Key == id).Select(c => c.Value).Distinct().ToList();
            Assert.True(states.Take(2).SequenceEqual(new[] { pjsip_inv_state.PJSIP_INV_STATE_CALLING, pjsip_inv_state.PJSIP_INV_STATE_EARLY }));
            Assert.True(states.IndexOf(pjsip_inv_state.PJSIP_INV_STATE_EARLY) < states.IndexOf(pjsip_inv_state.PJSIP_INV_STATE_CONFIRMED));
            Assert.True(s.Center.CallExists(id));
            s.Center.CallHold(id);
            Assert.True(SignedIn.Wait(() => s.Views.Last(c => c.call_id == id).currState.IsLocalHold));
            s.Center.EndCall(id);
            Assert.True(SignedIn.Wait(() => !s.Center.CallExists(id)));
        }

        [Fact]
        public void CallAndMessageToOwnNameComeBackIncoming()
        {
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            s.Center.MakeCall("alice", false);
            Assert.True(SignedIn.Wait(() => s.Views.Last(c => c.currState.IsIncoming) != null));
            AppCallInfo incoming = s.Views.Last(c => c.currState.IsIncoming);
            s.Center.answerCall(incoming.call_id, false);
            Assert.True(SignedIn.Wait(() => s.Views.Last(c => c.call_id == incoming.call_id && c.currState.IsConfirmed) != null));
            s.Center.EndAllCalls();
            Assert.True(SignedIn.Wait(() => s.Center.CiTable.Count == 0));

            var m = new ChatMessage { MessageText = "hello me", Address = "alice", Incoming = false };
            s.Center.ChatMessageShowSending(m);
            s.Center.sendSMS(m, 0);
            Assert.True(SignedIn.Wait(() => { lock (s.Views.Chat) return s.Views.Chat.Any(c => c.Incoming && c.MessageText == "hello me"); }));
        }

        // The engine's thread and the program's threads queue call-state changes at once; each is worked off,
        // and a call made after them still reaches the views.
        [Fact]
        public void CallStatesQueuedFromSeveralThreadsAllReachTheViews()
        {
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            for (int round = 0; round < 200; round++)
            {
                var threads = Enumerable.Range(0, 4).Select(_ => new Thread(() => s.Center.CallNotifyUpdateAllQueued())).ToList();
                threads.ForEach(t => t.Start());
                threads.ForEach(t => t.Join());
                Thread.Sleep(round % 3);
            }
            s.Center.MakeCall("carol", false);
            Assert.True(SignedIn.Wait(() => s.Views.Last(c => c.remote_info.Contains("carol") && c.currState.IsConfirmed) != null));
            s.Center.EndAllCalls();
            Assert.True(SignedIn.Wait(() => s.Center.CiTable.Count == 0));
        }
    }
}

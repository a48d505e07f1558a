using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RennoZa.App.DataTypes;
using RennoZa.Common.Delegates;
using Xunit;
using PhoneNumberHelper = SyraTia.PhoneNumberHelper;

namespace Softphone.Tests
{
    [Collection("AppCenter")]
    public class CallsTests
    {
        readonly SignedIn s;

        public CallsTests(SignedIn signedIn) { s = signedIn; }

        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        static bool WaitUi(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(8);
            while (DateTime.Now < end && !condition())
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        [Fact]
        public void PhoneNumbersLoseTheirPrefixes()
        {
            Assert.Equal("4930123", PhoneNumberHelper.normalizePhoneNumber("+4930123"));
            Assert.Equal("1 555", PhoneNumberHelper.normalizePhoneNumber("011 1 555"));
            Assert.Equal("30", PhoneNumberHelper.normalizePhoneNumber("030"));
            Assert.True(PhoneNumberHelper.isEmptyPhoneNumber("00"));
            Assert.False(PhoneNumberHelper.isEmptyPhoneNumber("+1"));
            Assert.Equal("4930123", PhoneNumberHelper.GetCleanNumber("+49 (30) 12-3"));
        }

        [Fact]
        public void DialPadCallIsHeldFromTheControlsAndHungUp()
        {
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            s.Center.EndAllCalls();
            Assert.True(SignedIn.Wait(() => s.Center.CiTable.Count == 0));
            var pad = new SyraTia.DialpadBase();
            pad.DialpadClick += (o, e) =>
            {
                if (e.DpButton == enumDialpadButton.eDBaudio)
                    s.Center.MakeCall(PhoneNumberHelper.normalizePhoneNumber(e.StrNumber), false);
            };
            MethodInfo keyClick = pad.GetType().GetMethod("btnKey_Click", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            foreach (string key in new[] { "btnKey0", "btnKey0", "btnKey4", "btnKey9", "btnKey3", "btnKey0", "btnKey1", "btnKeyAudio" })
                keyClick.Invoke(pad, new[] { pad.GetType().GetField(key, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(pad), EventArgs.Empty });
            Assert.True(SignedIn.Wait(() => s.Center.CiTable.Values.Any(c => c.currState.IsConfirmed)));
            AppCallInfo call = s.Center.CiTable.Values.Single();
            Assert.Contains("49301", call.remote_info);
            var tile = new RennoZa.LanmeniaII.Callpad.PanelCallHandler(0, call);
            Assert.Equal(RennoZa.GarsaRo.Callpad.ECallInfoViewType.Active, tile.CallInfoViewType);

            var controls = new UI.PanelCallControls { Calls = s.Center.CiTable };
            controls.UpdateButtons();
            Click(controls.Controls.Find("btnMainHold", true).Single());
            Assert.True(WaitUi(() => call.currState.IsLocalHold));
            controls.UpdateButtons();
            Assert.True(controls.Controls.Find("btnMainUnhold", true).Single().Visible);

            s.Center.MakeCall("carol", false);
            Assert.True(SignedIn.Wait(() => s.Center.CiTable.Count == 2 && s.Center.CiTable.Values.All(c => c.currState.IsConfirmed)));
            var bar = new RennoZa.Controls.PanelReturnToCall();
            bar.setCalls(s.Center.CiTable);
            Assert.Equal(2, bar.CallCount);
            controls.UpdateButtons();
            Click(controls.Controls.Find("btnHangup", true).Single());
            Assert.True(WaitUi(() => s.Center.CiTable.Count == 1));
            Assert.True(s.Center.CiTable.ContainsKey(call.call_id));
            bar.setCalls(s.Center.CiTable);
            Assert.Equal(1, bar.CallCount);
            // the caller's name spans the return bar up to its hold button
            Assert.Equal(bar.Controls.Find("btnHold", true).Single().Left, bar.Controls.Find("lblName", true).Single().Right);
            s.Center.EndAllCalls();
        }

        [Fact]
        public void AnEndedCallClosesOnlyItsOwnPopup()
        {
            var popups = new RennoZa.LanmeniaII.PhoneCalls.CustomCallPopupManager(new Form());
            var first = new AppCallInfo { call_id = "1", remote_info = "<sip:carol@127.0.0.1>" };
            var second = new AppCallInfo { call_id = "2", remote_info = first.remote_info };
            var shown = (System.Collections.IList)popups.GetType().GetField("mAppCallPopupList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popups);
            popups.showAppCallPopup(first);
            popups.showAppCallPopup(second);   // carol's one pop-up now shows her second call
            popups.CallEnded(first);
            Assert.Single(shown);
            popups.CallEnded(second);
            Assert.Empty(shown);
        }

        [Fact]
        public void CallerNameOfManyDigitsAndALetterIsReadAtOnce()
        {
            var read = System.Threading.Tasks.Task.Run(() => new RennoZa.Common.Contacts.ContactExtractor("\"123456789012345678901234567890x\" <sip:bob@127.0.0.1>"));
            Assert.True(read.Wait(TimeSpan.FromSeconds(5)));
            Assert.Equal("123456789012345678901234567890x", read.Result.Username);
        }
    }
}

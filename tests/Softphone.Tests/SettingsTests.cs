using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Softphone.Tests
{
    [Collection("AppCenter")]
    public class SettingsTests
    {
        readonly SignedIn s;

        public SettingsTests(SignedIn signedIn) { s = signedIn; }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void LevelsAreSavedByAppConfObjAndReadBack()
        {
            // the levels are kept in the signed-in user's store, read in before the status views are told of the sign-in
            Assert.True(SignedIn.Wait(() => { lock (s.Views.Status) return s.Views.Status.Contains(RennoZa.App.Enums.pjsip_status_code.PJSIP_SC_OK.ToString()); }));
            s.Center.AppConf.SetMicLevel(0.55f);
            s.Center.AppConf.SaveAppData();
            s.Center.AppConf.SetMicLevel(0.1f);
            s.Center.AppConf.ReadAppData();
            Assert.Equal(0.55f, s.Center.AppConf.GetMicLevel(), 2);
        }

        [Fact]
        public void CodecsMoveUpAndDown()
        {
            var codecs = new RennoZa.DraneVex.Settings.CodecsPnl();
            codecs.CodecsList = s.Center.AppConf.GetAudioCodecs();
            var active = (ListBox)Field(codecs, "lstActive");
            string second = active.Items[1].ToString();
            active.SelectedIndex = 1;
            Call(codecs, "btnUp_Click");
            Assert.Equal(second, active.Items[0].ToString());
            Call(codecs, "btnDown_Click");
            Assert.Equal(second, active.Items[1].ToString());
        }
    }
}

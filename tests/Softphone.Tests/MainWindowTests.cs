using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Forms;
using Xunit;

namespace Softphone.Tests
{
    // The web API stand-in on the port that the program's settings name (this machine), and the program started as
    // Softphone.Program starts it: the main window on its own UI thread, which shows the splash and the login form.
    public class RunningProgram : WebApiServer
    {
        internal MainForm Main;

        public RunningProgram() : base(8770)
        {
            var started = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                RennoZa.Common.Logger.CommonLogger.Setup(0);
                Main = new MainForm();
                started.Set();
                Application.Run(Main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            started.WaitOne();
        }

        public static T Find<T>() where T : Form
        {
            for (int i = 0; i < 300; i++)
            {
                T form = null;
                try { form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && f.Visible); } catch (InvalidOperationException) { }
                if (form != null) return form;
                Thread.Sleep(100);
            }
            return null;
        }

        public bool PostLoginDone
        {
            get
            {
                object state = typeof(MainForm).GetField("appState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Main);
                return (bool)state.GetType().GetField("PostLoginDone").GetValue(state);
            }
        }
    }

    [Collection("MainWindow")]
    public class MainWindowTests : IClassFixture<RunningProgram>
    {
        readonly RunningProgram program;

        public MainWindowTests(RunningProgram running) { program = running; }

        static void SetText(object view, string field, string text)
        {
            ((Control)view.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(view)).Text = text;
        }

        static void Click(object view, string handler)
        {
            view.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(view, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void NewUserSignsUpSignsInAndOut()
        {
            LoginForm login = RunningProgram.Find<LoginForm>();
            Assert.NotNull(login);
            string user = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var create = login.CreateView;
            login.Invoke(new Action(() =>
            {
                login.SwitchView(RennoZa.GarsaRo.UI.ELoginViews.lvCreateUser);
                SetText(create, "txtUsername", user);
                SetText(create, "txtEmail", "not-an-email");
                SetText(create, "txtPassword1", "secret");
                SetText(create, "txtPassword2", "secret");
                Click(create, "btnCreateNew_Click");
            }));
            Assert.Equal(RennoZa.GarsaRo.Properties.Resources.Error_EmailInvalid(), login.HintText);
            login.Invoke(new Action(() => { SetText(create, "txtEmail", user + "@example.org"); Click(create, "btnCreateNew_Click"); }));
            Assert.True(SignedIn.Wait(() => login.CurrentView == RennoZa.GarsaRo.UI.ELoginViews.lvCreateConfirm));

            login.Invoke(new Action(() => login.SignIn(user, "wrong")));
            string failed = RennoZa.GarsaRo.Properties.Resources.LoginFailedHint().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            Assert.True(SignedIn.Wait(() => login.HintText == failed));
            Assert.False(program.Main.Visible);
            login.Invoke(new Action(() => login.SignIn(user, "secret")));
            Assert.True(SignedIn.Wait(() => program.PostLoginDone && program.Main.Visible, 20000));
            Assert.True(SignedIn.Wait(() => AppCenter.Instance.IsLoggedIn));

            RennoZa.DraneVex.WebApi.WebApiSearch found = null;
            program.Main.Invoke(new Action(() => program.Main.searchContacts(user, r => found = r, program.Main)));
            Assert.True(SignedIn.Wait(() => found != null));
            Assert.Contains(found.GetContacts(), c => c.un == user);

            program.Main.DoLogout();
            Assert.True(SignedIn.Wait(() => !program.PostLoginDone && !program.Main.Visible));
            Assert.NotNull(RunningProgram.Find<LoginForm>());
        }
    }
}

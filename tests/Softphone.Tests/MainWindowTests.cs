using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo;
using RennoZa.GarsaRo.Forms;
using RennoZa.GarsaRo.Menus;
using Xunit;
using ContactsEngine = RennoZa.LanmeniaII.Core.ContactsEngine;

namespace Softphone.Tests
{
    // The web API stand-in on the port that the program's settings name (this machine), offering a newer version (an
    // optional update), and the program started as Softphone.Program starts it: the main window on its own UI thread,
    // which shows the splash and the login form.
    public class RunningProgram : WebApiServer
    {
        internal MainForm Main;
        internal string User;

        public RunningProgram() : base(8770, false, ", \"hello\": {\"cv\": \"999.0.0\"}")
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

        public bool PostLoginDone => (bool)Get(Get(Main, "appState"), "PostLoginDone");

        /// <summary>Signs in through the login form and waits until the post-login set-up has read the contacts from
        /// the server (a contact added before that answer would be dropped by it).</summary>
        internal void SignInAs(LoginForm login, string user, string password)
        {
            object read = Get(Main, "webContacts");
            login.Invoke(new Action(() => login.SignIn(user, password)));
            Assert.True(SignedIn.Wait(() => PostLoginDone && Main.Visible && !ReferenceEquals(read, Get(Main, "webContacts")), 30000));
            Thread.Sleep(500);
            Ui(() => { });
        }

        /// <summary>A new user, created and signed in through the login form, unless one is signed in.</summary>
        public void SignIn()
        {
            if (User != null && PostLoginDone && Main.Visible) return;
            LoginForm login = Find<LoginForm>();
            string user = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            login.Invoke(new Action(() => login.Register(user, "secret", user + "@example.org")));
            Assert.True(SignedIn.Wait(() => login.CurrentView == RennoZa.GarsaRo.UI.ELoginViews.lvCreateConfirm));
            SignInAs(login, user, "secret");
            User = user;
        }

        public void Ui(Action action) => Main.Invoke(action);

        public void Menu(MainMenuSelectionEnum page, int sub) => Ui(() => Call(Main, "selectMenuPage", null, new MainMenuEventArgs(page, sub)));

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A field or property by name, searched up the class hierarchy.</summary>
        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static void Click(object control) => Call(control, "OnClick", EventArgs.Empty);

        /// <summary>The first visible control under the main window (and its other forms) that matches.</summary>
        public Control Visible(Func<Control, bool> match, Control root = null)
        {
            Control found = null;
            Ui(() => found = (root == null ? Application.OpenForms.Cast<Form>().SelectMany(Under) : Under(root)).FirstOrDefault(c => c.Visible && match(c)));
            return found;
        }

        /// <summary>The first control under root, shown or not, that matches.</summary>
        public Control Under(Control root, Func<Control, bool> match)
        {
            Control found = null;
            Ui(() => found = Under(root).FirstOrDefault(match));
            return found;
        }

        static IEnumerable<Control> Under(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in Under(c)) yield return d;
            }
        }
    }

    [Collection("MainWindow")]
    public class MainWindowTests : IClassFixture<RunningProgram>
    {
        readonly RunningProgram program;

        public MainWindowTests(RunningProgram running) { program = running; }

        MainForm Main => program.Main;
        static object Get(object o, string name) => RunningProgram.Get(o, name);
        static object Call(object o, string name, params object[] args) => RunningProgram.Call(o, name, args);
        static void Click(object control) => RunningProgram.Click(control);
        ContactsEngine Contacts => (ContactsEngine)Get(Main, "contactsEngine");
        Contact ContactNamed(string name) => Contacts.Items.Values.FirstOrDefault(c => c.DisplayName == name);

        static void SetText(object view, string field, string text)
        {
            ((Control)Get(view, field)).Text = text;
        }

        // a click where the filter box stands in its bar, then the text typed into the control under the mouse
        void TypeInFilter(string text)
        {
            program.Ui(() =>
            {
                Control bar = ((Control)Get(Main, "pnlContactsFilter")).Parent, under = Main;
                Point at = bar.PointToScreen(new Point(bar.Width / 3, bar.Height / 2));
                for (Control c = under; c != null; c = c.GetChildAtPoint(c.PointToClient(at), GetChildAtPointSkip.Invisible)) under = c;
                Assert.Same(Get(Main, "txtFilterContacts"), under);
                under.Text = "";
                foreach (char key in text)
                    Call(under, "WndProc", Message.Create(under.Handle, 0x102, (IntPtr)key, IntPtr.Zero));   // WM_CHAR
            });
        }

        // "add new / search contact" with a number typed in the filter box, then "Add to contacts"
        void AddNumber(string number)
        {
            TypeInFilter(number);
            program.Ui(() =>
            {
                Click(Get(Main, "btnAddContact"));
                Call(Get(Get(Main, "addContactControl"), "pnlAddCont"), "btnAdd_Click", null, EventArgs.Empty);
            });
            Assert.True(SignedIn.Wait(() => ContactNamed(number) != null));
            program.Ui(() => ((Control)Get(Main, "txtFilterContacts")).Text = "");
        }

        // the user's own name searched in the directory and the result added
        Contact AddSelfFromDirectory()
        {
            Contact self = ContactNamed(program.User);
            if (self != null) return self;
            Control found = null, panel = null;
            // the page is set up again when the registration's answer comes after sign-in, which may close the search
            // panel just opened: open it again then
            for (int i = 0; i < 3 && found == null; i++)
            {
                program.Ui(() =>
                {
                    ((Control)Get(Main, "txtFilterContacts")).Text = program.User;
                    Click(Get(Main, "btnAddContact"));
                    panel = (Control)Get(Main, "addContactControl");
                });
                SignedIn.Wait(() => (found = program.Under(panel, c => c is PnlSearchItem && ((RennoZa.DraneVex.WebApiClient.CTsearch)Get(c, "searchContact")).un == program.User)) != null, 4000);
            }
            Assert.NotNull(found);
            program.Ui(() => ((PnlSearchItem)found).AddContact());
            Assert.True(SignedIn.Wait(() => (self = ContactNamed(program.User)) != null && self.Profiles.Count() == 1));
            program.Ui(() => ((Control)Get(Main, "txtFilterContacts")).Text = "");
            return self;
        }

        // a history details view is drawn (its updates, which let other events run between their steps, are done), as
        // the user sees it before clicking in it
        void Settle(object details)
        {
            var updates = (System.Collections.ICollection)Get(details, "updateViewUpdatersList");
            Assert.True(SignedIn.Wait(() => { int n = 1; program.Ui(() => n = updates.Count); return n == 0; }));
        }

        Control RowOf(Contact contact)
        {
            Control row = null;
            program.Ui(() => row = Contacts.Li.Controls.Cast<Control>().First(r => ((RennoZa.Common.UI.GenericDisplay<Contact>)r).item.Id == contact.Id));
            return row;
        }

        [Fact]
        public void NewUserSignsUpSignsInAndOutAndInAgain()
        {
            if (program.PostLoginDone) Main.DoLogout();
            LoginForm login = RunningProgram.Find<LoginForm>();
            string user = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var create = login.CreateView;
            login.Invoke(new Action(() =>
            {
                login.SwitchView(RennoZa.GarsaRo.UI.ELoginViews.lvCreateUser);
                SetText(create, "txtUsername", user);
                SetText(create, "txtEmail", "not-an-email");
                SetText(create, "txtPassword1", "secret");
                SetText(create, "txtPassword2", "secret");
                Call(create, "btnCreateNew_Click", null, EventArgs.Empty);
            }));
            Assert.Equal(RennoZa.GarsaRo.Properties.Resources.Error_EmailInvalid(), login.HintText);
            login.Invoke(new Action(() => { SetText(create, "txtEmail", user + "@example.org"); Call(create, "btnCreateNew_Click", null, EventArgs.Empty); }));
            Assert.True(SignedIn.Wait(() => login.CurrentView == RennoZa.GarsaRo.UI.ELoginViews.lvCreateConfirm));

            login.Invoke(new Action(() => login.SignIn(user, "wrong")));
            string failed = RennoZa.GarsaRo.Properties.Resources.LoginFailedHint().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            Assert.True(SignedIn.Wait(() => login.HintText == failed));
            Assert.False(Main.Visible);
            program.SignInAs(login, user, "secret");
            Assert.True(AppCenter.Instance.IsLoggedIn);
            Assert.Equal("Softphone", ((Control)Get(Main, "lblCaption")).Text.Trim());   // the window's caption
            program.User = user;
            AddNumber("4930555555");

            Main.DoLogout();
            Assert.True(SignedIn.Wait(() => !program.PostLoginDone && !Main.Visible));
            login = RunningProgram.Find<LoginForm>();
            Assert.NotNull(login);
            program.SignInAs(login, user, "secret");
            // the contacts are read from the server again
            Assert.True(SignedIn.Wait(() => ContactNamed("4930555555") != null));
        }

        [Fact]
        public void NewerVersionIsOfferedBeforeSignInAndAskLaterLeadsToIt()
        {
            if (program.PostLoginDone) Main.DoLogout();
            LoginForm login = RunningProgram.Find<LoginForm>();
            Assert.True(SignedIn.Wait(() => login.CurrentView == RennoZa.GarsaRo.UI.ELoginViews.lvWelcome));
            login.Invoke(new Action(() => Click(Get(login.WelcomeView, "btnGoToLogin"))));
            Assert.Equal(RennoZa.GarsaRo.UI.ELoginViews.lvUsersList, login.CurrentView);
        }

        [Fact]
        public void RemovedAccountIsSignedOutAndNoLongerSignsIn()
        {
            program.SignIn();
            // Settings -> Remove account (the page is not shown: see the README on Mono and the settings page)
            program.Ui(() => Click(Get(Get(Main, "settingsControl"), "lblRemoveAccount")));
            Assert.True(SignedIn.Wait(() => !program.PostLoginDone && !Main.Visible));
            LoginForm login = RunningProgram.Find<LoginForm>();
            login.Invoke(new Action(() => login.SignIn(program.User, "secret")));
            string failed = RennoZa.GarsaRo.Properties.Resources.LoginFailedHint().Replace("$APPLICATION_NAME_SHORT", RennoZa.GarsaRo.Properties.ConfigurationSettings.Default.APPLICATION_NAME_SHORT);
            Assert.True(SignedIn.Wait(() => login.HintText == failed));
        }

        [Fact]
        public void ContactsAreAddedEditedFoundInTheDirectoryAndDeleted()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            AddNumber("4930111111");
            AddNumber("4930222222");
            // both rows are shown below the add-contact bar, none under it
            program.Ui(() =>
            {
                Control bar = (Control)Get(Main, "pnlAddContactBck");
                Assert.Same(bar.Parent, Contacts.Li.Parent);
                Assert.True(Contacts.Li.Top >= bar.Bottom);
            });
            Assert.True(RowOf(ContactNamed("4930111111")).Visible && RowOf(ContactNamed("4930222222")).Visible);

            Contact second = ContactNamed("4930222222");
            object details = Get(Contacts, "itemViewDetails");
            program.Ui(() => Call(RowOf(second), "showItemView"));
            Assert.True(SignedIn.Wait(() => ((System.Collections.IList)Get(details, "updatersList")).Count == 0));   // shown
            TextBox box = null;
            program.Ui(() =>
            {
                Call(details, "pnlContactHeader_EditClicked", null, EventArgs.Empty);
                object header = Get(details, "pnlContactHeader");
                SetText(header, "txtFirstName", "Carol");
                SetText(header, "txtLastName", "Smith");
                // a second number, in the empty number row below the first, typed key by key after the caret
                var rows = (System.Collections.IList)Get(details, "editPhonePanels");
                box = (TextBox)Get(rows[rows.Count - 1], "txtNumber");
                box.Focus();
                box.SelectionStart = box.Text.Length;
            });
            foreach (char key in "4930111222")
                program.Ui(() => Call(box, "WndProc", Message.Create(box.Handle, 0x102, (IntPtr)key, IntPtr.Zero)));   // WM_CHAR
            program.Ui(() =>
            {
                Assert.Equal("+4930111222", box.Text);
                Call(details, "pnlContactHeader_SaveClicked", null, EventArgs.Empty);
            });
            Func<string[]> numbers = () => Enumerable.Range(0, Contacts.Items[second.Id].Phones.Count()).Select(i => Contacts.Items[second.Id].Phones.itemAt(i).Number.TrimStart('+')).ToArray();
            Assert.True(SignedIn.Wait(() => Contacts.Items.ContainsKey(second.Id) && Contacts.Items[second.Id].DisplayName == "Carol Smith" && numbers().Contains("4930111222")));
            Assert.Equal(new[] { "4930222222", "4930111222" }, numbers());
            // part of a name typed in the filter leaves the matching rows
            TypeInFilter("Caro");
            Assert.True(SignedIn.Wait(() => RowOf(Contacts.Items[second.Id]).Visible && !RowOf(ContactNamed("4930111111")).Visible));
            program.Ui(() => ((Control)Get(Main, "txtFilterContacts")).Text = "");

            Contact self = AddSelfFromDirectory();
            Assert.False(string.IsNullOrEmpty(self.Profiles.itemAt(0).Login));

            Contact first = ContactNamed("4930111111");
            program.Ui(() =>
            {
                Main.vgaDeleteContact(first.Id);
                Call(Main, "deleteContactConfirm", null, EventArgs.Empty);
            });
            Assert.True(SignedIn.Wait(() => !Contacts.Items.ContainsKey(first.Id)));
            Assert.True(Contacts.Items.ContainsKey(second.Id));
        }

        [Fact]
        public void DialPadShowsTheBalanceThenTheRateOfTheNumber()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsDialpad, 0);
            object pad = Get(Main, "dialpadMain");
            Func<string> cost = () => { string s = null; program.Ui(() => s = ((Control)Get(pad, "lblCostVal")).Text); return s; };
            program.Ui(() => Call(pad, "ClearNumber"));
            Assert.True(SignedIn.Wait(() => cost() == "5.00$"), cost());
            program.Ui(() => ((Control)Get(pad, "txtNumber")).Text = "4930765432");
            Assert.True(SignedIn.Wait(() => cost() == "0.03$/min"), cost());
            // Shift+8 and Shift+3 in the number box (under Mono the key's value carries the Shift bit) are '*' and '#'
            var keys = new List<RennoZa.Common.Delegates.enumDialpadButton>();
            EventHandler<RennoZa.Common.Delegates.DialpadEventArgs> listen = (o, e) => keys.Add(e.DpButton);
            program.Ui(() =>
            {
                ((SyraTia.DialpadBase)pad).DialpadClick += listen;
                Call(Get(pad, "txtNumber"), "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.D8));
                Call(Get(pad, "txtNumber"), "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.D3));
                ((SyraTia.DialpadBase)pad).DialpadClick -= listen;
            });
            Assert.Equal(new[] { RennoZa.Common.Delegates.enumDialpadButton.eDBast, RennoZa.Common.Delegates.enumDialpadButton.eDBhas }, keys.ToArray());
        }

        [Fact]
        public void CallsFromTheDialPadAndAContactAreHeldHungUpAndDeletedFromRecents()
        {
            program.SignIn();
            AppCenter app = AppCenter.Instance;
            program.Menu(MainMenuSelectionEnum.mmsDialpad, 0);
            object pad = Get(Main, "dialpadMain");
            program.Ui(() =>
            {
                ((Control)Get(pad, "txtNumber")).Text = "4930123456";
                Click(Get(pad, "btnKeyAudio"));
            });
            Assert.True(SignedIn.Wait(() => app.CiTable.Values.Any(c => c.currState.IsConfirmed)));
            var call = app.CiTable.Values.Single();
            program.Ui(() => Click(Main.Controls.Find("btnMainHold", true).First()));
            Assert.True(SignedIn.Wait(() => call.currState.IsLocalHold));
            program.Ui(() => Click(Main.Controls.Find("btnHangup", true).First()));
            Assert.True(SignedIn.Wait(() => app.CiTable.Count == 0));

            var recents = (MainForm.RecentsEngine)Get(Main, "historyEngine");
            RennoZa.Common.History.HistoryDataItem ended = null;
            Assert.True(SignedIn.Wait(() => (ended = recents.Items.Values.FirstOrDefault(h => (h.DisplayName ?? "").Contains("4930123456"))) != null));   // listed under its number
            program.Menu(MainMenuSelectionEnum.mmsRecents, 1);
            program.Ui(() =>
            {
                Main.vgaDeleteHistoryWithContact(ended.Id);
                Call(Main, "deleteHistoryConfirm", null, EventArgs.Empty);
            });
            Assert.True(SignedIn.Wait(() => !recents.Items.ContainsKey(ended.Id)));

            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            AddNumber("4930444444");
            program.Ui(() => Call(RowOf(ContactNamed("4930444444")), "pnlSimpleCall"));
            Assert.True(SignedIn.Wait(() => app.CiTable.Values.Any(c => c.currState.IsConfirmed && c.remote_info.Contains("4930444444"))));
            program.Ui(() => Click(Main.Controls.Find("btnHangup", true).First()));
            Assert.True(SignedIn.Wait(() => app.CiTable.Count == 0));
        }

        [Fact]
        public void ACallEndedInItsDetachedWindowEndsThereAndStaysOutOfTheCallPanel()
        {
            program.SignIn();
            AppCenter app = AppCenter.Instance;
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            program.Ui(() => Call(RowOf(self), "pnlSimpleCall"));
            // the call to one's own name comes back incoming: answered from its pop-up
            Control answer = null;
            Assert.True(SignedIn.Wait(() => (answer = program.Visible(c => c.Text == "Call" && c is Button)) != null));
            program.Ui(() => Click(answer));
            Assert.True(SignedIn.Wait(() => app.CiTable.Count == 2 && app.CiTable.Values.All(c => c.currState.IsConfirmed)));
            var callView = (RennoZa.GarsaRo.CallViews.MainCallView)Get(Main, "mainCallView");
            program.Ui(() => Click(Get(callView, "btnDetachCurrent")));
            RennoZa.LanmeniaII.CallWindow.FormOneCall detached = null;
            Assert.True(SignedIn.Wait(() => (detached = callView.CallForms.FirstOrDefault()) != null));
            string leg = null;
            program.Ui(() => leg = detached.GetCall().call_id);
            // the other leg ends from its pop-up, and so the detached one ends too
            var popup = Application.OpenForms.OfType<RennoZa.LanmeniaII.PhoneCalls.AppCallPopupForm>().First(f => f.Visible && f.GetCallId() != leg && f.GetCallId() != "");
            program.Ui(() => Click(program.Under(popup, c => c.Text == "End" && c is Button)));
            Assert.True(SignedIn.Wait(() => app.CiTable.Count == 0));
            bool owns = true, calls = true;
            program.Ui(() => owns = detached.OwnsCall(leg));
            Assert.False(owns);
            program.Ui(() => { Click(Get(detached, "btnFormClose")); calls = callView.HasCalls(); });
            Assert.False(calls);
        }

        [Fact]
        public void MessageToYourselfArrivesFromYourContact()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            program.Ui(() => Call(RowOf(self), "pnlSendMessage"));
            var chat = (MainForm.MessagesEngine)Get(Main, "chatEngine");
            var conversation = (Control)Get(chat, "itemEditDetails");
            Control input = null;
            Assert.True(SignedIn.Wait(() => (input = program.Visible(c => c.Name == "txtMessage", conversation)) != null));
            program.Ui(() => input.Focus());   // as a click in the box does
            // typed as the keyboard types into the box (a character message each); the typing notice comes back from the contact
            Action<string> type = keys => { foreach (char key in keys) program.Ui(() => Call(input, "WndProc", Message.Create(input.Handle, 0x0102, (IntPtr)key, IntPtr.Zero))); };
            type("hello me");
            Assert.True(SignedIn.Wait(() => (string)Get(Get(conversation, "pnlMessageOperator"), "sTypingContactId") == self.Id));
            type("\r");   // Enter sends
            // the copy that comes back is stored in the conversation with the contact (found through the engines that the
            // main window hands to AppCenter), not with an unknown sender
            var db = RennoZa.Common.Chat.SQLite3Chat.getInstance();
            Func<bool> arrived = () =>
            {
                db.updateChatTable(self.DisplayName, self.Id);
                return Enumerable.Range(0, db.getChatCount()).Select(n => db.getChatItemAtInd(n, RennoZa.Common.Chat.EMessageTableType.httCurrentMessage)).Any(m => m.Incoming && m.MessageText == "hello me");
            };
            Assert.True(SignedIn.Wait(arrived));
            // its pop-up shows; Enter in the now empty box, sent where the keyboard sends it (the focused control, through
            // the forms' dialog keys), sends nothing, and the conversation's row keeps the latest message
            Assert.NotNull(RunningProgram.Find<RennoZa.LanmeniaII.PhoneCalls.ChatPopupForm>());
            program.Ui(() =>
            {
                Control focused = program.Visible(c => c.Focused);
                Message down = Message.Create(focused.Handle, 0x0100, (IntPtr)Keys.Return, IntPtr.Zero);   // WM_KEYDOWN
                if (focused.PreProcessControlMessage(ref down) != PreProcessControlState.MessageProcessed)
                    Call(focused, "WndProc", Message.Create(focused.Handle, 0x0102, (IntPtr)'\r', IntPtr.Zero));
            });
            Thread.Sleep(1000);
            var row = chat.Li.views.Values.First(r => r.item.ContactID == self.Id);
            string shown = null;
            program.Ui(() => shown = ((Control)Get(row, "lblText")).Text);
            Assert.Equal("hello me", shown);
        }

        [Fact]
        public void OwnStatusLineShowsOnYourOwnContact()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            object top = Get(Main, "pnlTopMenuUser");
            string line = "at lunch " + Guid.NewGuid().ToString("N").Substring(0, 4);
            program.Ui(() =>
            {
                Click(Get(top, "btnCommentEdit"));
                ((Control)Get(top, "txtComment")).Text = line;
                Click(Get(top, "btnCommentOK"));
            });
            // published through the SIP engine, it comes back as the presence of your own name: the row draws it, online
            Control row = RowOf(self);
            Assert.True(SignedIn.Wait(() => (string)Get(row, "PrevStatusLine") == line && self.Profiles.itemAt(0).CurrentState == RennoZa.Common.Enumerations.EnumContactState.ecsOnline));
        }

        [Fact]
        public void ConversationClickedInTheChatListOpensAndIsRead()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            AddNumber("5550142");
            program.Ui(() => Call(RowOf(ContactNamed("5550142")), "pnlSendMessage"));   // another conversation is open
            AppCenter.Instance.GetClassPhone().sendSMS("unread", self.Profiles.itemAt(0).Login, -1, 0, 0);   // one from yourself arrives
            var chat = (MainForm.MessagesEngine)Get(Main, "chatEngine");
            PhoneSystemTray.ViewModelChatEntryView row = null;
            Assert.True(SignedIn.Wait(() => (row = chat.Li.views.Values.FirstOrDefault(r => r.item.ContactID == self.Id)) != null && row.UnreadCount > 0));
            program.Ui(() => Click(row));
            Assert.True(SignedIn.Wait(() => row.UnreadCount == 0 && chat.Ed.item != null && chat.Ed.item.ContactID == self.Id));
        }

        // the messages with yourself that came back with this text, from the store
        static RennoZa.Common.Chat.ChatMessage[] Arrived(Contact self, string text)
        {
            var db = RennoZa.Common.Chat.SQLite3Chat.getInstance();
            db.updateChatTable(self.DisplayName, self.Id);
            return Enumerable.Range(0, db.getChatCount()).Select(n => db.getChatItemAtInd(n, RennoZa.Common.Chat.EMessageTableType.httCurrentMessage)).Where(m => m.Incoming && m.MessageText == text).ToArray();
        }

        [Fact]
        public void ConversationIsDeletedFromItsHeader()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            AppCenter.Instance.GetClassPhone().sendSMS("to delete", self.Profiles.itemAt(0).Login, -1, 0, 0);
            Assert.True(SignedIn.Wait(() => Arrived(self, "to delete").Length > 0));
            program.Ui(() => Call(RowOf(self), "pnlSendMessage"));
            var header = (Control)Get(Get(Get(Main, "chatEngine"), "itemEditDetails"), "pnlChatHeader");
            Control delete = null;
            Assert.True(SignedIn.Wait(() => (delete = program.Visible(c => c.Name == "btnChatDelete", header)) != null));
            program.Ui(() =>
            {
                // where the mouse reaches it: inside the header and the panels that show it
                var centre = delete.PointToScreen(new Point(delete.Width / 2, delete.Height / 2));
                for (Control c = delete.Parent; c != null; c = c.Parent)
                    Assert.True(c.RectangleToScreen(c.ClientRectangle).Contains(centre), c.Name);
                Click(delete);
                Call(Main, "deleteChatConfirm", null, EventArgs.Empty);   // confirmed
            });
            Assert.True(SignedIn.Wait(() => Arrived(self, "to delete").Length == 0));
        }

        [Fact]
        public void MessageIsForwardedToAContactTickedInThePicker()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            string text = "forward me " + Guid.NewGuid().ToString("N").Substring(0, 4);
            AppCenter.Instance.GetClassPhone().sendSMS(text, self.Profiles.itemAt(0).Login, -1, 0, 0);
            Assert.True(SignedIn.Wait(() => Arrived(self, text).Length == 1));
            program.Ui(() => Call(RowOf(self), "pnlSendMessage"));
            object pane = Get(Get(Get(Main, "chatEngine"), "itemEditDetails"), "pnlMessageOperator");
            // a right-click on the message as the conversation page reports it (Mono shows no page), then the menu's Forward
            program.Ui(() =>
            {
                Call(Get(pane, "oHelper"), "rightClicked", Arrived(self, text)[0].Id, "");
                Call(pane, "reSendMenuItem_ItemClick", null, null);
            });
            // in the contact picker your own contact is ticked, then Send
            var picker = (ContactsEngine)Get(Main, "selectContactsEngine");
            program.Ui(() =>
            {
                Control row = picker.Li.Controls.Cast<Control>().First(r => ((RennoZa.Common.UI.GenericDisplay<Contact>)r).item.Id == self.Id);
                Click(Get(row, "chkSelected"));
                Click(Get(Get(Main, "selectContactsControl"), "btnOk"));
            });
            Assert.True(SignedIn.Wait(() => Arrived(self, text).Length == 2));
        }

        [Fact]
        public void VoicemailPageShowsItsList()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            Contact self = AddSelfFromDirectory();
            // a call to yourself declined on its incoming pop-up: a missed call, and a voicemail that you left
            program.Ui(() => Call(RowOf(self), "pnlSimpleCall"));
            Control decline = null;
            Assert.True(SignedIn.Wait(() => (decline = program.Visible(c => c.Text == "End" && c.Parent is CallPopUpPainting.PopUpBackDrop p && p.GetStatusText() == "Incoming call")) != null));
            program.Ui(() => Click(decline));
            var voicemail = (MainForm.VoicemailsEngine)Get(Main, "voicemailEngine");
            RennoZa.Common.History.HistoryDataItem left = null;
            Assert.True(SignedIn.Wait(() => (left = voicemail.Items.Values.FirstOrDefault(h => h.ContactID == self.Id)) != null));
            Assert.Equal(RennoZa.Common.History.CallTypeE.CtVoicemailNew, left.CallType);
            Assert.All(voicemail.Items.Values, h => Assert.StartsWith("CtVoicemail", h.CallType.ToString()));
            var badges = (Dictionary<int, bool>)Get(Get(Main, "mainMenu"), "sections");   // Recents (3): missed calls (1), voicemail (2)
            Func<int, bool> badge = key => { bool on = false; program.Ui(() => on = badges.TryGetValue(key, out bool v) && v); return on; };
            Assert.True(SignedIn.Wait(() => badge(31) && badge(32)));

            program.Menu(MainMenuSelectionEnum.mmsRecents, 2);
            bool shown = false;
            program.Ui(() => shown = voicemail.Li.Visible && ((Control)Get(Main, "voicemailListPanel")).Visible);
            Assert.True(shown);
            // deleted with the delete button of its details and the confirmation
            program.Ui(() => voicemail.showItemView(left));
            Control delete = null;
            Assert.True(SignedIn.Wait(() => (delete = program.Visible(c => c.Text == "Delete", voicemail.Vi)) != null));
            Settle(voicemail.Vi);
            program.Ui(() =>
            {
                Click(delete);
                Call(Main, "deleteVoicemailConfirm", null, EventArgs.Empty);
            });
            Assert.True(SignedIn.Wait(() => voicemail.Items.Count == 0));
            var db = RennoZa.Common.History.SQLite3History.getInstance();
            db.updateHistoryTable("", self.Id, RennoZa.Common.History.EHistoryTableType.httCurrentVoicemail);
            Assert.Equal(0, db.getHistoryCount());
        }

        [Fact]
        public void RecordedCallIsPlayedFromItsRecentsDetails()
        {
            program.SignIn();
            AppCenter app = AppCenter.Instance;
            program.Menu(MainMenuSelectionEnum.mmsDialpad, 0);
            object pad = Get(Main, "dialpadMain");
            program.Ui(() =>
            {
                ((Control)Get(pad, "txtNumber")).Text = "4930765000";
                Click(Get(pad, "btnKeyAudio"));
            });
            Assert.True(SignedIn.Wait(() => app.CiTable.Values.Any(c => c.currState.IsConfirmed)));
            program.Ui(() => Click(Main.Controls.Find("btnMainRecord", true).First()));
            program.Ui(() => Click(Main.Controls.Find("btnHangup", true).First()));
            var recents = (MainForm.RecentsEngine)Get(Main, "historyEngine");
            RennoZa.Common.History.HistoryDataItem ended = null;
            Assert.True(SignedIn.Wait(() => (ended = recents.Items.Values.FirstOrDefault(h => h.Address.Contains("4930765000"))) != null));
            Assert.True(System.IO.File.Exists(ended.RecFilename) && ended.RecDuration > TimeSpan.Zero);
            // its details show Play, which plays the recording (the row shows Stop while it plays)
            program.Menu(MainMenuSelectionEnum.mmsRecents, 1);
            program.Ui(() => recents.showItemView(ended));
            Control play = null;
            Assert.True(SignedIn.Wait(() => (play = program.Visible(c => c.Name == "btnPlay" && c.Parent is RennoZa.GarsaRo.Controls.HistoryOneItem)) != null));
            Settle(recents.Vi);
            program.Ui(() => Click(play));
            Assert.True(SignedIn.Wait(() => program.Visible(c => c.Name == "btnStop", play.Parent) != null));
        }

        [Fact]
        public void ProfileShowsTheEmailAndKeepsAnEdit()
        {
            program.SignIn();
            string email = program.User + "@example.org", shown = null;
            Assert.True(SignedIn.Wait(() => UserProfile.em == email));   // read from the web API after sign-in
            program.Menu(MainMenuSelectionEnum.mmsMore, 1);
            object profile = Get(Main, "pnlPersonalData");
            program.Ui(() => shown = ((Control)Get(profile, "emailTextEdit")).Text);
            Assert.Equal(email, shown);
            program.Ui(() =>
            {
                Call(profile, "EditLink_Click", null, EventArgs.Empty);
                SetText(profile, "firstNameTextEdit", "Anna");
                Call(profile, "SaveButton_Click", null, EventArgs.Empty);
            });
            Assert.True(SignedIn.Wait(() => UserProfile.fn == "Anna"));
            Assert.Equal(email, UserProfile.em);
        }

        [Fact]
        public void HelpPageSendsFeedbackToTheServer()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsMore, 3);
            object help = Get(Main, "pnlHelp");
            string text = "feedback " + Guid.NewGuid().ToString("N"), shown = null;
            program.Ui(() => { SetText(help, "txtFeedback", text); Click(Get(help, "btnSend")); });
            Assert.True(SignedIn.Wait(() => { program.Ui(() => shown = ((Control)Get(help, "lblResult")).Text); return shown == "Thank you for your feedback."; }), shown);
            Assert.Contains(text, System.IO.File.ReadAllText(program.Data));
        }

        [Fact]
        public void SettingsSectionOpensUnderItsHeaderWithEveryHeaderInView()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsMore, 2);
            var settings = (Control)Get(Main, "pnlSettings");
            var page = (Control)Get(settings, "scrollableContainer");
            var timer = (System.Windows.Forms.Timer)Get(settings, "animationTimer");
            Func<string, Control> named = text => program.Under(settings, c => c.Text == text);
            // Devices, Voicemail, About opened in turn, then Devices closed: every header and the open sections' controls in view
            foreach (var step in new[] { new[] { "Devices", "Microphone", "Speaker" }, new[] { "Voicemail", "Microphone", "Voicemail off" },
                new[] { "About", "Speaker", "Voicemail off", "Privacy policy" }, new[] { "Devices", "Voicemail off", "Privacy policy" } })
            {
                program.Ui(() => Click(named(step[0])));
                Assert.True(SignedIn.Wait(() => !timer.Enabled));
                foreach (string text in new[] { "Account", "Devices", "Voicemail", "About" }.Concat(step.Skip(1)))
                {
                    Control c = named(text);
                    program.Ui(() => Assert.True(c.Visible && page.ClientRectangle.Contains(page.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), step[0] + ": " + text));
                }
            }
            // a voicemail choice made and undone: the save panel closes and the open Voicemail section keeps its controls
            foreach (string text in new[] { "Voicemail off", "Send voicemail to e-mail" })
            {
                program.Ui(() => Click(named(text)));
                Assert.True(SignedIn.Wait(() => !timer.Enabled));
            }
            program.Ui(() => Assert.True(named("Voicemail off").Visible && !named("Save").Visible));
        }

        [Fact]
        public void HelpButtonStepsThroughTheTutorial()
        {
            program.SignIn();
            program.Menu(MainMenuSelectionEnum.mmsContacts, 0);
            program.Menu(MainMenuSelectionEnum.mmsHelp, 0);
            var tutorial = (Control)Get(Main, "pnlTutorial");
            var steps = new List<int>();
            Func<int> step = () => { int i = 0; program.Ui(() => i = tutorial.Visible ? (int)Call(tutorial, "getCurrentIndex") : 0); return i; };
            steps.Add(step());
            for (int i = 0; i < 5; i++)
            {
                // the step's own Next (End on the last step), clicked where the mouse reaches it: inside the panels that show it
                Control next = program.Visible(c => c.Name == "btnNext" || c.Name == "btnFinish", tutorial);
                program.Ui(() =>
                {
                    var centre = next.PointToScreen(new System.Drawing.Point(next.Width / 2, next.Height / 2));
                    for (Control c = next.Parent; c != null; c = c.Parent)
                        if (!c.RectangleToScreen(c.ClientRectangle).Contains(centre)) return;
                    Click(next);
                });
                steps.Add(step());
            }
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 0 }, steps);
        }
    }
}

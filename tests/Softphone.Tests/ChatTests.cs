using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RennoZa.Common.Chat;
using RennoZa.Common.Contacts;
using RennoZa.GarsaRo.Chat;
using RennoZa.GarsaRo.ChatHelpers;
using SyraTia.Client;
using Xunit;
using ChatEngine = ChatWindowsManager.ChatListEngine<MessageViews.MessageViewDetails, RennoZa.LanmeniaII.IftBaseClasses.PanelMessageOperator, PhoneSystemTray.ViewModelChatEntryView, PhoneSystemTray.ChatMessageDisplayList>;

namespace Softphone.Tests
{
    [Collection("AppCenter")]
    public class ChatTests
    {
        readonly SignedIn s;
        readonly SQLite3Chat db = SQLite3Chat.getInstance();
        readonly DateTime t = new DateTime(2024, 3, 9, 10, 0, 0);

        public ChatTests(SignedIn signedIn)
        {
            s = signedIn;
            db.setFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db"));
            db.Initialize();
            db.initializeTables();
        }

        static ChatMessage Msg(string contactId, string name, string text, DateTime at, bool incoming, string status)
        {
            var m = new ChatMessage { ContactID = contactId, DisplayName = name, Address = name.ToLower(), MessageText = text, Incoming = incoming, Status = status };
            m.DateAdded = at;
            m.DateEdited = at;
            return m;
        }

        [Fact]
        public void ConversationsReadBackInOrderAndReadingClearsUnread()
        {
            db.updateChatItem(Msg("c-anna", "Anna", "hi bob", t.AddMinutes(1), true, "New"));
            db.updateChatItem(Msg("c-carl", "Carl", "carl here", t.AddMinutes(2), true, "New"));
            db.updateChatItem(Msg("c-anna", "Anna", "hi anna", t.AddMinutes(3), false, "Sent"));
            db.updateChatItem(Msg("c-anna", "Anna", "how are you?", t.AddMinutes(4), true, "New"));
            db.updateChatTable("Anna", "c-anna");
            var anna = Enumerable.Range(0, db.getChatCount()).Select(i => db.getChatItemAtInd(i, EMessageTableType.httCurrentMessage).MessageText);
            Assert.Equal(new[] { "hi bob", "hi anna", "how are you?" }, anna);

            Assert.Equal(2, db.getCountWithStatus(new Contact("c-anna"), "New"));
            Assert.Equal(2, db.getNewThreadsCount(t));
            db.changeStatusForMessage(new Contact("c-anna"), "New", "Read");
            Assert.Equal(0, db.getCountWithStatus(new Contact("c-anna"), "New"));
            Assert.Equal(1, db.getCountWithStatus(new Contact("c-carl"), "New"));
            Assert.Equal(1, db.getNewThreadsCount(t));
        }

        [Fact]
        public void ConfirmationOfASentMessageKeepsTheLoadedConversation()
        {
            var sent = Msg("c-anna", "Anna", "hi anna", t.AddMinutes(1), false, "Sent");
            sent.MessID = "m-7";
            db.updateChatItem(sent);
            db.updateChatItem(Msg("c-anna", "Anna", "hi bob", t.AddMinutes(2), true, "New"));
            db.updateChatTable("Anna", "c-anna");
            Assert.Equal("hi anna", db.getMessageForConfirmation("m-7").MessageText);
            Assert.Equal(2, db.getChatCount());
        }

        [Fact]
        public void AnAttachmentForSeveralContactsSendsNoTextToAnyOfThem()
        {
            var panel = new RennoZa.LanmeniaII.IftBaseClasses.PanelMessageOperator { ContactsVariableAttendanceMode = true };
            var bob = new Contact("Bob", "") { DisplayName = "Bob" };
            bob.Profiles.itemAddEnd(new ContactItemProfile { ContactID = bob.Id, Login = "bob", Primary = true });
            var carl = new Contact("Carl", "") { DisplayName = "Carl" };
            carl.Profiles.itemAddEnd(new ContactItemProfile { ContactID = carl.Id, Login = "carl", Primary = true });
            panel.setContact(new List<Contact> { bob, carl }, new List<Contact> { bob, carl });
            typeof(RennoZa.LanmeniaII.IftBaseClasses.PanelMessageOperator).GetField("MyAttFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel, "photo.png");
            panel.SendMessage();
            lock (s.Views.Chat) Assert.DoesNotContain(s.Views.Chat, m => m.ContactID == bob.Id || m.ContactID == carl.Id);
        }

        [Fact]
        public void TextWithEmoticonCodesSplitsIntoParts()
        {
            var splitter = new TextSplitter();
            splitter.Initialize();
            splitter.Graphics = Graphics.FromImage(new Bitmap(10, 10));
            splitter.Font = new Font(FontFamily.GenericSansSerif, 9f);
            splitter.MaxWidth = 2000;
            splitter.EmoticonWidth = 18;
            var parts = splitter.BuildLines("hi :-) there <3").SelectMany(l => l.Segments).ToList();
            Assert.Equal(2, parts.Count(p => p.Type == SegmentType.Emoticon));
            Assert.Equal(RennoZa.GarsaRo.Chat.Helpers.EmotEnum.em20, parts.First(p => p.Type == SegmentType.Emoticon).Emoticon.GetEmot());
            Assert.Equal("hi :-) there <3", string.Concat(parts.Select(p => p.Type == SegmentType.Text ? p.Text : p.Emoticon.GetCode())));
        }

        [Fact]
        public void TaggedMessagesDecodeIntoTheirParts()
        {
            var id = ChatFunctionData.DecodeMessage("~[ID:42]hello");
            Assert.Equal(EChatFunction.ecfID, id.Function);
            Assert.Equal("42", id.IdText);
            Assert.Equal("hello", id.Message);
            var att = ChatFunctionData.DecodeMessage("~[ATT:'photo.jpg' :'2048' :'files/7']");
            Assert.Equal(EChatFunction.ecfATT, att.Function);
            Assert.Equal("photo.jpg", att.AttachmentName);
            Assert.Equal("files/7", att.AttachmentPath);
            Assert.Equal(EChatFunction.ecfNORM, ChatFunction.Parse("just text").Function);
        }

        [Fact]
        public void MessageToOwnNameArrivesAndIsStored()
        {
            Assert.True(SignedIn.Wait(() => s.Center.IsLoggedIn));
            var engine = new ChatEngine(new Panel(), new Panel(), new NoPlaceholder());
            var m = new ChatMessage { MessageText = "note to self", Address = "alice", Incoming = false };
            s.Center.ChatMessageShowSending(m);
            s.Center.sendSMS(m, 0);
            ChatMessage back = null;
            Assert.True(SignedIn.Wait(() => { lock (s.Views.Chat) back = s.Views.Chat.LastOrDefault(c => c.Incoming && c.MessageText == "note to self"); return back != null; }));
            engine.itemAddOrUpdate(back);
            Assert.Equal("note to self", db.getMessageWithID(back.Id).MessageText);
        }
    }
}

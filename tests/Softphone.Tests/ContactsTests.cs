using System;
using System.IO;
using System.Windows.Forms;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;
using RennoZa.Common.Interfaces;
using Xunit;

namespace Softphone.Tests
{
    public class NoPlaceholder : IPlaceholder
    {
        public void emptyPlaceholder(Control c) { }
        public void restorePlaceholder(Control c) { }
    }

    [Collection("Contacts")]
    public class ContactsTests
    {
        readonly SQLite3Contacts store = SQLite3Contacts.getInstance();

        public ContactsTests()
        {
            store.setFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db"));
            store.Initialize();
            store.initializeTables();
            store.updateGroupsTable();
        }

        static Contact Anna()
        {
            var c = new Contact("Anna", "Smith") { DisplayName = "Anna Smith", GroupID = "Friends" };
            c.Phones.itemAddEnd(new ContactItemPhone(c.Id, "mobile", 0, EnumPhoneType.Mobile, "48123456789", true, false, 0.1));
            c.Phones.itemAddEnd(new ContactItemPhone(c.Id, "sip", 0, EnumPhoneType.Sip, "anna", true, true, 0));
            c.Profiles.itemAddEnd(new ContactItemProfile { ContactID = c.Id, Login = "anna.sip", Value = "48123456789", Primary = true });
            return c;
        }

        [Fact]
        public void ContactWithPhonesProfileGroupAndBlockReadsBack()
        {
            store.updateGroup(new Group { Id = "Friends", FirstName = "Friends" });
            Contact anna = Anna();
            store.updateContact(anna);
            store.updateContactsTable();
            Contact back = store.getContactWithId(anna.Id);
            Assert.Equal("Friends", back.GroupID);
            Assert.Equal(2, back.Phones.Count());
            Assert.Equal(EnumPhoneType.Sip, back.Phones.itemAt(1).PhoneType);
            Assert.Equal("anna.sip", back.Profiles.itemAt(0).Login);

            // a contact stored under the legacy group 0 reads as a buddy with its phones and profile
            Contact legacy = Anna();
            legacy.GroupID = "0";
            store.updateContact(legacy);
            store.updateContactsTable();
            back = store.getContactWithId(legacy.Id);
            Assert.Equal("Buddy", back.GroupID);
            Assert.Equal(2, back.Phones.Count());
            Assert.Equal(1, back.Profiles.Count());

            store.addBlocked(new BlockedContact { ID = anna.Id, blockIM = true, blockCalls = false });
            Assert.True(store.getBlockedAtInd(0).blockIM);
            Assert.False(store.getBlockedAtInd(0).blockCalls);
        }

        [Fact]
        public void EngineFindsFiltersAndDeletes()
        {
            var engine = new RennoZa.LanmeniaII.Core.ContactsEngine(new Panel(), new Panel(), new NoPlaceholder());
            var form = new Form();
            engine.ListParent = form;
            form.Show();
            Contact anna = Anna();
            engine.itemAddOrUpdate(anna, true);
            var bob = new Contact("Bob", "") { DisplayName = "Bob" };
            bob.Phones.itemAddEnd(new ContactItemPhone(bob.Id, "home", 0, EnumPhoneType.Home, "4420000", true, false, 0.1));
            engine.itemAddOrUpdate(bob, true);

            Assert.Equal(anna.Id, engine.getIDbySipID("anna.sip"));
            Assert.Equal(bob.Id, engine.getIDbyPhone("4420000"));
            engine.ApplyFilter(new Contact { DisplayName = "BO" });
            Assert.False(engine.Li.getItem(anna).Visible);
            Assert.True(engine.Li.getItem(bob).Visible);
            engine.ApplyFilter("Friends");
            Assert.True(engine.Li.getItem(anna).Visible);
            Assert.False(engine.Li.getItem(bob).Visible);

            engine.selectItem(bob);
            engine.actionDelete();
            store.updateContactsTable();
            Assert.Null(engine.itemFindById(bob.Id));
            Assert.Null(store.getContactWithId(bob.Id));
        }

        [Fact]
        public void CountryPickerSplitsANumberByItsPrefix()
        {
            var countries = new RennoZa.GarsaRo.Contacts.FormCountries();
            countries.fillCountries();
            string prefix = "", rest = "";
            Assert.Equal("PL", countries.getAcronimForNumber("48123456789", ref prefix, ref rest));
            Assert.Equal("48", prefix);
            Assert.Equal("123456789", rest);
        }
    }
}

// The remembered accounts that AccountListFile saves and loads as XML.
using System.Collections.Generic;

namespace Configuration
{
    public class AccountList
    {
        public List<Account> Accounts = new List<Account>();

        public void Initialize() { Accounts.Clear(); }
        public int GetCount() { return Accounts.Count; }
        public Account GetAccount(int index) { return Accounts[index]; }

        public class Account
        {
            public string Name;
            public string GetName() { return Name; }
        }
    }
}

/*
 * Holds a user's name, password and description as public fields. Its display text falls back to a
 * fixed label when no name is set.
 */
using log4net;
using SipCommunications;
using RennoZa.HelpyComponent;
using RennoZa.Common;
using System;
using System.Windows.Forms;
using RennoZa.Common.ServerConfigFile;

namespace PhoneDesktop.Accounts
{
    class User
    {
        public string Name;
        public string Password;
        public string Description;

        public User(string _name, string _pass)
        {
            Name = _name;
            Password = _pass;
        }

        /// <summary>
        /// A null or empty Name both show as "NoUser".
        /// </summary>
        public override string ToString()
        {
            if (String.IsNullOrEmpty(Name))
                return "NoUser";
            return Name;
        }
    }
}

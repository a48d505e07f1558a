/*
 * Parses one contact line of the form "name" <sip:ident@domain;params> into a display name, a URI,
 * the part before the '@', the domain and an internal flag, all in the constructor. The getters
 * only read these fields, and each Have property checks its field for null or empty. The parse can
 * end early, which leaves ident and domain null.
 */
using System;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// default structure:
    /// "user" <sip:user@domain;user=phone>
    /// </summary>
    public class ContactExtractor
    {

        /// <summary>
        /// Holds the raw line; the copy constructor parses it again.
        /// </summary>
        protected string defLine;
        string username;
        string uri;
        string ident;
        string domain;
        /// <summary>
        /// Set only when ident starts with "INT" in any letter case.
        /// </summary>
        bool isInt;

        #region Private
        /// <summary>
        /// Leaves every field at its default, so all Have properties return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ContactExtractor() { }
        #endregion //Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactExtractor(string newDefLine)
        {
            defLine = newDefLine;

            int index = defLine.IndexOf("\"");
            int index2 = -1;
            
            // A missing opening quote leaves index2 at -1, and username becomes empty.
            if (index >= 0)
            {
                index2 = defLine.IndexOf("\"", index + 1);
            }
            if (index2 > 1)
            {
                username = defLine.Substring(index + 1, index2 - 1 - index);
                // All-digit names longer than two characters are treated as phone numbers, so
                // "12345" becomes "+12345".
                if (username.Length > 2 && Regex.IsMatch(username, @"^[0-9]*$")
                    && username[0] != '+')
                {
                    username = '+' + username;
                }
            }
            else
            {
                username = "";
            }

            index = defLine.IndexOf("sip:");
            if (index >= 0)
            {
                index2 = defLine.IndexOf(">", index + 1);
            }
            else
            {
                index2 = -1;
            }

            // For "<sip:bob@host>", the text between "sip:" and '>' is kept. Without a '>',
            // everything after "sip:" is kept. Without "sip:", the whole line is used.
            if (index2 > index + 5)
            {
                uri = defLine.Substring(index + 4, index2 - 4 - index);
            }
            else if (index >= 0)
            {
                uri = defLine.Substring(index + 4);
            }
            else
            {
                uri = defLine;
            }

            if (String.IsNullOrEmpty(uri))
            {
                return;
            }

            // Cuts at whichever ends later: the first ';' or the end of "user=phone". For example,
            // "bob@host;transport=udp" becomes "bob@host".
            index2 = uri.IndexOf(";");
            int index3 = uri.IndexOf("user=phone");
            if (index3 > 0)
            {
                index3 += 10;
            }
            index2 = Math.Max(index2, index3);
            if (index2 > 0)
            {
                uri = uri.Substring(0, index2);
            }

            if (String.IsNullOrEmpty(uri))
            {
                return;
            }

            index = uri.IndexOf("@");
            // An '@' at the start or the end does not count as a split. The whole text then
            // becomes ident, and uri is cleared, so HaveUri is false.
            if (index > 0 && index < uri.Length - 1)
            {
                ident = uri.Substring(0, index);
                domain = uri.Substring(index + 1);
            }
            else
            {
                ident = uri;
                uri = "";
            }

            // For "int42@pbx", ident becomes "42" and isInt is set.
            if (ident.ToUpperInvariant().IndexOf("INT") == 0)
            {
                ident = ident.Substring(3);
                isInt = true;
            }

            // Internal contacts with no quoted name use the stripped ident as their display name.
            if (String.IsNullOrEmpty(username) && isInt)
            {
                username = ident;
            }
        }

        /// <summary>
        /// Parses the source line again, then copies the source's username in place of the one just
        /// derived.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContactExtractor(ContactExtractor source)
            : this(source.defLine)
        {
            username = source.username;
        }

        public string DefLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defLine;
            }
        }
        public string Username
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return username;
            }
        }
        public bool HaveUsername
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !String.IsNullOrEmpty(username);
            }
        }

        public string Uri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return uri;
            }
        }
        public bool HaveUri
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !String.IsNullOrEmpty(uri);
            }
        }

        public string Ident
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ident;
            }
        }
        public bool HaveIdent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !String.IsNullOrEmpty(ident);
            }
        }

        public string Domain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return domain;
            }
        }
        public bool HaveDomain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return !String.IsNullOrEmpty(domain);
            }
        }

        public bool IsInt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isInt;
            }
        }
    }
}

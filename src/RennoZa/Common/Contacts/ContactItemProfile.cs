/*
 * Holds a contact's profile data (location, email, login, a value string, phone type and presence
 * state) on top of ContactItem. Setting Value also sets DisplayName, and setting PhoneType
 * recomputes HasInt, so these pairs stay in step only when the properties are used instead of the
 * fields. Label encodes the inherited primary flag and the phone type as one string and parses it
 * back. Clone goes through the copy constructor.
 */
using RennoZa.Common.Enumerations;
using System;
namespace RennoZa.Common.Contacts
{
    public class ContactItemProfile : ContactItem
    {
        protected string country = "";

        protected string city = "";

        protected string countryCode = "";

        protected string email = "";

        protected string lastName = "";

        protected string login = "";

        protected int type;

        protected string value = "";

        protected EnumPhoneType phoneType;

        /// <summary>
        /// New profiles start offline until CurrentState is assigned.
        /// </summary>
        protected EnumContactState currentState = EnumContactState.escOffline;

        /// <summary>
        /// Only the PhoneType setter and the copy constructor write this, so a new instance reports
        /// false until PhoneType is set.
        /// </summary>
        protected bool hasInt;

        /// <summary>
        /// Has no public setter; it changes only through the Value setter and the copy constructor.
        /// </summary>
        protected string displayName = "";

        public ContactItemProfile()
        {
        }

        /// <summary>
        /// The base constructor copies the inherited state, including primary. The body then copies
        /// every field here, and sharing the string references is fine because strings are
        /// immutable.
        /// </summary>
        public ContactItemProfile(ContactItemProfile ph) : base(ph)
        {
            this.country = ph.country;
            this.city = ph.city;
            this.countryCode = ph.countryCode;
            this.email = ph.email;
            this.lastName = ph.lastName;
            this.login = ph.login;
            this.type = ph.type;
            this.value = ph.value;
            this.phoneType = ph.phoneType;
            this.currentState = ph.currentState;
            this.hasInt = ph.hasInt;
            this.displayName = ph.displayName;
        }

        public string Country
        {
            get
            {
                return this.country;
            }
            set
            {
                this.country = value;
            }
        }

        public string City
        {
            get
            {
                return this.city;
            }
            set
            {
                this.city = value;
            }
        }

        public string CountryCode
        {
            get
            {
                return this.countryCode;
            }
            set
            {
                this.countryCode = value;
            }
        }

        public string Email
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
            }
        }

        public string Label
        {
            get
            {
                // A primary entry whose phone type is Sip yields "1:Sip"; a non-primary one yields
                // "0:" followed by the type name.
                return (this.primary ? "1:" : "0:") + this.phoneType.ToString();
            }
            set
            {
                // Three forms are accepted: a flag and type at index 1 with a second colon at
                // index 3 (type read from index 4), "flag:type", or a bare type name. Parsing
                // ignores case, and Enum.Parse throws on a name the enum lacks.
                if (value[1] == ':' && value[3] == ':')
                {
                    // Only a leading '1' marks the entry primary; any other character clears it.
                    this.primary = (value.Substring(0, 1) == "1");
                    // This assigns through the PhoneType property, not the field, so hasInt is
                    // recomputed.
                    this.PhoneType = (EnumPhoneType)Enum.Parse(typeof(EnumPhoneType), value.Substring(4), true);
                    return;
                }
                if (value[1] == ':')
                {
                    this.primary = (value.Substring(0, 1) == "1");
                    this.PhoneType = (EnumPhoneType)Enum.Parse(typeof(EnumPhoneType), value.Substring(2), true);
                    return;
                }
                // A bare type name carries no flag, so the entry becomes non-primary.
                this.primary = false;
                this.PhoneType = (EnumPhoneType)Enum.Parse(typeof(EnumPhoneType), value, true);
            }
        }

        public string LastName
        {
            get
            {
                return this.lastName;
            }
            set
            {
                this.lastName = value;
            }
        }

        public string Login
        {
            get
            {
                return this.login;
            }
            set
            {
                this.login = value;
            }
        }

        public int Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                // Every Value assignment overwrites displayName as well.
                this.displayName = value;
            }
        }

        public EnumPhoneType PhoneType
        {
            get
            {
                return this.phoneType;
            }
            set
            {
                this.phoneType = value;
                // HasInt is false for Sip and true for every other phone type.
                this.hasInt = (this.phoneType != EnumPhoneType.Sip);
            }
        }

        public EnumContactState CurrentState
        {
            get
            {
                return this.currentState;
            }
            set
            {
                this.currentState = value;
            }
        }

        public bool HasInt
        {
            get
            {
                return this.hasInt;
            }
        }

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor, typed as object.
        /// </summary>
        public override object Clone()
        {
            return new ContactItemProfile(this);
        }
    }
}

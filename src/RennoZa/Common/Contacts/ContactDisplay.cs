/*
 * Contact entries that extend the shared item base with a name, contact ID, rank and primary flag,
 * and sort by rank rather than by ID. The copy constructors chain to the base copy constructor, so
 * clones keep the original ID and timestamps. The value constructors go through the base default
 * constructor and get a fresh ID. ContactItemCustom adds a free-text field and overrides Clone so
 * that copies keep its type.
 */
using System;

namespace RennoZa.Common.Contacts
{
    public class ContactItem : DataTypes.ItemCommon, IComparable, ICloneable
    {
        protected int rank;
        protected bool primary;
        protected string name = "";
        protected string contactID = "";

        public ContactItem()
        {
        }

        public ContactItem(string contactID, string name, int rank) : this()
        {
            this.name = name;
            this.rank = rank;
            this.contactID = contactID;
        }

        public ContactItem(ContactItem ci)
            : base(ci)
        {
            name = ci.name;
            rank = ci.rank;
            contactID = ci.contactID;
            primary = ci.primary;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Rank
        {
            get { return rank; }
            set { rank = value; }
        }

        public string ContactID
        {
            get { return contactID; }
            set { contactID = value; }
        }

        public bool Primary
        {
            get { return primary; }
            set { primary = value; }
        }

        /// <summary>
        /// Anything that is not a ContactItem compares as equal (0). Otherwise the result is the
        /// rank difference, so rank 3 against rank 5 gives -2 and lower ranks sort first.
        /// </summary>
        public override int CompareTo(object obj)
        {
            ContactItem ci;
            try
            {
                ci = (ContactItem)obj;
            }
            catch
            {
                return 0;
            }
            return rank - ci.rank;
        }
        /// <summary>
        /// Because ContactItem lists ICloneable again, this virtual method replaces the base
        /// class's explicit Clone for interface calls, so ICloneable.Clone on a ContactItemCustom
        /// reaches its override.
        /// </summary>
        public virtual object Clone()
        {
            return new ContactItem(this);
        }

    }

    public class ContactItemCustom : ContactItem
    {
        protected string customText = "";
        public ContactItemCustom()
            : base()
        {
            // Only the parameterless constructor defaults the name; the value constructor keeps
            // the name it is given.
            name = "Custom";
        }
        public ContactItemCustom(string contactID, string name, int rank, string text)
            : base(contactID, name, rank)
        {
            customText = text;
        }

        public ContactItemCustom(ContactItemCustom cu)
            : base(cu)
        {
            customText = cu.customText;
        }

        public string CustomText
        {
            get { return customText; }
            set { customText = value; }
        }

        public override object Clone()
        {
            return new ContactItemCustom(this);
        }

    }
}

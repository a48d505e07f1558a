/*
 * Base record for synchronisable items: each holds a string ID, added and edited timestamps, a
 * synchronized flag and three free-text fields. The default constructor generates a new ID and
 * stamps both dates with local time. The copy constructor, CopyTo and the explicit Clone carry all
 * seven fields over unchanged, ID included. Items order by ID.
 */
using System;

namespace RennoZa.Common.DataTypes
{
    public class ItemCommon : ICloneable, IComparable
    {
        protected string id;
        protected DateTime dateAdded;
        protected DateTime dateEdited;
        protected bool synchronized;
        protected string firstName;
        protected string custom1;
        protected string custom2;

        /// <summary>
        /// Multiplies (byte + 1) over the 16 GUID bytes, letting the product wrap in unchecked long
        /// arithmetic, then subtracts the current local tick count and formats the difference as
        /// lowercase hex. For example, a product of 300 less 44 ticks gives 256, written "100", and
        /// a negative difference prints as its 16-digit two's complement.
        /// </summary>
        public static string generateUniqueID()
        {
            long longKey = 0x1;
            long lTicks = -1;
            Guid guid = Guid.NewGuid();
            byte[] bytes = guid.ToByteArray();
            foreach (byte b in bytes)
                longKey *= (b + 0x1);
            // lTicks starts at -1, so the loop repeats until a tick count has been read without
            // throwing.
            do
            {
                try
                {

                    lTicks = DateTime.Now.Ticks;
                }
                catch
                {

                }
            } while (lTicks < 0);
            return String.Format("{0:x}", longKey - lTicks);
        }

        public void CopyTo(ItemCommon item)
        {
            item.id = id;
            item.dateAdded = dateAdded;
            item.dateEdited = dateEdited;
            item.synchronized = synchronized;
            item.firstName = firstName;
            item.custom1 = custom1;
            item.custom2 = custom2;
        }

        public ItemCommon()
        {
            id = generateUniqueID();
            dateAdded = DateTime.Now;
            dateEdited = DateTime.Now;
            synchronized = false;
            firstName = "";
            custom1 = "";
            custom2 = "";
        }

        /// <summary>
        /// this() still generates an ID and sets the defaults; only the ID is replaced afterwards.
        /// </summary>
        public ItemCommon(string overridenID) : this()
        {
            id = overridenID;
        }

        public ItemCommon(ItemCommon source)
        {
            id = source.id;
            dateAdded = source.dateAdded;
            dateEdited = source.dateEdited;
            synchronized = source.synchronized;
            firstName = source.firstName;
            custom1 = source.custom1;
            custom2 = source.custom2;
        }

        #region Methods from ICloneable Interface
        object ICloneable.Clone()
        {
            return new ItemCommon(this);
        }
        #endregion
        #region Public Properties
        public String FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public DateTime DateAdded
        {
            get { return dateAdded; }
            set { dateAdded = value; }
        }

        public DateTime DateEdited
        {
            get { return dateEdited; }
            set { dateEdited = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }


        public bool Synchronized
        {
            get { return synchronized; }
            set { synchronized = value; }
        }

        public string Custom1
        {
            get { return custom1; }
            set { custom1 = value; }
        }

        public string Custom2
        {
            get { return custom2; }
            set { custom2 = value; }
        }

        #endregion
        #region IComparable Members
        /// <summary>
        /// Any argument that is not an ItemCommon, null included, returns 1, so this item sorts
        /// after it. Otherwise the IDs are compared with the culture-sensitive String.Compare.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (!(obj is ItemCommon))
                return 1;

            return String.Compare(id, (obj as ItemCommon).id);
        }
        #endregion
    }
}

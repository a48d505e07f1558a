/*
 * Holds an address-type contact item as five string parts (country, state, city, street and postal
 * code) on top of the identifier, name and rank passed to ContactItem. Clone goes through the copy
 * constructor, which passes the source to the base copy constructor and then copies the five
 * parts.
 */
namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Represents the contact item of type Address
    /// </summary>
    public class ContactItemAddress : ContactItem
    {
        /// <summary>
        /// Each part starts as an empty string, so an item made with the parameterless constructor
        /// returns no null from its getters until a setter or the full constructor stores one.
        /// </summary>
        protected string country = "";
        protected string state = "";					
        protected string city = "";
        protected string street = "";
        protected string postalCode = "";

        public ContactItemAddress()
        {
        }
        public ContactItemAddress(string contactID, string name, int rank,string country,string state,string city,string street, string postalCode)
            : base(contactID, name, rank)
        {
            this.country = country;
            this.state = state;
            this.city = city;
            this.street = street;
            this.postalCode = postalCode;
        }

        public ContactItemAddress(ContactItemAddress addr)
            : base(addr)
        {
            country = addr.country;
            state = addr.state;
            city = addr.city;
            street = addr.street;
            postalCode = addr.postalCode;
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        public string Street
        {
            get { return street; }
            set { street = value; }
        }
        public string PostalCode
        {
            get { return postalCode; }
            set { postalCode = value; }
        }



        /// <summary>
        /// Returns the copy typed as object, so callers cast it back to ContactItemAddress.
        /// </summary>
        public override object Clone()
        {
            return new ContactItemAddress(this);
        }
    }
}

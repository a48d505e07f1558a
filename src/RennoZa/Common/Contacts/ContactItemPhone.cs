/*
 * Holds one phone entry of a contact on top of the fields ContactItem keeps: the phone type, the
 * number, whether SMS and video are possible, and a pricing value. Clone goes through the copy
 * constructor, which runs the base copy first and then copies these five fields.
 */
namespace RennoZa.Common.Contacts
{
    public class ContactItemPhone : ContactItem
    {
        protected EnumPhoneType phoneType;
        protected bool canSMS;
        protected bool canVideo;
        protected string number = "";
        /// <summary>
        /// Stays -1 after the parameterless constructor until the Pricing property sets it; the
        /// full and copy constructors overwrite it.
        /// </summary>
        protected double pricing = -1;

        public ContactItemPhone()
            : base()
        {
        }

        public ContactItemPhone(string contactID, string name, int rank, EnumPhoneType phoneType, string number, bool canSMS, bool canVideo, double pricing)
            : base(contactID, name, rank)
        {
            this.phoneType = phoneType;
            this.number = number;
            this.canSMS = canSMS;
            this.canVideo = canVideo;
            this.pricing = pricing;
        }

        /// <summary>
        /// Strings are copied by reference, which is harmless because they are immutable, so the
        /// clone shares no mutable state with ph through these fields.
        /// </summary>
        public ContactItemPhone(ContactItemPhone ph)
            : base(ph)
        {
            this.phoneType = ph.phoneType;
            this.number = ph.number;
            this.canSMS = ph.canSMS;
            this.canVideo = ph.canVideo;
            this.pricing = ph.pricing;
        }

        public double Pricing
        {
            get { return pricing; }
            set { pricing = value; }
        }

        public EnumPhoneType PhoneType
        {
            get { return phoneType; }
            set { phoneType = value; }
        }

        public bool CanVideo
        {
            get { return canVideo; }
            set { canVideo = value; }
        }

        
        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public bool CanSMS
        {
            get { return canSMS; }
            set { canSMS = value; }
        }     

        public override object Clone()
        {
            return new ContactItemPhone(this);
        }
    }
}

using System;
using RennoZa.Common.DataTypes;
using RennoZa.Common.Contacts;
using RennoZa.Common.Enumerations;
using RennoZa.Common.History;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace RennoZa.Common.History
{
    /// <summary>
    /// Holds history item
    /// </summary>
    public class HistoryDataItem : ItemCommon
    {
        /// <summary> Current sort style </summary>
        public static EnumHistorySortStyle CurrentSortStyle = EnumHistorySortStyle.ehssDateAdded;

        /// <summary> Is address internal</summary>
        private bool _AddressInt;

        /// <summary> Holds address </summary>
        private string _Address = "";

        /// <summary> Holds call type</summary>
        private CallTypeE _CallType;

        /// <summary> Holds duration</summary>
        private TimeSpan _Duration;

        /// <summary> Holds details</summary>
        private string _Details;

        /// <summary> Contact object</summary>
        private Contact _Contact;

        /// <summary> Holds domain</summary>
        private string _Domain = string.Empty;

        /// <summary> Holds contact ID</summary>
        private string _ContactId;

        /// <summary> Holds display name</summary>
        private string _DisplayName;

        /// <summary> Holds record duration </summary>
        private TimeSpan _RecDuration;

        /// <summary> Holds video record bool </summary>
        private bool _RecIsVideo;

        /// <summary> Holds record filename</summary>
        private string _RecFilename = "";

        /// <summary>
        /// History datasource object
        /// </summary>
        public HistoryDataItem()
        {
            _CallType = CallTypeE.CtNotSpecified;
            _RecDuration = new TimeSpan(0);
        }

        /// <summary>Copy data to object</summary>
        /// <param name="hdi">Data item</param>
        public void CopyTo(HistoryDataItem hdi)
        {
            CopyTo((ItemCommon)hdi);
            hdi._Address = this._Address;
            hdi._AddressInt = this._AddressInt;
            hdi._CallType = this._CallType;
            hdi._Duration = this._Duration;
            hdi._Details = this._Details;
            hdi._Contact = this._Contact;
            hdi._DisplayName = this._DisplayName;
            hdi._RecFilename = this._RecFilename;
            hdi._RecDuration = new TimeSpan(this._RecDuration.Ticks);
            hdi._Domain = this._Domain;
            hdi._ContactId = this._ContactId;
            hdi._RecIsVideo = this._RecIsVideo;
        }

        /// <summary>
        /// Gets or sets call address
        /// </summary>
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        /// <summary>
        /// Gets or sets domain
        /// </summary>
        public string Domain
        {
            get { return _Domain; }
            set { _Domain = value; }
        }

        /// <summary>
        /// Returns full SIP address
        /// </summary>
        public string AddressAndDomain
        {
            get 
            {
                if(string.IsNullOrWhiteSpace(_Domain))
                {
                    return _Address; 
                }
                return _Address + "@" + _Domain; 
            }
        }

        /// <summary>
        /// Gets or sets bool value which is True if address is internal
        /// </summary>
        public bool AddressInt
        {
            get { return _AddressInt; }
            set { _AddressInt = value; }
        }

        /// <summary>
        /// Gets or sets call type
        /// </summary>
        public CallTypeE CallType
        {
            get { return _CallType; }
            set { _CallType = value; }
        }
 
        /// <summary>
        /// Gets or sets call duration
        /// </summary>
        public TimeSpan Duration
        {
             get { return _Duration; }
             set { _Duration = value; }
        }

        /// <summary>
        /// Gets or sets call details
        /// </summary>
        public string Details
        {
            get { return _Details; }
            set { _Details = value; }
        }

        /// <summary>
        /// Gets or sets contact object
        /// </summary>
        public Contact Contact
        {
            get { return _Contact; }
            set { _Contact = value; }
        }

        /// <summary> Gets or sets contact ID object</summary>
        public string ContactID
        {
            get { return _ContactId; }
            set { _ContactId = value; }
        }

        /// <summary>
        /// Gets or sets diplay name
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        /// <summary>
        /// Gets or sets record duration
        /// </summary>
        public TimeSpan RecDuration
        {
            get { return _RecDuration; }
            set { _RecDuration = value; }
        }

        /// <summary>
        /// Gets or sets record video bool
        /// </summary>
        public bool RecIsVideo
        {
            get { return _RecIsVideo; }
            set { _RecIsVideo = value; }
        }

        /// <summary>
        /// Gets or sets record filename
        /// </summary>
        public string RecFilename
        {
            get { return _RecFilename; }
            set { _RecFilename = value; }
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="obj">Obejct to compare</param>
        /// <returns>Comparasion result</returns>
        public override int CompareTo(object obj)
        {
            HistoryDataItem ContactPresentation;
            try
            {
                ContactPresentation = (HistoryDataItem)obj;
            }
            catch (Exception)
            {
                return 0;
            }

            int cmpResult;

            switch (CurrentSortStyle)
            {
                case EnumHistorySortStyle.ehssID:
                    cmpResult = id.CompareTo(ContactPresentation.id);
                    break;
                case EnumHistorySortStyle.ehssDateAdded:
                    cmpResult = dateAdded.CompareTo(ContactPresentation.dateAdded);
                    break;
                case EnumHistorySortStyle.ehssDateEdited:
                    cmpResult = ContactPresentation.dateEdited.CompareTo(dateEdited);
                    break;
                case EnumHistorySortStyle.ehssName:
                    cmpResult = firstName.CompareTo(ContactPresentation.firstName);
                    break;
                case EnumHistorySortStyle.ehssContactDisplayName:
                    if (_Contact != null && ContactPresentation._Contact != null)
                    {
                        cmpResult =
                            _Contact.DisplayName.CompareTo(ContactPresentation._Contact.DisplayName);
                    }
                    else
                    {
                        cmpResult = 0;
                    }
                    break;
                default:
                    cmpResult = 0;
                    break;
            }

            return cmpResult;
        }
    }
}

using System;
using System.Collections.Generic;
using RennoZa.Common.Contacts;
using RennoZa.Common.History;
namespace RennoZa.Common.DataTypes
{
    ///<summary>
    /// Class for recording information.
    ///</summary>
    public class RecordingDataItem : ItemCommon
    {
        private bool incoming = false;
        private TimeSpan duration;
        private string fileName;
        private Contact contact;
        private string username;
        Int32 rec_id;
        private string address = "";
        bool bRecIsOn;
        bool bIsVideo;

        public RecordingDataItem() { }

        public void CopyTo(RecordingDataItem rdi)
        {
            base.CopyTo(rdi);
            rdi.address = this.address;
            rdi.incoming = this.incoming;
            rdi.duration = this.duration;
            rdi.fileName = this.fileName;
            rdi.username = this.username;
            rdi.rec_id = this.rec_id;
            rdi.bIsVideo = this.bIsVideo;
            rdi.contact = this.contact;
            rdi.bRecIsOn = this.bRecIsOn;
        }
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        /// <summary>
        /// Tells whether the call was incoming (received) or was an outgoing call.
        /// </summary>
        public bool AddressInt
        {
            get { return incoming; }
            set { incoming = value; }
        }
        /// <summary>
        /// Gets or sets the time span of this recording.
        /// </summary>
        public TimeSpan Duration
        {
            get { return duration; }
            set { duration = value; }
        }
        /// <summary>
        /// Gets or sets the file name of this recording.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// Gets or sets the contact that was engaged in the recording activity.
        /// </summary>
        public Contact Contact
        {
            get { return contact; }
            set { contact = value; }
        }
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        public Int32 Rec_id
        {
            get { return rec_id; }
            set { rec_id = value; }
        }
        public bool Is_on
        {
            get { return bRecIsOn; }
            set { bRecIsOn = value; }
        }

        public bool IsVideo
        {
            get { return bIsVideo; }
            set { bIsVideo = value; }
        }

    }
}

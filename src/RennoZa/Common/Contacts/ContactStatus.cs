using System;
using System.Drawing;
using RennoZa.Common.Enumerations;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

namespace RennoZa.Common.Contacts
{
    /// <summary> Contact status information holder</summary>
    public class ContactStatus
    {
        /// <summary> Holds contact ID </summary>
        private string _ContactID;

        /// <summary> Holds avatar image </summary>
        private Bitmap _AvatarImage;

        /// <summary> Holds avatar thumbnail </summary>
        private Bitmap _AvatarThumb;

        /// <summary> Holds avatar last change utc time </summary>
        private DateTime _AvatarLC = new DateTime(1, 1, 1, 1, 1, 1);

        /// <summary> Holds avatar file path </summary>
        private string _AvatarPath = "";

        /// <summary> Holds status line </summary>
        private string _StatusLine = "";

        /// <summary> Holds status line time </summary>
        private DateTime _StatusLineTime = new DateTime(1, 1, 1, 1, 1, 1);

        /// <summary> Holds status </summary>
        private EnumContactState _Status = EnumContactState.escOffline;

        /// <summary>
        /// Constructs empty object
        /// </summary>
        private ContactStatus()
        {
        }

        /// <summary>
        /// Constructs object for the given contact
        /// </summary>
        ///<param name="newContactID"> Contact ID </param>
        public ContactStatus(string newContactID)
        {
            // Only the ID is set here; the avatar stays empty and the status stays offline until
            // assigned.
            _ContactID = newContactID;
        }

        /// <summary>
        /// Constructs object with the given values
        /// </summary>
        ///<param name="newContactID"> Contact ID </param>
        ///<param name="newAvatarLC"> Contact avatar last change utc time </param>
        ///<param name="newAvatarPath"> Contact avatar file path</param>
        ///<param name="newStatusLine"> Contact status line </param>
        ///<param name="newStatusLineTime"> Contact status line time </param>
        public ContactStatus(string newContactID, DateTime newAvatarLC, string newAvatarPath, string newStatusLine, DateTime newStatusLineTime)
        {
            _ContactID = newContactID;
            _AvatarLC = newAvatarLC;
            // Goes through the property rather than the field so the avatar image and thumbnail
            // are loaded from the file during construction.
            AvatarPath = newAvatarPath;
            _StatusLine = newStatusLine;
            _StatusLineTime = newStatusLineTime;
        }
        
        /// <summary>
        /// Gets contact ID
        /// </summary>
        public string ContactID
        {
            get { return _ContactID; }
        }

        /// <summary>
        /// Gets or sets avatar last change utc time
        /// </summary>
        public DateTime AvatarLC
        {
            get { return _AvatarLC; }
            set { _AvatarLC = value; }
        }

        /// <summary>
        /// Gets or sets contact avatar path
        /// </summary>
        public string AvatarPath
        {
            get { return _AvatarPath; }
            set
            {
                _AvatarPath = value;

                // Null and empty both clear the avatar; the stored path is then "" rather than
                // null, so the getter never returns null.
                if ((_AvatarPath != null) && (_AvatarPath.Length > 0))
                {
                    try
                    {
                        // Bitmap(string) keeps the file locked while that bitmap lives, so the
                        // image is copied and the file-backed bitmap disposed at once; the file
                        // can then be replaced or deleted.
                        using (Bitmap originalImage = new Bitmap(_AvatarPath))
                        {
                            _AvatarImage = new Bitmap(originalImage);
                        }

                        // The thumbnail is always scaled to 100x100 whatever the source
                        // proportions, so a 200x100 image comes out squashed to a square.
                        _AvatarThumb = new Bitmap(_AvatarImage, 100, 100);
                    }
                    catch
                    {
                        // Any load failure (missing file, unreadable or non-image data) is
                        // swallowed and leaves no avatar, with the path cleared so it does not
                        // point at a file that gave no image.
                        _AvatarImage = null;
                        _AvatarThumb = null;
                        _AvatarPath = "";
                    }
                }
                else
                {
                    _AvatarImage = null;
                    _AvatarThumb = null;
                    _AvatarPath = "";
                }
            }
        }

        /// <summary>
        /// Get avatar bitmap
        /// </summary>
        public Bitmap AvatarImage
        {
            get { return _AvatarImage; }
        }

        /// <summary>
        /// Get avatar thumbnail bitmap
        /// </summary>
        public Bitmap AvatarThumb
        {
            get { return _AvatarThumb; }
        }

        /// <summary>
        /// Gets or sets status line
        /// </summary>
        public string StatusLine
        {
            get { return _StatusLine; }
            set { _StatusLine = value; }
        }

        /// <summary>
        /// Gets or sets status
        /// </summary>
        public EnumContactState Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Gets or sets status line time
        /// </summary>
        public DateTime StatusLineTime
        {
            get { return _StatusLineTime; }
            set { _StatusLineTime = value; }
        }
    }
}

using System;
using System.Drawing;
using RennoZa.Common.Contacts;
using RennoZa.Common.GlobalAccess;
using RennoZa.GarsaRo.Common;

namespace SipExtension
{
    /// <summary>
    /// The contact details panel (ContactEditDetails) drives this header through these members.
    /// </summary>
    internal partial class PanelDetailsCommonHeader
    {
        private ILanmeniaIIWebApiClient webApi;

        /// <summary> edit button (contact header) </summary>
        public event EventHandler EditClicked
        {
            add { ContactEditClick += value; }
            remove { ContactEditClick -= value; }
        }

        /// <summary> done button, shown in edit mode </summary>
        public event EventHandler SaveClicked
        {
            add { BackClicked += value; }
            remove { BackClicked -= value; }
        }

        /// <summary> cancel button, shown in edit mode </summary>
        public event EventHandler CancelClicked
        {
            add { ContactBack += value; }
            remove { ContactBack -= value; }
        }

        /// <summary> the current profile was switched (next / previous profile buttons) </summary>
        public event EventHandler ProfileChanged
        {
            add { ContactNextClicked += value; }
            remove { ContactNextClicked -= value; }
        }

        public EnumDetailsHeaderType HeaderType
        {
            get { return HeaderDetailType; }
            set { HeaderDetailType = value; }
        }

        public void SetContact(Contact value) { Contact = value; }
        public void UpdateControls() { if (Contact != null || NoContactMode) updateView(); }
        public void SetEditMode(bool value) { EditMode = value; }
        public void SetHeaderImage(Bitmap value) { BackgroundImage = value; }
        public void SetContactImage(Bitmap value) { NoContactAvatar = value; }
        public void SetPresenceImage(Bitmap value) { NoContactOnlineAvatar = value; }
        public void SetPresenceVisible(bool value) { lblState.Visible = value; }
        public void SetStatusText(string value) { NoContactComment = value ?? ""; }
        public void SetGlobalAccess(IGarsaRoGlobalAccess value) { VippieIIGlobalAccess = value; }
        public void SetWebApi(ILanmeniaIIWebApiClient value) { webApi = value; }
    }
}

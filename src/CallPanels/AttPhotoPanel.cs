// The call's photo panel: picks a photo and hands it on to the call's parties (PhotoAction, Label = the file's path).
using System;
using System.Windows.Forms;

namespace CallPanels
{
    internal class AttPhotoPanel : AttachmentPanel
    {
        public AttPhotoPanel() : base("Send a photo...", "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*") { }
        public event EventHandler<LabelEditEventArgs> PhotoAction { add { FileAction += value; } remove { FileAction -= value; } }
    }
}

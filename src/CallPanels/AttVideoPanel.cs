// The call's video panel: picks a video and hands it on to the call's parties (VideoAction, Label = the file's path).
using System;
using System.Windows.Forms;

namespace CallPanels
{
    internal class AttVideoPanel : AttachmentPanel
    {
        public AttVideoPanel() : base("Send a video...", "Videos|*.avi;*.mp4;*.wmv;*.mov|All files|*.*") { }
        public event EventHandler<LabelEditEventArgs> VideoAction { add { FileAction += value; } remove { FileAction -= value; } }
    }
}

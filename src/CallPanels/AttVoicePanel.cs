// The call's voice message panel: picks a voice message and hands it on to the call's parties (VoiceAction, Label = the file's path).
using System;
using System.Windows.Forms;

namespace CallPanels
{
    internal class AttVoicePanel : AttachmentPanel
    {
        public AttVoicePanel() : base("Send a voice message...", "Sounds|*.wav;*.mp3;*.ogg|All files|*.*") { }
        public event EventHandler<LabelEditEventArgs> VoiceAction { add { FileAction += value; } remove { FileAction -= value; } }
    }
}

using System;
using System.Windows.Forms;
using RennoZa.GarsaRo.Common;

namespace RennoZa.DraneVex.Message
{
    // The voice attachment panel as the conversation view drives it (PanelAttVoice).
    partial class PanelAttVoice
    {
        public event EventHandler<LabelEditEventArgs> FileSaved
        {
            add { SendVoiceMessage += value; }
            remove { SendVoiceMessage -= value; }
        }

        public void SetOSLP_Info(IGarsaRoGlobalAccess value) { VippieGlobal = value; }
    }
}

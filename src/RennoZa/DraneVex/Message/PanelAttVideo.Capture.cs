using System;
using System.Windows.Forms;
using RennoZa.GarsaRo.Common;

namespace RennoZa.DraneVex.Message
{
    // The video attachment panel as the conversation view drives it (PanelAttVideo).
    partial class PanelAttVideo
    {
        public event EventHandler<LabelEditEventArgs> FileSaved
        {
            add { VideoSend += value; }
            remove { VideoSend -= value; }
        }

        public void SetOSLP_Info(IGarsaRoGlobalAccess value) { GlobalAccess = value; }
        public void StartCapture() { StartPreview(); }
        public void StopCapture() { StopPreview(); }
        public bool IsCapturing() { return IsVideoActive; }
        public IntPtr GetPreviewHandle() { return ReleaseVideoHandle(); }
    }
}

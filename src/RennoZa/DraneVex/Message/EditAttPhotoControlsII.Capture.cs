using System;
using System.Windows.Forms;
using RennoZa.GarsaRo.Common;

namespace RennoZa.DraneVex.Message
{
    // The photo attachment panel as the conversation view drives it (PanelAttPhoto).
    partial class EditAttPhotoControlsII
    {
        public event EventHandler<LabelEditEventArgs> FileSaved
        {
            add { RecorderCancelled += value; }
            remove { RecorderCancelled -= value; }
        }

        public void SetOSLP_Info(IGarsaRoGlobalAccess value) { VippieII = value; }
        public void StartCapture() { startPreview(); }
        public void StopCapture() { stopPreview(); }
        public bool IsCapturing() { return isInited; }
        public IntPtr GetPreviewHandle() { return Init(); }
    }
}

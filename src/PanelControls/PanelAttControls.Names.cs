using System;
using DevExpress.XtraEditors;
using RennoZa.App;

namespace PanelControls
{
    // The base of the attachment panels (photo, video, voice) under the names its subclasses use:
    // CommonMsgAttachControl, PanelAttachmentBase and FELOPDAJ… (see GlobalAliases.cs).
    partial class PanelAttControls
    {
        protected bool _horizLayout;
        protected int defMargin = 4;
        protected int defSmallMargin = 2;
        protected int labelSpace = 13;
        private bool autoStart;
        private int toolbarHeight;

        protected AppCenter _AppCenter { get { return appCenter; } set { appCenter = value; } }

        public event EventHandler CloseClicked
        {
            add { CloseClick += value; }
            remove { CloseClick -= value; }
        }

        /// <summary>Height at which the panel lays its preview and buttons out one above the other.</summary>
        public int RecommendedHeight()
        {
            return GetMinHeight() + labelSpace + 2 * (defMargin + defSmallMargin);
        }

        public bool GetAutoStart() { return autoStart; }
        public void SetAutoStart(bool value) { autoStart = value; }
        public int GetToolbarHeight() { return toolbarHeight; }
        public void SetToolbarHeight(int value) { toolbarHeight = value; }

        // other names of the members above
        protected AppCenter UAII { get { return appCenter; } }
        protected AppCenter AppCenterInstance { get { return appCenter; } }
        protected bool ShouldReArangeVertically { get { return _horizLayout; } }
        protected int renderVertMargin() { return RecommendedHeight(); }
        protected int innerVertMargin { get { return defMargin; } }
        protected int HDPInnerMargin { get { return defSmallMargin; } }
        protected int cleanOutVertMargin { get { return labelSpace; } }
    }
}

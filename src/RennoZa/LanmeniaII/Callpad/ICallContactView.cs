/*
 * Describes a call contact view that is positioned like a control, reports selection, exposes call
 * info keyed by string, and can refresh its call state or resize.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RennoZa.App.DataTypes;

namespace RennoZa.LanmeniaII.Callpad
{
    public interface ICallContactView
    {
        Control Parent { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        bool Visible { get; set; }

        bool IsSelected { get; }

        /// <summary>
        /// The interface leaves the meaning of the string key to implementations.
        /// </summary>
        Dictionary<string, AppCallInfo> CallsInfo { get; }

        void UpdateCallState();
        void SetSizes(int newSize, int newFrameWidth, int maxSize);

        int WholeHeight { get; }
    }
}

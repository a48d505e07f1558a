/*
 * Holds per-call video state: the call ID, its direction, a native handle, and slots that keep a
 * Win32 window procedure beside the delegate that replaces it.
 */
using System;
using System.Windows.Forms;

namespace RennoZa.DraneVex.Video.DataTypes
{
    public class VideoViewData
    {
        public string callID;
        public bool incoming;
        public IntPtr vid;
        public object panelOwner;
        public IntPtr win32OrigProc;
        public Win32WndProcHandler win32NewProcHandler;
        /// <summary>
        /// Has the native window-procedure signature, so an instance can stand in as a replacement
        /// procedure.
        /// </summary>
        public delegate IntPtr Win32WndProcHandler(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        public VideoViewData(string newCallID, bool newIncoming, IntPtr newVid)
        {
            callID = newCallID;
            incoming = newIncoming;
            vid = newVid;
            win32OrigProc = System.IntPtr.Zero;
            win32NewProcHandler = null;
        }
    }
}

/*
 * Lets a video control attach or detach call video from data objects and take local camera preview
 * window handles, reporting through InterfaceType whether it serves calls, preview or both.
 */
using System;

using RennoZa.Common.Enumerations;
using System.Windows.Forms;
using RennoZa.App.DataTypes;

namespace RennoZa.App.Interfaces
{
    public interface IViewConnectVideo
    {
        Control TheVideoForm { get; }

        void ConnectVideo(ConnectVideoData cvd);
        void DisconnectVideo(DisconnectVideoData dcvd);
        /// <summary>
        /// Preview windows arrive as raw IntPtr handles, both in configuration and during an active
        /// call.
        /// </summary>
        void LocalCameraPreviewConfigChanged(IntPtr prevHandle);
        void LocalCameraPreviewInActiveCallChanged(IntPtr prevHandle);

        EnumVidInterfaceType InterfaceType { get; }
    }
}

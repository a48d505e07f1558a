/*
 * Plain data holders that carry a call's identifiers, native video pointers and player callbacks
 * between the video and audio handling code.
 */
using System;
using System.Collections.Generic;

namespace RennoZa.App.DataTypes
{
    public class ConnectVideoData
    {
        public AppCallInfo callInfo;
        public IntPtr vidPtr;
        public IntPtr prevPtr;
        public List<IntPtr> vidList;

    }

    public class WavPlayerData
    {
        public Int32 Player_id;
        public string Call_id;
        
        /// <summary>
        /// Both callbacks default to null until assigned, so callers must check before invoking.
        /// </summary>
        public Action PlayStarted;
        public Action PlayStopped;
    }

    public class DisconnectVideoData
    {
        public string call_id;
        public List<IntPtr> vidList;
    }
}

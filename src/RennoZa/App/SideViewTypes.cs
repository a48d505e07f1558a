using System.Runtime.CompilerServices;
using RennoZa.App.Enums;

#if IPHONE
using MonoTouch.UIKit;
using MonoTouch.Foundation;
#endif

namespace RennoZa.App
    {
    public enum ESerwerType
        {
        stLogin = 0,
        stStun,
        stTrun,
        stProxy,
        stTunnel,
        stTunnelSip
        }

    public enum ESideViewAction
        {
        rollIn,
        doNotChange,
        rollOut
        }

    public delegate void stringDelegate(string newString);
    public delegate void boolDelegate(bool newBool);
    }

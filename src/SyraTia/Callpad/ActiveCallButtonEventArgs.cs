/*
 * Carries event data pairing an active-call button with an accompanying string value.
 */
using System;
using RennoZa.GarsaRo.Callpad;
using System.Runtime.CompilerServices;

namespace SyraTia.Callpad {
    class ActiveCallButtonEventArgs : EventArgs {
        [MethodImpl(MethodImplOptions.NoInlining)] public ActiveCallButtonEventArgs(EActiveCallButtons b, String c) { Button = b; Value = c; }
        /// <summary>
        /// Both fields are public and writable, so handlers can change them after construction.
        /// </summary>
        public RennoZa.GarsaRo.Callpad.EActiveCallButtons Button; public String Value;
    }
}

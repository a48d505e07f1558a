/*
 * Handles the call pad's buttons: it answers every ringing call with or without video, starts an
 * audio call to the current call's contact, and sends dial-pad digits as DTMF to every call in
 * callTable. The answer and call handlers share a click guard: TryStartClickGuard sets a flag and
 * starts a timer, and the timer's tick clears the flag, so repeat clicks inside the interval are
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RennoZa.App;
using RennoZa.Common;
using RennoZa.Common.Delegates;
using RennoZa.App.DataTypes;
using RennoZa.Common.Utilities;
using RennoZa.GarsaRo.Common;

namespace SyraTia.Callpad
{
    internal partial class CallPadControl : System.Windows.Forms.UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAnswerRingingWithVideoClick(Object b, EventArgs c)
        {
            if (!TryStartClickGuard())
                return;
            // answer all ringing lines
            Dictionary<string, AppCallInfo> ringing = new Dictionary<string, AppCallInfo>();
            // Ringing calls are collected first and answered in a second loop, so answerCall never
            // runs while callTable is being enumerated.
            foreach (KeyValuePair<string, AppCallInfo> ci in callTable)
            {
                if (ci.Value.currState.IsRinging)
                    ringing.Add(ci.Key, ci.Value);
            }
            foreach (KeyValuePair<string, AppCallInfo> ci in ringing)
            {
                // send Accept request
                AppCenterInstance.answerCall(ci.Key, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAnswerRingingAudioClick(Object b, EventArgs c)
        {
            if (!TryStartClickGuard())
                return;
            Dictionary<string, AppCallInfo> ringing = new Dictionary<string, AppCallInfo>();
            foreach (KeyValuePair<string, AppCallInfo> ci in callTable)
            {
                if (ci.Value.currState.IsRinging)
                    ringing.Add(ci.Key, ci.Value);
            }
            foreach (KeyValuePair<string, AppCallInfo> ci in ringing)
            {
                // send Accept request
                AppCenterInstance.answerCall(ci.Key, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCallContactAudioClick(Object b, EventArgs c)
        {
            if (!TryStartClickGuard())
                return;
            if (globalAccess != null)
            {
                // The click does nothing without a current call and contact, but the guard has
                // still been taken.
                if (currentCall != null && currentCall.contact != null)
                    globalAccess.vgaCallContactAudio(currentCall.contact, false);   // start audio-only call to the contact
            }
        }

        /// <summary>
        /// b is the guard interval in milliseconds, 500 by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryStartClickGuard(int b = 500)
        {
            // The lock makes the check and set of the flag one step, so of two concurrent callers
            // only one gets true.
            lock (this)
            {
                if (clickGuardActive)
                {
                    return false;
                }
                clickGuardActive = true;
            }
            clickGuardTimer.Interval = b;
            clickGuardTimer.Start();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClickGuardTimerTick(Object b, EventArgs c)
        {
            // Stopping the timer makes it tick once per guard.
            clickGuardActive = false;
            clickGuardTimer.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowTyping(string b, bool c)
        {
            pnlMessages.ShowTyping(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnDialpadClick(Object b, DialpadEventArgs c)
        {
            // Only single-character entries are sent: "5" sends '5', while "12" or an empty string
            // is ignored.
            if (c.StrNumber.Length != 1)
            {
                return;
            }
            char i = c.StrNumber[0];
            // send DTMF to all listed lines
            foreach (KeyValuePair<string, AppCallInfo> ci in callTable)
            {
                AppCenterInstance.sendDTMF(ci.Value.call_id, i);
            }
        }

        /// <summary>
        /// The base OnPaint is not called, so Paint event handlers on this control do not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool b)
        {
            // Components are disposed only when b is true.
            if ((b && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(b);
        }
    }
}

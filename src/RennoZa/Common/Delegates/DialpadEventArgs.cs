/*
 * Carries a dialpad button and an accompanying number string to event handlers; both are set once
 * in the constructor and are read-only afterwards.
 */
using System;

namespace RennoZa.Common.Delegates
{
    public class DialpadEventArgs : EventArgs
    {
        enumDialpadButton edb;
        string sn;
        public DialpadEventArgs(enumDialpadButton edb, String sn)
        {
            this.edb = edb;
            this.sn = sn;
        }
        public enumDialpadButton DpButton
        {
            get { return edb; }
        }
        public string StrNumber
        {
            get { return sn; }
        }
    }
}

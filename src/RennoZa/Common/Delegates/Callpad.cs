/*
 * Declares click callbacks: callpad buttons pass a call id, dialpad buttons event args.
 */
using RennoZa.GarsaRo.Callpad;

namespace RennoZa.Common.Delegates
{
    public delegate void CallpadButtonClickedDelegate(string callID);
    public delegate void DialpadButtonClickedDelegate(DialpadEventArgs dcd);
}

/*
 * Event argument that carries a call's numeric id, a label, the related contact and an optional
 * description, which defaults to empty; the constructor fills all four settable properties.
 */
using System;

using RennoZa.Common.Contacts;


namespace RennoZa.GarsaRo.Callpad.Delegates
{
    class VippieII_DelegateCallShow : EventArgs
    {
        public VippieII_DelegateCallShow(int callId, string label, Contact contact, string description = "")
        {
            Label = label;
            idCall = callId;
            Description = description;
            _Contact = contact;
        }
#region GET SET
        public string Label { get; set; }
        public int idCall { get; set; }
        public string Description { get; set; }
        public Contact _Contact { get; set; }
#endregion
    }
}

/*
 * Lets a contact form receive contact additions and deletions, each described by a string.
 */
using System.Windows.Forms;

namespace RennoZa.App.Interfaces
{
    public interface IViewContact
    {
        Form TheContactForm { get; }

        void ContactChangedAdd(string newContactEventData);
        void ContactChangedDel(string newContactEventData);
    }
}

/*
 * Lets a presence form receive each new presence line as text.
 */
using System.Windows.Forms;

namespace RennoZa.App.Interfaces
{
    public interface IViewPresence
    {
        Form ThePresenceForm { get; }
        
        void GetOnNewPresenceLine(string presenceLine);
    }
}

/*
 * Lets a status form be told that the application is closing.
 */
using System.Windows.Forms;

namespace RennoZa.App.Interfaces
{
    public interface IViewCloseAppNotify
    {
        Form TheStatusForm { get; }

        void AppCloseNotify();
    }
}

/*
 * Lets a status form receive changed application account information.
 */
using System.Windows.Forms;

namespace RennoZa.App.Interfaces
{
    public interface IViewAppStatus
    {
        Form TheStatusForm { get; }        
        void AppStatusChanged(DataTypes.IAppAccInfo newAAI);
    }
}

/*
 * Lets a status form receive a HistoryDataItem through UpdateHistory.
 */
using System.Windows.Forms;
using RennoZa.Common.History;

namespace RennoZa.App.Interfaces
{
    public interface IViewHistory
    {
        Form TheStatusForm { get; }

        void UpdateHistory(HistoryDataItem newHDI);        
    }
}

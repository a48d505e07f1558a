/*
 * Lets a form receive account balance updates as a display string.
 */
using System.Windows.Forms;

namespace RennoZa.App.Interfaces
{
    public interface IViewAccountBalance
    {
        Form TheAccountBalanceForm { get; }
        void AccountBalanceChanged(string newAccountBalance);
    }
}

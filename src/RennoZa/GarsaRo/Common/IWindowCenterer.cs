/*
 * Reports the center point used to position windows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RennoZa.GarsaRo.Common
{
    public interface IWindowCenterer
    {
        Point getWindowCenter();
    }
}

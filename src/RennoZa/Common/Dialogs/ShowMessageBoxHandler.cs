/*
 * Callback shape for showing a Windows Forms message box, taking the same arguments as
 * MessageBox.Show.
 */
using System.Windows.Forms;

namespace RennoZa.Common.Dialogs
    {
    internal delegate void ShowMessageBoxHandler(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }

// Stand-in for Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase (absent from Mono):
// runs the main form made in OnCreateMainForm; single instance as the property says.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class StartupNextInstanceEventArgs : EventArgs
    {
        public StartupNextInstanceEventArgs(ReadOnlyCollection<string> args) { CommandLine = args; }

        public ReadOnlyCollection<string> CommandLine { get; private set; }
        public bool BringToForeground { get; set; }
    }

    public delegate void StartupNextInstanceEventHandler(object sender, StartupNextInstanceEventArgs e);

    public class WindowsFormsApplicationBase
    {
        public bool IsSingleInstance { get; set; }
        public Form MainForm { get; set; }
        public event StartupNextInstanceEventHandler StartupNextInstance;

        protected virtual void OnCreateMainForm() { }

        // A single-instance program holds a loopback port named after it; a second start hands its
        // command line to the first one through that port and ends.
        public void Run(string[] commandLine)
        {
            TcpListener listener = null;
            if (IsSingleInstance)
            {
                int port = 20000 + (int)((uint)(GetType().FullName + Environment.UserName).GetHashCode() % 20000);
                try
                {
                    listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                }
                catch (SocketException)
                {
                    try
                    {
                        using (var client = new TcpClient("127.0.0.1", port))
                        using (var w = new StreamWriter(client.GetStream())) w.Write(string.Join("\n", commandLine));
                    }
                    catch (Exception) { }
                    return;
                }
                new Thread(() => Listen(listener)) { IsBackground = true }.Start();
            }
            OnCreateMainForm();
            Application.Run(MainForm);
            if (listener != null) listener.Stop();
        }

        void Listen(TcpListener listener)
        {
            while (true)
            {
                try
                {
                    using (var client = listener.AcceptTcpClient())
                    {
                        string[] args = new StreamReader(client.GetStream()).ReadToEnd().Split('\n');
                        var handler = StartupNextInstance;
                        Form form = MainForm;
                        if (handler != null && form != null)
                            form.BeginInvoke(new Action(() => handler(this, new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(args)))));
                    }
                }
                catch (Exception) { return; }
            }
        }
    }
}

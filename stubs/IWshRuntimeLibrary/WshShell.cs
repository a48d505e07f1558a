// Stand-in for the Windows Script Host COM class IWshRuntimeLibrary.WshShell (wshom.ocx), which is not there under
// Mono: CreateShortcut gives a shortcut whose Save writes the link file, naming its target, at the given path.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string pathLink) { return new Shortcut(pathLink); }

        class Shortcut : IWshShortcut
        {
            readonly string path;
            public Shortcut(string path) { this.path = path; }
            public string TargetPath { get; set; }
            public void Save() { File.WriteAllText(path, TargetPath ?? ""); }
        }
    }
}

/*
 * COM interop view of a shell shortcut object: its target path is read or set as a BSTR, then Save
 * persists it.
 */
using System.Runtime.InteropServices;
using System.Reflection;

namespace IWshRuntimeLibrary
    {
    [GuidAttribute("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), ComImportAttribute()]
    [TypeIdentifier()]
    [DefaultMemberAttribute("FullName")]
    public interface IWshShortcut
    {
        string TargetPath { [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1005)]
            get;
        [param: In(), MarshalAs(UnmanagedType.BStr)]
            [DispId(1005)]
            set;
        }
        [DispId(2001)]
        void Save();
    }
}

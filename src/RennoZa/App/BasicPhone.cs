/*
 * Lists the Windows wave output or input devices through Winmm and wraps each one as an
 * AudioDevice holding two strings: the name from the device's caps struct and a second string read
 * by two device messages. GetDevices counts the devices and fills a caps struct for each index. It
 * then asks the driver for a byte size and for a string of that size, reusing one unmanaged 4-byte
 * cell for the size across all devices. Equality goes by that second string, compared
 * case-insensitively, so GetDeviceByInterface can find a device by passing a plain string to
 * Equals, while ToString shows the caps name.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using HWND = System.IntPtr;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;
using System.Net.NetworkInformation;

namespace RennoZa.App
{
    public class AudioDevice
    {
        /// <summary>
        /// The out and in imports are used in the two parallel branches of GetDevices with the same
        /// call pattern: count, caps, size message, string message.
        /// </summary>
        [DllImport("Winmm.dll", EntryPoint = "waveOutGetNumDevs")]
        static extern uint waveOutGetNumDevs();

        [DllImport("Winmm.dll", EntryPoint = "waveOutGetDevCaps", CharSet = CharSet.Unicode)]
        static extern uint waveOutGetDevCaps([In] uint i, out WAVEOUTCAPS caps, [In] uint size);

        [DllImport("Winmm.dll", EntryPoint = "waveOutMessage")]
        static extern uint waveOutMessage([In] uint DeviceID, [In] uint uMessage, [In] IntPtr dwParam1, [In] IntPtr dwParam2);

        [DllImport("Winmm.dll", EntryPoint = "waveInGetNumDevs")]
        static extern uint waveInGetNumDevs();

        [DllImport("Winmm.dll", EntryPoint = "waveInGetDevCaps", CharSet = CharSet.Unicode)]
        static extern uint waveInGetDevCaps([In] uint i, out WAVEINCAPS caps, [In] uint size);

        [DllImport("Winmm.dll", EntryPoint = "waveInMessage")]
        static extern uint waveInMessage([In] uint DeviceID, [In] uint uMessage, [In] IntPtr dwParam1, [In] IntPtr dwParam2);

        /// <summary>
        /// Copied from the caps struct's vName and returned by ToString.
        /// </summary>
        string name;
        /// <summary>
        /// Set only when the size query reports a positive byte count; otherwise it stays null, and
        /// Equals against any string then returns false.
        /// </summary>
        string description;

        /// <summary>
        /// Sequential layout means field order and widths must stay as they are, because the native
        /// call writes into this memory in order and Marshal.SizeOf of this struct is passed as the
        /// buffer size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct WAVEOUTCAPS
        {
            public ushort manifCode;
            public ushort prodLowByte;
            public uint prodHiByte;
            /// <summary>
            /// ByValTStr with SizeConst 32 makes vName an inline 32-character Unicode field rather
            /// than a pointer, so it counts toward the struct size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string vName;
            public uint drvVersion;
            public ushort supportFormats;
            public ushort channelCount;
            public uint reserved;
        }

        /// <summary>
        /// Differs from WAVEOUTCAPS: supportFormats is a uint and there is no channelCount, so the
        /// two structs have different sizes and are not interchangeable.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct WAVEINCAPS
        {
            public ushort manifCode;
            public ushort prodLowByte;
            public uint prodHiByte;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string vName;
            public uint drvVersion;
            public uint supportFormats;
            public uint reserved;
        }

        /// <summary>
        /// Private, so instances come only from GetDevices, which sets name and description
        /// directly.
        /// </summary>
        AudioDevice()
        {            

        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Matches either another device or a string by description with invariant case-insensitive
        /// comparison, so "ABC" equals a device whose description is "abc".
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is AudioDevice)
                return string.Equals(description, ((AudioDevice)obj).Description, StringComparison.InvariantCultureIgnoreCase);

            if (obj is string)
                return string.Equals(description, obj.ToString(), StringComparison.InvariantCultureIgnoreCase);

            return false;
        }

        public override int GetHashCode()
        {
            // A null description hashes to 0.
            return description == null ? 0 : description.GetHashCode();
        }

        string Name { get { return name; } }
        string Description { get { return description; } }

        public static AudioDevice[] GetDevices(bool devOut)
        {
            AudioDevice[] devs = null;

            // One unmanaged int cell receives the size answer for every device in turn and is
            // freed once after both branches.
            IntPtr strSize = Marshal.AllocHGlobal(4);
            IntPtr strPtr = IntPtr.Zero;

            if (devOut == true)
            {
                devs = new AudioDevice[waveOutGetNumDevs()];
                for (uint i = 0; i < devs.Length; ++i)
                {
                    WAVEOUTCAPS vInCaps = new WAVEOUTCAPS();
                    waveOutGetDevCaps(i, out vInCaps, (uint)Marshal.SizeOf(typeof(WAVEOUTCAPS)));

                    devs[i] = new AudioDevice();
                    devs[i].name = vInCaps.vName;

                    // Zeroed before each query so that a driver which writes nothing leaves 0 and
                    // the device keeps a null description.
                    Marshal.WriteInt32(strSize, 0);
                    waveOutMessage(i, 0x80D, strSize, IntPtr.Zero);

                    // The value read back is used as a byte count for the buffer.
                    int cch = Marshal.ReadInt32(strSize);
                    if (cch > 0)
                    {
                        strPtr = Marshal.AllocHGlobal(cch);
                        waveOutMessage(i, 0x80C, strPtr, new IntPtr(cch));
                        // The byte count is halved to get UTF-16 characters: 80 bytes read back
                        // gives a 40-character string.
                        devs[i].description = Marshal.PtrToStringUni(strPtr, cch / 2);

                        Marshal.FreeHGlobal(strPtr);
                        strPtr = IntPtr.Zero;
                    }
                }
            }
            else
            {
                devs = new AudioDevice[waveInGetNumDevs()];
                for (uint i = 0; i < devs.Length; ++i)
                {
                    WAVEINCAPS vInCaps = new WAVEINCAPS();
                    waveInGetDevCaps(i, out vInCaps, (uint)Marshal.SizeOf(typeof(WAVEINCAPS)));

                    devs[i] = new AudioDevice();
                    devs[i].name = vInCaps.vName;

                    Marshal.WriteInt32(strSize, 0);
                    waveInMessage(i, 0x80D, strSize, IntPtr.Zero);

                    int cch = Marshal.ReadInt32(strSize);
                    if (cch > 0)
                    {
                        strPtr = Marshal.AllocHGlobal(cch);
                        waveInMessage(i, 0x80C, strPtr, new IntPtr(cch));
                        devs[i].description = Marshal.PtrToStringUni(strPtr, cch / 2);

                        Marshal.FreeHGlobal(strPtr);
                        strPtr = IntPtr.Zero;
                    }
                }
            }

            // strPtr is already zero here whenever each buffer was freed inside its loop, so
            // normally only the size cell is freed.
            if (IntPtr.Zero != strPtr) { Marshal.FreeHGlobal(strPtr); strPtr = IntPtr.Zero; }
            if (IntPtr.Zero != strSize) { Marshal.FreeHGlobal(strSize); strSize = IntPtr.Zero; };

            return devs;
        }

        /// <summary>
        /// Re-enumerates devices on every call and returns the first whose description equals iFace
        /// ignoring case, or null when there are no devices or no match.
        /// </summary>
        public AudioDevice GetDeviceByInterface(bool devOut, string iFace)
        {
            AudioDevice[] devs = GetDevices(devOut);
            if (devs == null || devs.Length == 0)
                return null;
            foreach (AudioDevice dev in devs)
            {
                if (dev.Equals(iFace))
                    return dev;
            }
            return null;
        }
    }

}

/*
 * Declares Win32 GDI and user32 entry points, and the structs they marshal, for device contexts,
 * layered-window drawing and opacity, regions, invalidation and window-long access. NativeMethods
 * holds the imports and the nested structs that they take by reference. The SetWindowLongPtr and
 * GetWindowLongPtr wrappers choose the 32- or 64-bit export at run time. IntRectangle is a plain
 * integer rectangle kept beside them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeWindowing
{
    internal class NativeMethods
    {
        /// <summary>
        /// SetLastError lets callers read the failure code with Marshal.GetLastWin32Error right
        /// after a failed call; a DC created here is freed with DeleteDC.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        /// <summary>
        /// A DC obtained here is returned with ReleaseDC on the same window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetDC", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Returns the object previously selected into the DC, which has to be selected back before
        /// the DC or the new object is deleted.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "SelectObject", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC", ExactSpelling = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC", ExactSpelling = true, SetLastError = true)]
        public static extern int DeleteDC(IntPtr hDC);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", ExactSpelling = true, SetLastError = true)]
        public static extern int DeleteObject(IntPtr hObject);

        /// <summary>
        /// Point and Size are passed by ref so they marshal as pointers; dwFlags decides whether
        /// pblend or crKey is applied.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow", ExactSpelling = true, SetLastError = true)]
        public static extern int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pptSrc, int crKey, ref BlendFunction pblend, int dwFlags);

        [DllImport("gdi32.dll", EntryPoint = "ExtCreateRegion", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr ExtCreateRegion(IntPtr hwnd, uint size, IntPtr posRegion);

        /// <summary>
        /// An alpha of 0 is fully transparent and 255 is opaque; dwFlags chooses whether crKey,
        /// alpha or both take effect.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetLayeredWindowAttributes", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int SetLayeredWindowAttributes(IntPtr hwnd, int crKey, byte alpha, int dwFlags);

        [DllImport("user32", EntryPoint = "GetLayeredWindowAttributes", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern uint GetLayeredWindowAttributes(IntPtr hWnd, out ColorKey pcrKey, out byte pbAlpha, out uint pdwFlags);

        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// A nonzero erase makes the background be erased when the region is repainted.
        /// </summary>
        [DllImport("user32", EntryPoint = "InvalidateRgn", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int InvalidateRgn(IntPtr hWnd, IntPtr hRegion, int erase);

        [DllImport("user32", EntryPoint = "ValidateRgn", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int ValidateRgn(IntPtr hwnd, IntPtr hRgn);                    

        [DllImport("user32", EntryPoint = "ValidateRect", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int ValidateRect(IntPtr hwnd, ref Rect rect);
        #region "SetWindowLongA introdused to make the Ex free of excemtion"
        /// <summary>
        /// Without ExactSpelling and with the default Ansi charset, the runtime can bind these
        /// names to the A-suffixed user32 export when the plain name is not exported.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong32(IntPtr hwnd, int nIndex, IntPtr dwNewLong);
        [DllImport("user32", EntryPoint = "SetWindowLongPtr")]
        public static extern IntPtr SetWindowLongPtr64(IntPtr hwnd, int nIndex, IntPtr dwNewLong);
        /// <summary>
        /// Picks the export by pointer size: a 32-bit process has only SetWindowLong, while a
        /// 64-bit process needs SetWindowLongPtr to store pointer-width values. The previous value
        /// at that index is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IntPtr SetWindowLongPtr(IntPtr b, Int32 c, IntPtr d)
        {
            if (IntPtr.Size == 4)
            {
                return SetWindowLong32(b, c, d);
            }
            else
            {
                return SetWindowLongPtr64(b, c, d);
            }
        }
        /// <summary>
        /// Behaves like the Int32 overload; the Int16 index is widened to int, so negative indexes
        /// keep their sign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IntPtr SetWindowLongPtr(IntPtr b, Int16 c, IntPtr d)
        {
            if (IntPtr.Size == 4)
            {
                return SetWindowLong32(b, c, d);
            }
            else
            {
                return SetWindowLongPtr64(b, c, d);
            }
        }


        [DllImport("user32", EntryPoint = "GetWindowLong")]
        public static extern IntPtr GetWindowLong32(IntPtr hwnd, int nIndex);
        [DllImport("user32", EntryPoint = "GetWindowLongPtr")]
        public static extern IntPtr GetWindowLongPtr64(IntPtr hwnd, int nIndex);
        /// <summary>
        /// Reads the value at the index, choosing between the 32- and 64-bit exports in the same
        /// way as SetWindowLongPtr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IntPtr GetWindowLongPtr(IntPtr b, int c)
        {
            if (IntPtr.Size == 4)
            {
                return GetWindowLong32(b, c);
            }
            else
            {
                return GetWindowLongPtr64(b, c);
            }
        }
        #endregion
        /// <summary>
        /// Fields in declared order match the Win32 SIZE layout, width then height.
        /// </summary>
        public struct Size
        {
            public int Cx;
            public int Cy;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Size(int cx, int cy)
            {
                Cx = cx;
                Cy = cy;
            }
        }

        public struct Point
        {
            public int X;
            public int Y;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Point(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// Pack=1 keeps the four bytes contiguous so the struct matches a 32-bit COLORREF, with red
        /// in the lowest byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ColorKey
        {
            public byte Red;
            public byte Green;
            public byte Blue;
            public byte Reserved;
        }

        /// <summary>
        /// Field order matches BLENDFUNCTION; with per-pixel alpha, a SourceConstantAlpha of 255
        /// leaves the source alpha unchanged.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BlendFunction
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        /// <summary>
        /// Holds edges, not a size: the width is Right minus Left.
        /// </summary>
        public struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
    /// <summary>
    /// Holds width and height rather than right and bottom edges, unlike Rect.
    /// </summary>
    internal struct IntRectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntRectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}

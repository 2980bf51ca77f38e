/*
 * Finds another program's top-level window by class name and title through user32 and returns its
 * screen rectangle as a Rectangle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace _3PCmn
{
    /// <summary>
    /// Where a top-level window of another program stands on the screen (Win32 only).
    /// </summary>
    public static class WinPos
    {
        struct RECT
        {
            /// <summary>
            /// The field order matches the Win32 RECT layout, which GetWindowRect fills by
            /// position.
            /// </summary>
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        public static Rectangle WindowSize(string className, string windowName)
        {
            RECT rect;
            GetWindowRect(FindWindow(className, windowName), out rect);
            // Converts edges to a size; for example, 100, 50, 400, 250 gives a 300 by 200
            // rectangle at (100, 50).
            return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }
    }
}

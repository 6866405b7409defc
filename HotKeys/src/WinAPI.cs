using System;
using System.Runtime.InteropServices;

namespace HotKeys
{
    /// <summary>
    /// the user32 functions used to register hotkeys with windows
    /// </summary>
    internal static class WinAPI
    {
        [DllImport("user32.dll")]
        internal static extern bool RegisterHotKey(IntPtr hWnd, int id, UInt32 fsModifiers, UInt32 vk);

        [DllImport("user32.dll")]
        internal static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}

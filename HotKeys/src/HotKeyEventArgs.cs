using System;

namespace HotKeys
{
    /// <summary>
    /// eventargs for the hotkeys events; these are sent when a hotkey is pressed
    /// </summary>
    public class HotKeyEventArgs : EventArgs
    {
        /// <summary>
        /// the pressed hotkey
        /// </summary>
        public readonly HotKey hotKey;

        /// <summary>
        /// the date and time at which the hotkey was pressed
        /// </summary>
        public readonly DateTime dateTime;

        /// <summary>
        /// constructor for setting hotkey and datetime
        /// will only be called by HotKey class
        /// </summary>
        /// <param name="hotKey"></param>
        /// <param name="time"></param>
        public HotKeyEventArgs(HotKey hotKey, DateTime time)
        {
            // The time is stored as passed; HotKey.onPressed supplies DateTime.Now.
            this.hotKey = hotKey;
            // Handlers can read both fields without touching the sender.
            dateTime = time;
        }
    }
}

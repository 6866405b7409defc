using System;
using System.Collections.Generic;
using System.Windows.Interop;

namespace HotKeys
{
    /// <summary>
    /// One process-wide listener that owns the registration of every hotkey it creates.
    /// </summary>
    public sealed class HotKeyListener : IDisposable
    {
        private static HotKeyListener instance;
        private bool _isListening;
        private readonly Dictionary<int, HotKey> hotKeys;

        public static HotKeyListener getInstance()
        {
            if(instance == null) instance = new HotKeyListener();
            return instance;
        }

        public bool isListening
        {
            get
            {
                lock (_lock)
                {
                    return _isListening;
                }
                
            }

            private set
            {
                lock (_lock)
                {
                    _isListening = value;
                }
            }
        }

        private object _lock = new object();

        private HotKeyListener()
        {
            hotKeys = new Dictionary<int, HotKey>();

            // Hotkeys are registered with a null window, so the press arrives as a thread message
            // and only this preprocess hook sees it, on the thread running the dispatcher.
            ComponentDispatcher.ThreadPreprocessMessage += new ThreadMessageEventHandler(threadPreprocessMessageMethod);
        }

        /// <summary>
        /// initializes a new hotkey and adds it to the internal list of hotkeys
        /// </summary>
        /// <param name="modifiers">ModifierKeys to use</param>
        /// <param name="key">Key to use</param>
        /// <param name="pressHandler">the method to execute when the hotkey is pressed</param>
        /// <returns>false, if windows refused the pair, e.g. because another program holds it</returns>
        public bool listenTo(ModifierKeys modifiers, Keys key, EventHandler<HotKeyEventArgs> pressHandler)
        {
            Int32 id = HotKey.calculateId(modifiers, key);
            // A repeated pair is registered once; later calls just add another handler to the
            // existing hotkey.
            if (!hotKeys.ContainsKey(id))
            {
                HotKey hotkey = new HotKey(modifiers, key);
                // A pair already taken by another program is not stored, so the caller learns of it
                // and a later call can retry.
                if (!WinAPI.RegisterHotKey(IntPtr.Zero, id, (UInt32)hotkey.modifiers, (UInt32)hotkey.key))
                    return false;
                hotKeys.Add(id, hotkey);
            }
            hotKeys[id].press += pressHandler;
            return true;
        }

        /// <summary>
        /// method for hooking the processing of windows messages
        /// will be called if a windows message is processed by the main thread (message 786, when hotkey is pressed)
        /// </summary>
        /// <param name="msg">message</param>
        /// <param name="handled">if the the event was already handled</param>
        private void threadPreprocessMessageMethod(ref MSG msg, ref bool handled)
        {
            if (!handled)
            {
                // For a hotkey message, wParam carries the id passed to RegisterHotKey.
                Int32 id = (Int32)msg.wParam.ToInt64();
                // 786 is WM_HOTKEY; other messages whose wParam happens to match an id are ignored
                // by this check.
                if (msg.message == 786 && hotKeys.ContainsKey(id))
                {
                    hotKeys[id].onPressed();
                    // Marking it handled keeps other preprocess handlers from acting on the same
                    // press.
                    handled = true;
                }
            }
        }

        /// <summary>
        /// dispose method; will remove all hotkeys
        /// </summary>
        public void Dispose()
        {
            foreach (HotKey hotkey in hotKeys.Values)
            {
                // Entries are not removed, so the dictionary still holds them after disposal.
                WinAPI.UnregisterHotKey(IntPtr.Zero, hotkey.id);
            }
            ComponentDispatcher.ThreadPreprocessMessage -= new ThreadMessageEventHandler(threadPreprocessMessageMethod);
            // The next getInstance creates a fresh listener, which registers its hotkeys again.
            instance = null;
        }
    }
}

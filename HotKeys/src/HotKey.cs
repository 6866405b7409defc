using System;

namespace HotKeys
{
    /// <summary>
    /// hotkey identifier combining the hotkeys modifiers and key
    /// </summary>
    public class HotKey : IEquatable<HotKey>
    {
        /// <summary>
        /// the hotkeys modifiers
        /// </summary>
        public readonly ModifierKeys modifiers;

        /// <summary>
        /// the hotkeys key
        /// </summary>
        public readonly Keys key;

        /// <summary>
        /// the hotkeys id; calculated out of modifiers and key
        /// </summary>
        public readonly int id;

        /// <summary>
        /// returns the id for a modifier/key combination
        /// </summary>
        /// <param name="modifiers"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        internal static int calculateId(ModifierKeys modifiers, Keys key) => (int)modifiers + ((int)key << 4);

        /// <summary>
        /// this will be called when the hotkey is pressed
        /// </summary>
        public event EventHandler<HotKeyEventArgs> press;

        /// <summary>
        /// constructor; should not be called; HotKeys should only be generated from the HotKeyListener
        /// </summary>
        /// <param name="modifiers"></param>
        /// <param name="key"></param>
        internal HotKey(ModifierKeys modifiers, Keys key)
        {
            // Equality and hashing use only the id, so two instances with the same pair are
            // interchangeable as dictionary keys.
            this.modifiers = modifiers;
            this.key = key;

            // Modifiers fill the low four bits and the key is shifted above them, so each pair
            // gives a distinct id, e.g. Control|Shift (6) with key 65 gives 6 + 1040 = 1046.
            id = calculateId(modifiers, key);
        }

        /// <summary>
        /// call the press event
        /// </summary>
        internal void onPressed()
        {
            // Handlers run on the thread that pumps the message; the time is read here as local
            // time, not taken from the message.
            press?.Invoke(this, new HotKeyEventArgs(this, DateTime.Now));
        }

        /// <summary>
        /// use the hotkeys hash as its hash code
        /// </summary>
        /// <returns>the hotkeys id</returns>
        public override int GetHashCode() => id.GetHashCode();

        /// <summary>
        /// compare with other hotkey; also with other objects
        /// </summary>
        /// <param name="obj">any object</param>
        /// <returns>true, if the object is a hotkey with same modifiers and key</returns>
        public override bool Equals(object obj) => obj is HotKey && Equals(obj as HotKey);

        /// <summary>
        /// compare with other hotkey
        /// </summary>
        /// <param name="other">any other hotkey</param>
        /// <returns>true, if the other hotkey is not null and has the same modifiers and key</returns>
        public bool Equals(HotKey other) => other != null && other.id == id;

        /// <returns>the string "modifiers  key"</returns>
        public override string ToString()
        {
            // Two spaces separate the flag names from the key, e.g. "Control, Shift  A".
            return $"{modifiers}  {key}";
        }
    }
}

using System;

namespace HotKeys {
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Windows.Markup;

    //
    // Summary:
    //     The key presses combined with other key presses to initiate to the registered
    //     hotkeys.
    [Flags]
    [TypeConverter(typeof(ModifierKeysConverter))]
    [ValueSerializer(typeof(ModifierKeysValueSerializer))]
    public enum ModifierKeys {
                //
                // Summary:
                //     No modifiers are pressed.
                None = 0,
                //
                // Summary:
                //     The ALT key.
                Alt = 1,
                //
                // Summary:
                //     Either CTRL key.
                Control = 2,
                //
                // Summary:
                //     Either SHIFT key.
                Shift = 4,
                //
                // Summary:
                //     The Windows logo key.
                Windows = 8,
            }
}

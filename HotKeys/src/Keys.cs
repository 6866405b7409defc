namespace HotKeys {

    //
    // Summary:
    //     The keys that can be combined with modifier keys to form a hotkey; each value is
    //     the key's Windows virtual-key code.
    public enum Keys {
                //
                // Summary:
                //     The K key.
                K = 75,
                //
                // Summary:
                //     The N key.
                N = 78,
            }
}

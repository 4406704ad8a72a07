namespace OpenTK.Input
{
    /// <summary>
    /// The keys of a standard keyboard. Each platform factory maps them to its native key codes
    /// (see KeyboardHelper.GetNativeKeyCode).
    /// </summary>
    public enum Key
    {
        Unknown = 0,

        // Modifiers
        ShiftLeft,
        ShiftRight,
        ControlLeft,
        ControlRight,
        AltLeft,
        AltRight,
        WinLeft,
        WinRight,
        Menu,

        // Function keys
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,

        // Direction arrows
        Up,
        Down,
        Left,
        Right,

        // Action and lock keys
        Enter,
        Escape,
        Space,
        Tab,
        BackSpace,
        Insert,
        Delete,
        PageUp,
        PageDown,
        Home,
        End,
        CapsLock,
        ScrollLock,
        PrintScreen,
        Pause,
        NumLock,

        // Keypad
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadDivide,
        KeypadMultiply,
        KeypadSubtract,
        KeypadAdd,
        KeypadDecimal,
        KeypadEnter,

        // Letters
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,

        // Numbers
        Number0, Number1, Number2, Number3, Number4, Number5, Number6, Number7, Number8, Number9,

        // Symbols
        Tilde,
        Minus,
        Plus,
        BracketLeft,
        BracketRight,
        Semicolon,
        Quote,
        Comma,
        Period,
        Slash,
        BackSlash,
    }
}

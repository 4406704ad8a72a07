/*
 * Implements IPlatformFactory for macOS by handing each file operation to OpenFileDialog_MacOS,
 * SaveFileDialog_MacOS or FileExplorer_MacOS, and answers key-code queries from a fixed table.
 * Beyond that table it keeps no state of its own, and Factory.Default holds the single instance
 * used on macOS. The codes follow no order that arithmetic could reproduce (Keypad7 is 0x59,
 * Keypad8 is 0x5b, and the letters are not in sequence). That is why every key is listed by hand
 * rather than computed over enum ranges as X11Factory does.
 */
using System.Collections.Generic;
using OpenTK.Input;
using OpenTK.Platform.MacOS.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.Platform.MacOS
{
    /// <summary>
    /// The macOS backend. Its dialogs and file explorer talk to Cocoa through Cocoa.Interface,
    /// which the application sets before using the library.
    /// </summary>
    public class MacOSFactory : IPlatformFactory
    {
        /// <summary>
        /// macOS virtual key codes (kVK_ANSI_A is 0x00). Menu, ScrollLock, PrintScreen, Pause and
        /// NumLock have no key on a Mac keyboard; Insert is the Help key that stands in its place.
        /// </summary>
        static readonly Dictionary<Key, int> ms_keyCodes = new Dictionary<Key, int>
        {
            { Key.ShiftLeft, 0x38 }, { Key.ShiftRight, 0x3c }, { Key.ControlLeft, 0x3b }, { Key.ControlRight, 0x3e },
            { Key.AltLeft, 0x3a }, { Key.AltRight, 0x3d }, { Key.WinLeft, 0x37 }, { Key.WinRight, 0x36 },
            { Key.F1, 0x7a }, { Key.F2, 0x78 }, { Key.F3, 0x63 }, { Key.F4, 0x76 }, { Key.F5, 0x60 }, { Key.F6, 0x61 },
            { Key.F7, 0x62 }, { Key.F8, 0x64 }, { Key.F9, 0x65 }, { Key.F10, 0x6d }, { Key.F11, 0x67 }, { Key.F12, 0x6f },
            { Key.Up, 0x7e }, { Key.Down, 0x7d }, { Key.Left, 0x7b }, { Key.Right, 0x7c },
            { Key.Enter, 0x24 }, { Key.Escape, 0x35 }, { Key.Space, 0x31 }, { Key.Tab, 0x30 }, { Key.BackSpace, 0x33 },
            { Key.Insert, 0x72 }, { Key.Delete, 0x75 }, { Key.PageUp, 0x74 }, { Key.PageDown, 0x79 },
            { Key.Home, 0x73 }, { Key.End, 0x77 }, { Key.CapsLock, 0x39 },
            { Key.Keypad0, 0x52 }, { Key.Keypad1, 0x53 }, { Key.Keypad2, 0x54 }, { Key.Keypad3, 0x55 }, { Key.Keypad4, 0x56 },
            { Key.Keypad5, 0x57 }, { Key.Keypad6, 0x58 }, { Key.Keypad7, 0x59 }, { Key.Keypad8, 0x5b }, { Key.Keypad9, 0x5c },
            { Key.KeypadDivide, 0x4b }, { Key.KeypadMultiply, 0x43 }, { Key.KeypadSubtract, 0x4e },
            { Key.KeypadAdd, 0x45 }, { Key.KeypadDecimal, 0x41 }, { Key.KeypadEnter, 0x4c },
            { Key.A, 0x00 }, { Key.B, 0x0b }, { Key.C, 0x08 }, { Key.D, 0x02 }, { Key.E, 0x0e }, { Key.F, 0x03 },
            { Key.G, 0x05 }, { Key.H, 0x04 }, { Key.I, 0x22 }, { Key.J, 0x26 }, { Key.K, 0x28 }, { Key.L, 0x25 },
            { Key.M, 0x2e }, { Key.N, 0x2d }, { Key.O, 0x1f }, { Key.P, 0x23 }, { Key.Q, 0x0c }, { Key.R, 0x0f },
            { Key.S, 0x01 }, { Key.T, 0x11 }, { Key.U, 0x20 }, { Key.V, 0x09 }, { Key.W, 0x0d }, { Key.X, 0x07 },
            { Key.Y, 0x10 }, { Key.Z, 0x06 },
            { Key.Number0, 0x1d }, { Key.Number1, 0x12 }, { Key.Number2, 0x13 }, { Key.Number3, 0x14 }, { Key.Number4, 0x15 },
            { Key.Number5, 0x17 }, { Key.Number6, 0x16 }, { Key.Number7, 0x1a }, { Key.Number8, 0x1c }, { Key.Number9, 0x19 },
            { Key.Tilde, 0x32 }, { Key.Minus, 0x1b }, { Key.Plus, 0x18 }, { Key.BracketLeft, 0x21 }, { Key.BracketRight, 0x1e },
            { Key.Semicolon, 0x29 }, { Key.Quote, 0x27 }, { Key.Comma, 0x2b }, { Key.Period, 0x2f }, { Key.Slash, 0x2c },
            { Key.BackSlash, 0x2a },
        };

        public IOpenFileDialog CreateOpenFileDialog()
        {
            return new OpenFileDialog_MacOS();
        }

        public ISaveFileDialog CreateSaveFileDialog()
        {
            return new SaveFileDialog_MacOS();
        }

        /// <summary>
        /// The path goes on to FileExplorer_MacOS unchecked; no null or existence test happens
        /// here.
        /// </summary>
        public void OpenFileExplorerAtLocation(string _path)
        {
            FileExplorer_MacOS.OpenLocation(_path);
        }

        public void OpenFile(string _filename)
        {
            FileExplorer_MacOS.OpenFile(_filename);
        }

        /// <summary>
        /// Key.A maps to 0x00, which is a valid code, so callers must test for -1 rather than 0 to
        /// detect a missing key. Unknown, Menu, ScrollLock, PrintScreen, Pause and NumLock are
        /// absent from the table and return -1.
        /// </summary>
        public int GetPlatformKeyCode(Key _key)
        {
            int _keyCode;
            // On a miss TryGetValue leaves the out value at 0; the conditional replaces that with
            // -1.
            return ms_keyCodes.TryGetValue(_key, out _keyCode) ? _keyCode : -1;
        }
    }
}

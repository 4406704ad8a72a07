/*
 * Implements IPlatformFactory for X11 and GTK by handing file operations to OpenFileDialog_X11,
 * SaveFileDialog_X11 and FileExplorer_X11, and maps Key values to keysyms. The keysym table is
 * built in two steps. The field initializer lists the keys with scattered codes. The static
 * constructor then adds the four ranges whose keysyms run in step with consecutive Key members.
 */
using System.Collections.Generic;
using OpenTK.Input;
using OpenTK.Platform.X11.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.Platform.X11
{
    public class X11Factory : IPlatformFactory
    {
        /// <summary>
        /// X11 keysyms. A–Z give the lowercase letters' keysyms and Number0–Number9 the digits'.
        /// </summary>
        static readonly Dictionary<Key, int> ms_keysyms = new Dictionary<Key, int>
        {
            { Key.ShiftLeft, 0xffe1 }, { Key.ShiftRight, 0xffe2 },
            { Key.ControlLeft, 0xffe3 }, { Key.ControlRight, 0xffe4 },
            { Key.AltLeft, 0xffe9 }, { Key.AltRight, 0xffea },
            { Key.WinLeft, 0xffeb }, { Key.WinRight, 0xffec }, { Key.Menu, 0xff67 },
            { Key.Up, 0xff52 }, { Key.Down, 0xff54 }, { Key.Left, 0xff51 }, { Key.Right, 0xff53 },
            { Key.Enter, 0xff0d }, { Key.Escape, 0xff1b }, { Key.Space, 0x20 }, { Key.Tab, 0xff09 },
            { Key.BackSpace, 0xff08 }, { Key.Insert, 0xff63 }, { Key.Delete, 0xffff },
            { Key.PageUp, 0xff55 }, { Key.PageDown, 0xff56 }, { Key.Home, 0xff50 }, { Key.End, 0xff57 },
            { Key.CapsLock, 0xffe5 }, { Key.ScrollLock, 0xff14 }, { Key.PrintScreen, 0xff61 },
            { Key.Pause, 0xff13 }, { Key.NumLock, 0xff7f },
            { Key.KeypadDivide, 0xffaf }, { Key.KeypadMultiply, 0xffaa }, { Key.KeypadSubtract, 0xffad },
            { Key.KeypadAdd, 0xffab }, { Key.KeypadDecimal, 0xffae }, { Key.KeypadEnter, 0xff8d },
            { Key.Tilde, 0x60 }, { Key.Minus, 0x2d }, { Key.Plus, 0x3d },
            { Key.BracketLeft, 0x5b }, { Key.BracketRight, 0x5d }, { Key.Semicolon, 0x3b },
            { Key.Quote, 0x27 }, { Key.Comma, 0x2c }, { Key.Period, 0x2e }, { Key.Slash, 0x2f },
            { Key.BackSlash, 0x5c },
        };

        /// <summary>
        /// Runs after the field initializer, so these Add calls extend the listed table. Add throws
        /// on a duplicate key, so no key in these ranges may also appear in the initializer.
        /// </summary>
        static X11Factory()
        {
            // Relies on F1 to F12 being consecutive in Key: F3 gets 0xffbe + 2 = 0xffc0, and F12
            // gets 0xffbe + 11 = 0xffc9.
            for (Key _key = Key.F1; _key <= Key.F12; _key++)
            {
                ms_keysyms.Add(_key, 0xffbe + (_key - Key.F1));
            }
            for (Key _key = Key.Keypad0; _key <= Key.Keypad9; _key++)
            {
                ms_keysyms.Add(_key, 0xffb0 + (_key - Key.Keypad0));
            }
            // A char plus an int is an int, so Key.C gets 'a' + 2 = 0x63.
            for (Key _key = Key.A; _key <= Key.Z; _key++)
            {
                ms_keysyms.Add(_key, 'a' + (_key - Key.A));
            }
            for (Key _key = Key.Number0; _key <= Key.Number9; _key++)
            {
                ms_keysyms.Add(_key, '0' + (_key - Key.Number0));
            }
        }

        public IOpenFileDialog CreateOpenFileDialog()
        {
            return new OpenFileDialog_X11();
        }

        public ISaveFileDialog CreateSaveFileDialog()
        {
            return new SaveFileDialog_X11();
        }

        public void OpenFileExplorerAtLocation(string _path)
        {
            FileExplorer_X11.OpenLocation(_path);
        }

        public void OpenFile(string _filename)
        {
            FileExplorer_X11.OpenFile(_filename);
        }

        /// <summary>
        /// Checked against every Key member, the finished table covers all but Unknown, so only
        /// Unknown returns -1 here.
        /// </summary>
        public int GetPlatformKeyCode(Key _key)
        {
            int _keysym;
            return ms_keysyms.TryGetValue(_key, out _keysym) ? _keysym : -1;
        }
    }
}

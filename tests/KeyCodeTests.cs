/*
 * Checks the mapping from Key values to native key codes on two platforms: KeyboardHelper gives
 * the Linux codes and a MacOSFactory gives the macOS ones. Each mapping returns -1 for a key it
 * has no code for.
 */
using OpenTK.Input;
using OpenTK.Platform.MacOS;
using Xunit;

namespace OpenTK.Tests
{
    public class KeyCodeTests
    {
        [Fact]
        public void LinuxGivesX11Keysyms()
        {
            Assert.Equal(0x61, KeyboardHelper.GetNativeKeyCode(Key.A));
            Assert.Equal(0x39, KeyboardHelper.GetNativeKeyCode(Key.Number9));
            Assert.Equal(0xff1b, KeyboardHelper.GetNativeKeyCode(Key.Escape));
            Assert.Equal(0xffbe, KeyboardHelper.GetNativeKeyCode(Key.F1));
            Assert.Equal(0xffc9, KeyboardHelper.GetNativeKeyCode(Key.F12));
            Assert.Equal(0xffb5, KeyboardHelper.GetNativeKeyCode(Key.Keypad5));
            Assert.Equal(0xffe4, KeyboardHelper.GetNativeKeyCode(Key.ControlRight));
            Assert.Equal(-1, KeyboardHelper.GetNativeKeyCode(Key.Unknown));
        }

        [Fact]
        public void MacOSGivesVirtualKeyCodes()
        {
            var factory = new MacOSFactory();
            // A maps to zero here, so a zero result is a real code and only -1 marks a missing
            // one.
            Assert.Equal(0x00, factory.GetPlatformKeyCode(Key.A));
            Assert.Equal(0x19, factory.GetPlatformKeyCode(Key.Number9));
            Assert.Equal(0x35, factory.GetPlatformKeyCode(Key.Escape));
            Assert.Equal(0x7a, factory.GetPlatformKeyCode(Key.F1));
            Assert.Equal(0x3e, factory.GetPlatformKeyCode(Key.ControlRight));
            // PrintScreen is a real Key value but has no macOS code, so it gets the same -1 as
            // Unknown.
            Assert.Equal(-1, factory.GetPlatformKeyCode(Key.PrintScreen));
            Assert.Equal(-1, factory.GetPlatformKeyCode(Key.Unknown));
        }
    }
}

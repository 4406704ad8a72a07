using System;

namespace OpenTK.Platform.Windows
{
  /// <summary>
  /// Bit values of the MK_ flags in mouse message wParam, so they combine. For example, 0x0009
  /// means left button held with Ctrl.
  /// </summary>
  [Flags]
  internal enum VIRTUAL_KEY_STATES
  {
    /// <summary>None</summary>
    NONE = 0,
    /// <summary>Left Mouse Button</summary>
    LBUTTON = 0x0001,
    /// <summary>Right Mouse Button</summary>
    RBUTTON = 0x0002,
    /// <summary>Shift Button</summary>
    SHIFT = 0x0004,
    /// <summary>Ctrl Button</summary>
    CTRL = 0x0008,
    /// <summary>Middle Mouse Button</summary>
    MBUTTON = 0x0010,
    /// <summary>First X Button</summary>
    XBUTTON1 = 0x0020,
    /// <summary>Second X Button</summary>
    XBUTTON2 = 0x0040
  }
}

/*
 * One raw-input device entry: its handle followed by its device type.
 */
using System;

namespace OpenTK.Platform.Windows
{
  public struct RAWINPUTDEVICELIST
  {
    public IntPtr hDevice;
    public RawInputDeviceType Type;
  }
}

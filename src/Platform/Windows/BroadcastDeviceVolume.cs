/*
 * Byte-packed sequential layout for a device-change volume notification header.
 */
using System.Runtime.InteropServices;

namespace OpenTK.Platform.Windows
{
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  internal struct BroadcastDeviceVolume
  {
    public int Size;
    public DeviceBroadcastType DeviceType;
    /// <summary>
    /// Reserved slot that keeps later fields at their expected offsets.
    /// </summary>
    private int dbcv_reserved;
    public int dbcv_unitmask;
    public short dbcv_flags;
  };
}

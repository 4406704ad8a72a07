using System;
using System.Runtime.InteropServices;
using OpenTK.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.Platform.Windows
{
  /// <summary>
  /// Decodes WM_DEVICECHANGE (0x0219) for the window procedure: a volume's arrival or removal
  /// raises NativeFileAPI's VolumeDeviceAdded or VolumeDeviceRemoved once for each drive it names.
  /// </summary>
  internal static class DeviceChangeMessage
  {
    /// <summary>
    /// wParam is the DeviceEvent; lParam points at a DEV_BROADCAST_HDR, here a
    /// DEV_BROADCAST_VOLUME when its device type is VOLUME.
    /// </summary>
    internal static void Process(IntPtr wParam, IntPtr lParam)
    {
      DeviceEvent deviceEvent = (DeviceEvent)wParam.ToInt32();
      if (deviceEvent != DeviceEvent.DEVICE_ADDED && deviceEvent != DeviceEvent.DEVICE_REMOVE_COMPLETE)
      {
        return;
      }
      // The header's device type follows its size; only a volume broadcast is read further.
      if ((DeviceBroadcastType)Marshal.ReadInt32(lParam, 4) != DeviceBroadcastType.VOLUME)
      {
        return;
      }
      BroadcastDeviceVolume volume = (BroadcastDeviceVolume)Marshal.PtrToStructure(lParam, typeof(BroadcastDeviceVolume));
      for (int drive = 0; drive < 26; drive++)
      {
        if ((volume.dbcv_unitmask & (1 << drive)) == 0)
        {
          continue;
        }
        VolumeDeviceEventArgs args = new VolumeDeviceEventArgs((char)('A' + drive) + ":\\");
        if (deviceEvent == DeviceEvent.DEVICE_ADDED)
        {
          NativeFileAPI.OnVolumeDeviceAdded(args);
        }
        else
        {
          NativeFileAPI.OnVolumeDeviceRemoved(args);
        }
      }
    }
  }
}

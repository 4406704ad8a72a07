/*
 * Feeds hand-built volume broadcasts to DeviceChangeMessage.Process and checks how NativeFileAPI
 * turns them into added and removed events. Send marshals a BroadcastDeviceVolume into freshly
 * allocated unmanaged memory, passes the event code as the first message argument and the pointer
 * as the second, then frees the memory. The test subscribes on two separate instances and expects
 * each broadcast to reach the handlers on both.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpenTK.FileAPI;
using OpenTK.Platform.Windows;
using SolbeTec.Core.CoreOS.FileAPI;
using Xunit;

namespace OpenTK.Tests
{
    // Plays Windows: a WM_DEVICECHANGE message with a DEV_BROADCAST_VOLUME in unmanaged memory.
    public class VolumeNotificationTests
    {
        static void Send(DeviceEvent deviceEvent, DeviceBroadcastType deviceType, int unitmask)
        {
            // Size holds the marshalled length of the struct, and the same value sizes the
            // unmanaged block below.
            var volume = new BroadcastDeviceVolume
            {
                Size = Marshal.SizeOf(typeof(BroadcastDeviceVolume)),
                DeviceType = deviceType,
                dbcv_unitmask = unitmask
            };
            IntPtr lParam = Marshal.AllocHGlobal(volume.Size);
            try
            {
                Marshal.StructureToPtr(volume, lParam, false);
                // The enum goes through int first because C# has no direct conversion from an enum
                // to IntPtr.
                DeviceChangeMessage.Process((IntPtr)(int)deviceEvent, lParam);
            }
            finally
            {
                // Freeing in finally releases the block even when Process throws.
                Marshal.FreeHGlobal(lParam);
            }
        }

        [Fact]
        public void VolumeBroadcastsReachSubscribersOfEveryInstance()
        {
            var added = new List<string>();
            var removed = new List<string>();
            OnVolumeDeviceChanged onAdded = e => added.Add(e.Volume);
            OnVolumeDeviceChanged onRemoved = e => removed.Add(e.Volume);
            var first = new NativeFileAPI();
            var second = new NativeFileAPI();
            // With no subscriber yet, a broadcast reaches no one.
            Send(DeviceEvent.DEVICE_ADDED, DeviceBroadcastType.VOLUME, 0x8);
            Send(DeviceEvent.DEVICE_REMOVE_COMPLETE, DeviceBroadcastType.VOLUME, 0x8);
            first.VolumeDeviceAdded += onAdded;
            second.VolumeDeviceRemoved += onRemoved;
            try
            {
                // Each set bit of the unit mask names one drive, with bit 0 being A:. So 0x10 and
                // 0x20 give E:\ and F:\ in that order, and 0x4 on the next line gives C:\.
                Send(DeviceEvent.DEVICE_ADDED, DeviceBroadcastType.VOLUME, 0x10 | 0x20);
                Send(DeviceEvent.DEVICE_REMOVE_COMPLETE, DeviceBroadcastType.VOLUME, 0x4);
                // Neither another device type nor another event names a volume.
                Send(DeviceEvent.DEVICE_ADDED, DeviceBroadcastType.PORT, 0x8);
                Send(DeviceEvent.DEVICE_QUERY_REMOVE, DeviceBroadcastType.VOLUME, 0x8);

                Assert.Equal(new[] { @"E:\", @"F:\" }, added);
                Assert.Equal(new[] { @"C:\" }, removed);
            }
            finally
            {
                // The subscriber list is shared, so either instance takes a handler off.
                second.VolumeDeviceAdded -= onAdded;
                first.VolumeDeviceRemoved -= onRemoved;
            }
        }
    }
}

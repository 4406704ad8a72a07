using System;

namespace SolbeTec.Core.CoreOS.FileAPI {
    public delegate void OnVolumeDeviceChanged(VolumeDeviceEventArgs _e);

    /// <summary>
    /// A volume that was added or removed, named by its root, for example "E:\".
    /// </summary>
    public class VolumeDeviceEventArgs : EventArgs {
        public VolumeDeviceEventArgs(string _volume) {
            Volume = _volume;
        }

        public string Volume { get; private set; }
    }
}

/*
 * Exposes file dialogs, file opening and volume-change notifications, and passes each dialog or
 * open request straight to the default platform factory. The two volume events are instance events
 * whose accessors write to static backing events. Every instance therefore shares one subscriber
 * list, and the internal static raise methods reach handlers added through any instance.
 */
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.FileAPI {
    public class NativeFileAPI : INativeFileAPI {
        public event OnVolumeDeviceChanged VolumeDeviceAdded {
            add { ms_volumeDeviceAdded += value; }
            remove { ms_volumeDeviceAdded -= value; }
        }
        public event OnVolumeDeviceChanged VolumeDeviceRemoved {
            add { ms_volumeDeviceRemoved += value; }
            remove { ms_volumeDeviceRemoved -= value; }
        }

        /// <summary>
        /// Static, so a handler stays registered after the instance it was added through is gone,
        /// until it is removed through some instance.
        /// </summary>
        private static event OnVolumeDeviceChanged ms_volumeDeviceAdded;
        private static event OnVolumeDeviceChanged ms_volumeDeviceRemoved;

        public IOpenFileDialog CreateOpenFileDialog() {
            return Platform.Factory.Default.CreateOpenFileDialog();
        }

        public ISaveFileDialog CreateSaveFileDialog() {
            return Platform.Factory.Default.CreateSaveFileDialog();
        }

        public void OpenFileExplorerAtLocation(string _filename) {
            Platform.Factory.Default.OpenFileExplorerAtLocation(_filename);
        }

        public void OpenFile(string _filename) {
            Platform.Factory.Default.OpenFile(_filename);
        }

        /// <summary>
        /// Raised from platform code inside the assembly. With no handler subscribed, a volume
        /// change is dropped.
        /// </summary>
        internal static void OnVolumeDeviceAdded(VolumeDeviceEventArgs _e) {
            ms_volumeDeviceAdded?.Invoke(_e);
        }

        internal static void OnVolumeDeviceRemoved(VolumeDeviceEventArgs _e) {
            ms_volumeDeviceRemoved?.Invoke(_e);
        }
    }
}

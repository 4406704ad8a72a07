namespace SolbeTec.Core.CoreOS.FileAPI {
    /// <summary>
    /// The platform's file services: native open and save dialogs, the file manager, opening a
    /// file with its application, and notifications of volumes being added or removed.
    /// </summary>
    public interface INativeFileAPI {
        event OnVolumeDeviceChanged VolumeDeviceAdded;
        event OnVolumeDeviceChanged VolumeDeviceRemoved;

        IOpenFileDialog CreateOpenFileDialog();

        ISaveFileDialog CreateSaveFileDialog();

        /// <summary>
        /// Shows the nearest existing folder of _filename in the file manager.
        /// </summary>
        void OpenFileExplorerAtLocation(string _filename);

        /// <summary>
        /// Opens _filename with the application that the platform associates with it.
        /// </summary>
        void OpenFile(string _filename);
    }
}

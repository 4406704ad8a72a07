using OpenTK.Input;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.Platform
{
    /// <summary>
    /// One backend per platform: its file dialogs, file manager and native key codes.
    /// </summary>
    public interface IPlatformFactory
    {
        IOpenFileDialog CreateOpenFileDialog();

        ISaveFileDialog CreateSaveFileDialog();

        void OpenFileExplorerAtLocation(string _path);

        void OpenFile(string _filename);

        /// <summary>
        /// The platform's native code for _key, or -1 when its keyboard has none.
        /// </summary>
        int GetPlatformKeyCode(Key _key);
    }
}

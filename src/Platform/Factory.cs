using System.Runtime.InteropServices;

namespace OpenTK.Platform
{
    public static class Factory
    {
        /// <summary>
        /// The backend of the running platform: Cocoa on macOS, else X11 with GTK 3.
        /// </summary>
        public static readonly IPlatformFactory Default = RuntimeInformation.IsOSPlatform(OSPlatform.OSX)
            ? (IPlatformFactory)new MacOS.MacOSFactory()
            : new X11.X11Factory();
    }
}

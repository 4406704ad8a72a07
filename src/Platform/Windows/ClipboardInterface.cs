using System;

namespace OpenTK.Platform.Windows
{
    /// <summary>
    /// Clipboard image reading is supplied at runtime by assigning this delegate. It is null until
    /// something sets it.
    /// </summary>
    public static class ClipboardInterface 
    { 
        /// <summary>
        /// This will get the pixels of a DIB image in the clipboard at a specified rectangle.
        /// </summary>
        /// <param name="width">Width of the DIB image</param>
        /// <param name="height">Height of the DIB image</param>
        /// <param name="bitCount">Bit count of the DIB image</param>
        /// <param name="offset">Offset of pixel data</param>
        /// <returns>An array of pixels of the image, top down</returns>
        public static Func<int, int, ushort, IntPtr, uint[]> GetClipboardPixels;
    }
}

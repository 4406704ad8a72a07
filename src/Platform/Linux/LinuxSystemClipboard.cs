/*
 * Implements the clipboard interface for Linux as a no-op: reads return null and writes are
 * discarded, leaving the caller's error message untouched.
 */
using OpenTK.Input;

namespace OpenTK.Platform.Linux
{
    internal sealed class LinuxSystemClipboard : ISystemClipboard
    {
        public LinuxSystemClipboard()
        {
        }
        
        /// <summary>
        /// Returns null rather than an empty string and never writes _errorMsg.
        /// </summary>
        public string GetText(ref string _errorMsg)
        {
            return null;            
        }
        
        public ClipboardBitmapInfo GetImage()
        {
            return null;
        }
        
        public void SetText(string _text, ref string _errorMsg)
        {
            // Do nothing
        }
        
        public void SetImage(ClipboardBitmapInfo _bitmapInfo)
        {
            // Do nothing
        }
    }
}

namespace OpenTK.Input
{
    /// <summary>
    /// The platform's clipboard. Text reads and writes report failures through _errorMsg.
    /// </summary>
    public interface ISystemClipboard
    {
        string GetText(ref string _errorMsg);

        ClipboardBitmapInfo GetImage();

        void SetText(string _text, ref string _errorMsg);

        void SetImage(ClipboardBitmapInfo _bitmapInfo);
    }

    /// <summary>
    /// An image on the clipboard. No platform of this library reads or writes clipboard images
    /// yet, so it has no members.
    /// </summary>
    public class ClipboardBitmapInfo
    {
    }
}

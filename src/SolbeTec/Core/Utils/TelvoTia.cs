namespace SolbeTec.Core.Utils {
    /// <summary>
    /// The clipboard image that ICocoaInterface.GetImageFromClipboard returns. The application
    /// that implements ICocoaInterface fills it; this library reads none of its members.
    /// </summary>
    public class TelvoTia {
    }
}

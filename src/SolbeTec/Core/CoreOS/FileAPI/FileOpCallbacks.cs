namespace SolbeTec.Core.CoreOS.FileAPI {
    /// <summary>
    /// _result is a path (string) or several paths (List&lt;string&gt;); _context is the caller's
    /// object, which the native dialogs pass as null.
    /// </summary>
    public delegate void FileOpCompleteCallback(object _result, object _context);

    public delegate void FileOpErrorCallback(FileError _error, string _message, object _context);

    public enum FileError {
        CancelledByUser,
        InvalidArgument
    }
}

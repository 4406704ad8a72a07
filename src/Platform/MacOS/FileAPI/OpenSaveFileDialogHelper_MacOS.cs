using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OpenTK.Platform.MacOS.FileAPI
{
    #region OpenSaveFileCompletionHandler Trampoline Helper
    
    /// <summary>
    /// Gateway between the native Objective-C world and the .NET C# world
    /// </summary>
    static class OpenSaveFileCompletionHandlerTrampoline
    {
        /// <summary>
        /// Native block callback: recovers the managed handler from the GCHandle stored in the
        /// block literal, preferring the global handle over the local one, and invokes it with the
        /// panel result.
        /// </summary>
        static unsafe void Trampoline (IntPtr _block, NSFileHandlingResult _result)
        {
            // The block literal holds a GCHandle of the managed completion handler to invoke.
            BlockLiteral *_blockLiteral = (BlockLiteral *)_block;
            OpenSaveFileCompletionHandler _completionHandler = (OpenSaveFileCompletionHandler)(((_blockLiteral->global_handle != IntPtr.Zero) ? GCHandle.FromIntPtr(_blockLiteral->global_handle).Target : GCHandle.FromIntPtr(_blockLiteral->local_handle).Target));

            if (_completionHandler != null)
            {
                _completionHandler(_result);
            }
        }
        
        internal static readonly OpenSaveFileCompletionHandlerTrampolineDelegate Handler = new OpenSaveFileCompletionHandlerTrampolineDelegate (Trampoline);
    }
    
    #endregion
    
    internal static class OpenSaveFileDialogHelper_MacOS
    {
        static readonly IntPtr m_sSelSetDelegate = Selector.Get ("setDelegate:");
        static readonly IntPtr m_sSelSetDirectoryURL = Selector.Get ("setDirectoryURL:");        
        static readonly IntPtr m_sSelRunModal = Selector.Get ("runModal");
										
		#region Fields
		static Dictionary<IntPtr, OpenSavePanelDelegate> delegates = new Dictionary<IntPtr, OpenSavePanelDelegate>();
		#endregion
		
        #region Static Methods
        
        public static void SetDirectoryURL(IntPtr _dialogHandle, string _directory)
        {
            if (!String.IsNullOrEmpty(_directory))
            {
                IntPtr _url = Cocoa.FilePathToNSURL(_directory);
                Cocoa.SendVoid(_dialogHandle, m_sSelSetDirectoryURL, _url);
            }
        }

        /// <summary>
        /// Turns filters such as ("Images", "*.png;*.jpg") into the distinct extensions
        /// ["png","jpg"] and attaches a delegate that restricts the panel to them. Any "*.*" part
        /// returns an empty list and attaches no delegate.
        /// </summary>
        public static List<string> SetAllowedFileTypes(IntPtr _dialogHandle, List<Tuple<string, string>> _filters)
        {
            List<string> _retVal = new List<string>();

            int _filterCount = _filters.Count;
            if (_filterCount > 0)
            {
                for (int _filterIndex = 0; _filterIndex < _filterCount; _filterIndex++)
                {
                    // Only Item2, the pattern, is used. The description in Item1 is ignored.
                    string[] _filterParts = _filters[_filterIndex].Item2.Split(';');
                    foreach (string _filterPart in _filterParts)
                    {
                        if (_filterPart == "*.*")
                        {
                            // We don't need the list now that we allow any type
                            return new List<string>();
                        }

                        // Multi-dot patterns keep only the last segment; for example "*.tar.gz"
                        // yields "gz".
                        string _fileType = _filterPart.TrimStart('*', '.');
                        if (_fileType.Contains("."))
                        {
                            int _lastDotIndex = _fileType.LastIndexOf('.');
                            // The condition always holds for an index found by LastIndexOf, so the
                            // substring after the last dot is always taken.
                            if (_lastDotIndex < _fileType.Length)
                            {
                                _fileType = _fileType.Substring(_lastDotIndex + 1, _fileType.Length - _lastDotIndex - 1);
                            }
                        }
                        /* Get rid of the wildcard character, incase they specified a filter like "*.scml"
                        rather than a filter like "*.scml;"*/
                        _fileType = _fileType.TrimEnd('*');
                        if (_fileType.Length > 0 && !String.IsNullOrEmpty(_fileType) && !_retVal.Contains(_fileType))
                        {
                            _retVal.Add(_fileType);
                        }
                    }
                }
				
				// 1st, we create our delgate object and get it's handle
				OpenSavePanelDelegate _panelDelegate = new OpenSavePanelDelegate(_retVal);
				
				// 2nd, we assign our delegate object to our file panel
				Cocoa.SendVoid (_dialogHandle, m_sSelSetDelegate, _panelDelegate.DelegateObjectPtr);
				
				// 3rd, we need to keep a reference to the delegate during the lifetime of the 
				// dialog it attaches itself to, because the number of times panel:shouldEnableURL: 
				// will be called is unknown.  
                delegates.Add(_dialogHandle, _panelDelegate);
            }
            return _retVal;
        }
        
        /// <summary>
        /// Runs the panel modally, drops the delegate registered for it, and restores the GL
        /// context before returning the result.
        /// </summary>
        public static NSFileHandlingResult RunModalDialog(IntPtr _dialogHandle)
        {
            NSFileHandlingResult _retVal = (NSFileHandlingResult)Cocoa.SendInt (_dialogHandle, m_sSelRunModal);

            // 4th, we remove any reference we were holding to our delegate object
			// It gets garbage collected once the dialog is closed
			if (delegates.ContainsKey(_dialogHandle))
			{
				delegates.Remove(_dialogHandle);
			}
			
            // For some reason, using file pickers seems to mess up context
            GameWindow.RestoreContext();
            
            return _retVal;
        }
        #endregion
    }
}

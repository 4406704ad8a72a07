/*
 * Shows a native macOS open panel configured from the base dialog's options and reports the
 * outcome through callbacks. ShowDialog sets up the panel, lets the shared helper apply the
 * initial directory and file-type filter, runs it modally and then passes the result to
 * CompletionHandler on the same thread. CompletionHandler turns the selected URLs into file paths
 * and calls exactly one of the two callbacks.
 */
using System;
using System.Collections.Generic;

using SolbeTec.Core.CoreOS.FileAPI;
using SolbeTec.Core.Utils;

namespace OpenTK.Platform.MacOS.FileAPI
{
	public class OpenFileDialog_MacOS : OpenTK.FileAPI.OSOpenFileDialog
    {
		static readonly IntPtr m_sNSOpenPanel = Class.Get ("NSOpenPanel");
		
		static readonly IntPtr m_sSelOpenPanel = Selector.Get ("openPanel");
		static readonly IntPtr m_sSelSetCanChooseDirectories = Selector.Get ("setCanChooseDirectories:");
		static readonly IntPtr m_sSelSetCanChooseFiles = Selector.Get ("setCanChooseFiles:");
		static readonly IntPtr m_sSelSetTreatPackagesAsDirectories = Selector.Get ("setTreatsFilePackagesAsDirectories:");
		static readonly IntPtr m_sSelSetAllowsMultipleSelection = Selector.Get ("setAllowsMultipleSelection:");
		static readonly IntPtr m_sSelURLs = Selector.Get ("URLs");
		static readonly IntPtr m_sSelCount = Selector.Get ("count");
		static readonly IntPtr m_sSelObjectAtIndex = Selector.Get("objectAtIndex:");

        #region Public Overrides

        public override void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror)
        {
            IntPtr _dialogHandle = Cocoa.SendIntPtr (m_sNSOpenPanel, m_sSelOpenPanel);
            
            // Directory and file choice are mutually exclusive: SelectFolder true allows only
            // folders, false only files.
            Cocoa.SendVoid (_dialogHandle, m_sSelSetCanChooseDirectories, SelectFolder);
            Cocoa.SendVoid (_dialogHandle, m_sSelSetCanChooseFiles, !SelectFolder);
            Cocoa.SendVoid (_dialogHandle, m_sSelSetTreatPackagesAsDirectories, AppsAsFolder);
            Cocoa.SendVoid (_dialogHandle, m_sSelSetAllowsMultipleSelection, MultiSelect);
            
            OpenSaveFileDialogHelper_MacOS.SetDirectoryURL (_dialogHandle, InitialDirectory);    
            // The returned extension list is not used here; the filter takes effect through the
            // panel delegate the helper may install.
            OpenSaveFileDialogHelper_MacOS.SetAllowedFileTypes (_dialogHandle, Filters);
            
            // runModal blocks until the user closes the panel, so the callbacks fire before
            // ShowDialog returns.
            NSFileHandlingResult _result = OpenSaveFileDialogHelper_MacOS.RunModalDialog(_dialogHandle);
            
            CompletionHandler(_dialogHandle, _result, _oncomplete, _onerror);
        }
        
        #endregion
        
        #region Private Methods
        
        void CompletionHandler(IntPtr _dialogHandle, NSFileHandlingResult _result, FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror)
        {            
            if (_result == NSFileHandlingResult.NSFileHandlingPanelOKButton)
            {
                IntPtr _urls = Cocoa.SendIntPtr (_dialogHandle, m_sSelURLs);
                int _count = Cocoa.SendInt (_urls, m_sSelCount);
                List<string> _selectedItems = new List<string>(_count);

                for (int _index = 0; _index < _count; _index++)
                {
                    // objectAtIndex: takes an unsigned index, hence the cast to ulong.
                    IntPtr _nsUrl = Cocoa.SendIntPtr (_urls, m_sSelObjectAtIndex, (ulong)_index);
                    string _filePath = Cocoa.FilePathFromNSURL(_nsUrl);
                    _selectedItems.Add(_filePath);
                }

                if (_selectedItems.Count != 0)
                {
                    // Multi-select and folder mode pass the whole List<string> as the result;
                    // single-file mode passes only the first path as a string, so the callback
                    // must handle either shape.
                    if (MultiSelect || SelectFolder)
                    {
                        _oncomplete(_selectedItems, null);                   
                    }
                    else
                    {
                        _oncomplete(_selectedItems[0], null);
                    }
                }
                else
                {
                    // An OK result with no URLs is reported as InvalidArgument with an empty
                    // message.
                    _onerror(FileError.InvalidArgument, "", null);                   
                }
            }
            else
            {
                // Any other panel result, such as Cancel, counts as cancellation by the user.
                _onerror(FileError.CancelledByUser, "", null);                   
            }
        }
        
        #endregion
    }
}

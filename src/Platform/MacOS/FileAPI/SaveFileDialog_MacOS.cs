/*
 * Shows a native macOS save panel and reports the chosen path through callbacks, appending a
 * default extension when the user typed none. ShowDialog prefills the name, lets the shared helper
 * apply directory and filters, keeps the helper's extension list in a static field, runs the panel
 * modally, then hands the result to CompletionHandler, which reads that field.
 */
using System;
using System.Collections.Generic;

using SolbeTec.Core.CoreOS.FileAPI;
using SolbeTec.Core.Utils;

namespace OpenTK.Platform.MacOS.FileAPI
{
	public class SaveFileDialog_MacOS : OpenTK.FileAPI.OSSaveFileDialog
	{
		static readonly IntPtr m_sNSSavePanel = Class.Get ("NSSavePanel");
		
		static readonly IntPtr m_sSelSavePanel = Selector.Get ("savePanel");
		static readonly IntPtr m_sSelURL = Selector.Get ("URL");
		static readonly IntPtr m_sSelSetNameFieldStringValue = Selector.Get ("setNameFieldStringValue:");
		static readonly IntPtr m_sSelSetExtensionHidden = Selector.Get ("setExtensionHidden:");
		
		#region Fields
		
		/// <summary>
		/// Static, so it is shared by all instances and overwritten by each ShowDialog before
		/// CompletionHandler reads it.
		/// </summary>
		static List<string> m_fileTypeList;
		
		#endregion
		
		#region Public Override Methods
		public override void ShowDialog (FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror)
		{
			IntPtr _dialogHandle = Cocoa.SendIntPtr (m_sNSSavePanel, m_sSelSavePanel);
											  
			// Keeps the extension visible in the name field.
			Cocoa.SendVoid (_dialogHandle, m_sSelSetExtensionHidden, false);
			
			if (!String.IsNullOrEmpty(FileName))
            {
                IntPtr _fileNameNSString = Cocoa.ToNSString (this.FileName);
                Cocoa.SendVoid (_dialogHandle, m_sSelSetNameFieldStringValue, _fileNameNSString);
            }
																
            OpenSaveFileDialogHelper_MacOS.SetDirectoryURL(_dialogHandle, InitialDirectory);
            m_fileTypeList = OpenSaveFileDialogHelper_MacOS.SetAllowedFileTypes(_dialogHandle, Filters);
																
            NSFileHandlingResult _result = OpenSaveFileDialogHelper_MacOS.RunModalDialog(_dialogHandle);
            CompletionHandler(_dialogHandle, _result, _oncomplete, _onerror);
        }
        #endregion
		
		#region Private Methods
		
		void CompletionHandler (IntPtr _dialogHandle, NSFileHandlingResult _result, FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror)
		{						
			if (_result == NSFileHandlingResult.NSFileHandlingPanelOKButton)
            {
				IntPtr _url = Cocoa.SendIntPtr (_dialogHandle, m_sSelURL);
				string _fileName = Cocoa.FilePathFromNSURL(_url);
				
				// A missing or empty path from the panel is reported as InvalidArgument.
				if (String.IsNullOrEmpty(_fileName))
				{
					_onerror(FileError.InvalidArgument, "", null);
					return;
				}
				
				// Example: filters "*.png;*.jpg" give [png, jpg]; "photo" becomes "photo.png",
				// while "photo.jpg" is kept. An empty list, as from a "*.*" filter, leaves the
				// name unchanged.
				if (m_fileTypeList != null && m_fileTypeList.Count > 0)						
				{
					bool _addFileExtension = true;

                    // Only add an extension if the user has not specified one
                    foreach (string _fileExtension in m_fileTypeList)
                    {
                        string _fileExtDotted = "." + _fileExtension;
                        if (_fileName.EndsWith(_fileExtDotted))
                        {
                            _addFileExtension = false;
                            break;
                        }
                    }
					
					// Add the first extension in our list
					if(_addFileExtension) 
					{
						_fileName += "." + m_fileTypeList[0];
					}
				}
				
				_oncomplete(_fileName, null);					
            }
            else
            {
                // Any result other than OK is reported as cancellation.
                _onerror(FileError.CancelledByUser, "", null);                   
            }
		}
		
		#endregion
	}
}

/*
 * Declares the result of a macOS open or save file panel and two callback shapes: a managed
 * completion handler, and a trampoline that also receives the native block pointer.
 */
using System;

namespace OpenTK.Platform.MacOS.FileAPI
{
  internal enum NSFileHandlingResult
  {
    /// <summary>
    /// Cancel is 0 and OK is 1 by declaration order, so reordering these changes their numeric
    /// values.
    /// </summary>
    NSFileHandlingPanelCancelButton,
    NSFileHandlingPanelOKButton,
  }

  // delegate
  internal delegate void OpenSaveFileCompletionHandler(NSFileHandlingResult result);

  // delegate
  internal delegate void OpenSaveFileCompletionHandlerTrampolineDelegate(IntPtr block,
                                                                         NSFileHandlingResult result);
}

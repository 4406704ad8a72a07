/*
 * Runs a blocking GTK save chooser built from the base dialog's settings and reports either one
 * chosen path or a cancellation through the callbacks. The widget is destroyed and pending GTK
 * events are drained before returning.
 */
using System;
using System.Runtime.InteropServices;
using OpenTK.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;


namespace OpenTK.Platform.X11.FileAPI {
    public class SaveFileDialog_X11 : OSSaveFileDialog {
        public override void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror) {
            Gtk.Init(IntPtr.Zero, IntPtr.Zero);
            var saveDialog = Gtk.FileChooserDialog("Save As", IntPtr.Zero, eGtkFileChooserAction.GTK_FILE_CHOOSER_ACTION_SAVE, "gtk-cancel", -6, "gtk-ok", -3, IntPtr.Zero);
            // With this on, GTK asks the user before accepting an existing file, so the path given
            // to the completion callback may already exist.
            Gtk.DoOverwriteConfirmation(saveDialog, true);

            if (!String.IsNullOrEmpty(InitialDirectory)) {
                Gtk.SetCurrentFolder(saveDialog, InitialDirectory);
            }

            if (!String.IsNullOrEmpty(FileName)) {
                // This only fills in the name field; the folder still comes from InitialDirectory
                // or GTK's own default.
                Gtk.SetCurrentName(saveDialog, FileName);
            }

            foreach (var filter in Filters) {
                var filterOne = Gtk.NewFileFilter();
                Gtk.SetFileFilterName(filterOne, filter.Item1);
                Gtk.AddFileFilterPattern(filterOne, filter.Item2);
                Gtk.AddFileFilter(saveDialog, filterOne);
            }

            // Only the OK response (-3) counts as success. Every other response is reported as
            // CancelledByUser with an empty path.
            if (Gtk.RunDialog(saveDialog) == -3) {
                var tempPtr    = Gtk.FileChooserGetFileName(saveDialog);
                var selectFile = Marshal.PtrToStringAnsi(tempPtr);
                // The managed string is a copy, so freeing the GTK buffer after the callback does
                // not affect the value the callback received.
                _oncomplete(selectFile, null);
                Gtk.Free(tempPtr);
            }
            else {
                _onerror(FileError.CancelledByUser, String.Empty, null);
            }
            Gtk.DestroyWidget(saveDialog);

            // Yield to the GTK Main Loop... We need to let the dialog finish.
            while (Gtk.EventsPending()) {
                Gtk.DoIteration();
            }
        }
    }
}

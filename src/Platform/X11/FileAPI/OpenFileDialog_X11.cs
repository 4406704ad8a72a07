/*
 * Runs a blocking GTK file chooser for opening files or picking a folder, built from the base
 * dialog's settings, and reports the outcome through exactly one of the two callbacks. It returns
 * a single path string or a list of paths depending on MultiSelect. It then destroys the widget
 * and drains pending GTK events before returning.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpenTK.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.Platform.X11.FileAPI {
    public class OpenFileDialog_X11 : OSOpenFileDialog {
        public override void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror) {            
            eGtkFileChooserAction action = SelectFolder ? eGtkFileChooserAction.GTK_FILE_CHOOSER_ACTION_SELECT_FOLDER : eGtkFileChooserAction.GTK_FILE_CHOOSER_ACTION_OPEN;

            Gtk.Init(IntPtr.Zero, IntPtr.Zero);
            // The cancel and OK buttons are given the responses -6 and -3; -3 is the value tested
            // below to detect OK.
            var openDialog = Gtk.FileChooserDialog("Open File", IntPtr.Zero, action, "gtk-cancel", -6, "gtk-ok", -3, IntPtr.Zero);
            Gtk.FileChooserSelectMultiple(openDialog, MultiSelect);

            if (!String.IsNullOrEmpty(InitialDirectory)) {
                Gtk.SetCurrentFolder(openDialog, InitialDirectory);
            }

            // Item1 becomes the filter's display name and Item2 its single glob pattern, so each
            // tuple adds one filter.
            foreach (var filter in Filters) {
                var filterOne = Gtk.NewFileFilter();
                Gtk.SetFileFilterName(filterOne, filter.Item1);
                Gtk.AddFileFilterPattern(filterOne, filter.Item2);
                Gtk.AddFileFilter(openDialog, filterOne);
            }

            // Any response other than OK, including closing the window, is reported as CancelledByUser.
            if (Gtk.RunDialog(openDialog) == -3) {
                if (!MultiSelect) {
                    var tempPtr = Gtk.FileChooserGetFileName(openDialog);
                    var selectFile = Marshal.PtrToStringAnsi(tempPtr);
                    // PtrToStringAnsi has already copied the text into a managed string, so
                    // freeing the native buffer after the callback leaves the callback's value
                    // intact.
                    _oncomplete(selectFile, null);
                    Gtk.Free(tempPtr);
                }
                else {
                    var files = new List<string>();
                    // The caller owns both the list nodes and each string they point to, so every
                    // string is freed inside the loop and the list itself afterwards.
                    var tempPtr = Gtk.FileChooserGetFileNames(openDialog);

                    var size = Gtk.SListLength(tempPtr);
                    for (uint i = 0; i < size; i++) {
                        var data = Gtk.SListGetElement(tempPtr, i);
                        var fileData = Marshal.PtrToStringAnsi(data);
                        files.Add(fileData);
                        Gtk.Free(data);
                    }
                    Gtk.SListFree(tempPtr);

                    _oncomplete(files, null);
                }
            }
            else {
                _onerror(FileError.CancelledByUser, String.Empty, null);
            }
            Gtk.DestroyWidget(openDialog);

            // Yield to the GTK Main Loop... We need to let the dialog finish.
            while (Gtk.EventsPending()) {
                Gtk.DoIteration();
            }
        }
    }
}

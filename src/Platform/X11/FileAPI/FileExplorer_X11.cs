using System;
using System.IO;
using System.Runtime.InteropServices;

namespace OpenTK.Platform.X11.FileAPI {
    public static class FileExplorer_X11 {
        /// <summary>
        /// Opens the file manager at the nearest existing folder for _path. For example, if
        /// "/a/b/c.txt" is missing but "/a" exists, the walk stops at "/a". If the path is a file,
        /// its folder is used instead. If nothing along the path exists, the user's home folder is
        /// used.
        /// </summary>
        public static void OpenLocation(string _path) {
            // recurse up the tree until we find an existing directory or file
            var path = _path;
            // Path.GetDirectoryName returns null at the root, which ends the loop and takes the
            // home-folder branch.
            while (!String.IsNullOrEmpty(path) && (!File.Exists(path) && !Directory.Exists(path))) {
                path = Path.GetDirectoryName(path);
            }

            if (!String.IsNullOrEmpty(path)) {
                // The path is known to exist at this point, so GetAttributes can tell a file from
                // a directory.
                var attributes = File.GetAttributes(path);
                if ((attributes & FileAttributes.Directory) != FileAttributes.Directory) {
                    path = Path.GetDirectoryName(path);
                }
            }
            else {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // A folder's application is the file manager.
            OpenFile(path);
        }

        /// <summary>
        /// Opens the file with the application that the desktop associates with its type.
        /// </summary>
        public static void OpenFile(string _filename) {
            var error = IntPtr.Zero;
            // gtk_init must run before any other GTK call. With null argc and argv, no
            // command-line options are parsed.
            Gtk.Init(IntPtr.Zero, IntPtr.Zero);
            Gtk.ShowUri(IntPtr.Zero, new Uri(Path.GetFullPath(_filename)).AbsoluteUri, 0, ref error);
        }
    }

    /// <summary>
    /// This is the wrapper for the GTK+ library. This will
    /// provide the methods for invoking the library.
    /// </summary>
    ///
    /// <remarks>
    /// GTK+ is developed by the GNOME team and many other
    /// contributors: http://www.gtk.org
    /// </remarks>
    internal class Gtk {
        /// <summary>
        /// This is the dll name for the GTK+ 3.0 library.
        /// </summary>
        private const string lib = "libgtk-3";


        /// <summary>
        /// This will initialize the GTK+ library.
        /// </summary>
        /// <param name="argc">Argument count.</param>
        /// <param name="argv">Argument pointer(s)</param>
        [DllImport (lib, EntryPoint = "gtk_init")]
        internal static extern void Init(IntPtr argc, IntPtr argv);

        /// <summary>
        /// This will check whether there are events pending.
        /// </summary>
        [DllImport (lib, EntryPoint = "gtk_events_pending")]
        internal static extern bool EventsPending();

        /// <summary>
        /// This will run a main loop iteration of GTK+.
        /// </summary>
        [DllImport (lib, EntryPoint = "gtk_main_iteration")]
        internal static extern bool DoIteration();

        /// <summary>
        /// This will show the system default URI.
        /// </summary>
        /// <param name="_gdkScreen">Screen</param>
        /// <param name="uri">Desired URI</param>
        /// <param name="timestamp">Time</param>
        /// <param name="error">Error pointer.</param>
        [DllImport (lib, EntryPoint = "gtk_show_uri")]
        internal static extern bool ShowUri(
            IntPtr _gdkScreen,
            [MarshalAs (UnmanagedType.LPTStr)] string uri,
            uint timestamp,
            ref IntPtr error
        );

        /// <summary>
        /// This will create a new file chooser dialog.
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="parentWindow">Parent Window</param>
        /// <param name="action">GTK File Chooser Action</param>
        /// <param name="cancelButtonName">Name of button to cancel</param>
        /// <param name="cancelValue">Value to return if cancelled</param>
        /// <param name="okButtonName">Name of button to ok</param>
        /// <param name="okValue">Value to return if okay</param>
        /// <param name="finalEntry">Parameter specifying end of set, should be ALWAYS be IntPtr.Zero</param>
        /// <returns>A pointer to the file chooser dialog.</returns>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_dialog_new")]
        internal static extern IntPtr FileChooserDialog(
            [MarshalAs (UnmanagedType.LPTStr)] string title,
            IntPtr parentWindow,
            eGtkFileChooserAction action,
            [MarshalAs (UnmanagedType.LPTStr)] string cancelButtonName,
            int cancelValue,
            [MarshalAs (UnmanagedType.LPTStr)] string okButtonName,
            int okValue,
            IntPtr finalEntry
        );

        /// <summary>
        /// This will create a new generic GTK+ dialog with a few provided
        /// parameters.
        /// </summary>
        /// <param name="title">Title for the dialog.</param>
        /// <param name="parentWindow">Parent Window</param>
        /// <param name="flags">GTK+ Flags</param>
        /// <param name="cancelButtonName">Name of button to cancel</param>
        /// <param name="cancelValue">Value to return if cancelled</param>
        /// <param name="okButtonName">Name of button to ok</param>
        /// <param name="okValue">Value to return if okay</param>
        /// <param name="finalEntry">Parameter specifying end of set, should be ALWAYS be IntPtr.Zero</param>
        /// <returns>A pointer to the GTK+ dialog created.</returns>
        [DllImport (lib, EntryPoint = "gtk_dialog_new_with_buttons")]
        internal static extern IntPtr FileChooserDialogWithButtons(
            [MarshalAs (UnmanagedType.LPTStr)] string title,
            IntPtr parentWindow,
            int flags,
            [MarshalAs (UnmanagedType.LPTStr)] string cancelButtonName,
            int cancelValue,
            [MarshalAs (UnmanagedType.LPTStr)] string okButtonName,
            int okValue,
            IntPtr finalEntry
        );

        /// <summary>
        /// This will set whether the file chooser should allow multiple files to be selected.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <param name="selectMultiple">Select multiple boolean</param>
        /// <returns>This will return the pointer of the file chooser dialog</returns>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_set_select_multiple")]
        internal static extern IntPtr FileChooserSelectMultiple(IntPtr dialogPtr, bool selectMultiple);

        /// <summary>
        /// This will set the current working directory of the file chooser dialog.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <param name="folder">Name of the folder</param>
        /// <returns>Whether the folder was successfully set.</returns>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_set_current_folder")]
        internal static extern bool SetCurrentFolder(
            IntPtr dialogPtr,
            [MarshalAs (UnmanagedType.LPTStr)] string folder
        );

        /// <summary>
        /// This will set the chosen filename of the file chooser dialog.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <param name="filename">Filename to set to</param>
        /// <returns>Whether the filename was successfully set.</returns>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_set_filename")]
        internal static extern bool SetFileName(
            IntPtr dialogPtr,
            [MarshalAs (UnmanagedType.LPTStr)] string filename
        );

        /// <summary>
        /// This will set the current name of the file chooser dialog.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <param name="filename">Desired filename</param>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_set_current_name")]
        internal static extern void SetCurrentName(
            IntPtr dialogPtr,
            [MarshalAs (UnmanagedType.LPTStr)] string filename
        );

        /// <summary>
        /// This will set whether the file chooser of the file chooser
        /// dialog should warn the user if he's overriding a file.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <param name="overwrite">Whether overwrite should be enabled.</param>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_set_do_overwrite_confirmation")]
        internal static extern void DoOverwriteConfirmation(IntPtr dialogPtr, bool overwrite);

        /// <summary>
        /// This will create a new file filter for a file chooser dialog.
        /// </summary>
        /// <returns>A pointer to the new file filter.</returns>
        [DllImport (lib, EntryPoint = "gtk_file_filter_new")]
        internal static extern IntPtr NewFileFilter();

        /// <summary>
        /// This sets the name of the file filter.
        /// </summary>
        /// <param name="filter">File filter pointer</param>
        /// <param name="filterName">Filter name</param>
        [DllImport (lib, EntryPoint = "gtk_file_filter_set_name")]
        internal static extern void SetFileFilterName(IntPtr filter, [MarshalAs (UnmanagedType.LPTStr)] string filterName);

        /// <summary>
        /// This adds the file filter pattern.
        /// </summary>
        /// <param name="filter">File filter pointer</param>
        /// <param name="pattern">Filter pattern</param>
        [DllImport (lib, EntryPoint = "gtk_file_filter_add_pattern")]
        internal static extern void AddFileFilterPattern(
            IntPtr filter,
            [MarshalAs (UnmanagedType.LPTStr)] string pattern
        );

        /// <summary>
        /// This adds a file filter pattern to the file chooser dialog.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <param name="filter">File filter pointer</param>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_add_filter")]
        internal static extern void AddFileFilter(
            IntPtr dialogPtr,
            IntPtr filter
        );

        /// <summary>
        /// This will run a dialog. The dialog will actually be run to obtaind
        /// a response from the user.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        [DllImport (lib, EntryPoint = "gtk_dialog_run")]
        internal static extern int RunDialog(IntPtr dialogPtr);

        /// <summary>
        /// This will obtain the specified filename of the file chooser dialog.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <returns>A pointer to the specified filename</returns>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_get_filename")]
        internal static extern IntPtr FileChooserGetFileName(IntPtr dialogPtr);

        /// <summary>
        /// This will obtain all of the filenames specified for the
        /// file chooser dialog.
        /// </summary>
        /// <param name="dialogPtr">File chooser dialog pointer</param>
        /// <returns>Pointer to a list of pointers to the filenames</returns>
        [DllImport (lib, EntryPoint = "gtk_file_chooser_get_filenames")]
        internal static extern IntPtr FileChooserGetFileNames(IntPtr dialogPtr);

        /// <summary>
        /// This will hide a widget.
        /// </summary>
        /// <param name="widgetPtr">Widget pointer</param>
        [DllImport (lib, EntryPoint = "gtk_widget_hide")]
        internal static extern void HideWidget(
            IntPtr widgetPtr
        );

        /// <summary>
        /// This will destroy a widget
        /// </summary>
        /// <param name="widgetPtr">Widget pointer</param>
        [DllImport (lib, EntryPoint = "gtk_widget_destroy")]
        internal static extern void DestroyWidget(
            IntPtr widgetPtr
        );

        /// <summary>
        /// Quits the GTK+ Main Loop.
        /// </summary>
        [DllImport (lib, EntryPoint = "gtk_main_quit")]
        internal static extern void Quit();

        /// <summary>
        /// This will free memory that was allocated by GLIB on a pointer.
        /// </summary>
        /// <param name="ptr">Pointer with GLIB allocated memory</param>
        [DllImport (lib, EntryPoint = "g_free")]
        internal static extern void Free(IntPtr ptr);

        /// <summary>
        /// Gets the length of the list
        /// </summary>
        /// <param name="list">List pointer</param>
        /// <returns>Length of list</returns>
        [DllImport (lib, EntryPoint = "g_slist_length")]
        internal static extern uint SListLength(IntPtr list);

        /// <summary>
        /// Frees the list itself, not the data that its elements point to.
        /// </summary>
        /// <param name="list">List pointer</param>
        [DllImport (lib, EntryPoint = "g_slist_free")]
        internal static extern void SListFree(IntPtr list);

        /// <summary>
        /// Gets the data from the list at a specified index
        /// </summary>
        /// <param name="list">List pointer</param>
        /// <param name="index">Desired index</param>
        /// <returns>Data pointer</returns>
        [DllImport (lib, EntryPoint = "g_slist_nth_data")]
        internal static extern IntPtr SListGetElement(IntPtr list, uint index);
    }
}

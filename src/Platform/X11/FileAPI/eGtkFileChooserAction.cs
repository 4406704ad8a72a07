/*
 * GTK file chooser modes numbered 0 to 3, matching the values of GtkFileChooserAction.
 */
namespace OpenTK.Platform.X11.FileAPI
{
  public enum eGtkFileChooserAction
  {
    GTK_FILE_CHOOSER_ACTION_OPEN = 0,
    GTK_FILE_CHOOSER_ACTION_SAVE = 1,
    GTK_FILE_CHOOSER_ACTION_SELECT_FOLDER = 2,
    GTK_FILE_CHOOSER_ACTION_CREATE_FOLDER = 3
  }
}

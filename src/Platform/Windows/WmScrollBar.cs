/*
 * Scroll directions for vertical and horizontal scroll bars, with -1 marking an unrecognised
 * direction.
 */
namespace OpenTK.Platform.Windows
{
  internal enum WM_VSCROLLBAR
  {
    UP = 0,
    DOWN = 1,
    UNKNOWN = -1
  }

  internal enum WM_HSCROLLBAR
  {
    LEFT = 0,
    RIGHT = 1,
    UNKNOWN = -1
  }
}

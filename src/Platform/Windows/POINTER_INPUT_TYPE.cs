/*
 * Pointer input kinds numbered 1 through 4; zero is not a defined value.
 */
namespace OpenTK.Platform.Windows
{
  internal enum POINTER_INPUT_TYPE : int
  {
    POINTER = 0x00000001,
    TOUCH = 0x00000002,
    PEN = 0x00000003,
    MOUSE = 0x00000004,
  }
}

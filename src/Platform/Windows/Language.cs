/*
 * Chooses whether language queries report numeric IDs or language names.
 */
namespace OpenTK.Platform.Windows
{
  internal enum Language : uint
  {
    MUI_LANGUAGE_ID = 4,
    MUI_LANGUAGE_NAME = 8,
  }
}

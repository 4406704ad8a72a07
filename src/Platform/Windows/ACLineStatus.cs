/*
 * Power-source states stored in one byte; 255 marks an unknown status.
 */
namespace OpenTK.Platform.Windows
{
  public enum ACLineStatus : byte
  {
    Offline = 0,
    Online = 1,
    Unknown = 255,
  }
}

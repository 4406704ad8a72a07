namespace OpenTK.Platform.Windows
{
  /// <summary>
  /// The DBT_DEVTYP_ values of DEV_BROADCAST_HDR's dbch_devicetype, four bytes wide.
  /// </summary>
  internal enum DeviceBroadcastType
  {
    OEM = 0,
    DEVNODE = 1,
    VOLUME = 2,
    PORT = 3,
    NET = 4,
    DEVICEINTERFACE = 5,
    HANDLE = 6,
  }
}

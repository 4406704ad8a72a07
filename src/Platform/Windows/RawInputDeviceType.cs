namespace OpenTK.Platform.Windows
{
  /// <summary>
  /// The RIM_TYPE values of RAWINPUTDEVICELIST's dwType.
  /// </summary>
  public enum RawInputDeviceType
  {
    MOUSE = 0,
    KEYBOARD = 1,
    HID = 2,
  }
}

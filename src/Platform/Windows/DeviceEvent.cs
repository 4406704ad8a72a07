/*
 * Device-change event codes; added and removal codes start at 0x8000, node changes use 7.
 */
namespace OpenTK.Platform.Windows
{
  internal enum DeviceEvent
  {
    DEVICE_ADDED = 32768,
    DEVICE_QUERY_REMOVE = 32769,
    DEVICE_QUERY_REMOVEFAILED = 32770,
    DEVICE_REMOVE_PENDING = 32771,
    DEVICE_REMOVE_COMPLETE = 32772,
    DEVICE_NODES_CHANGED = 7,
  }
}

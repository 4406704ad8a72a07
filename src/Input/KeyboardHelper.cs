using OpenTK.Platform;

namespace OpenTK.Input
{
  // Helper class for keyboards, for things that aren't really appropriate for the Keyboard it self.
  public static class KeyboardHelper
    {
	/// <summary>
	/// Converts an OpenTK Key to the platform's native code through the default platform factory.
	/// </summary>
	public static int GetNativeKeyCode(Key _openTkKeyCode)
		{
		return Factory.Default.GetPlatformKeyCode (_openTkKeyCode);
		}
	}
}

using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The display the program runs on.
/// </summary>
internal static class DeviceInfo
{
	public enum DisplayMode { Portrait, Landscape, WindowsMobile2002, WindowsCE }

	public static DisplayMode GetDisplayMode()
	{
		Rectangle screen = Screen.PrimaryScreen.Bounds;
		return screen.Height >= screen.Width ? DisplayMode.Portrait : DisplayMode.Landscape;
	}
}

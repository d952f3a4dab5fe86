/*
 * Supplies the pictures the forms draw: every accessor returns a new 16 by 16 bitmap from Blank,
 * so all pictures look alike and each call allocates a fresh image.
 */
using System.Drawing;

/// <summary>
/// Stand-in for the program's hidden pictures: each one is a blank placeholder.
/// </summary>
internal static class ImageResources
{
	private static Image Blank() { return new Bitmap(16, 16); }

	/// <summary>
	/// ShoppingListForm picks the 96 variant when its auto-scale height is 96 dpi and the 120
	/// variant at any other dpi; it shows both stretched to their picture boxes.
	/// </summary>
	public static Image BackMarket96() { return Blank(); }
	public static Image BackMarket120() { return Blank(); }
	public static Image FrontMarket() { return Blank(); }
	public static Image FrontOffice() { return Blank(); }
	public static Image TopLeftCorner() { return Blank(); }
	public static Image BottomLeftCorner() { return Blank(); }
	public static Image Save96() { return Blank(); }
	public static Image Save120() { return Blank(); }
	public static Image ajm() { return Blank(); }
	public static Image qh() { return Blank(); }
	public static Image qk() { return Blank(); }
	public static Image ql() { return Blank(); }
	public static Image qi() { return Blank(); }
	public static Image qj() { return Blank(); }
}

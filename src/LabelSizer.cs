using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Simple helper class. Currently only contains a static method for resizing labels to their content height.
/// </summary>
internal sealed class LabelSizer {
	/// <summary>
	/// These imports load from coredll.dll, so this class only runs where the Windows CE core
	/// library is present.
	/// </summary>
	[DllImport("coredll.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
	[DllImport("coredll.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern int DrawText(IntPtr hDC, string lpStr, int nCount, ref TextRect r, int uFormat);
	[DllImport("coredll.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	private static extern int DeleteObject(IntPtr hObject);

	/// <summary>
	/// Field order must match the native RECT layout, because DrawText reads and writes this struct
	/// through the ref parameter.
	/// </summary>
	struct TextRect
	{
		public int Left, Top, Right, Bottom;
	}

    /// <summary>
    /// Adjusts the label height to the actual minimal height that is large enough to display all Label's content.
    /// </summary>
    /// <param name="label">Label that will be adjusted.</param>
	public static void FitLabelHeight(Label label)	{
		// Apparently, the size of a label is not based on the label text and current font, but on the font of the parent control (which is not true for the Resco label, especially the height calculation is different)
		// To do the right thing, we have to recreate Graphics and select the specific font manually, because we don't know any related event that tells us the font has changed

		TextRect size = new TextRect();
		Graphics label_g = null;
		IntPtr hdc = IntPtr.Zero;
		try
		{
			// The label's own font is selected into this DC below, so the text is measured in that
			// font rather than in the parent's font.
			label_g = label.TopLevelControl.CreateGraphics();
			hdc = label_g.GetHdc();
			IntPtr font = label.Font.ToHfont();
			System.IntPtr oldFont = SelectObject(hdc, font);

			// measure the text
			size.Right = label.Width - 2;	// 2 extra pixels are required
			// With CalcRect, DrawText draws nothing. It only sets Bottom to the height the wrapped
			// text needs within the given width.
			int labelDrawFlags = 0x410; // WordBreak | CalcRect
		
			// Only the three top alignments add a horizontal flag. Any other TextAlign is measured
			// as left aligned.
			switch(label.TextAlign)	{
				case (ContentAlignment.TopLeft):
					labelDrawFlags |= 0;
					break;
				case (ContentAlignment.TopCenter):
					labelDrawFlags |= 1;
					break;
				case (ContentAlignment.TopRight):
					labelDrawFlags |= 2;
					break;
			}
			
		
			// A count of -1 means the string is null-terminated. A zero return leaves the label
			// height unchanged.
			if (DrawText(hdc, label.Text,-1, ref size, labelDrawFlags) != 0)
				label.Height = size.Bottom + 2; // 2 extra pixels are required
			// The old font goes back into the DC before the created one is deleted, so the DC
			// never holds a deleted object.
			SelectObject(hdc, oldFont);
			DeleteObject(font);
		}
		catch {}
		finally
		{
			if (hdc != IntPtr.Zero)
				label_g.ReleaseHdc(hdc);
			if (label_g != null)
				label_g.Dispose();
		}
	}
}

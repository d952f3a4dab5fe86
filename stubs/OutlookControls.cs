// Stand-in for the third-party button control of the device build (Resco.Controls.OutlookControls),
// which can't be had here: a button that draws its picture and text and raises Click.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Resco.Controls.OutlookControls
{
	/// <summary>
	/// A Button that paints itself: a GradientColors fill (GradientColorsPressed while the mouse is
	/// down) in Gradient style, else its parent's back colour; then the pressed or default image,
	/// TextDefault centred on each negative TextLocation axis, and a focus rectangle.
	/// </summary>
	public enum FillDirection { TopToBottom, Horizontal, Vertical }

	public class GradientColor
	{
		internal readonly Color StartColor;
		internal readonly Color EndColor;
		internal readonly LinearGradientMode Mode;

		public GradientColor(Color startColor, Color endColor, FillDirection fillDirection)
		{
			StartColor = startColor;
			EndColor = endColor;
			Mode = fillDirection == FillDirection.Horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
		}
	}

	public class ImageButton : Button, ISupportInitialize
	{
		public enum ButtonType { PushButton, XP, Gradient }

		private bool pressed;

		public ButtonType ButtonStyle { get; set; }
		public bool Checked { get; set; }
		public Color FocusedColor { get; set; }
		public Color ForeColorPressed { get; set; }
		public GradientColor GradientColors { get; set; }
		public GradientColor GradientColorsPressed { get; set; }
		public Size MaxStretchImageSize { get; set; }
		public bool StretchImage { get; set; }
		public string TextDefault { get; set; }
		public Point TextLocation { get; set; }
		public Size VistaButtonInflate { get; set; }
		public Image ImageDefault { get; set; }
		public Image ImagePressed { get; set; }

		public void BeginInit() { }

		public void EndInit() { }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle bounds = ClientRectangle;
			GradientColor colors = pressed ? GradientColorsPressed : GradientColors;
			if (ButtonStyle == ButtonType.Gradient && colors != null)
			{
				using (Brush brush = new LinearGradientBrush(bounds, colors.StartColor, colors.EndColor, colors.Mode))
					e.Graphics.FillRectangle(brush, bounds);
			}
			else
			{
				e.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
			}
			Image image = pressed && ImagePressed != null ? ImagePressed : ImageDefault;
			if (image != null)
				e.Graphics.DrawImage(image, StretchImage ? bounds : new Rectangle(Point.Empty, image.Size));
			if (!string.IsNullOrEmpty(TextDefault))
			{
				Size size = TextRenderer.MeasureText(TextDefault, Font);
				Point location = new Point(TextLocation.X < 0 ? (Width - size.Width) / 2 : TextLocation.X,
					TextLocation.Y < 0 ? (Height - size.Height) / 2 : TextLocation.Y);
				TextRenderer.DrawText(e.Graphics, TextDefault, Font, location, pressed ? ForeColorPressed : ForeColor);
			}
			if (Focused)
				ControlPaint.DrawFocusRectangle(e.Graphics, bounds);
		}
	}
}

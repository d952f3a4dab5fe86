// Stand-in for the device's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel), a device part that
// isn't here: Enabled shows or hides it and raises EnabledChanged; VisibleDesktop is the screen's
// working area less the keyboard's height while it is shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel : Component
	{
		private const int KeyboardHeight = 80;
		private bool enabled;

		public event EventHandler EnabledChanged;

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled == value)
					return;
				enabled = value;
				if (EnabledChanged != null)
					EnabledChanged(this, EventArgs.Empty);
			}
		}

		public Rectangle VisibleDesktop
		{
			get
			{
				Rectangle desktop = Screen.PrimaryScreen.WorkingArea;
				if (enabled)
					desktop.Height -= KeyboardHeight;
				return desktop;
			}
		}
	}
}

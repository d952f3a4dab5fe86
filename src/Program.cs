using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		ShoppingListManager.MainForm2 form = new ShoppingListManager.MainForm2();
		try
		{
			Application.Run(form);
		}
		catch (ObjectDisposedException) when (form.IsDisposed)
		{
			// MainForm2 ends the program from its Load when registration is refused: Application.Exit
			// has then disposed the form before Run shows it.
		}
	}
}

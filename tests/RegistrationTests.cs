using System;
using System.IO;
using ShoppingListManager;
using Xunit;

public class RegistrationTests
{
	public RegistrationTests()
	{
		FormDriver.ClearSettings();
	}

	private static string[] Start()
	{
		using (MainForm2 form = new MainForm2())
			return FormDriver.WithDialogs(form.Show).ToArray();
	}

	[Fact]
	public void LaunchCounterCountsUpAndRemindsAtFive()
	{
		SettingsStore.adg("1441698391", "2");
		Assert.Empty(Start());
		Assert.Equal("3", SettingsStore.akz("1441698391", string.Empty));
		SettingsStore.adg("1441698391", "5");
		Assert.Equal(new[] { "MessageBox:ResourceString61" }, Start());
		Assert.Equal("1441698338", SettingsStore.akz("1441698391", string.Empty));
	}

	[Fact]
	public void RegistrationIsRefusedAndTheProgramEnds()
	{
		ShoppingListServer server = new ShoppingListServer(8091, "anna", "secret", null);
		server.Start();
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			SettingsStore.adg("1441695072", "1441694450");
			string[] seen = null;
			string[] opened;
			using (MainForm2 main = new MainForm2())
			{
				opened = FormDriver.WithDialogs(() => Assert.Throws<ObjectDisposedException>(() => main.Show()), form =>
				{
					seen = FormDriver.WithDialogs(() => FormDriver.Click(form, "menuItemRegister")).ToArray();
					Assert.Equal(new[] { "MessageBox:Please enter a registration code." }, seen);
					Assert.DoesNotContain("Registration refused", log.ToString());
					FormDriver.Get<System.Windows.Forms.TextBox>(form, "textCode").Text = "ABC-123";
					seen = FormDriver.WithDialogs(() => FormDriver.Click(form, "menuItemRegister")).ToArray();
					Assert.Equal(new[] { "MessageBox:The registration was refused." }, seen);
					seen = FormDriver.WithDialogs(() => FormDriver.Click(form, "menuItemClose")).ToArray();
				}).ToArray();
				Assert.True(main.IsDisposed);
			}
			Assert.Equal(new[] { "RegistrationForm" }, opened);
			Assert.Equal(new[] { "MessageBox:ResourceString60" }, seen);
			Assert.Contains("Registration refused: ABC-123", log.ToString());
			Assert.Equal(string.Empty, SettingsStore.akz("1441695045", string.Empty));
		}
		finally
		{
			Console.SetOut(console);
			server.Stop();
		}
	}
}

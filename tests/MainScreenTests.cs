using System;
using System.Windows.Forms;
using ShoppingListManager;
using Xunit;

public class MainScreenTests
{
	public MainScreenTests()
	{
		FormDriver.ClearSettings();
	}

	[Fact]
	public void StartBuildsTheMainScreenAndSeedsTheLaunchCounter()
	{
		using (MainForm2 form = new MainForm2())
		{
			form.Show();
			Assert.True(FormDriver.Get<Control>(form, "buttonShoppingList").Visible);
			Assert.True(FormDriver.Get<Control>(form, "buttonListOption").Visible);
			Assert.True(FormDriver.Get<Control>(form, "buttonMore").Visible);
			Assert.Equal(2, form.Menu.MenuItems.Count);
			Assert.Equal("1441698338", SettingsStore.akz("1441698391", string.Empty));
		}
	}

	[Fact]
	public void HelpAndAboutShowTheirTextUntilBack()
	{
		using (MainForm2 form = new MainForm2())
		{
			form.Show();
			Label info = FormDriver.Get<Label>(form, "labelInfo");
			MenuItem exit = FormDriver.Get<MenuItem>(form, "menuItemExit");
			FormDriver.Click(form, "menuItemHelp");
			Assert.Equal("ResourceString56", info.Text);
			Assert.False(FormDriver.Get<Control>(form, "buttonShoppingList").Visible);
			Assert.Equal("ResourceString01", exit.Text);
			FormDriver.Click(form, "menuItemExit");
			Assert.False(info.Visible);
			Assert.True(FormDriver.Get<Control>(form, "buttonShoppingList").Visible);
			Assert.Equal("ResourceString04", exit.Text);
			FormDriver.Click(form, "menuItemAbout");
			Assert.StartsWith("ResourceString51" + "1441698362" + "ResourceString52", info.Text);
			Assert.False(FormDriver.Get<Control>(form, "buttonMore").Visible);
			GC.Collect();
			GC.WaitForPendingFinalizers();
			FormDriver.Click(form, "menuItemExit");
			Assert.True(FormDriver.Get<Control>(form, "buttonMore").Visible);
		}
	}

	[Fact]
	public void SettingsAreStoredAndShownAgain()
	{
		using (MainForm2 form = new MainForm2())
		{
			form.Show();
			FormDriver.WithDialogs(() => FormDriver.Click(form, "menuItemSettings"), settings =>
			{
				settings.Controls["UserName"].Text = "anna";
				settings.Controls["Password"].Text = "secret";
				settings.Controls["ConnectString"].Text = "http://127.0.0.1:8092/lists";
				FormDriver.Click(settings, "menuItemSave");
			});
			Assert.Equal("anna", SettingsStore.akz("UserName", string.Empty));
			string shown = null;
			FormDriver.WithDialogs(() => FormDriver.Click(form, "menuItemSettings"), settings =>
			{
				shown = settings.Controls["ConnectString"].Text;
				FormDriver.Click(settings, "menuItemCancel");
			});
			Assert.Equal("http://127.0.0.1:8092/lists", shown);
		}
	}
}

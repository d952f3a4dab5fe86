using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using ShoppingListManager;
using Xunit;

public class StoredListTests
{
	public StoredListTests()
	{
		FormDriver.ClearSettings();
	}

	private static ShoppingListDataSet StoredSummaries()
	{
		ShoppingListDataSet data = new ShoppingListDataSet();
		data.ShoppingListBriefInfoData().ReadXml(new System.Xml.XmlTextReader(new System.IO.StringReader(SettingsStore.ReadShoppingList())));
		return data;
	}

	private static int StoredId(string name)
	{
		return StoredSummaries().ShoppingListBriefInfoData().Cast<ShoppingListDataSet.shoppingListBriefInfoRow>().Single(row => row.name == name).id;
	}

	[Fact]
	public void NewListIsNamedFilledAndSaved()
	{
		using (MainForm2 main = new MainForm2())
		{
			main.Show();
			FormDriver.WithDialogs(() => FormDriver.Get<Button>(main, "buttonMore").PerformClick(), form =>
			{
				TextBox name = FormDriver.Get<TextBox>(form, "iptName");
				Assert.Equal("ResourceString29", name.Text);
				Assert.Equal(name.Text.Length, name.SelectionLength);
				FormDriver.Type(name, "Weekend");
				FormDriver.Type(FormDriver.Get<TextBox>(form, "txtName"), "Milk");
				FormDriver.Type(FormDriver.Get<TextBox>(form, "txtName"), "Bread");
				FormDriver.Get<TextBox>(form, "txtName").Text = "Apples";
				FormDriver.Get<Button>(form, "imageButtonOk").PerformClick();
				ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "itemView");
				Assert.Equal(3, grid.DataRows.Count);
				Assert.Same(grid.DataRows[2], grid.SelectedRow);
				FormDriver.Click(form, "menuItem_Exit");
			});
		}
		ShoppingListDataSet.shoppingListBriefInfoRow list = StoredSummaries().ShoppingListBriefInfoData().Cast<ShoppingListDataSet.shoppingListBriefInfoRow>().Single();
		Assert.Equal("Weekend", list.name);
		Assert.Equal(3, list.itemCount);
		Assert.Contains("Apples", SettingsStore.ReadShoppingItemList(list.id));
	}

	[Fact]
	public void EmptyNameOrItemShowsTheMessageAndNoItemsStoresNothing()
	{
		using (MainForm3 form = new MainForm3())
		{
			form.Show();
			TextBox name = FormDriver.Get<TextBox>(form, "iptName");
			Assert.Equal(new[] { "MessageBox:ResourceString30" }, FormDriver.WithDialogs(() => FormDriver.Type(name, "")));
			Assert.True(name.Visible);
			FormDriver.Type(name, "Empty");
			Assert.False(name.Visible);
			Assert.Equal(new[] { "MessageBox:ResourceString26" }, FormDriver.WithDialogs(() => FormDriver.Type(FormDriver.Get<TextBox>(form, "txtName"), "")));
			FormDriver.Click(form, "menuItem_Exit");
			Assert.False(form.Visible);
		}
		Assert.Equal(string.Empty, SettingsStore.ReadShoppingList());
	}

	[Fact]
	public void StoredListOpensOfflineAndShowsItsNewTitleAfter()
	{
		FormDriver.StoreList("Weekend", "Milk", "Bread");
		FormDriver.StoreList("Party", "Lemonade");
		using (MainForm2 main = new MainForm2())
		{
			main.Show();
			FormDriver.WithDialogs(() => FormDriver.Get<Button>(main, "buttonListOption").PerformClick(), dialog =>
			{
				ShoppingItemGrid lists = FormDriver.Get<ShoppingItemGrid>(dialog, "listView");
				Assert.Equal(2, lists.DataRows.Count);
				int shownItems = 0;
				FormDriver.WithDialogs(() => FormDriver.Tap(lists, 1), list =>
				{
					MainForm4 form = (MainForm4)list;
					Assert.True(form.GetOfflineMode());
					Assert.Equal("Weekend", form.GetTitle());
					shownItems = FormDriver.Get<ShoppingItemGrid>(form, "myList").DataRows.Count;
					FormDriver.Click(form, "mi_Exit");
				});
				Assert.Equal(2, shownItems);
				Assert.Equal("Weekend (2 unerledigt)", lists.DataRows[1]["title"]);
				FormDriver.Click(dialog, "menuItemExit");
			});
		}
	}

	[Fact]
	public void ItemsAreCheckedFoundAddedAndSavedOnClose()
	{
		FormDriver.StoreList("Weekend", "Milk", "Bread", "Apples");
		int id = StoredId("Weekend");
		using (MainForm4 form = OpenOffline(id))
		{
			ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "myList");
			FormDriver.Tap(grid, 0);
			FormDriver.Tap(grid, 2);
			FormDriver.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Up));
			FormDriver.Call(grid, "OnKeyPress", new KeyPressEventArgs((char)13));
			FormDriver.Call(grid, "OnKeyPress", new KeyPressEventArgs((char)13));
			Assert.Equal(new object[] { true, false, true }, grid.DataRows.Select(row => row["selected"]).ToArray());
			FormDriver.Click(form, "mi_Selected");
			Assert.Equal(2, grid.DataRows.Count);
			FormDriver.Click(form, "mi_Selected");
			Assert.Equal(3, grid.DataRows.Count);
			FormDriver.Click(form, "mi_Find");
			TextBox input = FormDriver.Get<TextBox>(form, "tb_Input");
			Assert.True(input.Visible);
			input.Text = "rea";
			Assert.Equal("Bread", grid.DataRows.Single()["shoppingListName"]);
			FormDriver.Click(form, "mi_Find");
			Assert.Equal(3, grid.DataRows.Count);
			FormDriver.Click(form, "mi_AddItem");
			FormDriver.Type(input, "Eggs");
			Assert.Equal(new[] { "MessageBox:ResourceString26" }, FormDriver.WithDialogs(() => FormDriver.Get<Button>(form, "mi_OK").PerformClick()));
			Assert.Equal(4, grid.DataRows.Count);
			FormDriver.Click(form, "mi_Exit");
		}
		using (MainForm4 form = OpenOffline(id))
		{
			ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "myList");
			Assert.Equal(new object[] { true, false, true, false }, grid.DataRows.Select(row => row["selected"]).ToArray());
		}
		ShoppingListDataSet.shoppingListBriefInfoRow list = StoredSummaries().ShoppingListBriefInfoData().Cast<ShoppingListDataSet.shoppingListBriefInfoRow>().Single();
		Assert.Equal(4, list.itemCount);
		Assert.Equal("Weekend (2 unerledigt)", list.title);
	}

	[Fact]
	public void ItemAddedWhileNoMarkedItemIsShownIsKept()
	{
		FormDriver.StoreList("Weekend", "Milk");
		using (MainForm4 form = OpenOffline(StoredId("Weekend")))
		{
			ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "myList");
			FormDriver.Click(form, "mi_Selected");
			FormDriver.Click(form, "mi_AddItem");
			FormDriver.Type(FormDriver.Get<TextBox>(form, "tb_Input"), "Eggs");
			Assert.Empty(grid.DataRows);
			FormDriver.Click(form, "mi_Selected");
			Assert.Equal(new object[] { "Milk", "Eggs" }, grid.DataRows.Select(row => row["shoppingListName"]).ToArray());
		}
	}

	[Fact]
	public void FindTakesQuotesAndWildcardsLiterally()
	{
		FormDriver.StoreList("Tea", "Tea 50% off", "Tea 500 g", "O'Brien's tea");
		using (MainForm4 form = OpenOffline(StoredId("Tea")))
		{
			ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "myList");
			FormDriver.Click(form, "mi_Find");
			TextBox input = FormDriver.Get<TextBox>(form, "tb_Input");
			input.Text = "50%";
			Assert.Equal("Tea 50% off", grid.DataRows.Single()["shoppingListName"]);
			input.Text = "'";
			Assert.Equal("O'Brien's tea", grid.DataRows.Single()["shoppingListName"]);
			input.Text = "[*]";
			Assert.Empty(grid.DataRows);
		}
	}

	[Fact]
	public void SoftKeyboardLaysTheScreensOutAgain()
	{
		// Each screen is maximized, as a window manager does it.
		using (MainForm3 form = new MainForm3())
		{
			form.Show();
			form.Bounds = Screen.PrimaryScreen.WorkingArea;
			InputPanel keyboard = FormDriver.Get<InputPanel>(form, "inputPanel");
			ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "itemView");
			keyboard.Enabled = true;
			Assert.Equal(keyboard.VisibleDesktop.Height - 55, grid.Height);
			keyboard.Enabled = false;
			Assert.Equal(keyboard.VisibleDesktop.Height - 85, grid.Height);
		}
		FormDriver.StoreList("Weekend", "Milk");
		using (MainForm4 form = OpenOffline(StoredId("Weekend")))
		{
			form.Bounds = Screen.PrimaryScreen.WorkingArea;
			InputPanel keyboard = FormDriver.Get<InputPanel>(form, "inputPanel_KeyboardComponent");
			ShoppingItemGrid grid = FormDriver.Get<ShoppingItemGrid>(form, "myList");
			TextBox input = FormDriver.Get<TextBox>(form, "tb_Input");
			keyboard.Enabled = true;
			Assert.Equal(keyboard.VisibleDesktop.Height - 30, grid.Height);
			FormDriver.Click(form, "mi_Find");
			Assert.Equal(keyboard.VisibleDesktop.Height - input.Height - 35, grid.Height);
			keyboard.Enabled = false;
			Assert.Equal(keyboard.VisibleDesktop.Height - input.Height - 9, input.Top);
		}
	}

	private static MainForm4 OpenOffline(int id)
	{
		MainForm4 form = new MainForm4();
		form.SetListId(id);
		form.SetOfflineMode(true);
		form.Show();
		return form;
	}
}

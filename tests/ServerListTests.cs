using System;
using System.IO;
using System.Linq;
using System.Net;
using ShoppingListManager;
using ShoppingListManager.ShoppingListService;
using Xunit;

public class ServerListTests : IDisposable
{
	private const string Address = "http://127.0.0.1:8093/MobileShoppingListManagerBeanService";
	private readonly string listsFile = Path.GetTempFileName();
	private readonly ShoppingListServer server;

	public ServerListTests()
	{
		FormDriver.ClearSettings();
		File.WriteAllText(listsFile, "<lists><list id='1' name='Weekend'><item checked='true'>Milk</item><item>Bread</item><item>Apples</item></list>"
			+ "<list id='2' name='Party'><item>Lemonade</item></list></lists>");
		server = new ShoppingListServer(8093, "anna", "secret", listsFile);
		server.Start();
		SettingsStore.adg("UserName", "anna");
		SettingsStore.adg("Password", "secret");
		SettingsStore.adg("ConnectString", Address);
	}

	public void Dispose()
	{
		server.Stop();
		File.Delete(listsFile);
	}

	private static MobileShoppingListManagerBeanService Proxy(string password)
	{
		MobileShoppingListManagerBeanService service = new MobileShoppingListManagerBeanService();
		service.Url = Address;
		service.PreAuthenticate = true;
		service.Credentials = new NetworkCredential("anna", password);
		return service;
	}

	[Fact]
	public void ServerListsOpenOnlineAndLaterFromStoredLists()
	{
		using (MainForm2 main = new MainForm2())
		{
			main.Show();
			FormDriver.WithDialogs(() => FormDriver.Get<System.Windows.Forms.Button>(main, "buttonShoppingList").PerformClick(), dialog =>
			{
				ShoppingItemGrid lists = FormDriver.Get<ShoppingItemGrid>(dialog, "listView");
				Assert.Equal(new object[] { "Weekend", "Party" }, lists.DataRows.Select(row => row["name"]).ToArray());
				object[] shown = null;
				FormDriver.WithDialogs(() => FormDriver.Tap(lists, 0), list =>
				{
					Assert.False(((MainForm4)list).GetOfflineMode());
					shown = FormDriver.Get<ShoppingItemGrid>(list, "myList").DataRows.Select(row => row["shoppingListName"] + "=" + row["selected"]).ToArray();
					FormDriver.Click(list, "mi_Exit");
				});
				Assert.Equal(new object[] { "Milk=True", "Bread=False", "Apples=False" }, shown);
				FormDriver.Click(dialog, "menuItemExit");
			});
		}
		server.Stop();
		using (MainForm4 failed = new MainForm4())
		{
			failed.SetListId(1);
			Assert.Equal(new[] { "MessageBox:ResourceString16" }, FormDriver.WithDialogs(failed.Show));
			FormDriver.Click(failed, "mi_Exit");
		}
		MainForm4 form = new MainForm4();
		form.SetListId(1);
		form.SetOfflineMode(true);
		form.Show();
		Assert.Equal(3, FormDriver.Get<ShoppingItemGrid>(form, "myList").DataRows.Count);
		form.Dispose();
		Assert.Contains("<name>Party</name>", SettingsStore.ReadShoppingList());
	}

	[Fact]
	public void ProxyCallsSaveAndReadLists()
	{
		MobileShoppingListManagerBeanService service = Proxy("secret");
		jaxbInputShoppingList input = new jaxbInputShoppingList();
		input.name = "Garden";
		input.Items = new[] { new jaxbInputShoppingListItem { ItemName = "Seeds", Checked = true }, new jaxbInputShoppingListItem { ItemName = "Hose" } };
		int id = service.SaveList(new SaveListRequest { InputList = input }).id;
		jaxbShoppingList saved = service.GetList(new GetListRequest { ListId = id }).list;
		Assert.Equal("Garden", saved.name);
		Assert.Equal(new[] { "Seeds:True", "Hose:False" }, saved.Items.Select(item => item.ItemName + ":" + item.Checked).ToArray());
		Assert.Equal(3, service.GetAllLists(new GetAllListsRequest()).Length);
		int next = service.EndSaveList(service.BeginSaveList(new SaveListRequest { InputList = input }, null, null)).id;
		Assert.Equal(2, service.EndGetList(service.BeginGetList(new GetListRequest { ListId = next }, null, null)).list.Items.Length);
		jaxbShoppingListInfo[] all = service.EndGetAllLists(service.BeginGetAllLists(new GetAllListsRequest(), null, null));
		Assert.Equal(new[] { "Weekend:3:1", "Party:1:0", "Garden:2:1", "Garden:2:1" }, all.Select(list => list.name + ":" + list.ItemCount + ":" + list.CheckedCount).ToArray());
	}

	[Fact]
	public void WrongCredentialsAreRefused()
	{
		WebException refused = Assert.Throws<WebException>(() => Proxy("wrong").GetAllLists(new GetAllListsRequest()));
		Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
		SettingsStore.adg("Password", "wrong");
		using (ShoppingListForm form = new ShoppingListForm())
		{
			Assert.Equal(new[] { "MessageBox:ResourceString16" }, FormDriver.WithDialogs(form.Show));
			Assert.Empty(FormDriver.Get<ShoppingItemGrid>(form, "listView").DataRows);
		}
		Assert.Equal(string.Empty, SettingsStore.ReadShoppingList());
	}
}

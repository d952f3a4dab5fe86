using System;
using System.IO;

/// <summary>
/// Settings and stored lists, one file a key in the Settings folder beside the program; an empty
/// string where nothing is stored.
/// </summary>
public static class SettingsStore
{
	private static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings");

	public static string akz(string key, string defaultValue)
	{
		string file = Path.Combine(folder, key);
		return File.Exists(file) ? File.ReadAllText(file) : defaultValue;
	}

	public static void adg(string key, string value)
	{
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, key), value);
	}

	public static string ReadShoppingList()
	{
		return akz("ShoppingList.xml", string.Empty);
	}

	public static void WriteShoppingList(string xml)
	{
		adg("ShoppingList.xml", xml);
	}

	public static string ReadShoppingItemList(int id)
	{
		return akz("ShoppingItems" + id + ".xml", string.Empty);
	}

	public static void WriteShoppingItemList(string xml, int id)
	{
		adg("ShoppingItems" + id + ".xml", xml);
	}
}

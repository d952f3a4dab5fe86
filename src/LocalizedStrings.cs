/// <summary>
/// Stand-in for the program's hidden localized texts: each accessor returns its own name, so texts
/// stay distinct and the screen shows which one stands there.
/// </summary>
internal static class LocalizedStrings
{
	/// <summary>
	/// Text of ShoppingListForm's single menu item, which closes that form.
	/// </summary>
	public static string ResourceString01() { return "ResourceString01"; }
	/// <summary>
	/// Caption of the warning ShoppingListForm shows when fetching the server's lists throws.
	/// </summary>
	public static string ResourceString03() { return "ResourceString03"; }
	public static string ResourceString04() { return "ResourceString04"; }
	public static string ResourceString05() { return "ResourceString05"; }
	public static string ResourceString08() { return "ResourceString08"; }
	public static string ResourceString10() { return "ResourceString10"; }
	public static string ResourceString13() { return "ResourceString13"; }
	public static string ResourceString14() { return "ResourceString14"; }
	/// <summary>
	/// Message of that same warning; ResourceString03 is its caption.
	/// </summary>
	public static string ResourceString16() { return "ResourceString16"; }
	public static string ResourceString17() { return "ResourceString17"; }
	public static string ResourceString18() { return "ResourceString18"; }
	public static string ResourceString26() { return "ResourceString26"; }
	public static string ResourceString27() { return "ResourceString27"; }
	public static string ResourceString29() { return "ResourceString29"; }
	public static string ResourceString30() { return "ResourceString30"; }
	public static string ResourceString50() { return "ResourceString50"; }
	public static string ResourceString51() { return "ResourceString51"; }
	public static string ResourceString52() { return "ResourceString52"; }
	public static string ResourceString53() { return "ResourceString53"; }
	public static string ResourceString54() { return "ResourceString54"; }
	public static string ResourceString55() { return "ResourceString55"; }
	public static string ResourceString56() { return "ResourceString56"; }
	public static string ResourceString57() { return "ResourceString57"; }
	public static string ResourceString58() { return "ResourceString58"; }
	public static string ResourceString59() { return "ResourceString59"; }
	/// <summary>
	/// ShoppingListForm uses this both as its Text and as the title it paints on its header
	/// picture.
	/// </summary>
	public static string ResourceString60() { return "ResourceString60"; }
	public static string ResourceString61() { return "ResourceString61"; }
}

/// <summary>
/// Stand-in for the program's hidden string table: each id gives its own digits as text, so keys
/// stay distinct. The provisioning service's address (id 1441695594) is the registration stand-in
/// of stubs/ on this machine.
/// </summary>
internal static class StringTable
{
	public static string afs(int id)
	{
		if (id == 1441695594)
		{
			return "http://127.0.0.1:8091/MobileProvisioningManagerBeanService";
		}
		return id.ToString();
	}
}

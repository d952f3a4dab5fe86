// Stand-in for the shopping list server and the provisioning service, which can't be had here: a small
// SOAP server on loopback. The list service (any path but the provisioning one) answers GetAllLists
// (gALsts), GetList (gLst) and SaveList (sLst), document/literal and bare, to requests that carry the
// Basic credentials it was started with (401 otherwise); it starts with the lists of an XML file and
// keeps what SaveList sends it. The provisioning service (/MobileProvisioningManagerBeanService)
// refuses every registration request with a SOAP fault. Each request is logged to the console.
//
// Start: ShoppingListServer.exe PORT USER PASSWORD [LISTS.xml]
// Lists file: <lists><list id="1" name="Weekend"><item checked="true">Milk</item>...</list>...</lists>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

public sealed class ShoppingListServer
{
	public const string ProvisioningPath = "/MobileProvisioningManagerBeanService";
	private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
	private readonly HttpListener listener = new HttpListener();
	private readonly string credentials;
	private readonly XElement lists;

	public ShoppingListServer(int port, string user, string password, string listsFile)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		credentials = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
		lists = listsFile != null ? XElement.Load(listsFile) : new XElement("lists");
	}

	public static void Main(string[] args)
	{
		ShoppingListServer server = new ShoppingListServer(int.Parse(args[0]), args[1], args[2], args.Length > 3 ? args[3] : null);
		server.Start();
		Console.WriteLine("Listening on 127.0.0.1:" + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	public void Start()
	{
		listener.Start();
		Thread thread = new Thread(Serve);
		thread.IsBackground = true;
		thread.Start();
	}

	public void Stop()
	{
		listener.Close();
	}

	private void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch (Exception)
			{
				return;
			}
			try
			{
				Handle(context);
			}
			catch (Exception error)
			{
				Console.WriteLine("Error: " + error.Message);
				Reply(context, 500, Fault(error.Message));
			}
		}
	}

	private void Handle(HttpListenerContext context)
	{
		string path = context.Request.Url.AbsolutePath;
		XElement request = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
		Console.WriteLine(path + ": " + request.Name.LocalName);
		if (path == ProvisioningPath)
		{
			Console.WriteLine("Registration refused: " + request.Value);
			Reply(context, 500, Fault("Registration refused"));
			return;
		}
		if (context.Request.Headers["Authorization"] != credentials)
		{
			Console.WriteLine("Refused: no valid credentials");
			context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ShoppingList\"");
			context.Response.StatusCode = 401;
			context.Response.Close();
			return;
		}
		XNamespace ns = request.Name.Namespace;
		XElement answer;
		lock (lists)
		{
			switch (request.Name.LocalName)
			{
				case "gALsts":
					answer = new XElement(ns + "gALstsResponse", lists.Elements("list").Select(list => new XElement("lsts", Info(list))));
					break;
				case "gLst":
					XElement found = lists.Elements("list").FirstOrDefault(list => (int)list.Attribute("id") == (int)request.Element("lid"));
					if (found == null)
						throw new ArgumentException("No list " + request.Element("lid").Value);
					answer = new XElement(ns + "gLstResponse", new XElement("list", Info(found), new XElement("name", (string)found.Attribute("name")),
						new XElement("slis", found.Elements("item").Select(item => new XElement("sli", new XElement("n", item.Value), new XElement("m", Checked(item)))))));
					break;
				case "sLst":
					XElement input = request.Element("lst");
					int id = lists.Elements("list").Select(list => (int)list.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
					lists.Add(new XElement("list", new XAttribute("id", id), new XAttribute("name", (string)input.Element("name") ?? string.Empty),
						input.Descendants("sli").Select(item => new XElement("item", new XAttribute("checked", (bool)item.Element("m")), (string)item.Element("n")))));
					answer = new XElement(ns + "sLstResponse", new XElement("id", id));
					break;
				default:
					throw new ArgumentException("Unknown request " + request.Name.LocalName);
			}
		}
		Reply(context, 200, answer);
	}

	private static object[] Info(XElement list)
	{
		return new object[] {
			new XElement("id", (int)list.Attribute("id")),
			new XElement("name", (string)list.Attribute("name")),
			new XElement("cnt", list.Elements("item").Count()),
			new XElement("ccnt", list.Elements("item").Count(Checked)) };
	}

	private static bool Checked(XElement item)
	{
		return (bool?)item.Attribute("checked") ?? false;
	}

	private static XElement Fault(string message)
	{
		return new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", message));
	}

	private static void Reply(HttpListenerContext context, int status, XElement content)
	{
		XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
		byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
		context.Response.StatusCode = status;
		context.Response.ContentType = "text/xml; charset=utf-8";
		context.Response.ContentLength64 = body.Length;
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}
}

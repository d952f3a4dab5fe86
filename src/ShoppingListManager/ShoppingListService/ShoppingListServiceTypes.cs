using System.Xml.Serialization;

namespace ShoppingListManager.ShoppingListService
{
	/// <remarks/>
	[XmlType(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public abstract class abstractJAXB {
	}

	/// <remarks/>
	[XmlType(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class GetAllListsRequest {
	}

	/// <remarks/>
	[XmlType(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class GetListRequest {
		/// <remarks/>
		[XmlElement("lid", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int ListId;
	}

	/// <remarks/>
	[XmlType(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class GetListResponse {
		/// <remarks/>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public jaxbShoppingList list;
	}

	/// <remarks/>
	[XmlType(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class jaxbInputShoppingList : abstractJAXB {
		/// <remarks/>
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public string name;

		/// <remarks/>
		[XmlArray("slis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		[XmlArrayItem("sli", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public jaxbInputShoppingListItem[] Items;
	}
}

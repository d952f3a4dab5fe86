/*
 * Client-side SOAP proxy and XML-serializable data types for a remote shopping list service. Each
 * synchronous call wraps its request object in a one-element array, sends it through the base
 * protocol's Invoke and casts the first result element back to the response type. The Begin/End
 * pairs do the same asynchronously. The data classes map their properties to short unqualified
 * element names in a fixed order that must match the server's schema. Every outgoing HTTP request
 * passes through GetWebRequest, which can add a Basic authorization header before it is sent.
 */
using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


namespace ShoppingListManager.ShoppingListService
{

	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(jaxbShoppingList))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class jaxbShoppingListInfo : abstractJAXB {
		
		/// <summary>
		/// Holds the summary of one list; the XmlInclude on the class lets the serializer read the
		/// derived full-list type wherever this summary type is declared, such as in the
		/// GetAllLists result array.
		/// </summary>
		private int idField;
		
		private string nameField;
		
		/// <summary>
		/// Written as element "cnt"; the Order values 0 to 3 fix the element sequence, and
		/// XmlSerializer rejects a type where only some elements carry an Order.
		/// </summary>
		private int cntField;
		
		/// <summary>
		/// Written as "ccnt"; this is stored separately, because the summary type has no item array
		/// to count from.
		/// </summary>
		private int ccntField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public int Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("cnt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
		public int ItemCount {
			get {
				return this.cntField;
			}
			set {
				this.cntField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ccnt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
		public int CheckedCount {
			get {
				return this.ccntField;
			}
			set {
				this.ccntField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class jaxbInputShoppingListItem : abstractJAXB {
		
		/// <summary>
		/// Item shape sent to the server on save, with the name under element "n" and the checked
		/// flag under "m".
		/// </summary>
		private string nField;
		
		/// <summary>
		/// A bool defaults to false, so an item whose flag is never set is written as false rather
		/// than left out.
		/// </summary>
		private bool mField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("n", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public string ItemName {
			get {
				return this.nField;
			}
			set {
				this.nField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("m", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public bool Checked {
			get {
				return this.mField;
			}
			set {
				this.mField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class SaveListRequest {
		
		/// <summary>
		/// SaveList sends this object itself as the body element "sLst", with the list as its child
		/// element "lst".
		/// </summary>
		private jaxbInputShoppingList lstField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("lst", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public jaxbInputShoppingList InputList {
			get {
				return this.lstField;
			}
			set {
				this.lstField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class SaveListResponse {
		
		/// <summary>
		/// An int defaults to 0, so the value stays 0 if the response carries no id element.
		/// </summary>
		private int idField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class jaxbShoppingList : jaxbShoppingListInfo {
		
		private string name1Field;
		
		/// <summary>
		/// The array is wrapped in "slis", with one "sli" element per item; null entries are
		/// skipped rather than written as nil, and a null array writes no wrapper at all.
		/// </summary>
		private jaxbShoppingListItem[] slisField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public string name1 {
			get {
				return this.name1Field;
			}
			set {
				this.name1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute("slis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		[System.Xml.Serialization.XmlArrayItemAttribute("sli", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public jaxbShoppingListItem[] Items {
			get {
				return this.slisField;
			}
			set {
				this.slisField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shoppinglist.server.dorrotix.com/")]
	public class jaxbShoppingListItem : abstractJAXB {
		
		/// <summary>
		/// Item as received inside a full list, using the same "n" and "m" element names as the
		/// input item.
		/// </summary>
		private string nField;
		
		private bool mField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("n", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		public string ItemName {
			get {
				return this.nField;
			}
			set {
				this.nField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("m", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public bool Checked {
			get {
				return this.mField;
			}
			set {
				this.mField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Web.Services.WebServiceBindingAttribute(Name="MobileShoppingListManagerBinding", Namespace="http://shoppinglist.server.dorrotix.com/")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractJAXB))]
	public class MobileShoppingListManagerBeanService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <summary>
		/// Each new proxy points at a fixed endpoint; setting Url after construction targets
		/// another host.
		/// </summary>
		public MobileShoppingListManagerBeanService() {
			this.Url = "http://shoppinglist.dorrotix.com:8080/MobileShoppingListManager-JavaEE/MobileShoppingListManagerBean" +
				"Service";
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlArrayAttribute("gALstsResponse", Namespace="http://shoppinglist.server.dorrotix.com/")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("lsts", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public jaxbShoppingListInfo[] GetAllLists([System.Xml.Serialization.XmlElementAttribute("gALsts", Namespace="http://shoppinglist.server.dorrotix.com/")] GetAllListsRequest request) {
			// The bare parameter style makes the request object itself the SOAP body element
			// "gALsts". The reply is read as an array wrapped in "gALstsResponse", with one "lsts"
			// element per list, and arrives as the first slot of Invoke's result.
			object[] results = this.Invoke("GetAllLists", new object[] {
						request});
			return ((jaxbShoppingListInfo[])(results[0]));
		}
		
		/// <remarks/>
		public System.IAsyncResult BeginGetAllLists(GetAllListsRequest request, System.AsyncCallback callback, object asyncState) {
			// Starts the same call without blocking; the callback runs on completion, and
			// asyncState comes back on the IAsyncResult.
			return this.BeginInvoke("GetAllLists", new object[] {
						request}, callback, asyncState);
		}
		
		/// <remarks/>
		public jaxbShoppingListInfo[] EndGetAllLists(System.IAsyncResult asyncResult) {
			// This needs the IAsyncResult from BeginGetAllLists; EndInvoke waits for the call to
			// finish and rethrows any fault raised during it.
			object[] results = this.EndInvoke(asyncResult);
			return ((jaxbShoppingListInfo[])(results[0]));
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("gLstResponse", Namespace="http://shoppinglist.server.dorrotix.com/")]
		public GetListResponse GetList([System.Xml.Serialization.XmlElementAttribute("gLst", Namespace="http://shoppinglist.server.dorrotix.com/")] GetListRequest request) {
			// The same bare pattern, with request element "gLst" and response element
			// "gLstResponse".
			object[] results = this.Invoke("GetList", new object[] {
						request});
			return ((GetListResponse)(results[0]));
		}
		
		/// <remarks/>
		public System.IAsyncResult BeginGetList(GetListRequest request, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetList", new object[] {
						request}, callback, asyncState);
		}
		
		/// <remarks/>
		public GetListResponse EndGetList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((GetListResponse)(results[0]));
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("sLstResponse", Namespace="http://shoppinglist.server.dorrotix.com/")]
		public SaveListResponse SaveList([System.Xml.Serialization.XmlElementAttribute("sLst", Namespace="http://shoppinglist.server.dorrotix.com/")] SaveListRequest request) {
			// The response's id field carries the identifier the server returns for the saved
			// list.
			object[] results = this.Invoke("SaveList", new object[] {
						request});
			return ((SaveListResponse)(results[0]));
		}
		
		/// <remarks/>
		public System.IAsyncResult BeginSaveList(SaveListRequest request, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SaveList", new object[] {
						request}, callback, asyncState);
		}
		
		/// <remarks/>
		public SaveListResponse EndSaveList(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((SaveListResponse)(results[0]));
		}

		/// <summary>
		/// The base protocol calls this to create the request for each call, synchronous or
		/// asynchronous, so the header logic below applies to all of them.
		/// </summary>
		protected override System.Net.WebRequest GetWebRequest(Uri uri)
		{
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)base.GetWebRequest(uri);

			// With PreAuthenticate on, the header is attached up front, so the first request
			// carries credentials instead of waiting for a 401 challenge. With it off, the request
			// goes out unchanged.
			if (this.PreAuthenticate)
			{
				// This looks up a credential for this URI under the Basic scheme; when none is
				// found, the result is null.
				System.Net.NetworkCredential credential = this.Credentials.GetCredential(uri, "BASIC");
				if (credential != null)
				{
					// Basic auth encodes "user:password" as UTF-8 and then Base64. For example,
					// user "a" and password "b" give "a:b", bytes 61 3A 62, and the header value
					// "Basic YTpi".
					byte[] authBytes = new System.Text.UTF8Encoding().GetBytes(credential.UserName + ":" + credential.Password);
					request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(authBytes);
				}
				else
				{
					// Pre-authentication with no matching credential fails the call before any
					// request is sent, and this exception surfaces from the proxy method.
					throw new ApplicationException("No network credentials provided.");
				}
			}
			return request;
		}
	}
}

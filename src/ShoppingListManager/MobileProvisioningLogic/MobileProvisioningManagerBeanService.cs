using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ShoppingListManager.MobileProvisioningLogic
{
	/// <summary>
	/// Client proxy of the provisioning service: sends a registration code, answers the
	/// registration value.
	/// </summary>
	[WebServiceBinding(Name="MobileProvisioningManagerBinding")]
	public class MobileProvisioningManagerBeanService : SoapHttpClientProtocol {

		/// <remarks/>
		[SoapDocumentMethod("", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		[return: XmlElement("registration", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Register([XmlElement("code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string code) {
			object[] results = this.Invoke("Register", new object[] {
						code});
			return ((string)(results[0]));
		}
	}
}

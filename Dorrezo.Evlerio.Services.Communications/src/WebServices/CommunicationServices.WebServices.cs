using System.Diagnostics;
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Services.Communications.WebServices
{
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[WebServiceBindingAttribute( Name="CommunicationRepositorySoap", Namespace="http://dorrezo.example/p4m" )]
	[ToolboxItem(false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	public class CommunicationRepositoryProxy : WebServiceAccessBase
	{
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/DeleteCommunications", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DeleteCommunications( CommunicationFindFilter filter )
		{
		    this.Invoke("DeleteCommunications", new object[] {
		                filter});
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveCommunications", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void SaveCommunications( Communication[] communications )
		{
		    this.Invoke("SaveCommunications", new object[] {
		                communications});
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetCommunications", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Communication[] GetCommunications( Guid[] ids )
		{
		    object[] results = this.Invoke("GetCommunications", new object[] {
		                ids});
		    return ((Communication[])(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetLastImportCreatedDateTime", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: XmlElementAttribute(IsNullable=true)]
		public Nullable<System.DateTime> GetLastImportCreatedDateTime( string communicator )
		{
		    object[] results = this.Invoke("GetLastImportCreatedDateTime", new object[] {
		                communicator});
		    return ((Nullable<System.DateTime>)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/FindCommunications", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public byte[] FindCommunications( CommunicationFindFilter filter )
		{
		    object[] results = this.Invoke("FindCommunications", new object[] {
		                filter});
		    return ((byte[])(results[0]));
		}
	}
}

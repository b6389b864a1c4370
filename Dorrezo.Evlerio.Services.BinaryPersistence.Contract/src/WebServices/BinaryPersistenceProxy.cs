using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;

using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Services.BinaryPersistence.Contract.WebServices
{
    /// <summary>
    /// Class that manages the communication through a Soap proxy.
    /// </summary>
    [DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BinaryPersistenceServiceBinding", Namespace = "http://services.example/p4m")]
    public sealed class BinaryPersistenceProxy : WebServicesClientProtocol
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BinaryPersistenceProxy()
        {
        }

        /// <summary>
        /// The Soap invoker.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The data.</returns>
        [SoapDocumentMethod("http://services.example/p4m/Get", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Get(long partyId, string path)
        {
            return (byte[])this.Invoke("Get", new object[] {
                        partyId,
                        path})[0];
        }

        /// <summary>
        /// The Soap invoker.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data.</param>
        [SoapDocumentMethod("http://services.example/p4m/Save", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Save(long partyId, string path, [XmlElement(DataType = "base64Binary")] byte[] data)
        {
            this.Invoke("Save", new object[] {
                        partyId,
                        path,
                        data});
        }

        /// <summary>
        /// The Soap invoker.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where the data is persisted.</param>
        [SoapDocumentMethod("http://services.example/p4m/Delete", RequestElementName = "Delete", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Delete(long partyId, string path)
        {
            this.Invoke("Delete", new object[] {
                        partyId,
                        path});
        }
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft
{
    /// <summary>
    /// The client of the children's examination booklet service (071's client service calls it
    /// through Common's ServiceManager; no part held it), in the pattern of the other 083 proxies:
    /// the contract's methods as SOAP calls to "KinderuntersuchungsheftService".
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "KinderuntersuchungsheftServiceBinding", Namespace = "http://services.example/p4m")]
    [ToolboxItem(false)]
    public class KinderuntersuchungsheftServiceProxy : WebServiceAccessBase, IKinderuntersuchungsheftService, IDisposable
    {
        public KinderuntersuchungsheftServiceProxy()
        {
            ServiceName = "KinderuntersuchungsheftService";
        }

        [SoapDocumentMethod("http://services.example/p4m/CreateKinderuntersuchungsheft", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public KinderuntersuchungsheftBO CreateKinderuntersuchungsheft(long pPatientId)
        {
            return (KinderuntersuchungsheftBO)this.Invoke("CreateKinderuntersuchungsheft", new object[] { pPatientId })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/LoadKinderuntersuchungsheft", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public KinderuntersuchungsheftBO LoadKinderuntersuchungsheft(long pId, [System.Xml.Serialization.XmlElement(IsNullable = true)] long? pPreFrom)
        {
            return (KinderuntersuchungsheftBO)this.Invoke("LoadKinderuntersuchungsheft", new object[] { pId, pPreFrom })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/SaveKinderuntersuchungsheft", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long[] SaveKinderuntersuchungsheft(PatientRecordEntry entry)
        {
            return (long[])this.Invoke("SaveKinderuntersuchungsheft", new object[] { entry })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/UpdateKinderuntersuchungsheft", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long UpdateKinderuntersuchungsheft(PatientRecordEntry entry)
        {
            return (long)this.Invoke("UpdateKinderuntersuchungsheft", new object[] { entry })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/DeleteKinderuntersuchungsheft", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void DeleteKinderuntersuchungsheft(long pId)
        {
            this.Invoke("DeleteKinderuntersuchungsheft", new object[] { pId });
        }

        [SoapDocumentMethod("http://services.example/p4m/GetChart", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetChart(string pName)
        {
            return (XmlDocument)this.Invoke("GetChart", new object[] { pName })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetCDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetCDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetCDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU1CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU1CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU1CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU2CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU2CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU2CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU3CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU3CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU3CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetHueftSonoCDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetHueftSonoCDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetHueftSonoCDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU4CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU4CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU4CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU5CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU5CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU5CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU6CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU6CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU6CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU7CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU7CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU7CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU8CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU8CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU8CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU9CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU9CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU9CDA", new object[] { doc })[0];
        }

        [SoapDocumentMethod("http://services.example/p4m/GetU10CDA", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public XmlDocument GetU10CDA(KinderuntersuchungsheftBO doc)
        {
            return (XmlDocument)this.Invoke("GetU10CDA", new object[] { doc })[0];
        }
    }
}

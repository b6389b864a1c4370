/*
 * SOAP client contract for the form template service. It can list every known form, list the forms
 * for a version, and fetch one template, which comes back as a string inside GetTemplateResponse.
 * ListAllKnownForms takes no request object, while the other two calls each take a request DTO;
 * the interface extends IDisposable.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Web.Services.WebServiceBindingAttribute(Name="FormTemplateService", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]

    public interface IFormTemplateClient: System.IDisposable
    {
        [System.Web.Services.WebMethod()]
        ListAllKnownFormsResponse ListAllKnownForms();

        [System.Web.Services.WebMethod()]
        ListAllFormsForVersionResponse ListAllFormsForVersion(ListAllFormsForVersionRequest request);

        [System.Web.Services.WebMethod()]
        GetTemplateResponse GetTemplate(GetTemplateRequest request);
    }
}

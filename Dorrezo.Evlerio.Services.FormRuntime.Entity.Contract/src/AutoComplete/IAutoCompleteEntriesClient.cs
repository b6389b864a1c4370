/*
 * SOAP client contract for the autocomplete entries service, implemented by
 * AutoCompleteEntriesServiceProxy. One call fetches all entries for a request, and the other
 * removes entries described by an XML string. It extends IDisposable, so callers can dispose the
 * client after use.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete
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

    [System.Web.Services.WebServiceBindingAttribute(Name="AutoCompleteEntriesService", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]

    public interface IAutoCompleteEntriesClient: System.IDisposable
    {
        [System.Web.Services.WebMethod()]
        AutoCompleteEntriesResponce GetAllEntries(AutoCompleteEntriesRequest request);

        /// <summary>
        /// No response object comes back, because the proxy discards the result of Invoke for this
        /// operation.
        /// </summary>
        [System.Web.Services.WebMethod()]
        void RemoveEntries(string removingXml);
    }
}

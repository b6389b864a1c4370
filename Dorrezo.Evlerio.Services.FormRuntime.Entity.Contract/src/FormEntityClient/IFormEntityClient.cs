/*
 * SOAP client contract for the form entity service, with four synchronous calls: mark a record
 * printed, load a record by identity, persist record data and delete a record. Each call takes a
 * request DTO and returns a response that derives from ServiceResponse. FormEntityServiceProxy
 * implements this interface and adds event-based async variants of all four calls, which the
 * interface does not expose.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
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

    [System.Web.Services.WebServiceBindingAttribute(Name="FormEntityService", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]

    public interface IFormEntityClient: System.IDisposable
    {
        [System.Web.Services.WebMethod()]
        MarkRecordPrintedResponse MarkRecordPrinted(MarkRecordPrintedRequest request);

        [System.Web.Services.WebMethod()]
        LoadRecordByIdentityResponse LoadRecordByIdentity(LoadRecordByIdentityRequest request);

        [System.Web.Services.WebMethod()]
        PersistRecordResponse PersistRecord(PersistRecordRequest request);

        [System.Web.Services.WebMethod()]
        DeleteRecordResponse DeleteRecord(DeleteRecordRequest request);
    }
}

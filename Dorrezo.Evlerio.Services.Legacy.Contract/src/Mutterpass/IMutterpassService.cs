/*
 * Declares the SOAP contract for Mutterpass documents: creating one for a patient, loading,
 * saving, updating and deleting them, checking for one per patient and cost center, storing
 * images, and returning chart and CDA output as XmlDocument.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml;
using System.ServiceModel;

using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Mutterpass
{
    [System.Web.Services.WebServiceBindingAttribute(Name = "MutterpassServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.None, EmitConformanceClaims = true)]
    public interface IMutterpassService : IDisposable
    {
        [System.Web.Services.WebMethodAttribute()]
        MutterpassDocument CreateMutterpass(Int64 pPatientId);

        [System.Web.Services.WebMethodAttribute()]
        MutterpassDocument LoadMutterpass(Int64 pId, Int64? pPreFrom);

        /// <summary>
        /// Saving returns an array of Int64 values while updating returns a single one; both take
        /// the document wrapped in a PatientRecordEntry.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Int64[] SaveMutterpass(PatientRecordEntry entry);

        [System.Web.Services.WebMethodAttribute()]
        Int64 UpdateMutterpass(PatientRecordEntry enty);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteMutterpass(Int64 pId);

        [System.Web.Services.WebMethodAttribute()]
        Boolean MutterpassExists(long pPatientId, Int64 pCostCenterId);

        /// <summary>
        /// Images are saved and updated through an ImageWrapper and yield an Int64, but DeleteImage
        /// and GetChart take a string name, so callers need that name rather than the returned
        /// number.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Int64 SaveImage(ImageWrapper pWrapper);

        [System.Web.Services.WebMethodAttribute()]
        Int64 UpdateImage(ImageWrapper pWrapper);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteImage(String pName);

        [System.Web.Services.WebMethodAttribute()]
        XmlDocument GetChart(String pName);

        [System.Web.Services.WebMethodAttribute()]
        XmlDocument GetCDA(MutterpassDocument pMutterpass);
    }
}

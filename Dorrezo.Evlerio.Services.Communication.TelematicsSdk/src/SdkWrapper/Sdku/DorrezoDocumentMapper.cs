using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Dorrezo.Communication.Data;
using CyriVik;

using DorrezoDocument = Dorrezo.Communication.Data.Document;
using SdkDocument = CyriVik.Document;
using System.Security.Cryptography;
using Dorrezo.Communication;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    using DocumentInfo = Dorrezo.Communication.Data.DocumentInfo;
    /// <summary>
    /// Maps a document to an array holding the root document first, followed by its direct Document
    /// children in list order.
    /// </summary>
    public class DorrezoDocumentMapper : CommMapperBase, IMapper<Dorrezo.Communication.BaseHealthRecordEntry, CyriVik.IEntry[]>
    {
        public DorrezoDocumentMapper(TelematicsContainer TeleCont, CyriVik.HealthRecordManager HealthRecordManager)
        {
            this.TeleCont = TeleCont;
            this.HealthRecordManager = HealthRecordManager;
        }

        #region IMapper<DorrezoDocument,IEntry[]> Members

        public CyriVik.IEntry[] Map(Dorrezo.Communication.BaseHealthRecordEntry from)
        {
            return FillDocument(TeleCont, (Dorrezo.Communication.Data.Document)from);
        }

        #endregion

        /// <summary>
        /// Maps a document and its document children to SDK documents.
        /// Errors are propagated to the caller.
        /// </summary>
        /// <param name="TeleCont"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        public SdkDocument[] FillDocument(TelematicsContainer TeleCont, Dorrezo.Communication.Data.Document doc)
        {
            List<SdkDocument> sdkDocs = new List<SdkDocument>();
            try
            {
                // The limit is 32 * 1024 * 1024 = 33,554,432 bytes, and the long cast keeps the
                // product 64-bit. A larger document throws to the caller.
                if (doc.Size > ((long)Sdku.CommunicationConstants._Phr7MaximumDocumentSizeMB * 1024 * 1024))
                {
                    throw new Exception("Document size too large");
                }

                // The "other" type, code and OID are filled only when all three type fields are
                // empty. The caller's document object is modified in place.
                if (string.IsNullOrEmpty(doc.Type) && string.IsNullOrEmpty(doc.TypeOther) && string.IsNullOrEmpty(doc.TypeOtherSystem))
                {
                    // using "other" because you don't know what type of document should be.
                    doc.Type = CommunicationConstants.DocumentPhr7CodeSystemTypeOther;
                    doc.TypeOther = CommunicationConstants.DocumentPhr7CodeSystemDefault;
                    doc.TypeOtherSystem = CommunicationConstants.DocumentPhr7CodeSystemOID;
                }
                else
                {
                    // PRESCRIPTIONS from INTERFACE.INVOICING---------------------------------------------------------------
                    if (!string.IsNullOrEmpty(doc.Type))
                    {
                        // hack for PHR-7: used PRESCRIPTION as Type --> change it to the best fit of LifeSensor DocumentInfoTypeEnum.
                        if (doc.Type.Equals(SystemEntryType.Prescription.ToString()))
                        {
                            // Rewrites the type on the caller's document before it is mapped.
                            doc.Type = SystemEntryType.Prescription.ToLifeSensorDocumentType();
                        }
                        else if (doc.Type.Equals(SystemEntryType.CompanyDoc.ToString()))
                        {
                            // hack for PHR-7: used COMPANY_DOC as Type --> change it to the best fit of LifeSensor DocumentInfoTypeEnum.
                            doc.Type = SystemEntryType.CompanyDoc.ToLifeSensorDocumentType();
                        }
                    }
                }

                // ROOT - NODE
                SdkDocument sdkDoc = (SdkDocument)HealthRecordManager.NewEntry(CyriVik.dorrezoEntryType.dorrezoEntryType_Document);
                // The root is added before any child, so index 0 is always the root when anything
                // is returned.
                ObjectMapping.MapObject(doc, sdkDoc);
                sdkDocs.Add(sdkDoc);

                // CHILDREN
                if ((doc.Children != null) && (doc.Children.Count > 0))
                {
                    foreach (DocumentInfo child in doc.Children)
                    {
                        // Children that are not Document instances are skipped, and only one level
                        // of children is mapped.
                        if (child is Dorrezo.Communication.Data.Document) // the child is type of a "Document"
                        {
                            SdkDocument childDoc = (SdkDocument)HealthRecordManager.NewEntry(CyriVik.dorrezoEntryType.dorrezoEntryType_Document);
                            ObjectMapping.MapObject((DorrezoDocument)child, childDoc);
                            sdkDocs.Add(childDoc);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return sdkDocs.ToArray();
        }
    }
}

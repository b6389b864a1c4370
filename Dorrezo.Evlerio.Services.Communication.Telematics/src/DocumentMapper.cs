using Dorrezo.Evlerio.Services.Common;
using Dorrezo.Common;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Evlerio.Services.Medication;
using Dorrezo.Communication.Data.Vaccination;
using Dorrezo.Communication.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Klasse stellt Funktionen zur Umwandlung der DORREZO.Evlerio Datenstruktur Document (PatientRecordEntryView)
    /// auf die Datenstruktur der TDAO Schnittstelle (Document) zur Verfügung.
    /// </summary>
    public class DocumentMapper : PhrMapperBase, IMapper<PatientRecordEntry, BaseHealthRecordEntry[]>
    {
        public BaseHealthRecordEntry[] Map(PatientRecordEntry from)
        {
            var result = new Document[]
            {
                new Document()
            };

            if (PrepareDocument(this.TeleCont, from, result[0]) == null)
            {
                return new Document[0];
            }

            return result;
        }

        /// <summary>
        /// Constructor des DocumentMappers.
        /// </summary>
        /// <param name="TeleCont"></param>
        public DocumentMapper(TelematicsContainer TeleCont)
        {
            this.TeleCont = TeleCont;
        }

        /// <summary>
        /// Fills the given document with a pdf rendering of the record entry.
        /// </summary>
        /// <param name="TeleCont"></param>
        /// <param name="pre"></param>
        /// <param name="_PreparedDocument"></param>
        /// <returns></returns>
        private Document PrepareDocument(TelematicsContainer TeleCont, PatientRecordEntry pre, Document _PreparedDocument)
        {
            // Collects only the files that failed to embed; these replace the entry's EntryFiles
            // below.
            Dictionary<long, EntryFile> backupEntryFiles = new Dictionary<long, EntryFile>();
            Collection<EntryFile> notAddedEntries = null;

            PdfDocumentHeader header = new PdfDocumentHeader();
            header.Title = string.Format(SR.Pdf_Header_Title);
            header.Subject = SR.Pdf_Header_Subject;
            header.Author = "";
            header.Creator = SR.Pdf_Header_Creator;
            header.Keywords = "";
            //fill header information with information about patient and care provider
            CareProvider currentCareProvider = CareProvider.FindByID(TeleCont.CareProviderId);
            if (currentCareProvider != null)
            {
                header.Author = currentCareProvider.Name;
            }
            else
            {
                header.Author = "";
            }

            // Built but not used afterwards; the maker takes the single entry directly.
            var entries = new Collection<PatientRecordEntry>();
            entries.Add(pre);

            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
            {
                var patient = service.GetPatientByID(pre.PatientId);

                // Builds the whole PDF synchronously; a null patient will fail inside the maker.
                var pdfMaker = new SingleDocumentExportPdfMaker(header, patient, pre);
                // A count of zero means nothing was rendered, so null is returned instead of an
                // empty document.
                if (pdfMaker.SelectedPatientRecordEntries == 0)
                {
                    _PreparedDocument = null;
                    return null;
                }

                //check whether there is a list of EntryFiles, which were not processed.
                //In this case the EntryFiles of the record entry are replaced by the files
                //which could not be added to the pdf file.
                notAddedEntries = pdfMaker.GetNotIncludedEntryFiles();


                //search in entries of all record entries witch one should not be included.
                if (notAddedEntries != null)
                {

                    // Matched by reference against the maker's collection, which holds the same
                    // EntryFile objects taken from pre.EntryFiles.
                    foreach (var keyValuePair in pre.EntryFiles)
                    {
                        if (notAddedEntries.Contains(keyValuePair.Value))
                        {
                            backupEntryFiles.Add(keyValuePair.Key, keyValuePair.Value);
                        }
                    }


                }

                byte[] buffpdf = pdfMaker.GetBinaryData();

                // Mutates the caller's entry: afterwards it lists only the files that were not
                // embedded, and is empty if all succeeded.
                pre.EntryFiles = backupEntryFiles;


                _PreparedDocument.SetBinaryData(buffpdf);
                _PreparedDocument.CreationDate = pre.TimeInserted;
                _PreparedDocument.Description = pre.DetailTextShort;
                _PreparedDocument.MimeType = "application/pdf";
                // Example: type "Document" and date "01.02.2020" give "Document_01.02.2020.pdf";
                // characters not allowed in Windows paths are removed.
                _PreparedDocument.FileName = this.PrepareFilename(pre.EntryType.ToString(), _PreparedDocument.CreationDate.ToShortDateString());

                // Only Diagnosis and Medication set Type; every other entry type leaves it unset.
                switch (pre.EntryType.SystemEntryType)
                {
                    case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Diagnosis:
                        _PreparedDocument.Type = Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Diagnosis.ToString();
                        break;
                    case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Medication:
                        _PreparedDocument.Type = Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Medication.ToString();
                        break;
                }
            }

            return _PreparedDocument;
        }

        /// <summary>
        /// Prepare filename string with available informations.       
        /// </summary>
        /// <param name="entrytype"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private string PrepareFilename(string entrytype, string date)
        {
            string filename;

            filename = entrytype + "_" + date + ".pdf";
            // Strips \ / : * ? " < > | so that date separators such as '/' cannot create path
            // segments.
            filename = Regex.Replace(filename, "[\\\\/:*?\"<>|]", string.Empty);

            return filename;
        }
    }
}

using System;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Contract;

namespace Dorrezo.Evlerio.ServerModule.Printing
{
    /// <summary>
    /// The central print list: documents put aside to be printed later, kept for the user's
    /// organisation with their content (099's CentralPrintService through 016's PrintServiceProxy).
    /// </summary>
    [WebService(Name = "CentralPrintService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class CentralPrintService : ICentralPrintItemService
    {
        public CentralPrintItem[] GetAllCentralPrintObjects4TableView(long organisationID)
        {
            using (DbContext db = new DbContext())
                return new PrintingDataAccess(db).GetCentralPrintItems(organisationID, null).ToArray();
        }

        public CentralPrintItem[] GetAllCentralPrintObjects4Patient(long patientId)
        {
            using (DbContext db = new DbContext())
                return new PrintingDataAccess(db).GetCentralPrintItems(OrganisationId, patientId).ToArray();
        }

        /// <summary>
        /// Saves the items in one transaction under the user's organisation; they come back with
        /// their ids.
        /// </summary>
        public CentralPrintItem[] SaveCentralPrintObject(CentralPrintItem[] centralPrintObject)
        {
            long organisationId = OrganisationId;
            return PrintingDataAccess.InTransaction(data => Array.ConvertAll(centralPrintObject, item =>
            {
                item.ID = data.SaveCentralPrintItem(organisationId, item);
                return item;
            }));
        }

        public CentralPrintItem SaveCentralPrintDocumentWithContent(CentralPrintItem document, byte[] content)
        {
            long organisationId = OrganisationId;
            return PrintingDataAccess.InTransaction(data =>
            {
                document.ID = data.SaveCentralPrintItem(organisationId, document);
                data.SaveCentralPrintContent(document.ID, content);
                return document;
            });
        }

        public bool RemoveCentralPrintObjects(CentralPrintItem[] centralPrintObjects)
        {
            return PrintingDataAccess.InTransaction(data =>
            {
                Array.ForEach(centralPrintObjects, item => data.DeleteCentralPrintItem(item.ID));
                return true;
            });
        }

        /// <summary>
        /// The stored content of each document, in the order given.
        /// </summary>
        public CentralPrintItemContent[] GetContentsForCentralPrintDocuments(CentralPrintItem[] documents)
        {
            using (DbContext db = new DbContext())
            {
                PrintingDataAccess data = new PrintingDataAccess(db);
                return Array.ConvertAll(documents, d => new CentralPrintItemContent { Content = data.GetCentralPrintContent(d.ID) });
            }
        }

        public PrintSettingsItem GetDefaultPrintSettings(string documentType, string documentVersion)
        {
            using (DbContext db = new DbContext())
                return new PrintingDataAccess(db).GetDefaultPrintSettings(OrganisationId, documentType, documentVersion);
        }

        public PrintSettingsItem SaveDefaultPrintSettings(PrintSettingsItem printSettings)
        {
            printSettings.OrganisationID = OrganisationId;
            using (DbContext db = new DbContext())
                new PrintingDataAccess(db).SaveDefaultPrintSettings(printSettings);
            return printSettings;
        }

        private static long OrganisationId
        {
            get { return World.Instance.CurrentUser.Organisation.ID; }
        }

        public void Dispose()
        {
        }
    }
}

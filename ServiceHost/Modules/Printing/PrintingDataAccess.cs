using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using Dorrezo.Common.Data;
using DataReaderHelper = Dorrezo.Evlerio.Dal.DataReaderHelper;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.ServerModule.Printing
{
    /// <summary>
    /// Reads and writes the printer and form profiles of a workstation (PRT_* procedures) and the
    /// central print list with its documents (CP_* procedures). No part holds a data layer for
    /// printing; this one is written in the form of 103's data-access classes.
    /// </summary>
    public class PrintingDataAccess
    {
        private readonly DbContext _Context;

        public PrintingDataAccess(DbContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            _Context = context;
        }

        #region Printer and form profiles
        /// <summary>
        /// The printer and form profiles of the cost center, one ProfileData a workstation; with
        /// a client name only that workstation's (empty profiles when it has none), else all.
        /// </summary>
        public List<ProfileData> GetProfileData(long costCenterId, string clientName)
        {
            Dictionary<long, PrinterProfile> printers = new Dictionary<long, PrinterProfile>();
            SortedDictionary<string, ProfileData> clients = new SortedDictionary<string, ProfileData>(StringComparer.OrdinalIgnoreCase);
            if (clientName != null)
                Client(clients, costCenterId, clientName);
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PRT_GetPrinterProfiles"))
            {
                cmd.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("ClientName", DbType.String, clientName);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        DataReaderHelper r = new DataReaderHelper(reader);
                        PrinterProfile p = new PrinterProfile
                        {
                            ID = r.GetInt64("ID"), CostCenterId = costCenterId, ClientName = r.GetString("ClientName"),
                            PrinterProfileName = r.GetString("PrinterProfileName", (string) null),
                            PrinterName = r.GetString("PrinterName", (string) null), PaperBin = r.GetString("PaperBin", (string) null),
                            PaperBinNumber = r.GetInt16("PaperBinNumber"), LeftMargin = r.GetInt32("LeftMargin"),
                            TopMargin = r.GetInt32("TopMargin"), LeftFormularMargin = r.GetInt32("LeftFormularMargin"),
                            TopFormularMargin = r.GetInt32("TopFormularMargin"),
                            StandardPrinter = (StandardPrinterType) r.GetInt32("StandardPrinter"),
                            PrinterType = (PrinterType) r.GetInt32("PrinterType"), PageSize = (PageSize) r.GetInt32("PageSize"),
                            Orientation = (Orientation) r.GetInt32("Orientation"), Deactivated = r.GetBoolean("Deactivated")
                        };
                        printers[p.ID] = p;
                        Add(Client(clients, costCenterId, p.ClientName), p);
                    }
                }
            }
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PRT_GetFormProfiles"))
            {
                cmd.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("ClientName", DbType.String, clientName);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        DataReaderHelper r = new DataReaderHelper(reader);
                        PrinterProfile printer;
                        printers.TryGetValue(r.GetInt64("PrinterProfileId", 0L), out printer);
                        FormProfile f = new FormProfile
                        {
                            ID = r.GetInt64("ID"), ClientName = r.GetString("ClientName"), PrinterProfile = printer,
                            FormUniqueName = r.GetString("FormUniqueName"), FormValidFrom = r.GetDateTime("FormValidFrom"),
                            FormularDisplayName = r.GetString("FormularDisplayName", (string) null),
                            Landscape = r.GetBoolean("Landscape"), Copies = r.GetInt32("Copies"),
                            LeftMargin = r.GetInt32("LeftMargin"), TopMargin = r.GetInt32("TopMargin"),
                            IsStandardFormProfile = r.GetBoolean("IsStandardFormProfile"), PrintStamp = r.GetBoolean("PrintStamp"),
                            PrintBackground = r.GetBoolean("PrintBackground"),
                            PrintWithoutPracticeDocument = r.GetBoolean("PrintWithoutPracticeDocument"),
                            PrintAsBlankoFormular = r.GetBoolean("PrintAsBlankoFormular")
                        };
                        Add(Client(clients, costCenterId, f.ClientName), f);
                    }
                }
            }
            return new List<ProfileData>(clients.Values);
        }

        private static ProfileData Client(SortedDictionary<string, ProfileData> clients, long costCenterId, string clientName)
        {
            ProfileData data;
            if (!clients.TryGetValue(clientName, out data))
            {
                data = new ProfileData { CostCenterId = costCenterId, ClientName = clientName,
                    PrinterProfiles = new PrinterProfile[0], FormProfiles = new FormProfile[0] };
                clients.Add(clientName, data);
            }
            return data;
        }

        private static void Add(ProfileData data, PrinterProfile profile)
        {
            List<PrinterProfile> profiles = new List<PrinterProfile>(data.PrinterProfiles) { profile };
            data.PrinterProfiles = profiles.ToArray();
        }

        private static void Add(ProfileData data, FormProfile profile)
        {
            List<FormProfile> profiles = new List<FormProfile>(data.FormProfiles) { profile };
            data.FormProfiles = profiles.ToArray();
        }

        /// <summary>
        /// Inserts (ID 0 or less) or updates the printer profile under the cost center; its id.
        /// </summary>
        public long SavePrinterProfile(long costCenterId, PrinterProfile p)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PRT_SavePrinterProfile"))
            {
                cmd.AddInParameter("ID", DbType.Int64, p.ID);
                cmd.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("ClientName", DbType.String, p.ClientName);
                cmd.AddInParameter("PrinterProfileName", DbType.String, p.PrinterProfileName);
                cmd.AddInParameter("PrinterName", DbType.String, p.PrinterName);
                cmd.AddInParameter("PaperBin", DbType.String, p.PaperBin);
                cmd.AddInParameter("PaperBinNumber", DbType.Int16, p.PaperBinNumber);
                cmd.AddInParameter("LeftMargin", DbType.Int32, p.LeftMargin);
                cmd.AddInParameter("TopMargin", DbType.Int32, p.TopMargin);
                cmd.AddInParameter("LeftFormularMargin", DbType.Int32, p.LeftFormularMargin);
                cmd.AddInParameter("TopFormularMargin", DbType.Int32, p.TopFormularMargin);
                cmd.AddInParameter("StandardPrinter", DbType.Int32, (int) p.StandardPrinter);
                cmd.AddInParameter("PrinterType", DbType.Int32, (int) p.PrinterType);
                cmd.AddInParameter("PageSize", DbType.Int32, (int) p.PageSize);
                cmd.AddInParameter("Orientation", DbType.Int32, (int) p.Orientation);
                cmd.AddInParameter("Deactivated", DbType.Boolean, p.Deactivated);
                return Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        /// <summary>
        /// Inserts (ID 0 or less) or updates the form profile under the cost center; its id.
        /// </summary>
        public long SaveFormProfile(long costCenterId, FormProfile f)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PRT_SaveFormProfile"))
            {
                cmd.AddInParameter("ID", DbType.Int64, f.ID);
                cmd.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("ClientName", DbType.String, f.ClientName);
                cmd.AddInParameter("PrinterProfileId", DbType.Int64, f.PrinterProfile != null ? (object) f.PrinterProfile.ID : null);
                cmd.AddInParameter("FormUniqueName", DbType.String, f.FormUniqueName);
                cmd.AddInParameter("FormValidFrom", DbType.DateTime, f.FormValidFrom);
                cmd.AddInParameter("FormularDisplayName", DbType.String, f.FormularDisplayName);
                cmd.AddInParameter("Landscape", DbType.Boolean, f.Landscape);
                cmd.AddInParameter("Copies", DbType.Int32, f.Copies);
                cmd.AddInParameter("LeftMargin", DbType.Int32, f.LeftMargin);
                cmd.AddInParameter("TopMargin", DbType.Int32, f.TopMargin);
                cmd.AddInParameter("IsStandardFormProfile", DbType.Boolean, f.IsStandardFormProfile);
                cmd.AddInParameter("PrintStamp", DbType.Boolean, f.PrintStamp);
                cmd.AddInParameter("PrintBackground", DbType.Boolean, f.PrintBackground);
                cmd.AddInParameter("PrintWithoutPracticeDocument", DbType.Boolean, f.PrintWithoutPracticeDocument);
                cmd.AddInParameter("PrintAsBlankoFormular", DbType.Boolean, f.PrintAsBlankoFormular);
                return Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        public void DeletePrinterProfile(long id)
        {
            Execute("PRT_DeletePrinterProfile", id);
        }

        public void DeleteFormProfile(long id)
        {
            Execute("PRT_DeleteFormProfile", id);
        }

        /// <summary>
        /// Moves the form profiles of a form from its old valid-from date to the new one; true
        /// when one was moved.
        /// </summary>
        public bool UpdateFormValidFrom(string formName, DateTime validFromOrg, DateTime validFromNew)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PRT_UpdateFormValidFrom"))
            {
                cmd.AddInParameter("FormName", DbType.String, formName);
                cmd.AddInParameter("ValidFromOrg", DbType.DateTime, validFromOrg);
                cmd.AddInParameter("ValidFromNew", DbType.DateTime, validFromNew);
                return Convert.ToInt64(_Context.ExecuteScalar(cmd)) > 0;
            }
        }
        #endregion

        #region Central print
        /// <summary>
        /// The central print list of the organisation, or of the patient where one is given.
        /// </summary>
        public List<CentralPrintItem> GetCentralPrintItems(long? organisationId, long? patientId)
        {
            List<CentralPrintItem> items = new List<CentralPrintItem>();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("CP_GetCentralPrintItems"))
            {
                cmd.AddInParameter("OrganisationId", DbType.Int64, organisationId);
                cmd.AddInParameter("PatientId", DbType.Int64, patientId);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        DataReaderHelper r = new DataReaderHelper(reader);
                        CentralPrintItem item = new CentralPrintItem(r.GetString("ServiceGUID", (string) null), r.GetInt64("DocumentID"), r.GetString("DocumentName", (string) null))
                        {
                            ID = r.GetInt64("ID"), CentralPrintState = (CentralPrintStatus) r.GetInt32("CentralPrintState"),
                            DocumentType = r.GetString("DocumentType", (string) null),
                            DocumentTypeCaption = r.GetString("DocumentTypeCaption", (string) null),
                            DocumentVersion = r.GetString("DocumentVersion", (string) null),
                            PatientID = r.GetInt64("PatientID"), ScheinId = r.GetInt64("ScheinId"),
                            CareProviderID = r.GetInt64("CareProviderID"), CostCenterID = r.GetInt64("CostCenterID"),
                            UserID = r.GetInt64("UserID"), OptionalKey = r.GetString("OptionalKey", (string) null),
                            SuccessfulPrinted = r.GetBoolean("SuccessfulPrinted"), SaveAndCentralPrint = r.GetBoolean("SaveAndCentralPrint")
                        };
                        string properties = r.GetString("PrintProperties", (string) null);
                        if (properties != null)
                            item.PrintProperties = ContainerTools.DeserializeObjectFromXml<CentralPrintProperties>(properties);
                        string row = r.GetString("RowItem", (string) null);
                        if (row != null)
                            item.RowItem = ContainerTools.DeserializeObjectFromXml<List<CentralPrintItem.ColumnName2Item>>(row);
                        // The row values 099's CentralPrintControl shows, filters and sorts by
                        // its column names: the state by name, the order date as "date|time".
                        CentralPrintProperties p = item.PrintProperties ?? new CentralPrintProperties();
                        item.AddItem("StatePrinted", item.CentralPrintState.ToString());
                        item.AddItem("DateOfOrder", p.DateOfOrder.ToString("dd.MM.yyyy|HH:mm", CultureInfo.InvariantCulture));
                        item.AddItem("Comment", p.Comment);
                        item.AddItem("Copies", p.Copies.ToString(CultureInfo.InvariantCulture));
                        item.AddItem("NumberOfPages", p.NumberOfPages.ToString(CultureInfo.InvariantCulture));
                        item.AddItem("DocumentName", item.DocumentName);
                        item.AddItem("DocumentTypeCaption", item.DocumentTypeCaption);
                        foreach (string name in new[] { "PatientName", "PatientFirstName", "CostCenterName", "CareProviderName", "UserName" })
                            item.AddItem(name, r.GetString(name, (string) null));
                        items.Add(item);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Inserts (ID 0 or less) or updates the item under the organisation; its id.
        /// </summary>
        public long SaveCentralPrintItem(long organisationId, CentralPrintItem item)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("CP_SaveCentralPrintItem"))
            {
                cmd.AddInParameter("ID", DbType.Int64, item.ID);
                cmd.AddInParameter("OrganisationId", DbType.Int64, organisationId);
                cmd.AddInParameter("CentralPrintState", DbType.Int32, (int) item.CentralPrintState);
                cmd.AddInParameter("ServiceGUID", DbType.String, item.ServiceGUID);
                cmd.AddInParameter("DocumentID", DbType.Int64, item.DocumentID);
                cmd.AddInParameter("DocumentType", DbType.String, item.DocumentType);
                cmd.AddInParameter("DocumentName", DbType.String, item.DocumentName);
                cmd.AddInParameter("DocumentTypeCaption", DbType.String, item.DocumentTypeCaption);
                cmd.AddInParameter("DocumentVersion", DbType.String, item.DocumentVersion);
                cmd.AddInParameter("PatientID", DbType.Int64, item.PatientID);
                cmd.AddInParameter("ScheinId", DbType.Int64, item.ScheinId);
                cmd.AddInParameter("CareProviderID", DbType.Int64, item.CareProviderID);
                cmd.AddInParameter("CostCenterID", DbType.Int64, item.CostCenterID);
                cmd.AddInParameter("UserID", DbType.Int64, item.UserID);
                cmd.AddInParameter("OptionalKey", DbType.String, item.OptionalKey);
                cmd.AddInParameter("SuccessfulPrinted", DbType.Boolean, item.SuccessfulPrinted);
                cmd.AddInParameter("SaveAndCentralPrint", DbType.Boolean, item.SaveAndCentralPrint);
                // An item queued without print options gets the defaults (one copy, ordered now),
                // which the list shows and edits.
                cmd.AddInParameter("PrintProperties", DbType.String, ContainerTools.SerializeObjectToXml(item.PrintProperties ?? new CentralPrintProperties()));
                cmd.AddInParameter("RowItem", DbType.String, item.RowItem == null ? null : ContainerTools.SerializeObjectToXml(item.RowItem));
                return Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        public void DeleteCentralPrintItem(long id)
        {
            Execute("CP_DeleteCentralPrintItem", id);
        }

        /// <summary>
        /// The stored document of the item; null when it has none.
        /// </summary>
        public byte[] GetCentralPrintContent(long id)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("CP_GetCentralPrintContent"))
            {
                cmd.AddInParameter("ID", DbType.Int64, id);
                return _Context.ExecuteScalar(cmd) as byte[];
            }
        }

        public void SaveCentralPrintContent(long id, byte[] content)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("CP_SaveCentralPrintContent"))
            {
                cmd.AddInParameter("ID", DbType.Int64, id);
                cmd.AddInParameter("Content", DbType.Binary, content);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// The organisation's default print settings of a document type and version (stored as
        /// the item's XML); null when none are saved.
        /// </summary>
        public PrintSettingsItem GetDefaultPrintSettings(long organisationId, string documentType, string documentVersion)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("CP_GetDefaultPrintSettings"))
            {
                cmd.AddInParameter("OrganisationId", DbType.Int64, organisationId);
                cmd.AddInParameter("DocumentType", DbType.String, documentType);
                cmd.AddInParameter("DocumentVersion", DbType.String, documentVersion);
                string settings = _Context.ExecuteScalar(cmd) as string;
                return settings == null ? null : ContainerTools.DeserializeObjectFromXml<PrintSettingsItem>(settings);
            }
        }

        public void SaveDefaultPrintSettings(PrintSettingsItem settings)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("CP_SaveDefaultPrintSettings"))
            {
                cmd.AddInParameter("OrganisationId", DbType.Int64, settings.OrganisationID);
                cmd.AddInParameter("DocumentType", DbType.String, settings.DocumentType);
                cmd.AddInParameter("DocumentVersion", DbType.String, settings.DocumentVersion);
                cmd.AddInParameter("Settings", DbType.String, ContainerTools.SerializeObjectToXml(settings));
                _Context.ExecuteNonQuery(cmd);
            }
        }
        #endregion

        /// <summary>
        /// Runs the job in one transaction; a failure rolls it back and reaches the client as a
        /// SoapException.
        /// </summary>
        internal static T InTransaction<T>(Func<PrintingDataAccess, T> job)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();
                    T result = job(new PrintingDataAccess(db));
                    db.Commit();
                    return result;
                }
                catch (Exception exc)
                {
                    db.Rollback();
                    throw new System.Web.Services.Protocols.SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }

        private void Execute(string procedure, long id)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(procedure))
            {
                cmd.AddInParameter("ID", DbType.Int64, id);
                _Context.ExecuteNonQuery(cmd);
            }
        }
    }
}

using System;
using System.Globalization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.DynForms;
using Dorrezo.Evlerio.Dal.DynForms;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Fxr.Foundation;
using DataContext = Dorrezo.Fxr.Foundation.DataContext;

namespace Dorrezo.Evlerio.ServerModule.FormRuntime
{
    /// <summary>
    /// The filled forms of the form runtime (050's FormEntityAgent through 010's proxy) over 103's
    /// DynFormsDataAccess: a form's values are a data row of its template (the stored version the
    /// parameters FormUniqueName and FormValidFrom name), referred to by a record: a patient record
    /// entry (registry Phr, 103 PhrRecordStrategy) or a plain reference record (DefaultRecordStrategy).
    /// A failure is answered as a failed response, which the agent turns into its exception.
    /// </summary>
    [WebService(Name = "FormEntityService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class FormEntityService : IFormEntityClient
    {
        /// <summary>
        /// Stores the values of the data context in the form's row (a new row for a new record) and
        /// the record with the text the parameters give for a saved or an updated form.
        /// </summary>
        [return: XmlElement("ResponseForPersist", IsNullable = true)]
        public PersistRecordResponse PersistRecord([XmlElement(IsNullable = true)] PersistRecordRequest RequestForPersist)
        {
            return Answer(new PersistRecordResponse(), response => ServiceCall.Run(db =>
            {
                OperationParameters parameters = RequestForPersist.Parameters ?? new OperationParameters();
                ReferenceRecordDto dto = RequestForPersist.Record;
                RegistryTypeDto registry = dto != null ? dto.RegistryType
                    : parameters.GetData("RegistryTypeId") == RegistryTypeDto.Phr.ToString() ? RegistryTypeDto.Phr : RegistryTypeDto.DefaultReferenceRecord;
                int formId = FindFormId(db, parameters.GetData("FormUniqueName"), parameters.GetData("FormValidFrom"));

                FormSet.FormDataDataTable table = new FormSet.FormDataDataTable();
                if (RequestForPersist.Data != null)
                    foreach (var item in RequestForPersist.Data)
                        table.AddFormDataRow(item.Key, item.Value, null);

                IReferenceRecordStrategy strategy = Strategy(db, registry);
                ReferenceRecord record;
                long? rowId = null;
                if (dto != null && dto.Id.HasValue && dto.Id.Value > 0)
                {
                    long detailId;
                    record = strategy.LoadRecord(dto.Id.Value, out detailId);
                    if (record == null)
                        throw new InvalidOperationException("No form record " + dto.Id.Value + ".");
                    rowId = detailId;
                    record.Text = parameters.GetData("FormUpdatedRecordText") ?? record.Text;
                }
                else
                {
                    DateTime created;
                    record = new ReferenceRecord
                    {
                        UserId = Long(parameters, "UserId"),
                        PatientId = Long(parameters, "PatientId"),
                        CostCenterId = Long(parameters, "CostCenterId"),
                        CareProviderId = Long(parameters, "CareProviderId"),
                        Text = parameters.GetData("FormSavedRecordText") ?? parameters.GetData("FormDisplayName"),
                        DateCreated = DateTime.TryParse(parameters.GetData("CreationDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out created) ? created : DateTime.Now,
                    };
                }
                if (record.UserId <= 0)
                    record.UserId = Long(parameters, "UserId");

                DynFormsDataAccess forms = new DynFormsDataAccess(db);
                long row = forms.StoreFormData(formId, rowId, table);
                // The row takes its form from each stored value only; a form without values names it here.
                using (DBCommandWrapper command = db.GetSqlStringCommandWrapper("UPDATE DynFormRow SET FormId = @FormId WHERE RowID = @RowID"))
                {
                    command.AddInParameter("@FormId", System.Data.DbType.Int32, formId);
                    command.AddInParameter("@RowID", System.Data.DbType.Int64, row);
                    db.ExecuteNonQuery(command);
                }
                FormSet.FormDefinitionRow template = forms.GetFormDefinition(formId)[0];
                AutoCompleteEntriesService.SaveEntries(db, template.Name, template.ValidFrom, template.FormDef, RequestForPersist.Data);
                record.Detail = new DynFormsRecordEntryDetail { IdDetail = row, FormId = formId, DisplayText = record.Text };
                long id = strategy.StoreRecord(record);
                response.Record = new ReferenceRecordDto { Id = record.Id ?? id, RegistryType = registry, DetailId = row, Created = record.DateCreated };
            }));
        }

        /// <summary>The values of a record's form with the template they were entered in, and the full record.</summary>
        [return: XmlElement("ResponseForLoadRecordByIdentity", IsNullable = true)]
        public LoadRecordByIdentityResponse LoadRecordByIdentity([XmlElement(IsNullable = true)] LoadRecordByIdentityRequest RequestForLoadRecordByIdentity)
        {
            return Answer(new LoadRecordByIdentityResponse(), response => ServiceCall.Run(db =>
            {
                ReferenceRecordDto dto = RequestForLoadRecordByIdentity.Identity;
                long detailId;
                ReferenceRecord record = Load(db, dto, out detailId);
                FormSet form = new DynFormsDataAccess(db).GetForm(detailId, true);
                if (form.FormDefinition.Rows.Count == 0)
                    throw new InvalidOperationException("No template for form record " + dto.Id + ".");
                DataContext data = new DataContext();
                foreach (FormSet.FormDataRow row in form.FormData)
                    data.SetData(row.Name, !row.IsTextValueNull() ? row.TextValue : row.IsBinaryValueNull() ? null : Convert.ToBase64String(row.BinaryValue));
                response.Data = data;
                response.Template = form.FormDefinition[0].FormDef;
                response.FullRecord = new ReferenceRecordDto { Id = dto.Id, RegistryType = dto.RegistryType, DetailId = detailId, Created = record.DateCreated };
            }));
        }

        /// <summary>Marks the record's form printed; its record takes the printed text where the parameters give one.</summary>
        [return: XmlElement("ResponseForMarkRecordPrinted", IsNullable = true)]
        public MarkRecordPrintedResponse MarkRecordPrinted([XmlElement(IsNullable = true)] MarkRecordPrintedRequest RequestForMarkRecordPrinted)
        {
            return Answer(new MarkRecordPrintedResponse(), response => ServiceCall.Run(db =>
            {
                ReferenceRecordDto dto = RequestForMarkRecordPrinted.Identity;
                long detailId;
                ReferenceRecord record = Load(db, dto, out detailId);
                DynFormsDataAccess forms = new DynFormsDataAccess(db);
                forms.UpdateFormDataMeta(detailId, true);
                string text = RequestForMarkRecordPrinted.Parameters == null ? null : RequestForMarkRecordPrinted.Parameters.GetData("FormPrintedRecordText");
                if (text != null)
                {
                    record.Text = text;
                    record.Detail = forms.GetFormDataMeta(detailId);
                    record.Detail.DisplayText = text;
                    Strategy(db, dto.RegistryType).StoreRecord(record);
                }
            }));
        }

        /// <summary>
        /// Deletes the record's form values and the record; a printed form only when forced
        /// (DynForm_DeleteRow refuses it otherwise).
        /// </summary>
        [return: XmlElement("ResponseForDelete", IsNullable = true)]
        public DeleteRecordResponse DeleteRecord([XmlElement(IsNullable = true)] DeleteRecordRequest RequestForDelete)
        {
            return Answer(new DeleteRecordResponse(), response => ServiceCall.Run(db =>
            {
                long detailId;
                Load(db, RequestForDelete.Record, out detailId);
                new DynFormsDataAccess(db).DeleteFormData(RequestForDelete.Record.Id.Value, detailId, RequestForDelete.Force);
            }));
        }

        public void Dispose()
        {
        }

        private static TResponse Answer<TResponse>(TResponse response, Action<TResponse> work) where TResponse : ServiceResponse
        {
            try
            {
                work(response);
                response.Succesful = true;
            }
            catch (SoapException exc)
            {
                response.Succesful = false;
                response.ErrorMessage = exc.Message;
            }
            return response;
        }

        private static ReferenceRecord Load(DbContext db, ReferenceRecordDto dto, out long detailId)
        {
            if (dto == null || !dto.Id.HasValue)
                throw new ArgumentException("No form record given.");
            ReferenceRecord record = Strategy(db, dto.RegistryType).LoadRecord(dto.Id.Value, out detailId);
            if (record == null || detailId <= 0)
                throw new InvalidOperationException("No form record " + dto.Id.Value + ".");
            return record;
        }

        private static IReferenceRecordStrategy Strategy(DbContext db, RegistryTypeDto registry)
        {
            return registry == RegistryTypeDto.Phr ? (IReferenceRecordStrategy)new PhrRecordStrategy(db) : new DefaultRecordStrategy(db);
        }

        /// <summary>The stored version of the form by its name and valid-from day (as the form runtime's parameters give them).</summary>
        internal static int FindFormId(DbContext db, string name, string validFrom)
        {
            DateTime day;
            if (string.IsNullOrEmpty(name) || !DateTime.TryParse(validFrom, CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
                throw new ArgumentException("The form's name and valid-from day are missing.");
            foreach (FormSet.FormDefinitionRow row in new DynFormsDataAccess(db).GetMetaForAllDefinitions(true))
            {
                if (row.Name == name && row.ValidFrom.Date == day.Date)
                    return row.ID;
            }
            throw new InvalidOperationException("No template " + name + " valid from " + day.ToShortDateString() + ".");
        }

        private static long Long(OperationParameters parameters, string key)
        {
            long value;
            return long.TryParse(parameters.GetData(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}

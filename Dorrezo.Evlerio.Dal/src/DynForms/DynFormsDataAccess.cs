using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Evlerio.Beo.DynForms;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;

namespace Dorrezo.Evlerio.Dal.DynForms
{
    /// <summary>
    /// Data accessor for DynForms data.
    /// </summary>
    public sealed class DynFormsDataAccess
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="context">The context
        /// </param>
        public DynFormsDataAccess(DbContext context)
        {
            Guard.ArgumentNotNull(context, "context");
            _Context = context;
        }

        #region Form definition methods

        /// <summary>
        /// Gets all form definitions (metadata).
        /// </summary>
        /// <param name="allowDifferentVersions">
        /// <para>True to allow different versions of a single form to be returned.</para>
        /// <para>Example: allow two versions of FormX, one version published in the UI and one version not published
        /// in the UI
        /// </para>
        /// </param>
        /// <returns>
        /// A collection of FormDefinition objects.
        /// </returns>
        public FormSet.FormDefinitionDataTable GetMetaForAllDefinitions(bool allowDifferentVersions)
        {
            // Loading all definitions requires an open transaction on the context; the check runs
            // first so no command is built without one.
            _Context.CheckRequiredTransaction();

            FormSet.FormDefinitionDataTable table = new FormSet.FormDefinitionDataTable();
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPGetAllForms))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamAllowDifferentVersions,
                    DbType.Boolean,
                    allowDifferentVersions);
                using (DbDataAdapter adapter = this._Context.GetAdapter(wrapper, null, null, null))
                {
                    // Fill appends rows to the new table, so when different versions are allowed a
                    // single form can appear more than once.
                    adapter.Fill(table);
                }
            }
            return table;
        }

        /// <summary>
        /// Gets a form's definition.
        /// </summary>
        /// <param name="id">The form's identifier.</param>
        /// <returns>Returns a table containing the form definition.</returns>
        public FormSet.FormDefinitionDataTable GetFormDefinition(int id)
        {
            FormSet.FormDefinitionDataTable table = new FormSet.FormDefinitionDataTable();
            // This goes through the int overload, which calls the designer procedure; it is not
            // the long overload that looks a template up by data row.
            this.FillFormDefinition(id, table);

            return table;
        }

        /// <summary>
        /// Fills the data table with the requested form definitions.
        /// </summary>
        /// <param name="id">The form's identifier.</param>
        /// <param name="table">Table to insert row data into</param>
        public void FillFormDefinition(int id, FormSet.FormDefinitionDataTable table)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(table, "table");

            this._Context.CheckRequiredTransaction();
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPGetFormForDesigner))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamFormId, DbType.Int32, id);
                using (DbDataAdapter adapter = this._Context.GetAdapter(wrapper, null, null, null))
                {
                    // The caller's table is filled in place, so any rows already in it stay and
                    // the new rows are added after them.
                    adapter.Fill(table);
                }
            }
        }

        /// <summary>
        /// Deletes a single, requested form definition.
        /// </summary>
        /// <param name="name">Name of the form.</param>
        /// <param name="validFrom">Start date of the form.</param>
        public void DeleteFormDefinition(string name, DateTime validFrom)
        {
            // Empty or null names are rejected, so the delete procedure always receives a name to
            // match.
            Guard.ArgumentNotNullOrEmptyString(name, "name");

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPDeleteForm))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamFormName, DbType.String, name);
                // A form is identified by its name together with its valid-from date, so this call
                // removes only the version that starts on that date.
                wrapper.AddInParameter(DynFormsConstants.ParamValidFrom, DbType.DateTime, validFrom);
                this._Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Gets a form's newest version by name.
        /// </summary>
        /// <param name="name">The form's name.</param>
        /// <returns>Returns a table containing the form definition.</returns>
        public FormSet.FormDefinitionDataTable GetFormDefinition(string name)
        {
            FormSet.FormDefinitionDataTable table = new FormSet.FormDefinitionDataTable();
            this.FillFormDefinition(name, table);

            return table;
        }

        /// <summary>
        /// Fills the data table with the requested form definitions.
        /// </summary>
        /// <param name="name">Name of the form</param>
        /// <param name="table">Table to insert row data into</param>
        public void FillFormDefinition(string name, FormSet.FormDefinitionDataTable table)
        {
            // The name is checked before the transaction check runs, so argument errors are
            // reported even when no transaction is open.
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            Guard.ArgumentNotNull(table, "table");

            this._Context.CheckRequiredTransaction();

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPGetNewestForm))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamFormName, DbType.String, name);
                using (DbDataAdapter adapter = this._Context.GetAdapter(wrapper, null, null, null))
                {
                    adapter.Fill(table);
                }
            }
        }

        #endregion

        #region Form data methods

        /// <summary>
        /// Gets a form, containing both definitions and data.
        /// </summary>
        /// <param name="phrRecordId">The form's identifier.</param>
        /// <returns>Returns a fully equipped FormSet object.</returns>
        public FormSet GetForm(long phrRecordId)
        {
            return GetForm(phrRecordId, true);
        }

        /// <summary>
        /// Gets a form, containing both definitions and data.
        /// </summary>
        /// <param name="phrRecordId">The form's identifier.</param>
        /// <param name="includeTemplate">
        /// <para>Indicates whether or not to include the form definition.</para>
        /// <para>Convenience method to avoid round trips.</para>
        /// </param>
        /// <returns>Returns a FormSet.</returns>
        public FormSet GetForm(long phrRecordId, bool includeTemplate)
        {
            // Both fills below run inside the one transaction that is checked here.
            this._Context.CheckRequiredTransaction();

            FormSet set = new FormSet();
            this.FillFormData(phrRecordId, set.FormData);
            if (includeTemplate)
            {
                // With a long id this calls the template-by-row overload, so the definition is
                // looked up through the data row and not through a form id.
                this.FillFormDefinition(phrRecordId, set.FormDefinition);
            }

            return set;
        }

        /// <summary>
        /// Fills a row in the DataTable with data.
        /// </summary>
        /// <param name="phrRecordId">Identifier of the row</param>
        /// <param name="table">Table to fill</param>
        public void FillFormData(long phrRecordId, FormSet.FormDataDataTable table)
        {
            Guard.ArgumentNotNull(table, "table");

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
            DynFormsConstants.SPGetRow))
            {
                // The row id is sent as Int64, matching the long value.
                wrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, phrRecordId);
                using (DbDataAdapter adapter = this._Context.GetAdapter(wrapper, null, null, null))
                {
                    adapter.Fill(table);
                }
            }
        }

        /// <summary>
        /// Fills a row in the DataTable with a form's containing definition.
        /// </summary>
        /// <param name="phrRecordId">Identifier of the row that holds the template</param>
        /// <param name="table">Table to fill</param>
        public void FillFormDefinition(long phrRecordId, FormSet.FormDefinitionDataTable table)
        {
            Guard.ArgumentNotNull(table, "table");

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPGetTemplateByRowId))
            {
                // This passes the row id as Int64 as well, the same as when the data is
                // loaded.
                wrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, phrRecordId);
                using (DbDataAdapter adapter = this._Context.GetAdapter(wrapper, null, null, null))
                {
                    adapter.Fill(table);
                }
            }
        }

        /// <summary>
        /// Stores a form's data.
        /// </summary>
        /// <param name="formId">The form id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="table">The table containing data to store.</param>
        /// <returns>
        /// The row that the data has been inserted into.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
        public long StoreFormData(int formId, long? recordId, FormSet.FormDataDataTable table)
        {
            Guard.ArgumentNotNull(table, "table");

            this._Context.CheckRequiredTransaction();
            using (DBCommandWrapper deleteWrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPDeleteAndPrepareRow))
            {
                // With no record id the procedure is called without a row id and returns a freshly
                // prepared row; with an id it clears that row and returns its id.
                if (recordId.HasValue)
                    deleteWrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, recordId.Value);
                object result = this._Context.ExecuteScalar(deleteWrapper);
                // Every field insert below uses this returned row id, so it must be fetched before
                // the loop starts.
                long rowId = Convert.ToInt64(result, CultureInfo.InvariantCulture);

                foreach (FormSet.FormDataRow row in table)
                {
                    DBCommandWrapper wrapper = null;
                    try
                    {
                        // Text takes priority over binary data. A row with a non-empty text value
                        // is stored as text even if it also carries binary data.
                        if (!row.IsNull(table.TextValueColumn) && row.TextValue != null
                            && !string.IsNullOrEmpty(row.TextValue))
                        {
                            wrapper = this._Context.GetStoredProcCommandWrapper(DynFormsConstants.SPInsertData);
                            wrapper.AddInParameter(DynFormsConstants.ParamValue, DbType.String, row.TextValue);
                        }
                        else if (!row.IsNull(table.BinaryValueColumn) && row.BinaryValue != null)
                        {
                            wrapper = this._Context.GetStoredProcCommandWrapper(
                                DynFormsConstants.SPInsertBinaryData);
                            wrapper.AddInParameter(DynFormsConstants.ParamBinaryValue,
                                DbType.Binary,
                                row.BinaryValue);
                        }
                        else
                        {
                            // Rows with no text and no binary value are skipped, so empty fields
                            // leave nothing in the row after it has been cleared.
                            continue;
                        }

                        wrapper.AddInParameter(DynFormsConstants.ParamFormId, DbType.Int32, formId);
                        wrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, rowId);
                        wrapper.AddInParameter(DynFormsConstants.ParamFieldName, DbType.String, row.Name);
                        this._Context.ExecuteNonQuery(wrapper);
                    }
                    finally
                    {
                        // A new wrapper is built for each field and disposed here, including when
                        // the loop skips a row with continue or an insert throws.
                        if (wrapper != null)
                            wrapper.Dispose();
                    }
                }
                return rowId;
            }
        }

        /// <summary>
        /// Deletes form data. All columns related to the given id are removed.
        /// </summary>
        /// <param name="phrId">The id of the patient entry referencing the data.</param>
        /// <param name="rowId">The id of all columns to delete.</param>
        /// <param name="forceDelete">
        /// <para>True to delete the data even if the printed flag is set.</para>
        /// </param>
        public void DeleteFormData(long phrId, long rowId, bool forceDelete)
        {
            this._Context.CheckRequiredTransaction();
            DBCommandWrapper deleteWrapper = null;
            try
            {
                deleteWrapper = this._Context.GetStoredProcCommandWrapper(
                    DynFormsConstants.SPDeleteRow);
                deleteWrapper.AddInParameter(DynFormsConstants.ParamPhrId, DbType.Int64, phrId);
                deleteWrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, rowId);
                // The force flag lets the data be deleted even when the printed flag is set, as
                // the parameter description says.
                deleteWrapper.AddInParameter(DynFormsConstants.ParamForce, DbType.Boolean, forceDelete);
                this._Context.ExecuteNonQuery(deleteWrapper);
            }
            finally
            {
                if (deleteWrapper != null)
                    deleteWrapper.Dispose();
            }
        }

        /// <summary>
        /// Gets the meta information of form data.
        /// </summary>
        /// <param name="rowId">Id of the row containing stored meta data.</param>
        /// <returns>An object with values that is filled from the database.</returns>
        public DynFormsRecordEntryDetail GetFormDataMeta(long rowId)
        {
            DBCommandWrapper wrapper = null;
            try
            {
                wrapper = this._Context.GetStoredProcCommandWrapper(
                    DynFormsConstants.SPGetRowMeta);
                wrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, rowId);
                using (IDataReader reader = this._Context.ExecuteReader(wrapper))
                {
                    // The result of Read is not checked, so when the procedure returns no row the
                    // getters below run against a reader that has no current row.
                    reader.Read();
                    DataReaderHelper hlp = new DataReaderHelper(reader);
                    DynFormsRecordEntryDetail detail = new DynFormsRecordEntryDetail();
                    // The detail id is taken from the argument, not from the result set.
                    detail.IdDetail = rowId;
                    detail.Printed = hlp.GetBoolean(DynFormsConstants.ResultPrinted, 0);
                    detail.FormId = hlp.GetInt32(DynFormsConstants.ResultFormId);
                    return detail;
                }
            }
            finally
            {
                if (wrapper!=null)
                    wrapper.Dispose();
            }
        }

        /// <summary>
        /// Updates meta information.
        /// </summary>
        /// <param name="detail">Values which should be updated.</param>
        public void UpdateFormDataMeta(DynFormsRecordEntryDetail detail)
        {
            Guard.ArgumentNotNull(detail, "detail");

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPUpdateRowMeta))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, detail.IdDetail);
                wrapper.AddInParameter(DynFormsConstants.ParamPrinted, DbType.Boolean, detail.Printed);
                this._Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates meta information.
        /// </summary>
        /// <param name="rowId">Id of the row containing the data.</param>
        /// <param name="printed">Printed flag</param>
        public void UpdateFormDataMeta(long rowId, bool printed)
        {
            // Row ids of zero or below are ignored without any error or database call.
            if (rowId > 0)
            {
                using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                        DynFormsConstants.SPUpdateRowMeta))
                {
                    wrapper.AddInParameter(DynFormsConstants.ParamRowId, DbType.Int64, rowId);
                    wrapper.AddInParameter(DynFormsConstants.ParamPrinted, DbType.Boolean, printed);
                    this._Context.ExecuteNonQuery(wrapper);
                }
            }
        }

        /// <summary>
        /// Gets a <see cref="IFormDataAccessor"/> instance that encapuslates the
        /// data for the record with the given parameters
        /// </summary>
        /// <param name="referenceRecordId">Id of record to load</param>
        /// <param name="recordContext">The context of the record to load</param>
        /// <returns>An instance of <see cref="IFormDataAccessor"/></returns>
        public IFormDataAccessor GetFormData(long referenceRecordId, Context recordContext)
        {
            IReferenceRecordStrategy strategy = null;
            // Only the Phr context loads the record through the patient health record; every other
            // context falls back to the default strategy.
            if (recordContext == Context.Phr)
                strategy = new PhrRecordStrategy(this._Context);
            else
                strategy = new DefaultRecordStrategy(this._Context);

            // Load the reference record
            long detailId;
            // If the record is not found the default strategy sets detailId to -1, and the form is
            // then requested for row -1.
            ReferenceRecord record = strategy.LoadRecord(referenceRecordId, out detailId);

            // Load the form related to this record
            Dorrezo.FormDesigner.FormElements.FormSet formSet = this.GetForm(detailId);

            // Return an accessor around it
            return new FormSetAdapter(formSet);
        }
        #endregion

        #region members
        private readonly DbContext _Context;
        #endregion
    }
}

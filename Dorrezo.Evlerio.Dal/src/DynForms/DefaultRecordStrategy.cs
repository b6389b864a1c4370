using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.DynForms;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Dal.Phr;

namespace Dorrezo.Evlerio.Dal.DynForms
{
    /// <summary>
    /// A DAL Default implementation of <see cref="IReferenceRecordStrategy"/>. This assumes that all data
    /// is available in the reference record being loaded, without needing to collect information from other sources
    /// </summary>
    public class DefaultRecordStrategy : IReferenceRecordStrategy
    {
        /// <summary>
        /// Initializes an instance of <see cref="DefaultRecordStrategy"/>
        /// </summary>
        /// <param name="context">A <see cref="DbContext"/> instance to use</param>
        public DefaultRecordStrategy(DbContext context)
        {
            Guard.ArgumentNotNull(context, "context");

            this._Context = context;
        }

        #region IReferenceRecordStrategy Members

        /// <summary>
        /// Loads a <see cref="ReferenceRecord"/>
        /// </summary>
        /// <param name="id">The identitifer of the reference record</param>
        /// <param name="detailId"><para>When this method returns, contains the id of the record that refers to <paramref name="id"/>.</para>
        /// <para>This parameter is passed uninitialized</para></param>
        /// <returns>
        /// A <see cref="ReferenceRecord"/> or <value>null</value> if not found
        /// </returns>
        public ReferenceRecord LoadRecord(long id, out long detailId)
        {
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPLoadDefaultReferenceRecord))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamId, DbType.Int64, id);
                using (IDataReader reader = this._Context.ExecuteReader(wrapper))
                {
                    if (reader.Read())
                    {
                        DataReaderHelper hlp = new DataReaderHelper(reader);
                        ReferenceRecord record = new ReferenceRecord();
                        // The record id is taken from the argument rather than from the result
                        // set, so the returned record always carries the id that was asked for.
                        record.UserId = hlp.GetInt64(DynFormsConstants.ResultUserId);
                        record.Id = id;
                        record.Text = hlp.GetString(DynFormsConstants.ResultText, 0);
                        // The detail id comes from the RecordId column and is the value used
                        // afterwards to load the filled-in form data, not the reference record's
                        // own id.
                        detailId = hlp.GetInt64(DynFormsConstants.ResultRecordId);
                        record.DateCreated = hlp.GetDateTime(DynFormsConstants.ResultDateCreated, 0);
                        // Records loaded here are always marked with the default context, which
                        // keeps them apart from those that belong to a patient's health record.
                        record.Context = Context.Default;
                        return record;
                    }
                }
            }
            // Reached when the procedure returns no row, so callers get -1 as the detail id
            // together with a null record and must check for null before using the id.
            detailId = -1;
            return null;
        }

        /// <summary>
        /// Stores a reference record
        /// </summary>
        /// <param name="record">The record to store</param>
        /// <remarks>If an error occurs while storing the record, the error should be handled by the underlying
        /// data access code</remarks>
        /// <returns>The unique id of the stored record</returns>
        public long StoreRecord(ReferenceRecord record)
        {
            Guard.ArgumentNotNull(record, "record");

            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper(
                DynFormsConstants.SPStoreDefaultReferenceRecord))
            {
                wrapper.AddInParameter(DynFormsConstants.ParamUserId, DbType.Int64, record.UserId);
                wrapper.AddInParameter(DynFormsConstants.ParamText, DbType.String, record.Text);
                // This reads Detail without checking it for null, so a record passed in must
                // already have its detail set.
                wrapper.AddInParameter(DynFormsConstants.ParamReferenceId, DbType.Int64, record.Detail.IdDetail);
                // The id parameter is left out for a new record, so the procedure gets no id and
                // is expected to insert; with an id it works on that record.
                if (record.Id.HasValue)
                    wrapper.AddInParameter(DynFormsConstants.ParamId, DbType.Int64, record.Id.Value);

                // Convert.ToInt64 throws if the scalar comes back null or DBNull, so the procedure
                // has to return the stored id.
                object result = this._Context.ExecuteScalar(wrapper);
                return Convert.ToInt64(result, CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region members
        private readonly DbContext _Context;
        #endregion
    }
}

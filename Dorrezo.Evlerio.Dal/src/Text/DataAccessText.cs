#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Common.Data;

#endregion

namespace Dorrezo.Evlerio.Dal.Text
{
    /// <summary>
    ///   This is the Arago DataAccess Layer (DAL) object.
    ///   Encapsulates all data access for Text
    /// </summary>
    public class DataAccessText
    {
        /// <summary>
        /// Shared context supplied by the caller; every method in this class runs its stored
        /// procedures through it and never opens or disposes a connection itself.
        /// </summary>
        private DbContext _Context;

        public DataAccessText(DbContext context)
        {
            _Context = context;

        }

        /// <summary>
        ///   Converts a Text Category Result Set into Text Category Object.
        /// </summary>
        /// <param name = "data">Result Set holding the data for a Text Category.</param>
        /// <returns>A Text Category object.</returns>
        private TextCategory GetTextCategoryData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            TextCategory _returnCategory = new TextCategory();

            DataReaderHelper _dr = new DataReaderHelper(data);

            _returnCategory.TextCategoryId = _dr.GetInt64Safe("TextCategoryId", 0);
            _returnCategory.CostCenterId = _dr.GetInt64("CostCenterID");
            _returnCategory.TextType = (TextType)_dr.GetInt64Safe("TextTypeId", 0);
            _returnCategory.Description = _dr.GetStringSafe("Description", 0);
            _returnCategory.Created = _dr.GetDateTimeSafe("Created", 0);
            _returnCategory.Updated = _dr.GetDateTimeSafe("Updated", false);
            _returnCategory.Deleted = _dr.GetBooleanSafe("Deleted", 0);
            _returnCategory.CostCenterName = _dr.GetString("CCName", 0);
            _returnCategory.Used = _dr.GetBooleanSafe("Used", 0);
            return _returnCategory;
        }

        /// <summary>
        ///   Converts textCategory Result Set into list of textCategory objects.
        /// </summary>
        /// <param name = "data">Result Set holding data.</param>
        /// <returns>A List of textssss Objects.</returns>
        private List<TextCategory> GetTextCategoryList(IDataReader data)
        {
            List<TextCategory> _returnList = new List<TextCategory>();

            while (data.Read())
            {
                TextCategory _returnCategory = GetTextCategoryData(data);
                _returnList.Add(_returnCategory);
            }

            return _returnList;
        }

        /// <summary>
        ///   Adds the values of a textCategory as parameters to the command wrapper.
        /// </summary>
        /// <param name = "tc">The textCategory to be written.</param>
        /// <param name = "wrapper">The command wrapper receiving the parameters.</param>
        private void SetTextCategory(TextCategory tc, DBCommandWrapper wrapper)
        {
            // The ID parameter is added only for existing records, so a zero id leaves the
            // procedure to insert a new row.
            if (tc.TextCategoryId > 0) wrapper.AddInParameter("ID", DbType.Int64, tc.TextCategoryId);
            // CostCenterId is passed as a string here, although the other setters send it as
            // Int64.
            wrapper.AddInParameter("CostCenterId", DbType.String, tc.CostCenterId);
            wrapper.AddInParameter("TextTypeId", DbType.Int64, tc.TextType);
            wrapper.AddInParameter("Description", DbType.String, tc.Description);
            wrapper.AddInParameter("Deleted", DbType.Boolean, tc.Deleted);
        }

        /// <summary>
        ///   Converts a Text Data Result Set into Text Data Object.
        /// </summary>
        /// <param name = "data">Result Set holding the data for a Text Data.</param>
        /// <returns>A Text Data object.</returns>
        private TextData GetTextDataData(IDataReader data, bool WithData)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper _dr = new DataReaderHelper(data);
            TextData _returnData = new TextData();

            _returnData.TextDataId = _dr.GetInt64Safe("TextDataId", 0);
            _returnData.CostCenterId = _dr.GetInt64Safe("CostCenterId", 0);
            _returnData.TextType = (TextType)_dr.GetInt64Safe("TextTypeId", 0);
            _returnData.TextRegion = (TextRegion)_dr.GetInt64Safe("TextRegionId", 0);
            _returnData.Short = _dr.GetStringSafe("Short", 0);
            _returnData.Description = _dr.GetStringSafe("Description", 0);
            _returnData.Data = _dr.GetStringSafe("Data", 0);
            // The binary column is read only when the caller asks for it; list reads that pass
            // false leave DataBin as the new object's default.
            if(WithData)
            {
                if (!_dr.IsDBNull("DataBin", 0))
                {
                    // Calling GetBytes with a null buffer returns the total length of the field
                    // without copying anything, so the array can be sized exactly before the real
                    // read.
                    long _length = _dr.GetBytes("DataBin", 0, null, 0, 0);
                    byte[] _blob = new byte[_length];

                    if (_length > (long)0)
                    {
                        // A zero-length blob skips the copy but still yields an empty, non-null
                        // array, so a stored empty value reads back differently from a database
                        // NULL, which leaves DataBin untouched.
                        _dr.GetBytes("DataBin", 0, _blob, 0, (int)_length);
                    }

                    _returnData.DataBin = _blob;
                }
            }
            _returnData.Created = _dr.GetDateTimeSafe("Created", 0);
            _returnData.Updated = _dr.GetDateTimeSafe("Updated", false);
            _returnData.Deleted = _dr.GetBoolean("Deleted", 0);
            _returnData.CostCenterName = _dr.GetStringSafe("CCName", 0);

            // Get textCategory if we have any
            if (_dr.ColumnExists("TCDescription") && !_dr.IsDBNull("TCDescription", 0))
            {
                TextCategory tc = new TextCategory();
                tc.Description = _dr.GetStringSafe("TCDescription", 0);
                tc.TextCategoryId = _dr.GetInt64Safe("TextCategoryId", 0);
                tc.Created = _dr.GetDateTimeSafe("TCCreated", 0);
                tc.Updated = _dr.GetDateTimeSafe("TCUpdated", false);
                _returnData.TextCategory = tc;
            }

            return _returnData;
        }

        /// <summary>
        /// Method converts a Data Reference entry from an IDataReader to a Data Reference Object
        /// </summary>
        /// <param name="data">The IDataReader data entry</param>
        /// <returns>Data Reference Object build from the IDataReadeer</returns>
        private DataReference GetDataReference(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper _dr = new DataReaderHelper(data);
            DataReference _returnData = new DataReference();

            _returnData.Id = _dr.GetInt64Safe("Id",0);
            _returnData.ReferenceId = _dr.GetInt64Safe("ReferenceId",0);
            _returnData.ReferenceTyp = (DataReferenceType)_dr.GetInt32Safe("ReferenceType",0);

            return _returnData;
        }

        /// <summary>
        ///   Converts textData Result Set into list of textData objects.
        /// </summary>
        /// <param name = "data">Result Set holding data.</param>
        /// <returns>A List of textData Objects.</returns>
        private List<TextData> GetTextDataList(IDataReader data, bool withData)
        {
            List<TextData> _returnList = new List<TextData>();
            TextData _newData = null;

            while (data.Read())
            {
                _newData = GetTextDataData(data, withData);
                

                _returnList.Add(_newData);
            }
            // Check for references if list is not empty
            if (_returnList.Count>0 && data.NextResult())
            {
                while (data.Read())
                {
                    DataReference _tmpReference = GetDataReference(data);
                    // References are matched to their text by Id, which holds the owning
                    // TextDataId; rows whose owner is not in the list are dropped silently.
                    if (_tmpReference != null && _returnList.Exists(p => p.TextDataId.Equals(_tmpReference.Id)))
                    {
                        // Find runs once per reference after Exists, so matching costs two linear
                        // scans per row; for example 100 texts and 500 references is up to 100,000
                        // comparisons.
                        _newData = _returnList.Find(p => p.TextDataId.Equals(_tmpReference.Id));
                        _newData?.AddReference(_tmpReference);
                    }
                }
            }

            return _returnList;
        }

        /// <summary>
        ///   Adds the values of a textData as parameters to the command wrapper.
        /// </summary>
        /// <param name = "td">The textData to be written.</param>
        /// <param name = "wrapper">The command wrapper receiving the parameters.</param>
        private void SetTextData(TextData td, DBCommandWrapper wrapper)
        {
            if (td.TextDataId > 0) wrapper.AddInParameter("ID", DbType.Int64, td.TextDataId);
            wrapper.AddInParameter("CostCenterId", DbType.Int64, td.CostCenterId);
            wrapper.AddInParameter("TextTypeId", DbType.Int64, td.TextType);
            wrapper.AddInParameter("TextRegionId", DbType.Int64, td.TextRegion);
            // A missing or unsaved category (id 0 or below) is sent as database NULL rather than
            // 0.
            if (td.TextCategory != null && td.TextCategory.TextCategoryId > 0) wrapper.AddInParameter("TextCategoryId", DbType.Int64, td.TextCategory.TextCategoryId);
            else                                                              wrapper.AddInParameter("TextCategoryId", DbType.Int64, DBNull.Value);

            wrapper.AddInParameter("Short", DbType.String, td.Short);
            wrapper.AddInParameter("Description", DbType.String, td.Description);
            wrapper.AddInParameter("Data", DbType.String, td.Data);

            // An empty byte array is written as NULL, so on the next read it comes back without a
            // DataBin value.
            if (td.DataBin != null && td.DataBin.Length > 0) wrapper.AddInParameter("DataBin", DbType.Binary, td.DataBin);
            else                                             wrapper.AddInParameter("DataBin", DbType.Binary, DBNull.Value);
            wrapper.AddInParameter("Deleted", DbType.Boolean, td.Deleted);
        }

        /// <summary>
        ///   Converts a Patient Writing Result Set into Patient Writing Object.
        /// </summary>
        /// <param name = "data">Result Set holding the data for a Patient Writing.</param>
        /// <returns>A Patient Writing object.</returns>
        private PatientWriting GetPatientWritingData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper _dr = new DataReaderHelper(data);
            PatientWriting _returnData = new PatientWriting();

            _returnData.PatientWritingId = _dr.GetInt64Safe("PatientWritingId", 0);
            _returnData.CostCenterId = _dr.GetInt64Safe("CostCenterId", 0);
            _returnData.CareProviderId = _dr.GetInt64Safe("CareProviderId", 0);
            _returnData.PatientId = _dr.GetInt64Safe("PatientId", 0);
            _returnData.TextType = (TextType)_dr.GetInt64Safe("TextTypeId", 0);
            _returnData.Description = _dr.GetStringSafe("Description", 0);
            _returnData.Data = _dr.GetStringSafe("Data", 0);

            if (!_dr.IsDBNull("DataBin", 0))
            {
                long _length = _dr.GetBytes("DataBin", 0, null, 0, 0);
                byte[] _blob = new byte[_length];

                if (_length > (long)0)
                {
                    _dr.GetBytes("DataBin",0,_blob,0,(int)_length);
                }

                _returnData.DataBin = _blob;
            }

            _returnData.Created = _dr.GetDateTimeSafe("Created", 0);
            _returnData.Updated = _dr.GetDateTimeSafe("Updated", false);
            _returnData.Printed = _dr.GetDateTimeSafe("Printed", false);
            _returnData.Deleted = _dr.GetBooleanSafe("Deleted", 0);
            _returnData.CostCenterName = _dr.GetStringSafe("CCName", 0);

            // Get textCategory if we have any
            if (_dr.ColumnExists("TCDescription") && !_dr.IsDBNull("TCDescription", 0))
            {
                TextCategory tc = new TextCategory();
                tc.Description = _dr.GetStringSafe("TCDescription", 0);
                tc.TextCategoryId = _dr.GetInt64Safe("TextCategoryId", 0);
                tc.Created = _dr.GetDateTimeSafe("TCCreated", 0);
                tc.Updated = _dr.GetDateTimeSafe("TCUpdated", false);
                _returnData.TextCategory = tc;
            }

            return _returnData;
        }

        private void SetPatientWriting(PatientWriting v, DBCommandWrapper wrapper)
        {
            if (v.PatientWritingId > 0) wrapper.AddInParameter("ID", DbType.Int64, v.PatientWritingId);
            wrapper.AddInParameter("CostCenterId", DbType.Int64, v.CostCenterId);
            wrapper.AddInParameter("CareProviderId", DbType.Int64, v.CareProviderId);
            wrapper.AddInParameter("PatientId", DbType.Int64, v.PatientId);
            wrapper.AddInParameter("TextTypeId", DbType.Int32, (int)v.TextType);
            // Unlike SetTextData, a missing category is sent as 0 here, not NULL, so the procedure
            // receives a numeric value in both cases.
            wrapper.AddInParameter("TextCategoryId", DbType.Int64, v.TextCategory != null ? v.TextCategory.TextCategoryId : 0);
            wrapper.AddInParameter("Description", DbType.String, v.Description);
            wrapper.AddInParameter("Data", DbType.String, v.Data);
            if (v.DataBin != null && v.DataBin.Length > 0) wrapper.AddInParameter("DataBin", DbType.Binary, v.DataBin);
            else                                           wrapper.AddInParameter("DataBin", DbType.Binary, DBNull.Value);
            // Printed and Updated are omitted when they have no value, leaving the procedure to
            // use its own parameter defaults.
            if (v.Printed != null && v.Printed.HasValue) wrapper.AddInParameter("Printed", DbType.DateTime, v.Printed.Value);
            if (v.Updated != null && v.Updated.HasValue) wrapper.AddInParameter("Updated", DbType.DateTime, v.Updated.Value);
            wrapper.AddInParameter("Deleted", DbType.Boolean, v.Deleted);
        }

        /// <summary>
        ///   Converts a Text Chain Result Set into Text Chain Object.
        /// </summary>
        /// <param name = "data">Result Set holding the data for a Text Chain.</param>
        /// <returns>A Text Chain object.</returns>
        private TextChain GetTextChainData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            TextChain _returnChain = new TextChain();

            DataReaderHelper _dr = new DataReaderHelper(data);

            // GetInt64 without a default is used for the key and cost center, unlike the Safe
            // reads, so a NULL in these columns is handled by DataReaderHelper rather than mapped
            // to 0.
            _returnChain.TextChainId = _dr.GetInt64("TextChainId");
            _returnChain.CostCenterId = _dr.GetInt64("CostCenterID");
            _returnChain.TextType = (TextType)_dr.GetInt64Safe("TextTypeId", 0);
            _returnChain.TextRegion = (TextRegion)_dr.GetInt64Safe("TextRegionId", 0);
            _returnChain.Short = _dr.GetStringSafe("Short", 0);
            _returnChain.Description = _dr.GetStringSafe("Description", 0);
            _returnChain.Created = _dr.GetDateTimeSafe("Created", 0);
            _returnChain.Updated = _dr.GetDateTimeSafe("Updated", false);
            _returnChain.Deleted = _dr.GetBooleanSafe("Deleted", 0);
            _returnChain.CostCenterName = _dr.GetStringSafe("CCName", 0);

            // Get textCategory if we have any
            if (_dr.ColumnExists("TCDescription") && !_dr.IsDBNull("TCDescription", 0))
            {
                TextCategory tc = new TextCategory();
                tc.Description = _dr.GetStringSafe("TCDescription", 0);
                tc.TextCategoryId = _dr.GetInt64Safe("TextCategoryId", 0);
                tc.Created = _dr.GetDateTimeSafe("TCCreated", 0);
                tc.Updated = _dr.GetDateTimeSafe("TCUpdated", false);
                _returnChain.TextCategory = tc;
            }

            return _returnChain;
        }

        /// <summary>
        ///   Converts textChain Result Set into list of textChain objects.
        /// </summary>
        /// <param name = "data">Result Set holding data.</param>
        /// <returns>A List of textChain Objects.</returns>
        private List<TextChain> GetTextChainList(IDataReader data)
        {
            List<TextChain> _returnList = new List<TextChain>();

            while (data.Read())
            {
                TextChain _returnChain = GetTextChainData(data);
                _returnList.Add(_returnChain);
            }

            return _returnList;
        }

        /// <summary>
        ///   Adds the values of a textChain as parameters to the command wrapper.
        /// </summary>
        /// <param name = "v">The textChain to be written.</param>
        /// <param name = "wrapper">The command wrapper receiving the parameters.</param>
        private void SetTextChain(TextChain v, DBCommandWrapper wrapper)
        {
            if (v.TextChainId > 0) wrapper.AddInParameter("ID", DbType.Int64, v.TextChainId);
            wrapper.AddInParameter("CostCenterId", DbType.Int64, v.CostCenterId);
            wrapper.AddInParameter("TextTypeId", DbType.Int64, v.TextType);
            wrapper.AddInParameter("TextRegionId", DbType.Int64, v.TextRegion);
            wrapper.AddInParameter("TextCategoryId", DbType.Int64, v.TextCategory != null ? v.TextCategory.TextCategoryId : 0);
            wrapper.AddInParameter("Short", DbType.String, v.Short);
            wrapper.AddInParameter("Description", DbType.String, v.Description);
            wrapper.AddInParameter("Deleted", DbType.Boolean, v.Deleted);
        }

        /// <summary>
        ///   Converts a Text Chain Entry Result Set into Text Chain Entry Object.
        /// </summary>
        /// <param name = "data">Result Set holding the data for a Text Chain Entry.</param>
        /// <returns>A Text Chain Entry object.</returns>
        private TextChainEntry GetTextChainEntryData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper _dr = new DataReaderHelper(data);
            TextChainEntry _returnEntry = new TextChainEntry();

            _returnEntry.TextChainEntryId = _dr.GetInt64("TextChainEntryId");

            _returnEntry.TextChainEntryType = (TextChainEntryType)_dr.GetInt64Safe("TextChainEntryTypeId", 0);
            _returnEntry.AdditionalText = _dr.GetStringSafe("AdditionalText", 0);
            _returnEntry.OrderNumber = _dr.GetInt32Safe("OrderNumber", 0);
            _returnEntry.Created = _dr.GetDateTimeSafe("Created", 0);
            _returnEntry.Updated = _dr.GetDateTimeSafe("Updated", false);
            _returnEntry.Deleted = _dr.GetBooleanSafe("Deleted", 0);
            // The entry's text is filled only from the joined TD columns; without TDDescription
            // the entry carries no TextData even if TextDataId is present.
            if (_dr.ColumnExists("TDDescription") && !_dr.IsDBNull("TDDescription", 0))
            {
                TextData td = new TextData();
                td.TextDataId = _dr.GetInt64Safe("TextDataId", 0);
                td.Data = _dr.GetStringSafe("TDData", 0);
                td.Description = _dr.GetStringSafe("TDDescription", 0);
                td.Short = _dr.GetStringSafe("TDShort", 0);
                _returnEntry.TextData = td;
            }

            // Get textChain if we have any
            if (_dr.ColumnExists("TextChainId") && !_dr.IsDBNull("TextChainId", 0))
            {
                _returnEntry.TextChain = new TextChain();
                _returnEntry.TextChain.TextChainId = _dr.GetInt64Safe("TextChainId", 0);
            }
            if(_dr.ColumnExists("TCDescription") && !_dr.IsDBNull("TCDescription",0))
            {
                // Reuses the chain object created above if there is one, otherwise creates it, so
                // one entry never ends up with two chain instances.
                TextChain _tc = _returnEntry.TextChain ?? (_returnEntry.TextChain = new TextChain());
                _tc.Short = _dr.GetStringSafe("TCShort",0);
                _tc.Description = _dr.GetStringSafe("TCDescription", 0);
                _tc.TextChainId = _dr.GetInt64Safe("TextChainId", 0);
                _tc.Created = _dr.GetDateTimeSafe("TCCreated", 0);
                _tc.Updated = _dr.GetDateTimeSafe("TCUpdated", false);
                _tc.CostCenterName = _dr.GetStringSafe("CCName", 0);
            }

           

            
            return _returnEntry;
        }

        private List<TextChainEntry> GetTextChainEntryList(IDataReader data)
        {
            List<TextChainEntry> _returnList = new List<TextChainEntry>();

            while (data.Read())
            {
                TextChainEntry _returnEntry = GetTextChainEntryData(data);
                _returnList.Add(_returnEntry);
            }

            return _returnList;
        }

        /// <summary>
        ///   Adds the values of a textChainEntry as parameters to the command wrapper.
        /// </summary>
        /// <param name = "v">The textChainEntry to be written.</param>
        /// <param name = "wrapper">The command wrapper receiving the parameters.</param>
        private void SetTextChainEntry(TextChainEntry v, DBCommandWrapper wrapper)
        {
            if (v.TextChainEntryId > 0) wrapper.AddInParameter("ID", DbType.Int64, v.TextChainEntryId);
            // TextChain must be set before saving an entry; a null chain throws here.
            wrapper.AddInParameter("TextChainId", DbType.Int64, v.TextChain.TextChainId);
            // A zero entry type, a missing text, empty additional text and a non-positive order
            // number are left out, so the procedure applies its own defaults for each.
            if ((int)v.TextChainEntryType != 0) wrapper.AddInParameter("TextChainEntryTypeId", DbType.Int64, (long)v.TextChainEntryType);
            if (v.TextData != null && v.TextData.TextDataId > 0) wrapper.AddInParameter("TextDataId", DbType.Int64, v.TextData.TextDataId);
            if (!String.IsNullOrEmpty(v.AdditionalText)) wrapper.AddInParameter("AdditionalText", DbType.String, v.AdditionalText);
            if (v.OrderNumber > 0) wrapper.AddInParameter("OrderNumber", DbType.Int32, v.OrderNumber);
            wrapper.AddInParameter("Deleted", DbType.Boolean, v.Deleted);
        }

        /// <summary>
        ///   Inserts, or updates a text category record in the database, returning a text category with the new id as appopriate.
        /// </summary>
        /// <param name = "tc">Text Category to be written to the database.</param>
        /// <returns>Returns a text category, with the text category id</returns>
        public TextCategory TextCategoryToDB(TextCategory tc)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextCategory_SetValues"))
            {
                SetTextCategory(tc, wrapper);
                try
                {
                    // The procedure is expected to return the record's id as a scalar for both
                    // insert and update.
                    object newTextCategory = _Context.ExecuteScalar(wrapper);
                    tc.TextCategoryId = Convert.ToInt64(newTextCategory, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                    throw;
                }
            }
            return tc;
        }

        /// <summary>
        ///   Takes an textCategory_int64 Id and returns a textCategory object.
        /// </summary>
        /// <param name = "textCategoryId">The textCategory_int64 Id.</param>
        /// <returns>A Text Category Object.</returns>
        public TextCategory TextCategoryFromDB(System.Int64 textCategoryId, Boolean withTextData)
        {
            // If no row is found the caller gets an empty TextCategory rather than null.
            TextCategory returnValue = new TextCategory();

            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextCategory_GetValues"))
            {
                wrapper.AddInParameter("TextCategoryId", DbType.Int64, textCategoryId);
                wrapper.AddInParameter("WithData", DbType.Boolean, withTextData);
                using (var data = _Context.ExecuteReader(wrapper))
                {
                    // Read in general Data
                    try
                    {
                        if (data.Read())
                        {
                            returnValue = this.GetTextCategoryData(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrowing wraps the original exception as InnerException but loses the
                        // specific exception type for callers.
                        throw new Exception(ex.Message, ex);
                    }

                    // Read in Entrys
                    try
                    {

                        // Result sets are read in a fixed order: category row, text data, chains,
                        // then chain entries. Changing the procedure's output order breaks this
                        // mapping.
                        if (data.NextResult())
                        {
                            while (data.Read())
                            {
                                returnValue.AddTextData(this.GetTextDataData(data,false));
                            }
                        }
                        if (data.NextResult())
                        {
                            while (data.Read())
                            {
                                TextChain _addChain = this.GetTextChainData(data);
                                returnValue.AddTextChain(_addChain);
                            }
                        }
                        if (data.NextResult())
                        {
                            while (data.Read())
                            {
                                TextChainEntry entry = this.GetTextChainEntryData(data);
                                // Entries are attached only to chains loaded in the previous
                                // result set; an entry whose chain was not returned is discarded.
                                TextChain _int64Chain = returnValue.TextChainEntries.Find(h => h.TextChainId.Equals(entry.TextChain.TextChainId));
                                if (_int64Chain != null)
                                {
                                    _int64Chain.AddChainEntry(entry);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        ///   Deletes a text category record in the database
        /// </summary>
        /// <param name = "textCategoryId">The id of the text category.</param>
        public void TextCategoryDelete(long textCategoryId)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextCategory_Delete"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, textCategoryId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        ///   Takes an optional text category and returns a list text camtegories matching the criteria set in
        ///   request.
        /// </summary>
        /// <param name = "tcr">A TextCategoryRequest holding the search criteria.</param>
        /// <returns>A list of TextCategory.</returns>
        public List<TextCategory> GetTextCategoryList(TextCategoryRequest tcr)
        {
            // Stays null if the query fails, because the outer catch only logs; callers must
            // handle a null list as well as an empty one.
            List<TextCategory> _returnValue = null;
            try
            {
                using (var wrapper = _Context.GetStoredProcCommandWrapper("TextCategory_GetValues"))
                {
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, tcr.CostCenterId);
                    if (tcr.TextCategoryId != null && tcr.TextCategoryId > 0) wrapper.AddInParameter("TextCategoryId", DbType.Int64, tcr.TextCategoryId);
                    if (tcr.SearchFor != null && tcr.SearchFor.Length > 0) wrapper.AddInParameter("SearchFor", DbType.String, tcr.SearchFor);
                    // A TextType of 0 is treated as "no filter" and the parameter is omitted.
                    if (tcr.TextType != 0) wrapper.AddInParameter("TextTypeId", DbType.Int64, tcr.TextType);
                    wrapper.AddInParameter("WithData", DbType.Boolean, tcr.WithData);

                    using (var data = _Context.ExecuteReader(wrapper))
                    {
                        try
                        {
                            _returnValue = this.GetTextCategoryList(data);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                        // The extra result sets are read only when WithData is set, matching the
                        // WithData parameter passed to the procedure.
                        if(_returnValue != null && tcr.WithData) 
                        {
                            try
                            {
                                if (data.NextResult())
                                {
                                    while (data.Read())
                                    {
                                        TextData td = this.GetTextDataData(data,false);
                                        TextCategory tc = null;
                                        // Text rows without a joined category, or whose category
                                        // is not in the list, are dropped.
                                        if (td != null && td.TextCategory != null)
                                            tc = _returnValue.Find(h => h.TextCategoryId.Equals(td.TextCategory.TextCategoryId));
                                        if (tc != null)
                                            tc.AddTextData(td);
                                    }
                                }
                                if (data.NextResult())
                                {
                                    while (data.Read())
                                    {
                                        TextChain tch = this.GetTextChainData(data);
                                        TextCategory tc = null;
                                        if (tch != null && tch.TextCategory != null)
                                            tc = _returnValue.Find(h => h.TextCategoryId.Equals(tch.TextCategory.TextCategoryId));
                                        if (tc != null)
                                            tc.AddTextChain(tch);
                                    }
                                }
                                if (data.NextResult())
                                {
                                    while (data.Read())
                                    {
                                        TextChainEntry tcEntries = this.GetTextChainEntryData(data);
                                        // Entries without a chain id are skipped; each entry is
                                        // added to the first matching chain found across all
                                        // categories, then the search stops.
                                        if (tcEntries != null && tcEntries.TextChain.TextChainId > 0)
                                        {
                                            foreach (var textCategory in _returnValue)
                                            {
                                                TextChain tch = textCategory.TextChainEntries.Find(h => h.TextChainId.Equals(tcEntries.TextChain.TextChainId));
                                                if (tch != null)
                                                {
                                                    tch.AddChainEntry(tcEntries);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }
            return _returnValue;
        }

        #region Text DataAccess

        /// <summary>
        ///   Inserts, or updates a text data record in the database, returning a text data with the new id as appopriate.
        /// </summary>
        /// <param name = "td">TextData to be written to the database.</param>
        /// <returns>Returns a text data, with the text data id</returns>
        public TextData TextDataToDB(TextData td)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextData_SetValues"))
            {
                SetTextData(td, wrapper);
                try
                {
                    // The returned id is written back before the references are saved, because new
                    // references take the owner's id as their own Id.
                    object newTextData = _Context.ExecuteScalar(wrapper);
                    td.TextDataId = Convert.ToInt64(newTextData, CultureInfo.InvariantCulture);
                    // Now that we have a new tdataId we can set the text references
                    if (td.HasReferences)
                    {
                        foreach (DataReference reference in td.References)
                        {
                            // References are handled one by one: new ones are inserted and then
                            // marked as saved, deleted ones are removed in the database. A
                            // reference that is both new and deleted is inserted, not deleted.
                            if (reference.IsNew)
                            {
                                reference.Id = td.TextDataId;
                                using (var subWrapper = _Context.GetStoredProcCommandWrapper("DataReference_SetValues"))
                                {
                                    subWrapper.AddInParameter("Id", DbType.Int64, reference.Id);
                                    subWrapper.AddInParameter("ReferenceId", DbType.Int64, reference.ReferenceId);
                                    // The reference type enum is passed as an Int32 parameter,
                                    // matching how GetDataReference reads it back.
                                    subWrapper.AddInParameter("ReferenceType", DbType.Int32, reference.ReferenceTyp);
                                    _Context.ExecuteNonQuery(subWrapper);
                                    // Mark this one as not new anymore
                                    reference.IsNew = false;
                                }

                            }
                            else if (reference.IsDeleted)
                            {
                                using (var subWrapper = _Context.GetStoredProcCommandWrapper("DataReference_Delete"))
                                {
                                    subWrapper.AddInParameter("Id", DbType.Int64, reference.Id);
                                    subWrapper.AddInParameter("ReferenceId", DbType.Int64, reference.ReferenceId);
                                    subWrapper.AddInParameter("ReferenceType", DbType.Int32, reference.ReferenceTyp);
                                    _Context.ExecuteNonQuery(subWrapper);
                                }
                            }
                        }
                        // Remove all deleted references
                        td.References.RemoveAll(p => p.IsDeleted);
                    }
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                    throw;
                }
            }
            return td;
        }

        /// <summary>
        ///   Takes an textData_int64 Id and returns a textData object.
        /// </summary>
        /// <param name = "textDataId">The textData_int64 Id.</param>
        /// <returns>A Text Data Object.</returns>
        public TextData TextDataFromDB(System.Int64 textDataId)
        {
            // An id that does not exist yields an empty TextData, not null.
            TextData returnValue = new TextData();

            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextData_GetValues"))
            {
                wrapper.AddInParameter("TextDataId", DbType.Int64, textDataId);
                using (var data = _Context.ExecuteReader(wrapper))
                {
                    // Read in general Data
                    try
                    {
                        if (data.Read())
                        {
                            // A single record is always read with its binary data, unlike list
                            // reads where this depends on the request.
                            returnValue = this.GetTextDataData(data, true);
                        }
                        if (data.NextResult())
                        {
                            while (data.Read())
                            {
                                // Every reference row is attached without checking its Id, since
                                // this result set belongs to the one text that was requested.
                                returnValue.AddReference(this.GetDataReference(data));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                   
                }
            }
            return returnValue;
        }

        /// <summary>
        ///   Deletes a text data record in the database
        /// </summary>
        /// <param name = "textDataId">The id of the text data.</param>
        public void TextDataDelete(long textDataId)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextData_Delete"))
            {
                wrapper.AddInParameter("TextDataID", DbType.Int64, textDataId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        ///   Takes an optional text data and returns a list text camtegories matching the criteria set in
        ///   request.
        /// </summary>
        /// <param name = "tdr">A TextDataRequest holding the search criteria.</param>
        /// <returns>A list of TextData.</returns>
        public List<TextData> GetTextDataList(TextDataRequest tdr)
        {
            // Starts as an empty list; a failed query is rethrown here, while the other list
            // methods return null.
            List<TextData> _returnValue = new List<TextData>();

            try
            {
                using (var wrapper = _Context.GetStoredProcCommandWrapper("TextData_GetValues"))
                {
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, tdr.CostCenterId);
                    if (tdr.TextDataId != null && tdr.TextDataId.Value > 0) wrapper.AddInParameter("TextDataId", DbType.Int64, tdr.TextDataId);
                    if (!String.IsNullOrEmpty(tdr.SearchFor)) wrapper.AddInParameter("SearchFor", DbType.String, tdr.SearchFor);
                    wrapper.AddInParameter("Exact", DbType.Boolean, tdr.Exact);
                    if (tdr.TextType != 0) wrapper.AddInParameter("TextTypeId", DbType.Int64, (int)tdr.TextType);
                    // TextRegion is always sent, even when zero, unlike TextType, which is left
                    // out at zero.
                    wrapper.AddInParameter("TextRegionId", DbType.Int64, (int)tdr.TextRegion);
                    if (tdr.TextCategoryId != null && tdr.TextCategoryId.Value > 0) wrapper.AddInParameter("TextCategoryId", DbType.Int64, tdr.TextCategoryId);
                    wrapper.AddInParameter("WithData", DbType.Boolean, tdr.WithData);

                    using (var data = _Context.ExecuteReader(wrapper))
                    {
                        // Passes WithData through so binary content is read only when requested;
                        // the same flag controls the reference result set inside GetTextDataList.
                        _returnValue = this.GetTextDataList(data,tdr.WithData);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
                throw;
            }
            return _returnValue;
        }

        #endregion
        #region Patient Writing Data Access

        /// <summary>
        /// Contains database methods for storea and retriveing PatientWritings object sfrom and to the database.
        /// </summary>
        /// <param name="v">Patient Writing Object to be writfetn to the database.</param>
        /// <returns>Returns a Patient Writing object containing the id of the database.</returns>
        public PatientWriting PatientWritingToDB(PatientWriting v)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("PatientWriting_SetValues"))
            {
                SetPatientWriting(v, wrapper);
                try
                {
                    object newTextData = _Context.ExecuteScalar(wrapper);
                    v.PatientWritingId = Convert.ToInt64(newTextData, CultureInfo.InvariantCulture);
                    // Now that we have a new writingId we can set the text references
                    if (v.HasReferences)
                    {
                        // Same reference handling as TextDataToDB, keyed by the writing's id
                        // instead of the text's id.
                        foreach (DataReference reference in v.References)
                        {
                            if (reference.IsNew)
                            {
                                reference.Id = v.PatientWritingId;
                                using (var subWrapper = _Context.GetStoredProcCommandWrapper("DataReference_SetValues"))
                                {
                                    subWrapper.AddInParameter("Id", DbType.Int64, reference.Id);
                                    subWrapper.AddInParameter("ReferenceId", DbType.Int64, reference.ReferenceId);
                                    subWrapper.AddInParameter("ReferenceType", DbType.Int32, reference.ReferenceTyp);
                                    _Context.ExecuteNonQuery(subWrapper);
                                    // Mark this one as not new anymore
                                    reference.IsNew = false;
                                }

                            }
                            else if (reference.IsDeleted)
                            {
                                using (var subWrapper = _Context.GetStoredProcCommandWrapper("DataReference_Delete"))
                                {
                                    subWrapper.AddInParameter("Id", DbType.Int64, reference.Id);
                                    subWrapper.AddInParameter("ReferenceId", DbType.Int64, reference.ReferenceId);
                                    subWrapper.AddInParameter("ReferenceType", DbType.Int32, reference.ReferenceTyp);
                                    _Context.ExecuteNonQuery(subWrapper);
                                }
                            }
                        }
                        // Remove all deleted references
                        v.References.RemoveAll(p => p.IsDeleted);

                    }
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                    throw;
                }
            }
            return v;
        }

        /// <summary>
        /// Gets an Patient Writing From a Database 
        /// </summary>
        /// <param name="PatientWritingId">The id of the patient writing to be returned</param>
        /// <returns>A Patient Wriitng Object containg a single patient writing from the database</returns>
        public PatientWriting PatientWritingFromDB(long PatientWritingId)
        {
            PatientWriting returnValue = new PatientWriting();

            using (var wrapper = _Context.GetStoredProcCommandWrapper("PatientWriting_GetValues"))
            {
                wrapper.AddInParameter("PatientWritingId", DbType.Int64, PatientWritingId);
                using (var data = _Context.ExecuteReader(wrapper))
                {
                    // Read in general Data
                    try
                    {
                        if (data.Read())
                        {
                            returnValue = this.GetPatientWritingData(data);
                        }
                        if (data.NextResult())
                        {
                            // One contact accessor is created per call and shares this context, so
                            // contact lookups run on the same database context.
                            DataAccessContact _dac = new DataAccessContact(_Context);
                            while (data.Read())
                            {
                                DataReference _tmpDR = this.GetDataReference(data);
                                if (_tmpDR != null)
                                {
                                    returnValue.AddReference(_tmpDR);
                                    // Only references of type Contact that are not flagged deleted
                                    // trigger a lookup; each one makes a separate database call
                                    // while this reader is still open.
                                    if (_dac != null && _tmpDR.ReferenceTyp.Equals(DataReferenceType.TextDataContact) && !_tmpDR.IsDeleted)
                                    {
                                        ContactListRequest _contactRequest = new ContactListRequest();
                                        _contactRequest.ContactId = _tmpDR.ReferenceId;
                                        // Each lookup may return more than one contact, and all of
                                        // them are added to the writing.
                                        Contact[] _tmpResult = _dac.GetContactsBy(_contactRequest);
                                        if (_tmpResult != null && _tmpResult.Any())
                                        {
                                            List<Contact> _tmpContacts = new List<Contact>(_tmpResult);
                                            foreach (Contact _tmpContact in _tmpContacts)
                                                returnValue.AddContact(_tmpContact);
                                        }

                                    }
                                    

                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                    
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes a Patient Writing from a Database
        /// </summary>
        /// <param name="PatientWritingId">The id of the Patient Writing to be deleted</param>
        public void PatientWritingDelete(long PatientWritingId)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("PatientWriting_Delete"))
            {
                // This is the only parameter name here written with an "@" prefix; the other
                // methods pass names without it.
                wrapper.AddInParameter("@PatientWritingId", DbType.Int64, PatientWritingId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }
        #endregion Patient Writing Database Access
        #region Text Chain Data Access

        /// <summary>
        ///   Inserts, or updates a Text Chain record in the database, returning a Text Chain with the new id as appopriate.
        /// </summary>
        /// <param name = "tc">Text Chain to be written to the database.</param>
        /// <returns>Returns a Text Chain, with the text chain id</returns>
        public TextChain TextChainToDB(TextChain tc)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChain_SetValues"))
            {
                SetTextChain(tc, wrapper);
                try
                {
                    object newTextChain = _Context.ExecuteScalar(wrapper);
                    tc.TextChainId = Convert.ToInt64(newTextChain, CultureInfo.InvariantCulture);
                    // Entries are saved only after the chain, because each entry needs the chain's
                    // id, which a new chain gets only from the call above.
                    if (tc.TextChainEntries.Count > 0)
                    {
                        foreach(TextChainEntry _tcEntry in tc.TextChainEntries)
                        {
                            // Each entry's TextChain must be non-null here; a null chain throws
                            // and the catch below stops saving the remaining entries.
                            _tcEntry.TextChain.TextChainId = tc.TextChainId;
                            // TextChainEntryToDB returns the same instance it was given, so
                            // copying fields back onto the entry changes nothing; Created, Updated
                            // and OrderNumber are not reloaded from the database.
                            TextChainEntry _newEntry = this.TextChainEntryToDB(_tcEntry);
                            _tcEntry.TextChainEntryId = _newEntry.TextChainEntryId;
                            _tcEntry.Created = _newEntry.Created;
                            _tcEntry.Updated = _newEntry.Updated;
                            _tcEntry.OrderNumber = _newEntry.OrderNumber;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                    throw;
                }
            }
            return tc;
        }

        /// <summary>
        ///   Takes an TextChain_int64 Id and returns a TextChain object.
        /// </summary>
        /// <param name = "textChainId">The TextChain_int64 Id.</param>
        /// <param name = "withEntries">Boolean whether or not Chain Entries should be read</param>
        /// <returns>A Text Chain Object.</returns>
        public TextChain TextChainFromDB(Int64 textChainId, bool withEntries)
        {
            TextChain returnValue = new TextChain();

            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChain_GetValues"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, textChainId);
                wrapper.AddInParameter("WithEntries", DbType.Boolean, withEntries);
                using (var data = _Context.ExecuteReader(wrapper))
                {
                    // Read in general Data
                    try
                    {
                        if (data.Read())
                        {
                            returnValue = this.GetTextChainData(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }

                    // Read in Entrys
                    try
                    {
                        // The entry result set is read only when entries were requested, matching
                        // the WithEntries parameter sent to the procedure.
                        if (withEntries && data.NextResult())
                        {
                            while (data.Read())
                            {
                                returnValue.AddChainEntry(this.GetTextChainEntryData(data));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        ///   Deletes a Text Chain record in the database
        /// </summary>
        /// <param name = "textChainId">The id of the text chain.</param>
        public void TextChainDelete(long textChainId)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChain_Delete"))
            {
                wrapper.AddInParameter("ID", DbType.Int64, textChainId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        ///   Takes a text chain request and returns a list of text chains matching the criteria set in
        ///   request.
        /// </summary>
        /// <param name = "tcr">A TextChainRequestObject</param>
        /// <returns>A list of Text Chains.</returns>
        public List<TextChain> GetTextChainList(TextChainRequest tcr)
        {
            List<TextChain> _returnValue = null;
            try
            {
                using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChain_GetValues"))
                {
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, tcr.CostCenterId);
                    if (tcr.TextChainId != null && tcr.TextChainId > 0) wrapper.AddInParameter("ID", DbType.Int64, tcr.TextChainId);
                    if (!String.IsNullOrEmpty(tcr.SearchFor)) wrapper.AddInParameter("SearchFor", DbType.String, tcr.SearchFor);
                    if (tcr.TextType != 0) wrapper.AddInParameter("TextTypeId", DbType.Int64, tcr.TextType);
                    // TextRegion is always sent, even when zero, whereas TextType is left out at
                    // zero.
                    wrapper.AddInParameter("TextRegionId", DbType.Int64, tcr.TextRegion);
                    wrapper.AddInParameter("WithEntries", DbType.Boolean, tcr.WithEntries);

                    using (var data = _Context.ExecuteReader(wrapper))
                    {
                        try
                        {
                            _returnValue = this.GetTextChainList(data);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                        if (_returnValue != null && tcr.WithEntries)
                        {
                            try
                            {
                                if (data.NextResult())
                                {
                                    while (data.Read())
                                    {
                                        TextChainEntry tce = this.GetTextChainEntryData(data);
                                        TextChain tc = null;
                                        // This dereferences tce.TextChain, so entry rows must
                                        // carry a TextChainId or TCDescription column.
                                        if (tce != null && tce.TextChain.TextChainId > 0)
                                            tc = _returnValue.Find(h => h.TextChainId.Equals(tce.TextChain.TextChainId));
                                        if (tc != null)
                                            tc.AddChainEntry(tce);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }
            return _returnValue;
        }
        #endregion

        #region Text Chain Entry Data Access

        /// <summary>
        ///   Inserts, or updates a Text Chain Entry record in the database, returning a Text Chain Entry with the new id as appopriate.
        /// </summary>
        /// <param name = "tc">Text Chain Entry to be written to the database.</param>
        /// <returns>Returns a Text Chain Entry, with the text chain entry id</returns>
        public TextChainEntry TextChainEntryToDB(TextChainEntry tc)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChainEntry_SetValues"))
            {
                SetTextChainEntry(tc, wrapper);
                try
                {
                    object newTextChainEntry = _Context.ExecuteScalar(wrapper);
                    // An exception here is logged and rethrown, so the caller, including
                    // TextChainToDB, does not carry on as if the entry was saved.
                    tc.TextChainEntryId = Convert.ToInt64(newTextChainEntry, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                    throw;
                }
            }
            return tc;
        }

        /// <summary>
        ///   Takes an TextChainEntry_int64 Id and returns a TextChainEntry object.
        /// </summary>
        /// <param name = "textChainEntryId">The TextChainEntry_int64 Id.</param>
        /// <returns>A Text Chain Entry Object.</returns>
        public TextChainEntry TextChainEntryFromDB(Int64 textChainEntryId)
        {
            // An id that does not exist yields an empty TextChainEntry whose TextChain is null.
            TextChainEntry returnValue = new TextChainEntry();

            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChainEntry_GetValues"))
            {
                wrapper.AddInParameter("ID", System.Data.DbType.Int64, textChainEntryId);
                using (var data = _Context.ExecuteReader(wrapper))
                {
                    // Read in general Data
                    try
                    {
                        if (data.Read())
                        {
                            returnValue = this.GetTextChainEntryData(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                    
                }
            }
            return returnValue;
        }

        /// <summary>
        ///   Deletes a Text Chain Entry record in the database
        /// </summary>
        /// <param name = "textChainEntryId">The id of the text chain entry.</param>
        public void TextChainEntryDelete(long textChainEntryId)
        {
            using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChainEntry_Delete"))
            {
                wrapper.AddInParameter("TextChainEntryID", DbType.Int64, textChainEntryId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        ///   Takes an optional text chain entry request and returns a list text chain entry matching the criteria set in
        ///   request.
        /// </summary>
        /// <param name = "r">The request object with query parameters.</param>
        /// <returns>A Text Chain Entry List matching the query.</returns>
        public List<TextChainEntry> GetTextChainEntryList(TextChainEntryRequest r)
        {
            List<TextChainEntry> _returnValue = null;
            try
            {
                using (var wrapper = _Context.GetStoredProcCommandWrapper("TextChainEntry_GetValues"))
                {
                    // The cost center is always sent; the other filters are added only when they
                    // are positive or non-empty, so unset filters do not narrow the result.
                    wrapper.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
                    if (r.Id != null && r.Id > 0) wrapper.AddInParameter("ID", DbType.Int64, r.Id);
                    if (r.TextChainId != null && r.TextChainId > 0) wrapper.AddInParameter("TextChainId", DbType.Int64, r.TextChainId);
                    if (r.SearchFor != null && r.SearchFor.Length > 0) wrapper.AddInParameter("SearchFor", DbType.String, r.SearchFor);
                   

                    using (var data = _Context.ExecuteReader(wrapper))
                    {
                        try
                        {
                            _returnValue = this.GetTextChainEntryList(data);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.Message);
            }
            return _returnValue;
        }
        #endregion
    }
}

/*
 * Maps import devices between stored procedures and ImportDevice objects. Each device is split
 * into a general row and a row specific to its device type, SnapScan or VideoCapture. Saving sends
 * a negative id to an insert and a changed stored device to an update; both write the general row
 * first and then the type-specific row under the same id. Deletion runs the other way, removing
 * the type-specific row before the general row. Reads run one query for the general rows, then a
 * second query per row for the type-specific data, and key the results by device id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Diagnostics;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.MediaImport;

namespace Dorrezo.Evlerio.Dal.Phr
{
    /// <summary>
    /// Class for Data Access
    /// </summary>
    public class ImportDeviceDataAccess
    {
        #region Fields

        /// <summary>
        /// Shared by every method. Each stored procedure wrapper is created, run and disposed
        /// through this context, and the class holds no other state.
        /// </summary>
        private DbContext _Context;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDeviceDataAccess"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public ImportDeviceDataAccess(DbContext context)
        {
            // A null context is rejected here with an ArgumentException, so later methods use
            // _Context without checking it.
            if (context == null)
                throw new ArgumentException("context");

            _Context = context;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get's a Import Device by id.
        /// </summary>
        /// <param name="importDeviceId">The import device id.</param>
        public ImportDevice GetImportDeviceById(Int64 importDeviceId)
        {
            Dictionary<Int64, ImportDevice> l_ImportDevices = new Dictionary<Int64, ImportDevice>();

            using (DBCommandWrapper l_Wrapper = _Context.GetStoredProcCommandWrapper("sp_GetImportDeviceById"))
            {
                l_Wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDeviceId);
                l_ImportDevices = GetImportDevices(l_Wrapper);
            }

            // Returns null when the mapped result has no entry for the id. That covers an unknown
            // id and also a row that GetImportDevices skipped, such as one with an unhandled
            // device type.
            return l_ImportDevices.ContainsKey(importDeviceId) ? l_ImportDevices[importDeviceId] : null;
        }
        /// <summary>
        /// Saves a import device.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        /// <returns>Inserted ImportDevice id</returns>
        public Int64 SaveImportDevice(ImportDevice importDevice)
        {
            Guard.ArgumentNotNull(importDevice, "importDevice");

            // A negative id marks a device that was never stored, and the id returned by the
            // insert is written back onto the object. Id 0 is not negative, so a changed device
            // with id 0 goes to UpdateImportDevice, which only acts on ids above 0; the method
            // then writes nothing and returns 0.
            if (importDevice.IdImportDevice < 0)
                importDevice.IdImportDevice = InsertImportDevice(importDevice);
            else if (importDevice.IsChanged)
                UpdateImportDevice(importDevice);

      

            // An unchanged device with a non-negative id reaches this line without any database
            // call.
            return importDevice.IdImportDevice;
        }

        /// <summary>
        /// Deletes a import device.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        public void DeleteImportDevice(ImportDevice importDevice)
        {
            // A negative id marks an unsaved device with nothing to delete, so
            // ArgumentOutOfRangeException is thrown before any call.
            if (importDevice.IdImportDevice < 0)
                throw new ArgumentOutOfRangeException("importDevice", SR.DataAccess_IDZero);


           
            // The type-specific row is removed before the general row. Device types other than
            // SnapScan and VideoCapture have no type-specific delete, so only their general row is
            // removed.
            switch (importDevice.DeviceType)
            {
                case ImportDeviceType.SnapScan: DeleteImportDeviceSnapScan(importDevice); break;
                case ImportDeviceType.VideoCapture: DeleteImportDeviceVideoCapture(importDevice); break;
            }
           

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_DeleteImportDevice"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDevice.IdImportDevice);

                // The scalar result is not used; the call is made only to run the delete.
                _Context.ExecuteScalar(wrapper);
                
            }
        }

        /// <summary>
        /// Gets all import devices.
        /// </summary>
        /// <returns></returns>
        public Dictionary<Int64, ImportDevice> GetAllImportDevices()
        {
            Dictionary<Int64, ImportDevice> importDevices = new Dictionary<Int64, ImportDevice>();

            // Rows go through the same mapper as GetImportDeviceById, so unhandled device types
            // are skipped here too. With no rows the returned dictionary is empty rather than
            // null.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetAllImportDevices"))
            {
                importDevices = GetImportDevices(wrapper);
            }

            return importDevices;
        }

        /// <summary>
        /// Inserts the import device.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        /// <returns>Inserted ImportDevice id</returns>
        private Int64 InsertImportDevice(ImportDevice importDevice)
        {
            Guard.ArgumentNotNull(importDevice, "importDevice");

            // Re-checks for a negative id, so a direct call on an already stored device returns
            // its current id and writes nothing.
            if (importDevice.IdImportDevice < 0)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_InsertImportDevice"))
                {
                    // The general row is sent without an id; the procedure returns the new id as a
                    // scalar, which is converted to Int64 below.
                    wrapper.AddInParameter("DeviceType", DbType.Int16, importDevice.DeviceType);
                    wrapper.AddInParameter("DeviceName", DbType.String, importDevice.DeviceName);
                    wrapper.AddInParameter("DeviceShort", DbType.String, importDevice.DeviceShort);
                    wrapper.AddInParameter("Comment", DbType.String, importDevice.Comment);
                    wrapper.AddInParameter("IconName", DbType.String, importDevice.IconName);


                    Int64 lastInsertId = 0;
                    try
                    {
                        // If this call throws, Saved is not called and the exception is passed on
                        // to the caller, so no type-specific row is written.
                        lastInsertId = Convert.ToInt64(_Context.ExecuteScalar(wrapper),CultureInfo.InvariantCulture);
                        // Saved receives the new id before the type-specific insert runs. That
                        // insert reads IdImportDevice from the object, not lastInsertId.
                        importDevice.Saved(lastInsertId);
                    }
                        // If the insert of the general ImportDevice data to table [ImportDevice] has failed
                        // (for example because of double entry) the error is logged and passed on, and
                        // nothing is inserted into the derived table [ImportDeviceXY].
                    catch (Exception e)
                    {
                        Debug.Write(e.Message);
                        throw;
                    }

                    // Reached only after the general insert succeeded, because a failure above is
                    // rethrown. The two inserts are separate calls with no transaction in this
                    // method, so a failure here leaves the general row already written.
                    switch (importDevice.DeviceType)
                    {
                        case ImportDeviceType.SnapScan: InsertImportDeviceSnapScan(importDevice); break;
                        case ImportDeviceType.VideoCapture: InsertImportDeviceVideoCapture(importDevice); break;
                    } 

                    // SaveImportDevice assigns this value to the device's IdImportDevice.
                    return lastInsertId;
                }
            }
            else
            {
                return importDevice.IdImportDevice;
            }
        }
       

        /// <summary>
        /// Updates the Import Device.
        /// </summary>
        /// <param name="importDevice">The Import Device.</param>
        private void UpdateImportDevice(ImportDevice importDevice)
        {
            Guard.ArgumentNotNull(importDevice, "importDevice");

            // Only positive ids are updated. For 0 or a negative id the method writes nothing and
            // throws nothing.
            if (importDevice.IdImportDevice > 0)
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_UpdateImportDevice"))
                {
                    wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDevice.IdImportDevice);
                    wrapper.AddInParameter("DeviceType", DbType.Byte, importDevice.DeviceType);
                    wrapper.AddInParameter("DeviceName", DbType.String, importDevice.DeviceName);
                    wrapper.AddInParameter("DeviceShort", DbType.String, importDevice.DeviceShort);
                    wrapper.AddInParameter("Comment", DbType.String, importDevice.Comment);
                    wrapper.AddInParameter("IconName", DbType.String, importDevice.IconName);

                    _Context.ExecuteNonQuery(wrapper);
                    // Saved runs with the unchanged id after the general update and before the
                    // type-specific update, so it has already run if the type-specific update then
                    // throws.
                    importDevice.Saved(importDevice.IdImportDevice);
                }

                // The object must be the subclass matching DeviceType, or the cast in the
                // type-specific method throws InvalidCastException. Other device types update only
                // their general row.
                switch (importDevice.DeviceType)
                {
                    case ImportDeviceType.SnapScan: UpdateImportDeviceSnapScan(importDevice); break;
                    case ImportDeviceType.VideoCapture: UpdateImportDeviceVideoCapture(importDevice); break;
                }
            }
        }
        /// <summary>
        /// Gets the import devices.
        /// </summary>
        /// <param name="wrapper">The given db command wrapper.</param>
        /// <returns></returns>
        private Dictionary<Int64, ImportDevice> GetImportDevices(DBCommandWrapper wrapper)
        {
            Dictionary<Int64, ImportDevice> l_ImportDevices = new Dictionary<Int64, ImportDevice>();


            // For each row an Extract method runs a second stored procedure while this reader is
            // still open. Three SnapScan rows therefore cost four queries: this one plus one per
            // handled row.
            using (IDataReader reader = _Context.ExecuteReader(wrapper))
            {
                while (reader.Read())
                {
                    ImportDevice l_ImportDevice = null;

                    DataReaderHelper dataReader = new DataReaderHelper(reader);
                    // DeviceType is read as a byte with 0 as the fallback. A value not matched
                    // below leaves l_ImportDevice null, and the row is skipped.
                    int dType = dataReader.GetByte("DeviceType", 0);


                    switch ((ImportDeviceType)dType)
                    {
                        case ImportDeviceType.SnapScan: l_ImportDevice = ExtractImportDeviceSnapScan(reader); break;
                        case ImportDeviceType.VideoCapture: l_ImportDevice = ExtractImportDeviceVideoCapture(reader); break;
                    }

                    // Null comes from an unhandled type or from an Extract method whose
                    // general-data read threw. Add throws ArgumentException when two rows carry
                    // the same id, so ids must be unique within the result set.
                    if (l_ImportDevice != null)
                    {
                        l_ImportDevices.Add(l_ImportDevice.IdImportDevice, l_ImportDevice);
                    
                    }
                    


                }
            }           

            return l_ImportDevices;
        }
        /// <summary>
        /// Converts the DataReaders given ImportDeviceGeneralData dataRow into the general ImportDevice Beo
        /// </summary>
        /// <param name="reader">The given IDataReader.</param>
        /// <returns></returns>
        private ImportDevice ExtractImportDeviceGeneralData(IDataReader reader)
        {
            ImportDevice l_ImportDevice = null;

            DataReaderHelper dataReader = new DataReaderHelper(reader);

            // IdImportDevice is read with no fallback. Missing strings become empty and a missing
            // DeviceType becomes 0. The result is a plain ImportDevice, which the Fill methods
            // pass to the constructor of the matching subclass.
            l_ImportDevice = new ImportDevice(
               id: dataReader.GetInt64("IdImportDevice"),
               dtype: (ImportDeviceType)dataReader.GetByte("DeviceType", 0),
               name: dataReader.GetString("DeviceName", string.Empty),
               shortName: dataReader.GetString("DeviceShort", string.Empty),
               comment: dataReader.GetString("Comment", string.Empty),
               iconName: dataReader.GetString("IconName", string.Empty));

            return l_ImportDevice;
        }

        /// <summary>
        /// Inserts the import device snapScan.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        private void InsertImportDeviceSnapScan(ImportDevice importDevice)
        {
            // The cast needs an ImportDeviceSnapScan instance. Any other object throws
            // InvalidCastException before this row is written, though the general row already
            // exists.
            ImportDeviceSnapScan thisImportDevice = (ImportDeviceSnapScan)importDevice;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_InsertImportDeviceSnapScan"))
            {
                // Uses the id on the object, which links this row to the general row written
                // first.
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, thisImportDevice.IdImportDevice);
                wrapper.AddInParameter("FilePath", DbType.String, thisImportDevice.FilePath);
                wrapper.AddInParameter("FileFilter", DbType.String, thisImportDevice.FileFilter);
                wrapper.AddInParameter("DeleteOption", DbType.Int32, thisImportDevice.DeleteOption);
                wrapper.AddInParameter("Interval", DbType.Int32, thisImportDevice.Interval);
                wrapper.AddInParameter("IncludeSubdirectories", DbType.Boolean, thisImportDevice.IncludeSubdirectories);
                wrapper.AddInParameter("EntryType", DbType.String, thisImportDevice.EntryType);
                wrapper.AddInParameter("EntryText", DbType.String, thisImportDevice.EntryText);
                wrapper.AddInParameter("FileDescription", DbType.String, thisImportDevice.FileDescription);
                wrapper.AddInParameter("IsPolling", DbType.Boolean, thisImportDevice.IsPolling);

                _Context.ExecuteNonQuery(wrapper);

            }
        }
        /// <summary>
        /// Updates the Import Device snapScan.
        /// </summary>
        /// <param name="importDevice">The Import Device.</param>
        private void UpdateImportDeviceSnapScan(ImportDevice importDevice)
        {
            // Sends the same ten fields as the insert; only the procedure differs.
            ImportDeviceSnapScan thisImportDevice = (ImportDeviceSnapScan)importDevice;

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_UpdateImportDeviceSnapScan"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, thisImportDevice.IdImportDevice);
                wrapper.AddInParameter("FilePath", DbType.String, thisImportDevice.FilePath);
                wrapper.AddInParameter("FileFilter", DbType.String, thisImportDevice.FileFilter);
                wrapper.AddInParameter("DeleteOption", DbType.Int32, thisImportDevice.DeleteOption);
                wrapper.AddInParameter("Interval", DbType.Int32, thisImportDevice.Interval);
                wrapper.AddInParameter("IncludeSubdirectories", DbType.Boolean, thisImportDevice.IncludeSubdirectories);
                wrapper.AddInParameter("EntryType", DbType.String, thisImportDevice.EntryType);
                wrapper.AddInParameter("EntryText", DbType.String, thisImportDevice.EntryText);
                wrapper.AddInParameter("FileDescription", DbType.String, thisImportDevice.FileDescription);
                wrapper.AddInParameter("IsPolling", DbType.Boolean, thisImportDevice.IsPolling);

                _Context.ExecuteNonQuery(wrapper);

            }

        }
        /// <summary>
        /// Deletes a import device snapScan.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        private void DeleteImportDeviceSnapScan(ImportDevice importDevice)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_DeleteImportDeviceSnapScan"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDevice.IdImportDevice);

                // Removes only the SnapScan row for the id. DeleteImportDevice removes the general
                // row afterwards.
                _Context.ExecuteScalar(wrapper);

            }
        }
        /// <summary>
        /// Converts the DataReaders given ImportDeviceSnapScan dataRow into the a ImportDeviceSnapScan Beo
        /// </summary>
        /// <param name="reader">The given IDataReader.</param>
        /// <returns></returns>
        private Beo.MediaImport.ImportDeviceSnapScan ExtractImportDeviceSnapScan(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");
            
            ImportDevice l_ImportDevice = null;

            // An exception from either step is written to the console and swallowed. If the
            // general read failed, l_ImportDevice stays null, null is returned, and
            // GetImportDevices skips the row.
            try
            {
                l_ImportDevice = ExtractImportDeviceGeneralData(reader);
                l_ImportDevice = FillImportDeviceSnapScanWithValues(l_ImportDevice);
            }
            catch (Exception ex) 
            {
                Console.WriteLine("********************************  "+ex.Message);
            }

            // The cast runs outside the try. If the Fill step threw after the general read, the
            // plain ImportDevice is cast, and InvalidCastException reaches the caller.
            return (ImportDeviceSnapScan)l_ImportDevice;
        }

        /// <summary>
        /// Puts the Database Values in the empty ImportDevice
        /// </summary>
        /// <param name="importDevice"></param>
        /// <returns></returns>
        private ImportDeviceSnapScan FillImportDeviceSnapScanWithValues(ImportDevice importDevice)
        {
            // Get the missing Values from the Database
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetImportDeviceSnapScan"))
            {
                // Queries the SnapScan row by the id taken from the general row.
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDevice.IdImportDevice);
                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    DataReaderHelper dataReader = new DataReaderHelper(reader);

                    // Each row builds a new ImportDeviceSnapScan from the general device, so with
                    // several rows the last one wins. With no row the plain device stays, and the
                    // cast at the end throws InvalidCastException.
                    while (reader.Read())
                    {
                        // Fallbacks: a missing FileFilter becomes "*.*", missing numbers become 0,
                        // missing flags become false and missing strings become empty.
                        ImportDeviceSnapScan importDeviceAddon = new ImportDeviceSnapScan(
                            derivedFromIDevice: importDevice,
                            filePath: dataReader.GetString("FilePath", string.Empty),
                            fileFilter: dataReader.GetString("FileFilter", "*.*"),
                            deleteOption: dataReader.GetByte("DeleteOption", 0),
                            interval: dataReader.GetInt32("Interval", 0),
                            includeSubdirectories: dataReader.GetBoolean("IncludeSubdirectories", false),
                            entryType: dataReader.GetString("EntryType", string.Empty),
                            entryText: dataReader.GetString("EntryText", string.Empty),
                            fileDescription: dataReader.GetString("FileDescription", string.Empty),
                            isPolling: dataReader.GetBoolean("IsPolling", false)
                           );

                        importDevice = importDeviceAddon;
                    }
                }
            }

            return (ImportDeviceSnapScan)importDevice;
        }

        /// <summary>
        /// Inserts the import device video capture.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        private void InsertImportDeviceVideoCapture(ImportDevice importDevice)
        {
            // Same rule as the SnapScan insert: the object must be an ImportDeviceVideoCapture, or
            // the cast throws.
            ImportDeviceVideoCapture thisImportDevice = (ImportDeviceVideoCapture)importDevice;
            
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_InsertImportDeviceImageGrab"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, thisImportDevice.IdImportDevice);
                wrapper.AddInParameter("VideoSourceId", DbType.Int32, thisImportDevice.VideoSourceID);
                wrapper.AddInParameter("VideoInput", DbType.Int32, thisImportDevice.VideoInput);
                // The resolution is stored as two integers, ResX from Width and ResY from Height.
                // FillImportDeviceVideoCaptureWithValues reads them back into a VideoResolution.
                wrapper.AddInParameter("ResX", DbType.Int32, thisImportDevice.Resolution.Width);
                wrapper.AddInParameter("ResY", DbType.Int32, thisImportDevice.Resolution.Height);
                wrapper.AddInParameter("EntryType", DbType.String, thisImportDevice.EntryType);
                wrapper.AddInParameter("EntryText", DbType.String, thisImportDevice.EntryText);
                wrapper.AddInParameter("FileDescription", DbType.String, thisImportDevice.FileDescription);
                _Context.ExecuteNonQuery(wrapper);
                

            }
      
        }
        /// <summary>
        /// Updates the Import Device image grab.
        /// </summary>
        /// <param name="importDevice">The Import Device.</param>
        private void UpdateImportDeviceVideoCapture(ImportDevice importDevice)
        {
            // Sends the same eight fields as the insert.
            ImportDeviceVideoCapture thisImportDevice = (ImportDeviceVideoCapture)importDevice;
            
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_UpdateImportDeviceImageGrab"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, thisImportDevice.IdImportDevice);
                wrapper.AddInParameter("VideoSourceId", DbType.Int32, thisImportDevice.VideoSourceID);
                wrapper.AddInParameter("VideoInput", DbType.Int32, thisImportDevice.VideoInput);
                wrapper.AddInParameter("ResX", DbType.Int32, thisImportDevice.Resolution.Width);
                wrapper.AddInParameter("ResY", DbType.Int32, thisImportDevice.Resolution.Height);
                wrapper.AddInParameter("EntryType", DbType.String, thisImportDevice.EntryType);
                wrapper.AddInParameter("EntryText", DbType.String, thisImportDevice.EntryText);
                wrapper.AddInParameter("FileDescription", DbType.String, thisImportDevice.FileDescription);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Deletes a import device video capture.
        /// </summary>
        /// <param name="importDevice">The import device.</param>
        private void DeleteImportDeviceVideoCapture(ImportDevice importDevice)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_DeleteImportDeviceImageGrab"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDevice.IdImportDevice);

                // Removes only the video capture row. DeleteImportDevice removes the general row
                // afterwards.
                _Context.ExecuteScalar(wrapper);

            }
        }
        /// <summary>
        /// Converts the DataReaders given ImportDeviceVideoCapture dataRow into the a ImportDeviceVideoCapture Beo
        /// </summary>
        /// <param name="reader">The given IDataReader.</param>
        /// <returns></returns>
        private Beo.MediaImport.ImportDeviceVideoCapture ExtractImportDeviceVideoCapture(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            ImportDevice l_ImportDevice = null;

            // Same handling as the SnapScan extraction: exceptions are written to the console and
            // dropped, and a failed general read yields null.
            try
            {
               // get basic Values
               l_ImportDevice = ExtractImportDeviceGeneralData(reader);
               // Fill missing Values
               l_ImportDevice = FillImportDeviceVideoCaptureWithValues(l_ImportDevice);
            }
            catch (Exception ex) 
            {
                Console.WriteLine("********************************  "+ex.Message);
            }

           // As in the SnapScan case, a plain device left by a failed Fill step makes this cast
           // throw.
           return (ImportDeviceVideoCapture)l_ImportDevice;
        }
        /// <summary>
        /// Puts the Database Values in the empty ImportDevice
        /// </summary>
        /// <param name="importDevice"></param>
        /// <returns></returns>
        private ImportDeviceVideoCapture FillImportDeviceVideoCaptureWithValues(ImportDevice importDevice)
        {
            // Get the missing Values from the Database
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetImportDeviceImageGrab"))
            {
                wrapper.AddInParameter("IdImportDevice", DbType.Int64, importDevice.IdImportDevice);
                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    DataReaderHelper dataReader = new DataReaderHelper(reader);

                    // One VideoCapture object is built per row, and the last row wins. With no row
                    // the plain device stays, and the cast below throws.
                    while (reader.Read())
                    {

                        ImportDeviceVideoCapture fillImportDeviceVideoCapture = new ImportDeviceVideoCapture(
                        derivedFromIDevice: importDevice,
                        sourceId: Convert.ToInt32(dataReader.GetInt64("VideoSourceID", 0)),
                        sourceInput: Convert.ToInt32(dataReader.GetInt64("VideoInput", 0)),
                        sourceRes: new VideoResolution(
                            dataReader.GetInt32("ResX", 0),
                            dataReader.GetInt32("ResY", 0)),
                            entryType: dataReader.GetString("EntryType", string.Empty),
                            entryText: dataReader.GetString("EntryText", string.Empty),
                            fileDescription: dataReader.GetString("FileDescription", string.Empty)
                        );

                        importDevice = fillImportDeviceVideoCapture;
                    }
                }
            }

            return (ImportDeviceVideoCapture)importDevice;
        }

        #endregion
        

    }
}

/*
 * Loads, saves and deletes GDT device records through named stored procedures on a shared
 * DbContext and maps each result row onto a GdtDevice. The read paths build a GdtDevice from
 * constructor values first and then set six more properties separately. SaveGdtDevice is the
 * public entry for writes: it routes a negative id to the private insert path and a changed,
 * non-negative id to the private update path. Both write paths hand the procedure's scalar result
 * to GdtDevice.Saved. The insert's scalar result also becomes the object's new id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Phr
{
    /// <summary />
    public class GdtDeviceDataAccess
    {
        /// <summary>
        /// Set once in the constructor and used by every method to create commands and run them.
        /// The class never disposes it, so its lifetime stays with whoever passed it in.
        /// </summary>
        private DbContext _Context;

        /// <summary />
        public GdtDeviceDataAccess(DbContext context)
        {
            // Rejecting null here means the later methods can use _Context without their own null
            // checks.
            if (context == null)
            {
                throw new ArgumentException("context");
            }

            this._Context = context;
        }

        /// <summary />
        public GdtDevice GetGdtDeviceById(Int64 gdtDeviceId)
        {
            // The command and the reader are each in a using block, so both are disposed on every
            // exit, including the early null return and any exception thrown while mapping the
            // row.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_GetGdtDeviceById"))
            {
                cmd.AddInParameter("IdGdtDevice", System.Data.DbType.Int64, gdtDeviceId);
                using (IDataReader rdr = _Context.ExecuteReader(cmd))
                {
                    // An id with no matching row gives null rather than an exception, so callers
                    // must check the result.
                    if (!rdr.Read())
                    {
                        return null;
                    }
                    // Only the first row is mapped. Any further rows the procedure returns are
                    // ignored.
                    DataReaderHelper dh = new DataReaderHelper(rdr);

                    // The id comes from the method argument, not from a column. Each column read
                    // is given a fallback of an empty string, 0 or false. The three Int16 values
                    // are cast straight to their enum types, so a stored number with no named
                    // member still casts without error.
                    GdtDevice dev = new GdtDevice(gdtDeviceId,
                                                    dh.GetString("DeviceName", String.Empty),
                                                    (GdtCommunicationType)dh.GetInt16("GdtCommunicationType", (Int16)0),
                                                    (GdtDeviceType)dh.GetInt16("GdtDeviceType", (Int16)0),
                                                    dh.GetString("FilePath", String.Empty),
                                                    dh.GetString("GdtId", String.Empty),
                                                    dh.GetBoolean("IsToDeleteFileFirst", false),
                                                    dh.GetString("Evlerio2Device", String.Empty),
                                                    dh.GetString("Device2Evlerio", String.Empty),
                                                    dh.GetString("FileExtension", String.Empty),
                                                    dh.GetString("ProgramCall", String.Empty),
                                                    dh.GetString("StartParams", String.Empty),
                                                    dh.GetString("WorkingDirectory", String.Empty),
                                                    dh.GetString("StyleSheet", String.Empty),
                                                    dh.GetString("ExaminationType", String.Empty),
                                                    dh.GetString("Comment", String.Empty),
                                                    dh.GetBoolean("IsReturning", false),
                                                    dh.GetBoolean("IsPatientContext", false),
                                                    dh.GetString("Encoding", String.Empty),
                                                    dh.GetString("IconName", String.Empty),
                                                    dh.GetString("EntryType", String.Empty),
                                                    (GdtOutputType)dh.GetInt16("GdtOutputType", (Int16)0),
                                                    dh.GetBoolean("ConformsToStandard", false),
                                                    dh.GetBoolean("DoNotExportMailAndPhone", false),
                                                    dh.GetBoolean("ExportFullInsuranceData", false));

                    // These six values are not constructor arguments, so they are assigned after
                    // construction. The same six assignments appear in GetAllGdtDevices, and a new
                    // column must be added in both places.
                    dev.DeviceShort = dh.GetString("DeviceShort", String.Empty);

                    dev.FileCounter = dh.GetInt32("FileCounter", 0);

                    dev.FileNameIn = dh.GetString("FileNameIn", String.Empty);

                    dev.FileNameOut = dh.GetString("FileNameOut", String.Empty);

                    dev.ExtensionIn = dh.GetString("ExtensionIn", String.Empty);

                    dev.ExtensionOut = dh.GetString("ExtensionOut", String.Empty);

                    return dev;
                }
            }
        }

        /// <summary>
        /// Runs sp_InsertGdtDevice only for a negative id, which marks the object as not yet
        /// stored. It returns the id the procedure yields. For a zero or positive id it writes
        /// nothing and returns the existing id.
        /// </summary>
        private Int64 InsertGdtDevice(GdtDevice gdtDevice)
        {
            if (gdtDevice == null)
            {
                throw new ArgumentNullException("gdtDevice");
            }

            // SaveGdtDevice only calls this with a negative id. The same check here keeps a direct
            // caller from inserting an object that already has an id.
            if (gdtDevice.IdGdtDevice < 0)
            {
                using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_InsertGdtDevice"))
                {
                    // The negative id itself is sent to the procedure along with every field. The
                    // procedure has 29 parameters, and their names must match what the procedure
                    // declares.
                    cmd.AddInParameter("IdGdtDevice", System.Data.DbType.Int64, gdtDevice.IdGdtDevice);

                    cmd.AddInParameter("DeviceName", System.Data.DbType.String, gdtDevice.DeviceName);
                    cmd.AddInParameter("GdtCommunicationType", System.Data.DbType.Int16, gdtDevice.CommunicationType);
                    cmd.AddInParameter("GdtDeviceType", System.Data.DbType.Int16, gdtDevice.DeviceType);
                    cmd.AddInParameter("FilePath", System.Data.DbType.String, gdtDevice.FilePath);
                    cmd.AddInParameter("GdtId", System.Data.DbType.String, gdtDevice.GdtId);
                    cmd.AddInParameter("IsToDeleteFileFirst", System.Data.DbType.Boolean, gdtDevice.IsToDeleteFileFirst);
                    cmd.AddInParameter("Evlerio2Device", System.Data.DbType.String, gdtDevice.Evlerio2Device);
                    cmd.AddInParameter("Device2Evlerio", System.Data.DbType.String, gdtDevice.Device2Evlerio);
                    cmd.AddInParameter("FileExtension", System.Data.DbType.String, gdtDevice.FileExtension);
                    cmd.AddInParameter("ProgramCall", System.Data.DbType.String, gdtDevice.ProgramCall);
                    cmd.AddInParameter("StartParams", System.Data.DbType.String, gdtDevice.StartParams);
                    cmd.AddInParameter("WorkingDirectory", System.Data.DbType.String, gdtDevice.WorkingDirectory);
                    cmd.AddInParameter("StyleSheet", System.Data.DbType.String, gdtDevice.Stylesheet);
                    cmd.AddInParameter("ExaminationType", System.Data.DbType.String, gdtDevice.ExaminationType);
                    cmd.AddInParameter("Comment", System.Data.DbType.String, gdtDevice.Comment);
                    cmd.AddInParameter("IsReturning", System.Data.DbType.Boolean, gdtDevice.IsReturning);
                    cmd.AddInParameter("IsPatientContext", System.Data.DbType.Boolean, gdtDevice.IsPatientContext);
                    cmd.AddInParameter("DeviceShort", System.Data.DbType.String, gdtDevice.DeviceShort);
                    cmd.AddInParameter("FileCounter", System.Data.DbType.Int32, gdtDevice.FileCounter);
                    cmd.AddInParameter("FileNameIn", System.Data.DbType.String, gdtDevice.FileNameIn);
                    cmd.AddInParameter("FileNameOut", System.Data.DbType.String, gdtDevice.FileNameOut);
                    cmd.AddInParameter("ExtensionIn", System.Data.DbType.String, gdtDevice.ExtensionIn);
                    cmd.AddInParameter("ExtensionOut", System.Data.DbType.String, gdtDevice.ExtensionOut);
                    cmd.AddInParameter("Encoding", System.Data.DbType.String, gdtDevice.Encoding);
                    cmd.AddInParameter("IconName", System.Data.DbType.String, gdtDevice.IconName);
                    cmd.AddInParameter("EntryType", System.Data.DbType.String, gdtDevice.EntryType);
                    cmd.AddInParameter("GdtOutputType", System.Data.DbType.Int16, gdtDevice.OutputType);
                    cmd.AddInParameter("ConformsToStandard", System.Data.DbType.Boolean, gdtDevice.ConformsToStandard);
                    cmd.AddInParameter("DoNotExportMailAndPhone", System.Data.DbType.Boolean, gdtDevice.DoNotExportMailAndPhone);
                    cmd.AddInParameter("ExportFullInsuranceData", System.Data.DbType.Boolean, gdtDevice.ExportFullInsuranceData);                    

                    // retVal stays 0 only if the try block throws, and in that case the exception
                    // is rethrown, so a 0 is never returned from the failure path.
                    Int64 retVal = 0;
                    try {
                        // Convert.ToInt64 on a null scalar gives 0, while a DBNull scalar throws
                        // InvalidCastException. For example, a scalar of 17 becomes the id 17.
                        retVal = Convert.ToInt64(_Context.ExecuteScalar(cmd), CultureInfo.InvariantCulture);
                        // Saved runs only after the conversion succeeds, so a failed insert leaves
                        // the object's saved state untouched.
                        gdtDevice.Saved(retVal);
                    }
                    catch(Exception error)
                    {
                        // If execution or conversion throws, the message goes to debug output and
                        // the exception is passed on. Saved is not called and no id is returned.
                        Debug.Write(error.Message);
                        throw;
                    }
                    // SaveGdtDevice writes this value back into IdGdtDevice. Returning a wrong
                    // value would leave the object pointing at the wrong row.
                    return retVal;
                }
            }
            else
            {
                // Reached only by a direct call with an id of zero or more. Nothing is written to
                // the database.
                return gdtDevice.IdGdtDevice;
            }
        }
        /// <summary>
        /// Runs sp_UpdateGdtDevice only for a positive id, then passes the procedure's scalar
        /// result to Saved. For an id of 0 it does nothing and throws nothing, even when
        /// SaveGdtDevice calls it for a changed object.
        /// </summary>
        private void UpdateGdtDevice(GdtDevice gdtDevice)
        {
            if (gdtDevice == null)
            {
                throw new ArgumentNullException("gdtDevice");
            }

            // With this check, an object whose id is 0 can never be sent to the update procedure.
            if (gdtDevice.IdGdtDevice > 0)
            {
                using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_UpdateGdtDevice"))
                {
                    // The parameter list mirrors the insert one. GdtId is added second here rather
                    // than after FilePath, and no change is needed as long as the names match the
                    // procedure's parameters.
                    cmd.AddInParameter("IdGdtDevice", System.Data.DbType.String, gdtDevice.IdGdtDevice);

                    cmd.AddInParameter("DeviceName", System.Data.DbType.String, gdtDevice.DeviceName);
                    cmd.AddInParameter("GdtId", System.Data.DbType.String, gdtDevice.GdtId);
                    cmd.AddInParameter("GdtCommunicationType", System.Data.DbType.Int16, gdtDevice.CommunicationType);
                    cmd.AddInParameter("GdtDeviceType", System.Data.DbType.Int16, gdtDevice.DeviceType);
                    cmd.AddInParameter("FilePath", System.Data.DbType.String, gdtDevice.FilePath);
                    cmd.AddInParameter("IsToDeleteFileFirst", System.Data.DbType.Boolean, gdtDevice.IsToDeleteFileFirst);
                    cmd.AddInParameter("Evlerio2Device", System.Data.DbType.String, gdtDevice.Evlerio2Device);
                    cmd.AddInParameter("Device2Evlerio", System.Data.DbType.String, gdtDevice.Device2Evlerio);
                    cmd.AddInParameter("FileExtension", System.Data.DbType.String, gdtDevice.FileExtension);
                    cmd.AddInParameter("ProgramCall", System.Data.DbType.String, gdtDevice.ProgramCall);
                    cmd.AddInParameter("StartParams", System.Data.DbType.String, gdtDevice.StartParams);
                    cmd.AddInParameter("WorkingDirectory", System.Data.DbType.String, gdtDevice.WorkingDirectory);
                    cmd.AddInParameter("StyleSheet", System.Data.DbType.String, gdtDevice.Stylesheet);
                    cmd.AddInParameter("ExaminationType", System.Data.DbType.String, gdtDevice.ExaminationType);
                    cmd.AddInParameter("Comment", System.Data.DbType.String, gdtDevice.Comment);
                    cmd.AddInParameter("IsReturning", System.Data.DbType.Boolean, gdtDevice.IsReturning);
                    cmd.AddInParameter("IsPatientContext", System.Data.DbType.Boolean, gdtDevice.IsPatientContext);
                    cmd.AddInParameter("DeviceShort", System.Data.DbType.String, gdtDevice.DeviceShort);
                    cmd.AddInParameter("FileCounter", System.Data.DbType.Int32, gdtDevice.FileCounter);
                    cmd.AddInParameter("FileNameIn", System.Data.DbType.String, gdtDevice.FileNameIn);
                    cmd.AddInParameter("FileNameOut", System.Data.DbType.String, gdtDevice.FileNameOut);
                    cmd.AddInParameter("ExtensionIn", System.Data.DbType.String, gdtDevice.ExtensionIn);
                    cmd.AddInParameter("ExtensionOut", System.Data.DbType.String, gdtDevice.ExtensionOut);
                    cmd.AddInParameter("Encoding", System.Data.DbType.String, gdtDevice.Encoding);
                    cmd.AddInParameter("IconName", System.Data.DbType.String, gdtDevice.IconName);
                    cmd.AddInParameter("EntryType", System.Data.DbType.String, gdtDevice.EntryType);
                    cmd.AddInParameter("GdtOutputType", System.Data.DbType.Int16, gdtDevice.OutputType);
                    cmd.AddInParameter("ConformsToStandard", System.Data.DbType.Boolean, gdtDevice.ConformsToStandard);
                    cmd.AddInParameter("DoNotExportMailAndPhone", System.Data.DbType.Boolean, gdtDevice.DoNotExportMailAndPhone);
                    cmd.AddInParameter("ExportFullInsuranceData", System.Data.DbType.Boolean, gdtDevice.ExportFullInsuranceData);                    
                    
                    // The converted scalar is not returned to the caller. It only reaches the
                    // object through Saved, and SaveGdtDevice returns the id the object already
                    // held.
                    var retVal = Convert.ToInt64(_Context.ExecuteScalar(cmd), CultureInfo.InvariantCulture);
                    gdtDevice.Saved(retVal);
                }
            }
        }
        /// <summary />
        public void DeleteGdtDevice(Int64 gdtDeviceId)
        {
            // Only negative ids are rejected. An id of 0 passes through to the delete procedure.
            if (gdtDeviceId < 0)
            {
                throw new ArgumentOutOfRangeException("gdtDevice", SR.DataAccess_IDZero);
            }

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_DeleteGdtDevice"))
            {
                cmd.AddInParameter("IdGdtDevice", System.Data.DbType.Int64, gdtDeviceId);

                // ExecuteScalar is called only to run the procedure. Its result is discarded, so
                // the method reports neither whether a row existed nor how many rows were removed.
                _Context.ExecuteScalar(cmd);
            }
        }

        /// <summary>
        /// Adds or Updates a GdtDevice depending on whether the Id has been set.
        /// </summary>
        public Int64 SaveGdtDevice(GdtDevice gdtDevice)
        {            
            // The null check happens here first, so Insert and Update are never reached with null
            // through this path.
            if (gdtDevice == null)
                throw new ArgumentNullException("gdtDevice");

            // A negative id routes to insert, and the returned id replaces the object's id.
            // Otherwise the update path runs only when IsChanged is true. Example: id -1 is
            // inserted and the procedure returns 42, so IdGdtDevice becomes 42. Id 42 with
            // IsChanged false makes no database call at all.
            if (gdtDevice.IdGdtDevice < 0)
                gdtDevice.IdGdtDevice = InsertGdtDevice(gdtDevice);
            else if (gdtDevice.IsChanged)
                UpdateGdtDevice(gdtDevice);
            
            // For insert this is the id the procedure returned. For update or no-op it is the id
            // unchanged, so the caller always gets back the object's current id.
            return gdtDevice.IdGdtDevice;
        }

        /// <summary />
        public Dictionary<Int64, GdtDevice> GetAllGdtDevices()
        {
            // The dictionary is keyed by IdGdtDevice. When the procedure returns no rows, it comes
            // back empty, not null.
            Dictionary<Int64, GdtDevice> dict = new Dictionary<Int64, GdtDevice>();

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_GetAllGdtDevices"))
            {
                using (IDataReader rdr = _Context.ExecuteReader(cmd))
                {
                    // One helper wraps the reader for the whole loop. Because it reads from the
                    // reader's current row, each Read call moves it to the next device.
                    DataReaderHelper dh = new DataReaderHelper(rdr);
                    while (rdr.Read())
                    {
                        // Unlike GetGdtDeviceById, the id is read from the IdGdtDevice column, and
                        // this read has no fallback value. The remaining mapping is the same as
                        // for a single device.
                        GdtDevice dev = new GdtDevice(dh.GetInt64("IdGdtDevice"),
                                                    dh.GetString("DeviceName", String.Empty),
                                                    (GdtCommunicationType)dh.GetInt16("GdtCommunicationType", (Int16)0),
                                                    (GdtDeviceType)dh.GetInt16("GdtDeviceType", (Int16)0),
                                                    dh.GetString("FilePath", String.Empty),
                                                    dh.GetString("GdtId", String.Empty),
                                                    dh.GetBoolean("IsToDeleteFileFirst", false),
                                                    dh.GetString("Evlerio2Device", String.Empty),
                                                    dh.GetString("Device2Evlerio", String.Empty),
                                                    dh.GetString("FileExtension", String.Empty),
                                                    dh.GetString("ProgramCall", String.Empty),
                                                    dh.GetString("StartParams", String.Empty),
                                                    dh.GetString("WorkingDirectory", String.Empty),
                                                    dh.GetString("StyleSheet", String.Empty),
                                                    dh.GetString("ExaminationType", String.Empty),
                                                    dh.GetString("Comment", String.Empty),
                                                    dh.GetBoolean("IsReturning", false),
                                                    dh.GetBoolean("IsPatientContext", false),
                                                    dh.GetString("Encoding", String.Empty),
                                                    dh.GetString("IconName", String.Empty),
                                                    dh.GetString("EntryType", String.Empty),
                                                    (GdtOutputType)dh.GetInt16("GdtOutputType", (Int16)0),
                                                    dh.GetBoolean("ConformsToStandard", false),
                                                    dh.GetBoolean("DoNotExportMailAndPhone", false),
                                                    dh.GetBoolean("ExportFullInsuranceData", false));

                        dev.DeviceShort = dh.GetString("DeviceShort", String.Empty);

                        dev.FileCounter = dh.GetInt32("FileCounter", 0);

                        dev.FileNameIn = dh.GetString("FileNameIn", String.Empty);

                        dev.FileNameOut = dh.GetString("FileNameOut", String.Empty);

                        dev.ExtensionIn = dh.GetString("ExtensionIn", String.Empty);

                        dev.ExtensionOut = dh.GetString("ExtensionOut", String.Empty);

                        // Dictionary.Add throws ArgumentException if two rows carry the same id,
                        // and that exception abandons the whole result.
                        dict.Add(dev.IdGdtDevice, dev);
                    }

                    // The dictionary is returned from inside the using blocks, so the reader and
                    // the command are disposed before the caller receives it.
                    return dict;
                }
            }
        }
    }
}

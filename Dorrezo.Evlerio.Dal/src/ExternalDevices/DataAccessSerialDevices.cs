/*
 * Saves, lists, fetches and deletes serial switcher configurations through stored procedures named
 * in ExternalDevicesConstants. Every call takes a command wrapper from the one DbContext given at
 * construction and disposes it when done. SaveSerialConfiguration sends every field as a parameter
 * and turns the scalar result into the record ID. The two read methods hand each row to
 * GetConfigFromDataReader, which maps columns by name onto a new SerialSwitcherConfiguration.
 */
using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;

namespace Dorrezo.Evlerio.Dal.ExternalDevices
{
    public class DataAccessSerialDevices
    {
        /// <summary>
        /// Set only in the constructor and never null afterwards; every method runs its command
        /// through it.
        /// </summary>
        private DbContext _Context;


        /// <summary>
        /// Standard-Ctor.
        /// </summary>
        /// <param name="context"></param>
        public DataAccessSerialDevices(DbContext context)
        {
            // Rejecting null here lets the other methods use _Context without checks.
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            _Context = context;
        }

        /// <summary>
        /// Serielle Konfiguration in die DB speichern. Wenn die ID 0 ist, wird sie als
        /// neue Konfiguration eingerichtet, sonst als Update.
        /// </summary>
        /// <param name="config2Save"></param>
        /// <returns>Gibt die ID des Datensatzes zurück, wenn Speichern erfolgreich,
        /// negativ bei Fehler</returns>
        public long SaveSerialConfiguration(SerialSwitcherConfiguration config2Save)
        {
            // Parameter für DB zusammenstellen
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(ExternalDevicesConstants.SaveSerialConfig))
            {
                command.AddInParameter("@DeviceId", DbType.Int64, config2Save.ID);
                command.AddInParameter("@IdentifyingName", DbType.String, config2Save.Name);
                command.AddInParameter("@ComPort", DbType.String, config2Save.ComPortName);
                command.AddInParameter("@Baudrate", DbType.Int32, config2Save.Baudrate);
                // Enums are stored as their int values, and GetConfigFromDataReader parses those
                // ints back, so the enum numbering must stay stable for stored rows to read back
                // correctly.
                command.AddInParameter("@ParityValue", DbType.Int32, (int)config2Save.ParityValue);
                command.AddInParameter("@DataBits", DbType.Int32, config2Save.DataBits);
                command.AddInParameter("@StopBits", DbType.Int32, (int)config2Save.StopBitsValue);
                command.AddInParameter("@ActivatedSwitches", DbType.Int32, (int)config2Save.ActivatedSwitches);
                command.AddInParameter("@SwitchesInverted", DbType.Boolean, config2Save.SwitchesInverted);

                // Ausführen 
                long returnValue = -1;
                // Only the execution and parsing are guarded: any exception, including a null
                // scalar whose ToString fails, is logged and leaves returnValue at -1.
                try
                {
                    object outValue = _Context.ExecuteScalar(command);
                    // mögliche Lib-Inkompatibilitäten über Conversion Methods lösen statt mit Direct Cast
                    if (!Int64.TryParse(outValue.ToString(), out returnValue))
                    {
                        // TryParse sets the out value to 0 on failure, so without this reset a
                        // non-numeric result such as "abc" would return 0 instead of the error
                        // value -1; a result of 42 parses to 42 and is returned.
                        returnValue = -1;
                    }

                }
                catch (Exception ex)
                {
                    Log.Error("Fehler beim Speichern der seriellen Konfiguration", ex);
                }

                return returnValue;
            }
        }


        /// <summary>
        /// Liest alle seriellen Konfigurationen aus.
        /// </summary>
        /// <returns></returns>
        public List<ExternalDeviceConfigurationBase> GetAllSerialConfigurations()
        {
            // An empty result set gives an empty list, not null; exceptions from the query are not
            // caught here.
            List<ExternalDeviceConfigurationBase> returnList = new List<ExternalDeviceConfigurationBase>();

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(ExternalDevicesConstants.GetAllSerialConfigs))
            {
                using (IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper readerHelper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        SerialSwitcherConfiguration config = GetConfigFromDataReader(readerHelper);
                        returnList.Add(config);
                    }
                }
            }
            return returnList;
        }


        /// <summary>
        /// Sucht nach einer seriellen Konfiguration anhand ihrer ID.
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <returns></returns>
        public SerialSwitcherConfiguration GetSerialConfigurationById(long DeviceId)
        {
            SerialSwitcherConfiguration config = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(ExternalDevicesConstants.GetSerialConfigById))
            {
                command.AddInParameter("@DeviceId", DbType.Int64, DeviceId);
                using (IDataReader reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper readerHelper = new DataReaderHelper(reader);
                    // If the procedure returns several rows the last one wins; with no rows config
                    // stays null and null is returned.
                    while (reader.Read())
                    {
                        config = GetConfigFromDataReader(readerHelper);
                    }
                }
            }
            return config;
        }

        /// <summary>
        /// Löscht die angegebene Konfiguration.
        /// </summary>
        /// <param name="DeviceId"></param>
        public void DeleteSerialConfiguration(long DeviceId)
        {
            // Exceptions are not caught here and reach the caller, unlike in
            // SaveSerialConfiguration.
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(ExternalDevicesConstants.DeleteSerialConfig))
            {
                command.AddInParameter("@DeviceId", DbType.Int64, DeviceId);
                int retVal = _Context.ExecuteNonQuery(command);
            }
        }


        /// <summary>
        /// Liest eine serielle Konfiguration aus dem DataReader aus.
        /// Die Funktion setzt voraus, dass die Felder der SP bekannt sind und korrekten Datentypen besitzen.
        /// </summary>
        /// <param name="readerHelper">der DataReader</param>
        /// <returns>die neue Konfig</returns>
        private SerialSwitcherConfiguration GetConfigFromDataReader(DataReaderHelper readerHelper)
        {
            SerialSwitcherConfiguration config = new SerialSwitcherConfiguration();

            // Enum.Parse on the numeric string converts the stored int back, e.g. 3 becomes "3"
            // and then the Switches value 3; numeric strings parse even when no member is defined
            // for them.
            config.ActivatedSwitches = (Switches)Enum.Parse(typeof(Switches), readerHelper.GetInt32("ActivatedSwitches", 0).ToString());
            config.Baudrate = readerHelper.GetInt32("Baudrate", 9600);
            config.ComPortName = readerHelper.GetString("ComPort", "COM1");
            config.DataBits = readerHelper.GetInt32("DataBits", 8);
            // The column names must match those the stored procedures return, since every field is
            // looked up by name.
            config.ID = readerHelper.GetInt64("DeviceId");
            config.Name = readerHelper.GetString("IdentifyingName");
            // Parity uses the System.IO.Ports numbering, so a stored 2 reads back as Parity.Even.
            config.ParityValue = (Parity)Enum.Parse(typeof(Parity), readerHelper.GetInt32("ParityValue", 0).ToString());
            // The 1 given here stands for StopBits.One in the System.IO.Ports numbering.
            config.StopBitsValue = (StopBits)Enum.Parse(typeof(StopBits), readerHelper.GetInt32("StopBits", 1).ToString());
            config.SwitchesInverted = readerHelper.GetBoolean("SwitchesInverted", false);

            return config;
        }
    }
}

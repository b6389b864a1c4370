/*
 * Hands the current patient to an external program. ExecuteFENMETRO reads the program path and the
 * PEDV flag from the property container that PadokUtil supplies, falling back to PadokUtil's
 * default path and false. It returns false when the path is empty, when the file is missing or
 * when no patient is selected. Otherwise WriteBDTFile exports that one patient as BDT into a fresh
 * temporary file, and the program is launched with an argument pointing at that file. True means
 * only that the launch succeeded, since the method does not wait for the program.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.DataExchange.Xdt.Bdt;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Class for execute FENMETRO Padok (BDT will be generated and send to Padok).
    /// </summary>
    public class FENMETROProcess
    {
        /// <summary>
        /// Execute FENMETRO process.
        /// </summary>
        public Boolean ExecuteFENMETRO()
        {
            var patient = ServiceManager.GetService<IPatientRecordService>().CurrentPatient;
            string FENMETROFilePath = this.GetFENMETROPaDokFilePath();
            bool usePEDVNotPatID = this.GetFENMETROPaDokUsePEDVSetting();

            // Both early exits come before GetTempFileName, so no temporary file is created when
            // the program or the patient is missing.
            if (string.IsNullOrEmpty(FENMETROFilePath) || !File.Exists(FENMETROFilePath))
            {
                return false;
            }

            if (patient == null)
            {
                return false;
            }

            // GetTempFileName creates an empty file that the export then fills. It is deleted
            // here only when writing or starting fails.
            string bdtFilePath = Path.GetTempFileName();
            string arguments = this.BuildFENMETROArguments(bdtFilePath);

            try
            {
                // The export must finish before the start, because the program is told to read
                // this file.
                this.WriteBDTFile(patient, bdtFilePath, usePEDVNotPatID);

                var process = new Process();
                process.StartInfo = new ProcessStartInfo(FENMETROFilePath);
                process.StartInfo.Arguments = arguments;
                process.Start();
                // Dispose releases only this Process object; the started program keeps running.
                process.Dispose();
                return true;
            }
            catch
            {
                // Reached on any exception from the export or the start; a failed delete is
                // ignored so the method still returns false.
                try
                {
                    File.Delete(bdtFilePath);
                }
                catch
                {
                }
            }

            return false;
        }

        private string BuildFENMETROArguments(string bdtFilePath)
        {
            var sb = new StringBuilder();

            // For a temp path such as C:\Temp\tmp1A.tmp this yields /wzrdFrmDaleUV
            // /bdtauto:"C:\Temp\tmp1A.tmp", and the quotes keep a path with spaces as one
            // argument.
            sb.Append("/wzrdFrmDaleUV /bdtauto:\"");
            sb.Append(bdtFilePath);
            sb.Append("\"");

            return sb.ToString();
        }

        private void WriteBDTFile(Patient p, string bdtFilePath, bool usePEDVInsteadOfPatID)
        {
            ICollection<string> filenames = new List<string> { bdtFilePath };

            Export export = new Export();

            var myHealthCostCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            // The exporter gets a one-patient list, the cost center currently selected in user
            // management and the stored PEDV flag, and the file is written in ISO-8859-1.
            PatientDataBdtExporterForFENMETRO patientData = new PatientDataBdtExporterForFENMETRO(new List<Patient> { p }, myHealthCostCenter, usePEDVInsteadOfPatID);
            export.ExportDataBdt(patientData, filenames, Encoding.GetEncoding("iso-8859-1"));
        }

        private string GetFENMETROPaDokFilePath()
        {
            IPropertyContainer container = PadokUtil.GetPropertyContainer();
            String defaultValue = PadokUtil.GetFENMETRODefaultPath();
            if (container != null)
            {
                return container.GetString(FENMETROConstants.FENMETROPropertyFilePath, defaultValue);
            }
            return defaultValue;
        }

        private bool GetFENMETROPaDokUsePEDVSetting()
        {
            IPropertyContainer container = PadokUtil.GetPropertyContainer();
            bool defaultValue = false;
            if (container != null)
            {
                return container.GetBoolean(FENMETROConstants.FENMETROPropertyUsePEDV, defaultValue);
            }
            return defaultValue;
        }
    }
}

using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.DataExchange;

namespace Dorrezo.Evlerio.Module.Lab
{

    /// <summary>
    /// Import data from external files into EVLERIO.
    /// </summary>
    public class ImportHelper
    {
        LabService _LabService = new LabService();

        private const string DATENTRAEGER_HEADER    = "01380000020";
        private const string L_DATENPAKET_HEADER    = "01380008220";
        private const string CREATION_DATE          = "0179103";

        private const string CUSTOMER_NUMBER_KEY         = "8312";

        private AbstractFormatter _Observer;
        private ObservableImport _Import;

        /// <summary>
        /// Import data from an LDT file into EVLERIO.
        /// </summary>
        /// <param name="filename">
        /// Name of the file to be imported.
        /// </param>
        /// <param name="pLabs">
        /// List with Evlerio Laboratory objects. The first Laboratory
        /// is the initial laboratory that was clicked in the Tree
        /// to start the importation process. All laboratories in the
        /// list have equal definitions of database Laboratory tables.
        /// </param>
        /// <param name="errorMessage">
        /// A short error message to be placed in the event log if there
        /// are inconsistencies in the file.
        /// </param>
        /// <returns>
        /// Returns a DataPackageHeader object with Finding and Result 
        /// objects attached to it. The Finding and Result objects have 
        /// FindingID or ResultID with -1 if they are new.
        /// If they already exist in the EVLERIO database, they will have 
        /// the correct DN as appointed in EVLERIO.
        /// </returns>
        public DataPackageHeader DoImportLdt(string filename, System.Collections.Generic.List<Laboratory> pLabs, out string errorMessage)
        {
            // The out parameter is assigned first so every early return and the catch block leave
            // a defined message; null is returned on every failure path.
            errorMessage = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    errorMessage = SR.ErrorNoPath;
                    return null;
                }

                // Checks run cheapest first: file header, then customer number, and only then is
                // the progress dialog opened and the import started.
                if (!this.CheckFile(filename))
                {
                    errorMessage = SR.ErrorWrongLDTFile;
                    return null;
                }

                // Only the first laboratory, the one clicked in the tree, is matched against the
                // customer number in the file.
                if (!this.LabIsMatching(pLabs[0], filename))
                {
                    errorMessage = SR.ErrorLabNotMatching;
                    return null;
                }

                LdtObserver observer = null;
                DataExchangeImportRecord importRecord = null;

                using (ProgressDialog dialog = new ProgressDialog())
                {
                    observer = new LdtObserver(dialog, pLabs[0].TolerateLDTErrors);
                    _Observer = observer;

                    // The hash identifies file content, so a file imported before is recognised
                    // even under another name or path.
                    string hash = _Observer.CreateHashValue(filename);
                    importRecord = _LabService.GetDataExchangeImportRecordByHashValue(hash);

                    // A known file may still be imported again after confirmation; the existing
                    // record is then reused and only its date is refreshed.
                    if (importRecord != null)
                    {
                        string message = string.Format(SR.ErrorAlreadyImported, filename, importRecord.CreationDate.ToLongDateString());
                        DialogResult result = MessageDialog.YesNo(AppRuntime.MainWindow, message);

                        if (DialogResult.No == result)
                        {
                            errorMessage = SR.ImportCanceledByUser;
                            return null;
                        }
                    }
                    else
                    {
                        importRecord = new DataExchangeImportRecord();

                        importRecord.HashValue = hash;
                        importRecord.ImportType = DataExchangeImportType.Lab;
                        importRecord.ObjectReferenceID = pLabs[0].LabID.GetValueOrDefault();
                    }

                    // Set on both the new and the reused record, so it always holds the time of
                    // the latest import.
                    importRecord.CreationDate = DateTime.Now;


                    this._Import = ObservableImport.LdtImport(filename);
                    _Import.RegisterObserver(_Observer);

                    dialog.ProgressStateProvider = _Import;
                    dialog.CurrentPatientProvider = observer;
                    dialog.UnresolvedPatientProvider = observer;
                    dialog.ImportDescription = SR.LdtDialogTitle;
                    // The dialog runs the import itself; ShowDialog blocks until that operation
                    // ends or the user cancels.
                    dialog.Start = new LengthyOperationStart(_Import.Start);
                    dialog.ShowDialog(AppRuntime.MainWindow);

                    if (DialogResult.Cancel == dialog.ProgressDialogResult)
                    {
                        errorMessage = SR.ImportCanceledByUser;
                        return null;
                    }
                }

                // Checked after the dialog is disposed, because the observer aborts reading by
                // throwing once the file state turns incorrect.
                if (_Import.ExceptionOccurred != null)
                {
                    errorMessage = CreateErrorMessage(observer.GetErrorList());
                    return null;
                }

                // Record-level checks run again on the whole package; any error rejects the entire
                // file and nothing is saved.
                ArrayList errorList = observer.DataPackage.Verify(pLabs[0].TolerateLDTErrors);

                if (0 < errorList.Count)
                {
                    errorMessage = CreateErrorMessage(errorList);
                    return null;
                }
                else
                {
                    // The import record is saved only after every check has passed, so a rejected
                    // file can be tried again without the duplicate warning.
                    pLabs[0].CurrentDirectory = filename;
                    _LabService.SaveDataExchangeImportRecord(importRecord, pLabs[0]);

                    // Set the CustomerNumber on the FindingHeaders
                    observer.DataPackage.SetCustomerNumberOnFindings();

                    // Update the information about Findings and Results
                    observer.DataPackage.CopyAllFindings();

                    return observer.DataPackage;
                }
            }
            catch (Exception e)
            {
                // Any exception, including from file access or the services, is reduced to a
                // message, and null is returned.
                errorMessage = SR.ErrorImportFailed + e.Message;
            }

            return null;
        }

        /// <summary>
        /// Create an error message based on the registered ERRORs.
        /// </summary>
        /// <param name="pErrorList">List of errors.</param>
        /// <returns>
        /// An errorMessage to be placed in the event log.
        /// </returns>
        public string CreateErrorMessage(ArrayList pErrorList)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(SR.ErrorReportHeader);

            // Every entry must be a string; a non-string entry throws InvalidCastException here.
            foreach (string line in pErrorList)
            {
                sb.AppendLine(line);
            }

            sb.AppendLine(String.Empty);
            sb.Append(SR.ErrorReportFooter);

            return sb.ToString();
        }

        /// <summary>
        /// Determines if LDT file is a correct one.
        /// </summary>
        /// <returns>Returns true if file is a correct LDT file.</returns>
        private bool CheckFile(string fileName)
        {
            FileStream fstream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {

            // Extract drive mapping
            string fileMapping = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1, 1);

            Encoding enc = null;

            // S, X, A and Z map to the same four code pages as values 1 to 4 of field 9106 below,
            // so the name can override the field.
            if (fileMapping.ToUpper().Equals("S"))
            {
                enc = System.Text.Encoding.GetEncoding(20106);
            }
            else if (fileMapping.ToUpper().Equals("X"))
            {
                enc = System.Text.Encoding.GetEncoding(437);
            }
            else if (fileMapping.ToUpper().Equals("A"))
            {
                enc = System.Text.Encoding.GetEncoding(28591);
            }
            else if (fileMapping.ToUpper().Equals("Z"))
            {
                enc = System.Text.Encoding.GetEncoding("iso-8859-15");
            }
            else
            {
                // For any other name the file is scanned with the system default encoding until
                // field 9106 is found; only its digit matters here.
                StreamReader reader = new StreamReader(fstream, System.Text.Encoding.Default);
                string row;

                while (!reader.EndOfStream)
                {
                    row = reader.ReadLine();

                    string wert;
                    int feld = GetLDTFieldAndValue(row, out wert);

                    if (feld == 9106)
                    {
                        switch (wert)
                        {
                            case "1":
                                enc = System.Text.Encoding.GetEncoding(20106);
                                break;
                            case "2":
                                enc = System.Text.Encoding.GetEncoding(437);
                                break;
                            case "3":
                                enc = System.Text.Encoding.GetEncoding(28591);
                                break;
                            case "4":
                                enc = System.Text.Encoding.GetEncoding("iso-8859-15");
                                break;
                        }

                        // Stops at the first 9106 field, even if its value is unknown and no
                        // encoding was chosen.
                        break;
                    }
                }

                reader.Close();
                fstream.Close();
                // The stream was consumed by the scan, so the file is reopened to read the first
                // line from the start.
                fstream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            }

            // Without a known character set the file is rejected instead of guessed.
            if (enc == null)
            {
                fstream.Close();
                return false;
            }

            StreamReader sr = new StreamReader(fstream, enc);

            string firstRow = sr.ReadLine();

            sr.Close();
            fstream.Close();

            // The first line must equal one of the two header records exactly, with no trailing
            // spaces.
            return (DATENTRAEGER_HEADER.Equals(firstRow) || L_DATENPAKET_HEADER.Equals(firstRow));
            }
            finally
            {
                fstream.Close();
            }
        }

        /// <summary>
        /// Check if CustomerNumber in LDT-file matches a LabCostCenterCooperation
        /// for current laboratory.
        /// </summary>
        /// <param name="pLab">Laboratory to be tested.</param>
        /// <param name="fileName">LDT-file name.</param>
        /// <returns>True if there is a match.</returns>
        private bool LabIsMatching(Laboratory pLab, string fileName)
        {
            bool match = false;

            FileStream fstream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fstream);
            try
            {

            string line = string.Empty;
            string customerNo = string.Empty;

            while (line != null)
            {
                line = sr.ReadLine();

                // Lines shorter than 7 characters make Substring throw; the exception surfaces
                // through the catch in DoImportLdt.
                if (line != null && CUSTOMER_NUMBER_KEY.Equals(line.Substring(3, 4)))
                {
                    customerNo = line.Substring(7);
                    break;
                }
            }

            // A file without field 8312 never matches any laboratory.
            if (!string.IsNullOrEmpty(customerNo))
            {
                foreach (LabCostCenterCooperation coop in pLab.LabCostCenterCooperationList)
                {
                    if (coop.CustomerNo.Equals(customerNo))
                    {
                        match = true;
                        break;
                    }
                }
            }

            }
            finally
            {
                sr.Close();
                fstream.Close();
            }

            return match;
        }

        private int GetLDTFieldAndValue(string Row, out string Wert)
        {
            int TmpLen = Row.Length;
            int FeldBezeichnung = 0;

            string TmpWert = string.Empty;

            // The line is read as a 3-digit length, a 4-digit field number and the value; for
            // example "0179106..." gives field 9106.
            int.TryParse(Row.Substring(3, 4), out FeldBezeichnung);

            // A non-numeric field number parses to 0 and leaves the value empty.
            if (FeldBezeichnung > 0)
            {
                if (TmpLen > 7)
                {
                    TmpWert = Row.Substring(7, TmpLen - 7);
                }
            }

            Wert = TmpWert.TrimEnd('\r', '\n');

            return FeldBezeichnung;
        }
    }
}

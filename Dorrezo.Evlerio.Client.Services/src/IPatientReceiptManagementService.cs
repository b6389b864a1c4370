using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Services;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;


namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Allow client to manage receipts
    /// </summary>
    public interface IPatientReceiptManagementService : IService, ICommonService
    {
        #region Events



        /// <summary>
        /// Receipt events; all four share PatientReceiptProcessedEventArgs, so handlers can tell
        /// them apart only by which event they subscribe to.
        /// </summary>
        event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptAdded;


        /// <summary>
        /// Raised when a receipt is deleted.
        /// </summary>
        event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptDeleted;


        /// <summary>
        /// Raised when a receipt is updated.
        /// </summary>
        event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptUpdated;


        /// <summary>
        /// Raised when a receipt is printed.
        /// </summary>
        event EventHandler<PatientReceiptProcessedEventArgs> PatientReceiptPrinted;
        #endregion


        #region Create, Get, Delete, Update

        /// <summary>
        /// Insert's a new patientreceipt in the database
        /// </summary>
        /// <param name="patientReceipt">Patient receipt that should be inserted.</param>
        void InsertPatientReceipt(PatientReceipt patientReceipt);


        /// <summary>
        /// Returns a patient receipt by id.
        /// Before returning the patient receipt a initalizing process will be done.
        /// This consists in:
        /// 1. Removing all invalid attachments
        /// 2. Removing all invalid checked attachments
        /// At the end every PatientReceiptAttachment will be marked as changed.
        /// Reason: If somewhere else a receipt was printed, the patient receipt attachments
        /// can have been changed and the GUI of the client can call the calcTotalPatientAmount.
        /// </summary>
        /// <param name="patientReceiptID">Identifier of the patient receipt.</param>
        /// <returns>The PatientReceipt with specified id.</returns>
        PatientReceipt GetPatientReceiptByID(long patientReceiptID);


        /// <summary>
        /// Get's all patientReceipts.
        /// Before returning the patient receipts a initalizing process will be done.
        /// See GetPatientReceiptByID.
        /// </summary>
        /// <returns></returns>
        List<PatientReceipt> GetAllPatientReceipts();

        /// <summary>
        /// Get all patientReceipts by patient id.
        /// Before returning the patient receipts a initalizing process will be done.
        /// See GetPatientReceiptByID.
        /// </summary>
        /// <param name="patientID">Identifier of the patient.</param>        
        /// <returns>List of patient receipts.</returns>
        List<PatientReceipt> GetPatientReceiptsByPatientID(long patientID);


        /// <summary>
        /// Get all patientReceipts by schein id.
        /// Before returning the patient receipts a initalizing process will be done.
        /// See GetPatientReceiptByID.
        /// </summary>
        /// <param name="scheinID">Identifier of the schein.</param>
        /// <returns>List of patient receipts.</returns>
        List<PatientReceipt> GetPatientReceiptsByScheinID(long scheinID);


        /// <summary>
        /// Deletes a PatientReceipt.
        /// </summary>
        /// <param name="patientReceiptID">Identifier of the patient receipt that should be deleted.</param>
        void DeletePatientReceipt(long patientReceiptID);


        /// <summary>
        /// Update a PatientReceipt.
        /// This method calls IPatientReceiptManagementCall.UpdatePatientReceipt.
        /// But: It doesn't call SavePatientReceiptAttachments.
        /// This is needed if you want to update a receipt but can't save the attachments
        /// yet because the user has canceled an (password) authentication dialog 
        /// that should appear.
        /// </summary>
        /// <param name="patientReceipt">The patient receipt that should be updated.</param>
        void UpdatePatientReceipt(PatientReceipt patientReceipt);


        #endregion

        #region Print, Load

        /// <summary>
        /// Generates print document by one patient receipt.
        /// </summary>
        /// <param name="patientReceipt">The patient receipt to convert.</param>
        /// <returns>Print document</returns>
        PrintDocument GetPrintDocumentFromPatientReceipt(PatientReceipt patientReceipt);


        #endregion

        #region Ärztekasse Search

        /// <summary>
        /// Search for the receipt list view, driven by the filter.
        /// </summary>
        List<ReceiptManagementSearchResult> GetPatientReceiptsByFilter(ReceiptManagementSearchFilter filter);
        #endregion

        #region Settings

        /// <summary>
        /// Receipt options are stored per cost center; GetPatientReceiptOptions reads them back by
        /// cost center id.
        /// </summary>
        void SavePatientReceiptOptions(PatientReceiptOptions options);

        /// <summary>
        /// Returns the options for one cost center.
        /// </summary>
        PatientReceiptOptions GetPatientReceiptOptions(long costCenterID);
        #endregion

        #region Controls

        #region Print

        /// <summary>
        /// Open print dialog for print patient receipt.
        /// </summary>
        /// <param name="patientReceipt">PatientReceipt that schould be printed.</param>
        /// <param name="showSettings">Should the print settings dialog be opened?.</param>
        /// <param name="showPreview">Should the w3 print preview dialog be opened?</param>
        bool PrintPatientReceiptModal(PatientReceipt patientReceipt, bool showSettings, bool showPreview);

        /// <summary>
        /// Open print dialog for print multiple patient receipts.
        /// </summary>
        /// <param name="patientReceipts">PatientReceipts that schould be printed.</param>
        /// <param name="showSettings">Should the print settings dialog be opened?.</param>
        /// <param name="showPreview">Should the w3 print preview dialog be opened?</param>
        bool PrintPatientReceiptsModal(List<PatientReceipt> patientReceipts, bool showSettings, bool showPreview);

        /// <summary>
        /// PutPatientReceiptsModal2CentralPrint
        /// </summary>
        /// <param name="patientReceipts"></param>
        void PutPatientReceiptsModal2CentralPrint(List<PatientReceipt> patientReceipts);

        #endregion

        #region Schein

        /// <summary>
        /// Checks if the leistungen are valid for a certain schein.
        /// </summary>
        /// <returns>Schein is valid if true, otherwise false.</returns>        
        bool CheckScheinContainsLeistungen(long scheinID);

        /// <summary>
        /// Checks if the leistungen are valid in a certain time interval for a certain schein.
        /// </summary>
        /// <returns>Schein is valid if true, otherwise false.</returns>        
        bool CheckScheinContainsLeistungenForDate(long scheinID, DateTime dateTime);

        #endregion

        #region Check Receipt

        /// <summary>
        /// Checks the receipt printable modal.
        /// </summary>
        /// <param name="patientReceipt">The patient receipt.</param>
        /// <param name="showMessageBoxes">if set to <c>true</c> [show message boxes].</param>
        /// <returns></returns>
        ReceiptPrintableStatus CheckReceiptPrintableModal(PatientReceipt patientReceipt, bool showMessageBoxes);

        /// <summary>
        /// CheckReceiptPrintable.
        /// </summary>
        /// <param name="patientReceipt">The patient receipt to check.</param>        
        /// <returns>List of errors.</returns>
        ReceiptPrintableStatus CheckReceiptPrintable(PatientReceipt patientReceipt);

        /// <summary>
        /// CheckReceiptPrintable.
        /// </summary>
        /// <param name="patientReceipt">The patient receipt to check.</param>        
        /// <param name="errors">output: errors (CPRD-Errors)</param>        
        /// <returns>Result: if (RESULT == OK) then errors is always null</returns>
        ReceiptPrintableStatus CheckReceiptPrintable(PatientReceipt patientReceipt, out List<string> errors);

        /// <summary>
        /// CheckReceiptsPrintable.
        /// </summary>
        /// <param name="patientReceipts">The patient receipts to check.</param>        
        /// <returns>Empty string if the operation succeeds.</returns>
        string CheckReceiptsPrintable(List<PatientReceipt> patientReceipts);
        #endregion

        #region Phr

        /// <summary>
        /// Returns the health record entry linked to the receipt.
        /// </summary>
        PatientRecordEntry GetPatientRecordEntryByPatientReceiptID(long patientReceiptID);
     
        
        /// <summary>
        /// Shows the message box charge advice modal.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="owner">The window that owns the message box.</param>
        void ShowMessageBoxChargeAdviceModal(long costCenterID, IWin32Window owner);
        #endregion

        /// <summary>
        /// Returns a receipt of the given type for the schein and date that has not been printed
        /// yet.
        /// </summary>
        PatientReceipt GetNonPrintedPatientReceiptByType(ReceiptType receiptType, long scheinID, DateTime dateTime);
        #endregion
    }
}

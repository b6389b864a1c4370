/*
 * Holds the stored procedure names for private billing: dunning states, invoices and their
 * positions, payments and payment details, and the queries that list invoices, payments and PVS
 * data. Most writes are paired SetValues and Delete procedures, and invoices and payments also
 * have SetState and SetStateAutomatically variants.
 */
namespace Dorrezo.Evlerio.Dal.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Provides access to all stored procedures in the initial
    /// catalog for this project.
    /// </summary>
    public static class StoredProcedures
    {
        /// <summary>
        /// This procedure has the prefix C_, as does DunningStateGetValues, unlike the invoice and
        /// payment names.
        /// </summary>
        public const string DunningStateToDB = "C_DunningState_SetValues";
        public const string DunningStateDelete = "C_DunningState_Delete";

        public const string InvoiceToDB = "Invoice_SetValues";
        public const string InvoiceSetDunningState = "Invoice_SetDunningState";
        /// <summary>
        /// There are three ways to change an invoice's dunning state: set it directly, move it to
        /// the next state, or move it to the previous state; each uses its own procedure.
        /// </summary>
        public const string InvoiceSetNextDunningState = "Invoice_SetNextDunningState";
        public const string InvoiceSetPreviousDunningState = "Invoice_SetPreviousDunningState"; // RQ-48229; 26.11.2013
        public const string InvoiceSetState = "Invoice_SetState";
        public const string InvoiceSetStateAutomatically = "Invoice_SetStateAutomatically";
        public const string InvoiceDelete = "Invoice_Delete";

        public const string InvoicePositionToDB = "InvoicePosition_SetValues";
        public const string InvoicePositionDelete = "InvoicePosition_Delete";

        public const string PaymentToDB = "Payment_SetValues";
        public const string PaymentDelete = "Payment_Delete";
        public const string PaymentSetState = "Payment_SetState";
        public const string PaymentSetStateAutomatically = "Payment_SetStateAutomatically";

        public const string PaymentDetailToDB = "PaymentDetail_SetValues";
        public const string PaymentDetailDelete = "PaymentDetail_Delete";
        public const string PaymentDetailSetState = "PaymentDetail_SetState";

        /// <summary>
        /// The value uses the plural DunningStates, unlike DunningStateToDB and DunningStateDelete,
        /// so the exact spelling matters when the database name is matched.
        /// </summary>
        public const string DunningStateGetValues = "C_DunningStates_GetValues";

        public const string InvoicesGet = "Invoices_Get";
        public const string InvoicesGetOPL = "Invoices_GetOPL";
        public const string InvoicesGetDunningList = "Invoices_GetDunningList";         // RQ-50149; 25.03.2014

        public const string PaymentsGet = "Payments_Get";

        /// <summary>
        /// The singular Invoice_Get and Payment_Get are separate procedures from the plural list
        /// queries Invoices_Get and Payments_Get above.
        /// </summary>
        public const string InvoiceGet = "Invoice_Get";
        public const string PaymentGet = "Payment_Get";

        public const string InvoicesLeistungAccounted = "Invoices_LeistungAccounted";

        public const string InvoicesGetPVSData = "Invoices_GetPVSData";
        public const string InvoicesGetPVSPrintAccompanyingDocument = "Invoices_GetPVSPrintAccompanyingDocument";
    }
}

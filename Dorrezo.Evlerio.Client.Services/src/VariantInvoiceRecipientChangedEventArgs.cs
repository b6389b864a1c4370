/*
 * Carries the ID of a changed variant invoice recipient and, when built from the object itself,
 * that object too. Unlike the Schein arguments there is no lazy lookup: built from an ID,
 * VariantInvoiceRecipient stays null.
 */
using System;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: VariantInvoiceRecipientChanged
	/// </summary>
	public class VariantInvoiceRecipientChangedEventArgs : EventArgs
	{
		#region Private Members

		private long _VariantInvoiceRecipientID;
		private VariantInvoiceRecipient _VariantInvoiceRecipient = null;

		#endregion //Private Members

		#region Public Properties

		public long VariantInvoiceRecipientID
		{
			get { return _VariantInvoiceRecipientID; }
		}

		public VariantInvoiceRecipient VariantInvoiceRecipient
		{
			get
			{
				return _VariantInvoiceRecipient;
			}
		}

		#endregion //Public Properties

		#region Constructor

		public VariantInvoiceRecipientChangedEventArgs(long variantInvoiceRecipientID)
		{
			// The ID is not range-checked, so zero or negative values are accepted.
			_VariantInvoiceRecipientID = variantInvoiceRecipientID;
		}

		public VariantInvoiceRecipientChangedEventArgs(VariantInvoiceRecipient variantInvoiceRecipient)
		{
			if (variantInvoiceRecipient == null)
			{
				throw new ArgumentNullException("variantInvoiceRecipient");
			}
			// The ID is taken from the object's VariantInvoiceReceiptID property.
			_VariantInvoiceRecipientID = variantInvoiceRecipient.VariantInvoiceReceiptID;
			_VariantInvoiceRecipient = variantInvoiceRecipient;
		}

		#endregion //Constructor
	}
}

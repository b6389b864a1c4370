using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: PackagePrescriptionRequested
	/// </summary>
	public class PackagePrescriptionRequestedEventArgs : EventArgs
	{
		#region Private Members

		/// <summary>
		/// Stays null until read; the getter then replaces it with an empty array.
		/// </summary>
		private Package[] _Packages;

		#endregion

		#region Public Properties

		/// <summary>
		/// Allow all types of rebates (true) or only rebates within the given patients insurance (false).
		/// </summary>
		public bool AllowRebates { get; set; }

		/// <summary>
		/// Is true if the prescription has been canceled.
		/// </summary>
		public bool Canceled { get; set; }

		/// <summary>
		/// Packages to be prescripted.
		/// </summary>
		public Package[] Packages
		{
			// Never returns null, and assigning null resets it to an empty array on the next read.
			get
			{
				if (this._Packages == null)
				{
					this._Packages = new Package[0];
				}
				return this._Packages;
			}
			set
			{
				this._Packages = value;
			}
		}

		/// <summary>
		/// Patient ID that identifies the patient the package prescription is for.
		/// </summary>
		public long PatientID { get; set; }

		/// <summary>
		/// PrescriptionRequestType identifies the type of the requested prescription.
		/// </summary>
		public PrescriptionRequestType RequestType { get; set; }

		#endregion //Public Properties

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PackagePrescriptionRequestedEventArgs"/> class.
		/// </summary>
		public PackagePrescriptionRequestedEventArgs()
		{
			// Defaults: not canceled, and rebates of all types allowed.
			this.Canceled = false;
			AllowRebates = true;
		}

		#endregion //Constructor
	}
}

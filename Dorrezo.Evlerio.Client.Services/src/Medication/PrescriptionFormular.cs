using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: PrescriptionFormular
	/// </summary>
	public sealed class PrescriptionFormular
	{
		#region Properties

		/// <summary>
		/// Used if Irritant type.
		/// </summary>
		public DateTime? DateOfAccident { get; set; }

		/// <summary>
		/// Used if Irritant type.
		/// </summary>
		public string Employer { get; set; }

		/// <summary>
		/// Indicates the formular flags e.g. that the formular type has been overridden.
		/// </summary>
		public PrescriptionFormularFlag PrescriptionFlags { get; set; }

		/// <summary>
		/// Holds the ID of the formular container.
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Holds the packages.
		/// </summary>
		private Package[] _Packages;
		/// <summary>
		/// Never returns null; a null value reads back as an empty array, which is then stored.
		/// </summary>
		public Package[] Packages
		{
			get
			{
				if (this._Packages == null)
				{
					this._Packages = new Package[0];
				}
				return this._Packages;
			}
			set { this._Packages = value; }
		}

		/// <summary>
		/// Represents the container type.
		/// </summary>
		public PrescriptionFormularType FormularType { get; set; }

		#endregion
	}
}
